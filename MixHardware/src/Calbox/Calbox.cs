/*
 * Defines the common shape of a calibration box: display names, the list of gates it calibrates,
 * and Load and Save of their values. The platform instrument given at construction is kept for
 * subclasses that talk to the device, and only subclasses can set CalboxXmlDoc.
 */
using System.Collections.Generic;
using System.Xml;
using MixHardware.Calbox;

namespace MixHardware.Calbox
{
    public abstract class Calbox
    {
        public abstract string Name { get; }
        public abstract string LongName { get; }

        public abstract List<CalboxGate> GateList { get; }
        public abstract void Load();
        public abstract bool Save();

        protected Calbox(BelrilioPlatform instr)
        {
            Instr = instr;
        }

        protected BelrilioPlatform Instr { get; private set; }
        public XmlDocument CalboxXmlDoc { get; protected set; }
    }
}
