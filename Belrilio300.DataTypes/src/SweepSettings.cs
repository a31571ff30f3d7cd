/*
 * Abstract base for per-sweep settings, which Sweep links back to itself when they are assigned. A
 * test mode is persisted by id. A mode name read through the TestMode element is held until
 * TestModeId is next read with a sweep attached; it is then replaced by the id of the matching
 * mode of the sweep's object type.
 */
using System;
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    /// <summary>
    /// SweepSettings
    /// </summary>
    [XmlRoot,
     XmlInclude(typeof(DFRSettings)),
     XmlInclude(typeof(DFPFSettings)),
     XmlInclude(typeof(DCSettings)),
     XmlInclude(typeof(MonitorSettings))]
    public abstract class SweepSettings
    {
        private string modeName, modeId;

        public abstract SweepSettings Reset();

        [XmlIgnore]
        public Sweep Sweep { get; set; }

        /// <summary>
        /// The getter always returns null, so this element is never written back. Setting it once a
        /// Sweep is attached throws.
        /// </summary>
        [XmlElement]
        public string TestMode
        {
            get
            {
                return null;
            }
            set
            {
                if (Sweep != null) { throw new Exception("You should not use TestMode. Please use TestModeId instead"); }
                modeName = value;
            }
        }

        [XmlElement]
        public string TestModeId
        {
            get
            {
                if (Sweep != null && !string.IsNullOrEmpty(modeName))
                {
                    foreach (var tm in MeasurementObject.ObjectFromId(Sweep.ObjectTypeId).Modes)
                    {
                        if (tm.name == modeName)
                        {
                            modeId = tm.id;
                            modeName = null;
                            break;
                        }
                    }
                }
                return modeId;
            }
            set
            {
                modeId = value;
            }
        }
    }
}
