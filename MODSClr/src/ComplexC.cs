namespace MODSClr
{
    /// <summary>
    /// A complex value as the model passes it: measured capacitance (C', −C'') or relative
    /// permittivity (ε', ε'').
    /// </summary>
    public class ComplexC
    {
        public double re;
        public double im;

        public ComplexC(double re, double im)
        {
            this.re = re;
            this.im = im;
        }
    }
}
