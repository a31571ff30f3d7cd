/*
 * Contract giving a data source's settings and creating a TemperatureDataSource.
 */
namespace Belrilio.ManualControl.ControlSkins.TemperatureDataSources
{
    public interface DataSourceControl
    {
        DataSourceSettings GetSetup();
        TemperatureDataSource CreateDataSource();
    }
}
