namespace MODSClr
{
    /// <summary>
    /// One measured frequency point: frequency in Hz and complex capacitance (C', −C'') in F.
    /// </summary>
    public class MeasureData
    {
        public double freq;
        public ComplexC complexc;

        public MeasureData(double freq, ComplexC c)
        {
            this.freq = freq;
            this.complexc = c;
        }
    }
}
