namespace MODSClr
{
    /// <summary>
    /// One model time point: time in s and the current in A after a voltage step.
    /// </summary>
    public class ModelTimeData
    {
        public double time;
        public double current;

        public ModelTimeData(double time, double current)
        {
            this.time = time;
            this.current = current;
        }
    }
}
