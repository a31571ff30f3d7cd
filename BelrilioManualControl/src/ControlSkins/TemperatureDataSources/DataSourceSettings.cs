/*
 * Settings for temperature sources: a shared interval, plus the file name, line format and
 * timestamp format used by file sources.
 */
namespace Belrilio.ManualControl.ControlSkins.TemperatureDataSources
{
    public class DataSourceSettings
    {
        public double Interval { get; set; }
    }

    public class TemperatureFileSetup : DataSourceSettings
    {
        public string DateTimeFormat { get; set; }
        public TemperatureFileFormat FileFormat { get; set; }
        public string Filename { get; set; }
    }
}
