/*
 * Describes one curve of a sweep by its measurement type, colour, name, text and free-form Generic
 * metadata, all serialized to XML, with subclasses registered through XmlInclude. The name lives
 * in a ChildNameHandler when one is set and falls back to a private field otherwise. SweepChildren
 * sets SweepData when the child is added to a collection.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    //Whenever adding a class that inherits from ChildNameHandler or SweepChild, please update the list of XmlInclude-Attributes
    [XmlInclude(typeof(PFSweepChild))]
    [XmlInclude(typeof(DFRSweepChild))]
    [XmlInclude(typeof(DCSweepChild))]
    [XmlInclude(typeof(MonitorSweepChild))]
    public class SweepChild
    {
        #region Properties
        [XmlAttribute("type")]
        public MeasurementType Type { get; set; }
        public SweepChild()
        {
            // Both defaults are set here so that Name goes through a handler and GetGeneric has a
            // dictionary on a new instance. Deserialization replaces them only when the matching
            // elements are present.
            NameHandler = new ChildNameHandler();
            Generic = new Dynamic<object>();
        }

        private Color color;
        [XmlElement(Type = typeof(XmlColor))]
        public Color Color
        {
            get { return color; }
            // The colour being replaced is passed to CurveColor.Register, and only then does the
            // field take the new value.
            set { CurveColor.Register(color); color = value; }
        }
        private string name = "";
        [XmlElement]
        public ChildNameHandler NameHandler
        { get; set; }
        [XmlElement]
        public string Name
        {
            get
            {
                if (NameHandler == null)
                    return name;
                // The handler's SweepChild is not serialized, so after loading it is null until
                // this point. Setting it on every access keeps it pointing at the child whose name
                // is being served.
                NameHandler.SweepChild = this;
                return NameHandler.Name;
            }
            set
            {
                if (NameHandler == null)
                    name = value;
                else
                {
                    NameHandler.SweepChild = this;
                    NameHandler.Name = value;
                }
            }
        }
        [XmlElement]
        public string Text
        { get; set; }
        [XmlIgnore]
        public SweepData SweepData { get; internal set; }
        #endregion Properties
        #region Methods
        /// <summary>
        /// Reuses source when one is given and otherwise builds a base SweepChild. The handler is
        /// replaced before Name is assigned, so the copied name lands in the new handler. Text,
        /// Generic and SweepData on the target are left as they are.
        /// </summary>
        public virtual SweepChild Reset(SweepChild source)
        {
            SweepChild instance = source == null ? new SweepChild() : source;
            instance.Type = this.Type;
            instance.NameHandler = NameHandler.Reset();
            instance.Color = this.Color;
            instance.Name = this.Name;
            return instance;
        }
        #endregion Methods

        #region Experimental Dynamic Metadata
        [XmlElement("Generic")]
        public virtual Dynamic<object> Generic { get; set; }

        /// <summary>
        /// The generic value under key, or null.
        /// </summary>
        public object GetGeneric(string key)
        {
            object value;
            // A missing key and a key stored with null both give null, so callers cannot tell the
            // two apart here.
            return Generic.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>
        /// The generic value under key; a missing key stores and returns defaultValue.
        /// </summary>
        public object GetGeneric(string key, object defaultValue)
        {
            return Generic.GetValue(key, defaultValue);
        }
        #endregion
    }
}
