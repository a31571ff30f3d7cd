/*
 * Ties a test object's Nameplate and Sequence together under one XML root and sets their
 * back-pointers whenever they are assigned, which lets sweeps and sub-nameplates reach each other
 * through the test object. Reset builds a blank test object of the same shape. The measurement
 * point classes each hold one sample. FDSMeasPoint holds frequency-domain readings with complex
 * values and optional DC readings, and DCMeasPoint holds time-stamped DC voltages and currents;
 * both share index fields that are not stored in XML.
 */
using System;
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{

    [XmlRoot("Object")]
    public class TestObject
    {
        private Nameplate nameplate = null;
        private Sequence sequence = null;

        [XmlElement]
        public Nameplate Nameplate
        {
            get { return nameplate; }
            set
            {
                nameplate = value;
                if (nameplate != null)
                {
                    nameplate.TestObject = this;
                }
            }
        }

        [XmlElement]
        public Sequence Sequence
        {
            get { return sequence; }
            set
            {
                sequence = value;
                if (sequence != null)
                {
                    sequence.TestObject = this;
                }
            }
        }

        [XmlIgnore]
        public BelrilioFile File { get; set; }

        public TestObject()
        {
            this.Nameplate = new Nameplate();
            this.Sequence = new Sequence();
        }

        /// <summary>
        /// Builds the copy from Nameplate.Reset and Sequence.Reset, replacing the defaults the
        /// constructor made; File is not carried over.
        /// </summary>
        public TestObject Reset()
        {
            TestObject testObject = new TestObject();
            testObject.Nameplate = Nameplate.Reset();
            testObject.Sequence = Sequence.Reset();
            testObject.Nameplate.TestObject = testObject;
            testObject.Sequence.TestObject = testObject;
            return testObject;
        }
    }

    [XmlRoot]
    public class MeasPoint
    {
        /// <summary>
        /// Index and Sweep are not stored in XML, so they must be set after loading.
        /// </summary>
        [XmlIgnore]
        public int Index { get; set; }
        [XmlIgnore]
        public int Sweep { get; set; }
    }

    [XmlRoot]
    public class FDSMeasPoint : MeasPoint
    {
        /// <summary>
        /// Gets or sets the frequency.
        /// </summary>
        /// <value>The frequency.</value>
        [XmlAttribute("Freq")]
        public double Frequency { get; set; }

        /// <summary>
        /// Gets or sets the time.
        /// </summary>
        [XmlAttribute("Time")]
        public double Time { get; set; }

        /// <summary>
        /// Gets or sets the configuration.
        /// </summary>
        [XmlIgnore]
        public MeasureSettings.Configuration Config { get; set; }

        [XmlElement]
        public Nullable<double> DC0 { get; set; }
        /// <summary>
        /// XmlSerializer calls ShouldSerializeX to decide whether to write X, so a DC value that is
        /// null is left out of the XML.
        /// </summary>
        public bool ShouldSerializeDC0() { return DC0.HasValue; }
        [XmlElement]
        public Nullable<double> DC1 { get; set; }
        public bool ShouldSerializeDC1() { return DC1.HasValue; }
        [XmlElement]
        public Nullable<double> DC2 { get; set; }
        public bool ShouldSerializeDC2() { return DC2.HasValue; }
        [XmlElement]
        public Nullable<double> DC3 { get; set; }
        public bool ShouldSerializeDC3() { return DC3.HasValue; }

        [XmlElement]
        public Belrilio.Math.Complex U0 { get; set; }

        [XmlElement]
        public Belrilio.Math.Complex U2 { get; set; }

        [XmlElement]
        public Belrilio.Math.Complex Z1 { get; set; }

        [XmlElement]
        public Belrilio.Math.Complex Z3 { get; set; }
    }

    [XmlRoot]
    public class DCMeasPoint : MeasPoint
    {
        [XmlElement]
        public double Time { get; set; }

        [XmlElement]
        public double Voltage0 { get; set; }

        [XmlElement]
        public double Current1 { get; set; }

        [XmlElement]
        public double Voltage2 { get; set; }

        [XmlElement]
        public double Current3 { get; set; }
    }
}
