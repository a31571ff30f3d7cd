/*
 * Callbacks a measurement receives as data, sweeps, properties and points are added to it.
 */
namespace Belrilio.Parser.Data
{
  public interface IMeasurement
  {
    void OnAddData(MeasureData data);
    void OnAddSweep(MeasureSweep sweep);
    void OnAddProperty(MeasureBase element, MeasureProperty property);
    void OnAddPoint(MeasureSweep sweep, MeasurePoint point);
  }
}
