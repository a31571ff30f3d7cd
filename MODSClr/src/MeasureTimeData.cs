namespace MODSClr
{
    /// <summary>
    /// One measured time point: time in s, current in A and the applied voltage in V.
    /// </summary>
    public class MeasureTimeData
    {
        public double time;
        public double current;
        public double voltage;

        public MeasureTimeData(double time_s, double current, double voltage)
        {
            this.time = time_s;
            this.current = current;
            this.voltage = voltage;
        }
    }
}
