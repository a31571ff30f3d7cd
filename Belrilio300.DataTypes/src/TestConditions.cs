/*
 * Records the ambient conditions of a test (temperatures, humidity, weather, tester and lead
 * resistance) for XML storage. NaN marks numeric values that were never entered, and AvgTemp is
 * derived from the two temperatures.
 */
using System;
using System.Xml.Serialization;

namespace Belrilio300.DataTypes
{
    [XmlRoot]
    public class TestConditions
    {
        [XmlElement]
        public double AirTemp { get; set; }
        [XmlElement]
        public double TopOilTemp { get; set; }
        [XmlIgnore]
        public double AvgTemp
        {
            // When CheckIfNaN holds for AirTemp, TopOilTemp is returned alone. Otherwise the
            // result is the mean: 20 and 30 give 25, and a NaN TopOilTemp makes the mean NaN.
            get
            {
                if (Belrilio.Math.Number.CheckIfNaN(AirTemp))
                {
                    return TopOilTemp;
                }
                else
                {
                    return (AirTemp + TopOilTemp) / 2;
                }
            }
        }
        [XmlElement]
        public double RH { get; set; }
        [XmlElement]
        public string Weather { get; set; }

        /// <summary>
        /// Person, that made test conditions
        /// </summary>
        [XmlElement]
        public string Tester { get; set; }

        /// <summary>
        /// Resistance of test object and leads read from the BA311 before a DC sweep.
        /// </summary>
        [XmlElement]
        public double TestObjectPlusLead { get; set; }

        public TestConditions()
        {
            AirTemp = Double.NaN;
            TopOilTemp = Double.NaN;
            RH = Double.NaN;
            TestObjectPlusLead = Double.NaN;
        }
    }
}
