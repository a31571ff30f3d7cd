using System.Xml;
using MixCommon;
using Xunit;

namespace Belrilio.Tests.Mix
{
    public class XmlMergeTests
    {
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

            Assert.Equal("<Controls><Feature name=\"Sweep\" on=\"false\" level=\"2\">user</Feature><Feature name=\"Tip\" />"
                + "<Feature name=\"Scope\" on=\"true\"><Range>10</Range></Feature></Controls>", doc.OuterXml);
        }

        [Fact]
        public void MergeWithOverwriteReplacesWhatIsThere()
        {
            XmlDocument doc = Merge(true);

            Assert.Equal("<Controls><Feature name=\"Sweep\" on=\"true\" level=\"2\">default</Feature><Feature name=\"Tip\" />"
                + "<Feature name=\"Scope\" on=\"true\"><Range>10</Range></Feature></Controls>", doc.OuterXml);
        }
    }
}
