using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Belrilio.Parser;
using Belrilio.Parser.Data;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.FileConvert
{
    /// <summary>
    /// XmlRoot lets these enums be written as their member names in XML.
    /// </summary>
    [XmlRoot]
    public enum SequenceSection
    {
        TestConditions
    }

    [XmlRoot]
    public enum DetectorType
    {
        Directive,
        Assign
    }

    [XmlRoot]
    public enum DetectFunction
    {
        StartsWith,
        EndsWith,
        Equals
    }

    /// <summary>
    /// Reads an older (DISCO3 text) measurement file with the conversion rules and lets the user
    /// turn it into a BELRILIO file through <see cref="FileConvertDialog"/>.
    /// </summary>
    public class Disco3FileConverter : IMeasurement
    {
        private readonly List<MeasureSweep> sweeps = new List<MeasureSweep>();

        public void OnAddData(MeasureData data) { }
        public void OnAddSweep(MeasureSweep sweep) { sweeps.Add(sweep); }
        public void OnAddProperty(MeasureBase element, MeasureProperty property) { }
        public void OnAddPoint(MeasureSweep sweep, MeasurePoint point) { }

        /// <summary>
        /// Parses the file into one test of file; null when it holds no sweep or does not parse.
        /// </summary>
        public static FileConvertDialog.FileInfo Read(string filename, BelrilioFile file)
        {
            Disco3FileConverter converter = new Disco3FileConverter();
            ConvertionDetectorHandler handler = new ConvertionDetectorHandler(converter) { theFile = file };
            string contents;
            try
            {
                contents = File.ReadAllText(filename);
                new FileParser().ParseList(contents, handler);
            }
            catch
            {
                return null;
            }
            if (converter.sweeps.Count == 0)
                return null;
            FileConvertDialog.FileInfo info = new FileConvertDialog.FileInfo();
            info.Data.AddRange(converter.sweeps);
            info.TestMode = handler.testMode;
            info.TestTime = handler.dateTime;
            info.Name = filename;
            info.Contents = contents;
            info.Types = handler.testObjects.Select(o => o.Type).ToArray();
            return info;
        }

        /// <summary>
        /// Converts an older file through the dialog; the saved BELRILIO file, or null when the
        /// file is no older measurement file or the user cancelled.
        /// </summary>
        public static BelrilioFile Convert(string filename)
        {
            BelrilioFile file = new BelrilioFile();
            FileConvertDialog.FileInfo info = Read(filename, file);
            if (info == null)
                return null;
            using (FileConvertDialog dialog = new FileConvertDialog(filename, file, new[] { info }))
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.File : null;
            }
        }
    }
}
