namespace MODSClr
{
    /// <summary>
    /// One model frequency point: frequency in Hz and relative permittivity, epsilon.re = ε' and
    /// epsilon.im = ε'' (positive for losses).
    /// </summary>
    public class ModelData
    {
        public double freq;
        public ComplexC epsilon;

        public ModelData(double freq, ComplexC epsilon)
        {
            this.freq = freq;
            this.epsilon = epsilon;
        }
    }
}
