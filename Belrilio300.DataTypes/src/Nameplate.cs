/*
 * Holds the descriptive header of a test object for XML storage: company, division, location and
 * notes text, a keyed set of SubNameplate entries and a list of file attachments. Sub-nameplates
 * are looked up either by key or by runtime type, and each one carries a back-pointer to its
 * owning Nameplate. Reset builds a blank copy that keeps the same keys and sub-nameplate types but
 * clears their contents and drops the attachments. The TestObject back-pointer is not serialized;
 * the owning TestObject's setter fills it in.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace Belrilio300.DataTypes
{
    [XmlRoot]
    public class Nameplate
    {
        /// <summary>
        /// Not serialized, so it stays null on a Nameplate that has not been attached to a test
        /// object.
        /// </summary>
        [XmlIgnore]
        public TestObject TestObject { get; set; }

        [XmlElement]
        public string Company { get; set; }
        [XmlElement]
        public string Division { get; set; }
        [XmlElement]
        public string Location { get; set; }
        [XmlElement]
        public string Notes { get; set; }

        [XmlElement]
        public Dynamic<SubNameplate> SubNameplates { get; set; }


        /// <summary>
        /// Returns null when subNameplate is null; otherwise returns whatever TryGetValue writes to
        /// value for that key.
        /// </summary>
        public SubNameplate GetSubNameplate(string subNameplate)
        {
            SubNameplate value = null;
            if (subNameplate != null)
            {
                SubNameplates.TryGetValue(subNameplate, out value);
            }
            return value;
        }

        /// <summary>
        /// Scans in enumeration order and returns the first entry whose value is an instance of
        /// type or of a subclass of it. With no match, key is set to "" and null is returned.
        /// </summary>
        public SubNameplate GetSubNameplate(Type type, out string key)
        {
            foreach (var kvp in SubNameplates)
            {
                if (type.IsInstanceOfType(kvp.Value))
                {
                    key = kvp.Key;
                    return kvp.Value;
                }
            }
            key = "";
            return null;
        }

        public SubNameplate GetSubNameplate(Type type)
        {
            string temp;
            return GetSubNameplate(type, out temp);
        }

        [XmlElement]
        public FileAttachments Attachments { get; set; }

        public class FileAttachments
        {
            /// <summary>
            /// Items serialize as repeated Attachment elements directly inside the Attachments
            /// element.
            /// </summary>
            [XmlElement("Attachment")]
            public System.Collections.Generic.List<Attachment> Files { get; set; }

            public FileAttachments()
            {
                Files = new System.Collections.Generic.List<Attachment>();
            }
        }


        public Nameplate()
        {
            SubNameplates = new Dynamic<SubNameplate>();
            Attachments = new FileAttachments();
            Notes = string.Empty;
        }

        /// <summary>
        /// Each value is replaced by its own Reset result under the same key and is re-parented to
        /// the new nameplate. Attachments start empty, and TestObject stays null until a TestObject
        /// setter assigns it.
        /// </summary>
        public Nameplate Reset()
        {
            Nameplate nameplate = new Nameplate();
            foreach (var kvp in SubNameplates)
            {
                SubNameplate snp = kvp.Value.Reset();
                snp.Nameplate = nameplate;
                nameplate.SubNameplates.Add(kvp.Key, snp);
            }
            nameplate.Company = string.Empty;
            nameplate.Division = string.Empty;
            nameplate.Location = string.Empty;
            nameplate.Notes = string.Empty;
            return nameplate;
        }
    }

    public abstract class SubNameplate
    {
        [XmlIgnore]
        public Nameplate Nameplate { get; set; }

        public abstract SubNameplate Reset();

        public abstract bool Export(string Format, StreamWriter sw);

    }
}
