using System;
using System.IO;

namespace MixFirmware
{
    public class FirmwareFileCaldata
    {
        // Read from index.xml
        public String SerialMin { get; set; }
        public String SerialMax { get; set; }

        public bool Belrilio206 { get; set; }
        public bool Belrilio300 { get; set; }

        public String FilePath { get; set; }
        public bool FileAlreadyExists { get; set; }

        public String NewFileName { get; set; }

        public bool Overwrite { get; set; }

        // Needed for outputting an Xml
        public MemoryStream CalStream { get; set; }
        public String NodeName { get; set; }


        /// <summary>
        /// Equality looks only at the serial range, both model flags and FilePath, so Overwrite and
        /// the stream are ignored; there is no separator, so "1"+"23" equals "12"+"3".
        /// </summary>
        public override bool Equals(object otherObj)
        {
            // Two caldata instances are considered equal of all of the properties are equal
            return otherObj != null && this.ToString() == otherObj.ToString();
        }

        /// <summary>
        /// Matches Equals so that equal instances hash the same in dictionaries and sets.
        /// </summary>
        public override int GetHashCode()
        {
            // Return the hash of the concats
            return this.ToString().GetHashCode();
        }

        public override string ToString()
        {
            // Concat each attribute
            return this.SerialMin + this.SerialMax + this.Belrilio206 + this.Belrilio300 + this.FilePath;
        }
    }
}
