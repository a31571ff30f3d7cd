using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// String-keyed values of any type saved with the file. Each value is written as an Item with
    /// its key and type name; on reading the type is looked up in <see cref="KnownTypes"/>.
    /// </summary>
    public class Dynamic<T> : Dictionary<string, T>, IXmlSerializable
    {
        /// <summary>
        /// The value under key; a missing key stores and returns defaultValue.
        /// </summary>
        public T GetValue(string key, T defaultValue)
        {
            T value;
            if (!TryGetValue(key, out value))
            {
                this[key] = defaultValue;
                value = defaultValue;
            }
            return value;
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }
            reader.ReadStartElement();
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                string key = reader.GetAttribute("key");
                string typeName = reader.GetAttribute("type");
                Type type = KnownTypes.Types.FirstOrDefault(t => t.FullName == typeName) ?? Type.GetType(typeName);
                reader.ReadStartElement("Item");
                reader.MoveToContent();
                this[key] = (T)new XmlSerializer(type).Deserialize(reader);
                reader.ReadEndElement();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (var kvp in this)
            {
                writer.WriteStartElement("Item");
                writer.WriteAttributeString("key", kvp.Key);
                writer.WriteAttributeString("type", kvp.Value.GetType().FullName);
                new XmlSerializer(kvp.Value.GetType()).Serialize(writer, kvp.Value);
                writer.WriteEndElement();
            }
        }
    }
}
