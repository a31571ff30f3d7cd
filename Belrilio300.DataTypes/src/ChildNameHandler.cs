/*
 * Keeps a sweep child's display name behind a virtual Name, so that the subclasses named in the
 * XmlInclude attributes can supply their own naming. SweepChild routes its Name through this
 * handler and sets the SweepChild back-reference before each read or write.
 */
using System.Linq;
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    //Whenever adding a class that inherits from ChildNameHandler or SweepChild, please update the list of XmlInclude-Attributes
    [XmlInclude (typeof(ChildConfigNameHandler))]
    [XmlInclude (typeof(BushingChildNameHandler))]
    [XmlInclude (typeof(BushingChildNameHandler1))]
    [XmlInclude (typeof(ChildTestModeNameHandler))]
    public class ChildNameHandler
    {
        protected string name = "";
        public ChildNameHandler() { }
        public ChildNameHandler(string name)
        {
            this.name = name;
        }
        public override string ToString()
        {
            return Name;
        }
        #region Properties
        /// <summary>
        /// Name is left out of the XML here; the name reaches the file through SweepChild's own
        /// Name element, which reads it back through this property.
        /// </summary>
        [XmlIgnore]
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }
        [XmlIgnore]
        public SweepChild SweepChild { get; internal set; }
        #endregion //Properties
        /// <summary>
        /// The base version drops the current name and returns a fresh handler with an empty name.
        /// SweepChild.Reset calls this so that each copy gets its own handler.
        /// </summary>
        public virtual ChildNameHandler Reset()
        {
            return new ChildNameHandler();
        }
    }
}
