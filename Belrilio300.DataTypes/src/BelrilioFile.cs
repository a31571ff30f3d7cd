using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    public delegate void WriteFailedHandler(BelrilioFile file, string filename);

    /// <summary>
    /// A measurement file (*.belrilio): the XML of its <see cref="DataTypes.TestObject"/>, the
    /// types of the generic values listed in <see cref="KnownTypes"/>.
    /// </summary>
    public class BelrilioFile
    {
        private TestObject testObject;

        /// <summary>
        /// Raised when Write fails.
        /// </summary>
        public static event WriteFailedHandler WriteFailed;

        public BelrilioFile()
        {
            TestObject = new TestObject();
        }

        public string FileName { get; set; }

        /// <summary>
        /// When the file was created on disk.
        /// </summary>
        public DateTime CreationTime
        {
            get { return File.GetCreationTime(FileName); }
        }

        /// <summary>
        /// While set, Write leaves the file on disk alone.
        /// </summary>
        public bool ReadOnly { get; set; }

        public TestObject TestObject
        {
            get { return testObject; }
            private set
            {
                testObject = value;
                testObject.File = this;
            }
        }

        private static XmlSerializer Serializer()
        {
            return new XmlSerializer(typeof(TestObject), KnownTypes.Types.ToArray());
        }

        /// <summary>
        /// The file at path, or null when it cannot be read. A file the disk will not let us
        /// write is opened read-only.
        /// </summary>
        public static BelrilioFile Read(string path)
        {
            try
            {
                BelrilioFile file = new BelrilioFile();
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    file.TestObject = (TestObject)Serializer().Deserialize(fs);
                }
                file.FileName = path;
                file.ReadOnly = new FileInfo(path).IsReadOnly;
                return file;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the test object to FileName.
        /// </summary>
        public void Write()
        {
            if (ReadOnly)
                return;
            try
            {
                // One write at a time: measurement and match threads write the same file.
                lock (this)
                using (FileStream fs = new FileStream(FileName, FileMode.Create))
                {
                    Serializer().Serialize(fs, TestObject);
                }
            }
            catch (Exception)
            {
                if (WriteFailed != null)
                    WriteFailed(this, FileName);
            }
        }

        /// <summary>
        /// A new, unsaved file with an empty copy of the test object.
        /// </summary>
        public BelrilioFile Reset()
        {
            BelrilioFile file = new BelrilioFile();
            file.TestObject = TestObject.Reset();
            return file;
        }
    }
}
