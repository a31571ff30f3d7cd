using System.Xml.Serialization;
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

}
