/*
 * Tests that XmlMerge fills a document from a defaults document. Elements and attributes the
 * document lacks are added. Existing ones are kept, or taken from the defaults when overwrite is
 * true. Children are paired by their name or n attribute, not by position, and added elements go
 * after the existing ones.
 */
using System.Xml;
using MixCommon;
using Xunit;

namespace Belrilio.Tests.Mix
{
    public class XmlMergeTests
    {
        /// <summary>
        /// The document has Sweep with on=false and text "user", plus Tip. The defaults add a level
        /// attribute to Sweep and a Scope element with a child that the document lacks.
        /// </summary>
        private static XmlDocument Merge(bool overwrite)
        {
            XmlDocument doc = new XmlDocument(), defaults = new XmlDocument();
            doc.LoadXml("<Controls><Feature name=\"Sweep\" on=\"false\">user</Feature><Feature name=\"Tip\" /></Controls>");
            defaults.LoadXml("<Controls><Feature name=\"Sweep\" on=\"true\" level=\"2\">default</Feature>"
                + "<Feature name=\"Tip\" /><Feature name=\"Scope\" on=\"true\"><Range>10</Range></Feature></Controls>");
            return XmlMerge.Merge(doc, defaults, overwrite);
        }

        [Fact]
        public void MergeAddsWhatIsMissingAndKeepsWhatIsThere()
        {
            XmlDocument doc = Merge(false);

            // Without overwrite, Sweep keeps on=false and "user" but gains level="2". Scope is
            // appended whole, with its Range child.
            Assert.Equal("<Controls><Feature name=\"Sweep\" on=\"false\" level=\"2\">user</Feature><Feature name=\"Tip\" />"
                + "<Feature name=\"Scope\" on=\"true\"><Range>10</Range></Feature></Controls>", doc.OuterXml);
        }

        [Fact]
        public void MergeWithOverwriteReplacesWhatIsThere()
        {
            XmlDocument doc = Merge(true);

            // With overwrite, Sweep takes on="true" and the "default" text. The level attribute
            // and Scope are added as before.
            Assert.Equal("<Controls><Feature name=\"Sweep\" on=\"true\" level=\"2\">default</Feature><Feature name=\"Tip\" />"
                + "<Feature name=\"Scope\" on=\"true\"><Range>10</Range></Feature></Controls>", doc.OuterXml);
        }

        [Fact]
        public void MergePairsChildrenByTheirN()
        {
            XmlDocument doc = new XmlDocument(), defaults = new XmlDocument();
            defaults.LoadXml("<N><V n=\"Model\">M0</V><V n=\"Serial\">S0</V></N>");
            doc.LoadXml("<N><V n=\"Serial\">S1</V></N>");
            // Model is missing from the document, so it is appended after Serial and the
            // document's own order is kept.
            Assert.Equal("<N><V n=\"Serial\">S1</V><V n=\"Model\">M0</V></N>", XmlMerge.Merge(doc, defaults, false).OuterXml);
            doc.LoadXml("<N><V n=\"Serial\">S1</V><V n=\"Model\">M1</V></N>");
            // Each value is replaced by the default with the same n. S0 lands on Serial even
            // though Serial comes second in the defaults.
            Assert.Equal("<N><V n=\"Serial\">S0</V><V n=\"Model\">M0</V></N>", XmlMerge.Merge(doc, defaults, true).OuterXml);
        }
    }
}
