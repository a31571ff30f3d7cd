/*
 * Keeps one process-wide list of extension layouts, read from and written to XML files through an
 * ExtLayoutCollection wrapper around the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;

namespace Belrilio.ManualControl.Settings {
    [XmlRoot]
    public class ExtLayout {
        [XmlAttribute("type")]
        public string Type { get; set; }
    }
    [XmlRoot]
    public class ExtLayoutCollection {
        [XmlArray]
        public ExtLayout[] Layouts { get; set; }
    }
    public static class ExtensionLayout {
        /// <summary>
        /// Shared by both methods. Loading appends without clearing, so loading the same file twice
        /// duplicates its entries.
        /// </summary>
        public static List<ExtLayout> Layouts = new List<ExtLayout>();
        public static bool LoadLayout(string filename) {
            try {
                XmlSerializer ser = new XmlSerializer(typeof(ExtLayoutCollection));
                using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read)) {
                    ExtLayoutCollection layouts = ser.Deserialize(fs) as ExtLayoutCollection;
                    Layouts.AddRange(layouts.Layouts);
                }
                return true;
            } catch {
                return false;
            }

        }
        public static void SaveLayout(string filename) {
            XmlSerializer ser = new XmlSerializer(typeof(ExtLayoutCollection));
            // FileMode.Create overwrites an existing file, and unlike loading, errors here reach
            // the caller.
            using (FileStream fs = new FileStream(filename, FileMode.Create)) {
                ExtLayoutCollection ExtLayouts = new ExtLayoutCollection();
                ExtLayouts.Layouts = Layouts.ToArray();
                ser.Serialize(fs, ExtLayouts);
            }
        }
    }
}
