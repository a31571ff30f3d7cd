/*
 * Defines the abstract base for a sweep's stored data. Each subtype supplies, through
 * CreateProcessor, a SweepProcessor that owns the children and handles live measurement points.
 * The processor is built on first use of DataProcessor, so Children, IsFinished, IsPlottable and
 * Clear all create it on demand. InitMeasureData groups the initial readings per connection mode
 * as InitMeasurePoint elements. Subtype Reset implementations can call ResetChildren to copy the
 * children into a new instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    #region SweepProcessor

    /// <summary>
    /// A subclass receives the measurement points, clears them, reacts to settings changes and
    /// decides when the measurement is finished, while the base holds the owning SweepData and its
    /// children.
    /// </summary>
    public abstract class SweepProcessor
    {
        protected SweepData sweepData;
        protected SweepChildren children;

        public abstract void AddMeasurementData(MeasPoint point);
        public abstract void ClearMeasurementData();
        public abstract void SettingsChanged();
        public abstract bool MeasurementFinished();
        public SweepProcessor(SweepData sweepData)
        {
            this.sweepData = sweepData;
            // The collection is bound to the same SweepData, so any child added through Children
            // gets that back-reference.
            this.children = new SweepChildren(sweepData);
        }
        /// <summary>
        /// MeasurementDone and MeasurementStarted are empty hooks that subclasses may override.
        /// MeasurementStarted receives the part index and the start time.
        /// </summary>
        public virtual void MeasurementDone()
        {

        }
        public virtual void MeasurementStarted(int measurePart, DateTime startTime)
        {

        }
        #region Properties
        public virtual SweepChildren Children
        {
            get { return children; }
        }
        /// <summary>
        /// The base reports every sweep as plottable; SweepData.IsPlottable reads this value.
        /// </summary>
        public virtual Boolean Plottable
        {
            get { return true; }
        }
        #endregion
    }
    #endregion
    #region InitMeasureData

    #region InitMeasurePoint
    /// <summary>
    /// represents one initial measurement (resp.: capacitance and power factor with values for u, I, idc, ihum)
    /// </summary>
    public class InitMeasurePoint
    {
        [XmlAttribute("freq")]
        public double Frequency { get; set; }
        /// <summary>
        /// U, Iac and Y are kept as strings, while Frequency, Idc and Ihum are numbers.
        /// </summary>
        [XmlAttribute("u")]
        public string U { get; set; }
        [XmlAttribute("iac")]
        public string Iac { get; set; }
        [XmlAttribute("y")]
        public string Y { get; set; }
        [XmlAttribute("idc")]
        public double Idc { get; set; }
        [XmlAttribute("ihum")]
        public double Ihum { get; set; }
    }
    #endregion
    /// <summary>
    /// Represents one complete measurement (UST1, UST2, GST) with all INIT data values u, I and idc and ihum plus the parameters crb, crg, ...
    /// </summary>
    public class InitMeasureData
    {
        [XmlElement]
        public InitMeasurePoint UST1 { get; set; }//UST1
        [XmlElement]
        public InitMeasurePoint UST2 { get; set; }//UST2
        [XmlElement]
        public InitMeasurePoint GST { get; set; }//GST
        [XmlElement]
        public InitMeasurePoint GSTg12 { get; set; }
        [XmlElement]
        public InitMeasurePoint UST12 { get; set; }
        [XmlElement]
        public InitMeasurePoint GSTg1 { get; set; }
        [XmlElement]
        public InitMeasurePoint GSTg2 { get; set; }
        [XmlAttribute]
        public double crb { get; set; }
        [XmlAttribute]
        public double crg { get; set; }
        [XmlAttribute]
        public double cbg { get; set; }
        [XmlAttribute]
        public double csg { get; set; }
        [XmlAttribute]
        public double csr { get; set; }
        [XmlAttribute]
        public double csb { get; set; }
    }
    #endregion

    #region SweepData
    /// <summary>
    /// Summary description for SweepData.
    /// </summary>
    // Whenever adding a class that inherits from SweepData, please update the list of XmlInclude-Attributes.
    [XmlInclude(typeof(DFRSweepData))]
    [XmlInclude(typeof(PFSweepData))]
    [XmlInclude(typeof(DCSweepData))]
    [XmlInclude(typeof(MonitorSweepData))]
    public abstract class SweepData
    {
        #region Properties
        /// <summary>
        /// This stays null until DataProcessor is first read.
        /// </summary>
        private SweepProcessor processor;
        /// <summary>
        /// DataProcessor calls this on first access and again on each later access for as long as
        /// it returns null.
        /// </summary>
        protected abstract SweepProcessor CreateProcessor();
        [XmlAttribute("locked")]
        public Boolean Locked { get; set; }
        [XmlIgnore]
        public Boolean IsMeasured { get { return ConsideredMeasured(); } }
        [XmlIgnore]
        public Boolean IsRemakeable { get { return CanRemake(); } }
        /// <summary>
        /// Reading this creates the processor if it does not exist yet.
        /// </summary>
        [XmlIgnore]
        public Boolean IsFinished { get { return DataProcessor.MeasurementFinished(); } }
        [XmlIgnore]
        public Boolean IsPlottable { get { return DataProcessor.Plottable; } }
        [XmlIgnore]
        public Sweep Sweep { get; set; }
        [XmlIgnore]
        public SweepProcessor DataProcessor
        {
            get
            {
                // The processor is created once and then reused, so the children it owns persist
                // for the life of this object.
                if (processor == null)
                    processor = CreateProcessor();
                return processor;
            }
        }
        [XmlElement]
        public InitMeasureData InitData { get; set; }
        /// <summary>
        /// The property has only a getter, so XmlSerializer fills the existing collection through
        /// its Add method when reading. Add sets each child's SweepData, and the first access
        /// creates the processor.
        /// </summary>
        [XmlElement]
        public virtual SweepChildren Children
        {
            get { return DataProcessor.Children; }
        }
        #endregion
        public abstract SweepData Reset();
        /// <summary>
        /// Gives the new data a reset copy of each child, for Reset.
        /// </summary>
        protected SweepData ResetChildren(SweepData data)
        {
            // child.Reset(null) lets each child's own override build the copy. Adding the copy to
            // data.Children points it at the new SweepData. The same data is returned so that
            // Reset can return it directly.
            foreach (SweepChild child in Children)
                data.Children.Add(child.Reset(null));
            return data;
        }
        public SweepData()
        {
        }
        public virtual void NameplateChanged(Nameplate nameplate)
        {
        }
        protected virtual Boolean ConsideredMeasured()
        {
            return false;
        }
        protected virtual Boolean CanRemake()
        {
            // By default a sweep can be remade exactly when it is measured, and the base reports
            // neither.
            return ConsideredMeasured();
        }
        public Boolean ContainsChildType(MeasurementType type)
        {
            // This is a linear scan that stops at the first match. An empty collection returns
            // false.
            foreach (SweepChild child in Children)
                if (child.Type == type)
                    return true;
            return false;
        }
        /// <summary>
        /// Clears the sweep-measurement data including the meters
        /// </summary>
        public virtual void Clear()
        {
            // The work goes to the processor, which is created first if needed.
            DataProcessor.ClearMeasurementData();
        }
        /// <summary>
        /// Gets available export-formats from this sweep-type
        /// </summary>
        /// <returns></returns>
        public virtual String GetExportFormats()
        {
            // The base offers no export formats; subtypes override this together with the Export
            // methods.
            return "";
        }
        /// <summary>
        /// Exports the measurement-data to the given filename using the specified format
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="exportIndex"></param>
        public virtual Boolean Export(String fileName, int exportIndex, string childName)
        {
            // The base exports nothing and returns false. This holds for every Export variant
            // below.
            return false;
        }
        public virtual Boolean Export(Dictionary<double, double> dic, String fileName, int exportIndex, string childName)
        {
            return false;
        }

        public virtual Boolean ExportITC1(String fileName, int exportIndex, string childName, string ITC1)
        {
            return false;
        }
    }
    #endregion
}
