/*
 * Describes materials and keeps the loaded list of them in shared static state. MaterialDatabase
 * records a material's id, type tags, name, default flag, data file name and temperature and
 * moisture limits; MaterialDatabaseFile pairs one material with its data file carried as base64
 * text for export and import. MaterialRouter keeps the array read by LoadMaterials in Items, and
 * its lookups by default flag, type, index and id all read that array, so it must be loaded before
 * they are called.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Belrilio300.DataTypes
{
    public class MaterialDatabase
    {
        [XmlAttribute("id")]
        public Guid Id { get; set; }

        [XmlElement("Type")]
        public string[] Types { get; set; }

        [XmlElement]
        public string Name { get; set; }

        [XmlAttribute("default")]
        public bool Default { get; set; }

        [XmlElement]
        public string Description { get; set; }

        [XmlElement]
        public string FileName { get; set; }

        [XmlElement]
        public double MinTemp { get; set; }

        [XmlElement]
        public double MaxTemp { get; set; }

        [XmlElement]
        public double DefaultMoist { get; set; }

        [XmlElement]
        public double MinMoist { get; set; }

        [XmlElement]
        public double MaxMoist { get; set; }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Each new instance gets a fresh Guid; when read from XML, the serializer then replaces it
        /// with the id attribute.
        /// </summary>
        public MaterialDatabase()
        {
            Id = Guid.NewGuid();
        }

        /// <summary>
        /// Two entries are the same material when their ids match, whatever their other fields; a
        /// null argument gives false.
        /// </summary>
        public bool AreSame(MaterialDatabase comp)
        {
            if (comp == null) return false;

            MaterialDatabase cm = (MaterialDatabase)comp;

            if (this.Id != cm.Id) return false;

            return true;
        }
    }

    public class MaterialDatabaseFile
    {
        [XmlElement]
        public MaterialDatabase Material { get; set; }

        [XmlElement]
        public string File { get; set; }

        public void SaveMaterialFile(string filename)
        {
            // File holds the material data as base64. It is decoded before the target file is
            // deleted, so a failed decode keeps the old file. The target file is deleted because
            // FileMode.CreateNew throws if the file already exists.
            byte[] b = Convert.FromBase64String(this.File);
            if (System.IO.File.Exists(filename))
            {
                System.IO.File.Delete(filename);
            }

            FileStream wr = new FileStream(filename, FileMode.CreateNew, FileAccess.Write, FileShare.None);
            wr.Write(b, 0, b.Length);
            wr.Close();
        }

        /// <summary>
        /// Reads the whole file and stores it as base64 broken into lines; SaveMaterialFile can
        /// decode it back, since base64 decoding skips the line breaks.
        /// </summary>
        public void LoadMaterialFile(string filename)
        {
            FileStream r = new FileStream(filename, FileMode.Open, FileAccess.Read);
            byte[] b = new byte[r.Length];
            r.Read(b, 0, Convert.ToInt32(r.Length));
            r.Close();
            this.File = Convert.ToBase64String(b, Base64FormattingOptions.InsertLineBreaks);
        }

        /// <summary>
        /// Reads back what Save wrote; serializer and file errors are thrown to the caller.
        /// </summary>
        public static MaterialDatabaseFile Load(String filename)
        {
            MaterialDatabaseFile fileData = null;

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(MaterialDatabaseFile));
            using (FileStream fa = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                fileData = xmlSerializer.Deserialize(fa) as MaterialDatabaseFile;
            }
            return fileData;
        }

        /// <summary>
        /// FileMode.Create replaces any existing file of that name.
        /// </summary>
        public static void Save(MaterialDatabaseFile file, String filename)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(MaterialDatabaseFile));
            using (FileStream fa = new FileStream(filename, FileMode.Create))
            {
                xmlSerializer.Serialize(fa, file);
            }
        }
    }

    public static class MaterialRouter
    {
        /// <summary>
        /// Returns the first entry flagged Default, else the first entry, else null for an empty
        /// array. Example: flags false, true, true give the second entry.
        /// </summary>
        public static MaterialDatabase Default(this MaterialDatabase[] items)
        {
            MaterialDatabase def = Array.Find(items, c => c.Default);
            if (def == null && items.Length > 0)
                return items[0];
            return def;
        }

        public static MaterialDatabase[] Items
        {
            get;
            set;
        }

        /// <summary>
        /// A null type returns the shared Items array itself rather than a filtered copy.
        /// </summary>
        public static MaterialDatabase[] GetMaterialByType(string type)
        {
            if (type == null) return Items;

            return Array.FindAll(Items, c => {

                // An entry whose Types is null matches no type. Matching is case-insensitive.
                if (c.Types == null)
                    return false;
                foreach (string s in c.Types)
                {
                    if (String.Compare(s, type, true) == 0)
                        return true;
                }
                return false;
            });
        }

        /// <summary>
        /// Finds the position by id, not by reference, so a deserialized copy of a listed material
        /// still matches. Null, no match, or any exception such as unloaded Items give -1.
        /// </summary>
        public static int MaterialIndex(MaterialDatabase material)
        {
            try
            {
                if (material == null) return -1;
                for (int i = 0; i < Items.Length; i++)
                {
                    if (material.Id == Items[i].Id)
                        return i;
                }
                return -1;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Replaces Items only when reading and deserializing succeed; any error returns false and
        /// keeps the previous list.
        /// </summary>
        public static bool LoadMaterials(string filename)
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(MaterialDatabase[]));
                using (FileStream fa = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    Items = xmlSerializer.Deserialize(fa) as MaterialDatabase[];
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        public static void SaveMaterials(String filename)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(MaterialDatabase[]));
            using (FileStream fa = new FileStream(filename, FileMode.Create))
            {
                xmlSerializer.Serialize(fa, Items);
            }
        }

        /// <summary>
        /// The id string is parsed with Guid.Parse on each comparison, so a malformed id throws
        /// FormatException once Items has at least one entry; a null id returns null.
        /// </summary>
        public static MaterialDatabase GetMaterialById(String id)
        {

            if (id == null) return null;

            foreach (MaterialDatabase data in Items)
            {
                if (data.Id == Guid.Parse(id)) return data;
            }

            return null;
        }
    }
}
