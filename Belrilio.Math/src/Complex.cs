using System;
using System.Xml.Serialization;
using System.Globalization;

namespace Belrilio.Math
{
	/// <summary>
	/// A class to represent complex numbers and provide arithmetic functions on them. 
    /// Allow storage in XML format.
	/// </summary>
	/// <remarks>The operators +,*,/,- are overloaded to give complex number 
	/// arithmetic.</remarks>
	public class Complex
	{
		/// <summary>
		/// The real part of the complex number.
		/// </summary>
		[XmlIgnore]
		public double Real { get; set; }
		/// <summary>
		/// The imaginary part of the complex number.
		/// </summary>
		[XmlIgnore]
		public double Imag { get; set; }

		/// <summary>
		/// Construct the complex number (0,0).
		/// </summary>
        public Complex()
        {
        }

		/// <summary>
		/// Construct the complex number with real part re and imaginary part im.
		/// </summary>
        /// <param name="re">Real part of the complex number.</param>
        /// <param name="im">Imaginary part of the complex number.</param>
		public Complex(double re, double im)
		{
			Real = re;
            Imag = im;
		}

		/// <summary>
		/// The addition operator +.
		/// </summary>
        public static Complex operator +(Complex arg1, double arg2)
        {
            return new Complex(arg1.Real + arg2, arg1.Imag);
        }
        /// <summary>
        /// The addition operator +.
        /// </summary>
        public static Complex operator +(double arg1, Complex arg2)
        {
            return new Complex(arg1 + arg2.Real, arg2.Imag);
        }
		/// <summary>
		/// The addition operator +.
		/// </summary>
		public static Complex operator +(Complex arg1, Complex arg2)
		{
			return new Complex(arg1.Real + arg2.Real, arg1.Imag + arg2.Imag);
		}

		/// <summary>
		/// The unary minus operator.
		/// </summary>
		public static Complex operator -(Complex arg1)
		{
			return new Complex(-arg1.Real, -arg1.Imag);
		}
		/// <summary>
		/// The subtraction operator arg1-arg2.
		/// </summary>
		public static Complex operator -(Complex arg1, Complex arg2)
		{
			return new Complex(arg1.Real - arg2.Real, arg1.Imag - arg2.Imag);
		}

		/// <summary>
		/// The multiplication operator *.
		/// </summary>
		public static Complex operator *(Complex arg1, Complex arg2)
		{
			return new Complex(
				arg1.Real * arg2.Real - arg1.Imag * arg2.Imag,
				arg1.Real * arg2.Imag + arg2.Real * arg1.Imag);
		}
        /// <summary>
        /// The multiplication operator *.
        /// </summary>
        public static Complex operator *(double arg1, Complex arg2)
        {
            return new Complex(arg1, 0) * arg2;
        }
        /// <summary>
        /// The multiplication operator *.
        /// </summary>
        public static Complex operator *(Complex arg1, double arg2)
        {
            return new Complex(arg2, 0) * arg1;
        }
		/// <summary>
		/// The division operator /. Returns (0,0) in case of division by zero.
		/// </summary>
		public static Complex operator /(Complex arg1, Complex arg2)
		{
			// See Eq(1) of http://common.ziffdavisinternet.com/link/X_ZD/410014/3,2.html.
			// The Smith method is mentioned, but less stable is used instead.
			double denom = arg2.Real * arg2.Real + arg2.Imag * arg2.Imag;
			// A zero divisor yields (0,0) rather than infinity or NaN. Inverse and every double
			// overload inherit this.
			if(denom==0.0)
			{
				return new Complex(0.0, 0.0);
			}
            // The numerator is arg1 times the conjugate of arg2, divided by |arg2|^2. Example
            // (1+2i)/(3+4i): denom 25, re 11, im 2, result 0.44+0.08i.
            double re = arg1.Real * arg2.Real + arg1.Imag * arg2.Imag;
            double im = (arg1.Imag * arg2.Real - arg1.Real * arg2.Imag);
            return new Complex(re / denom, im / denom);
		}
		/// <summary>
		/// The division operator /. 
		/// </summary>
        public static Complex operator /(double arg1, Complex arg2)
        {
            return new Complex(arg1, 0) / arg2;
        }
        /// <summary>
        /// The division operator /. 
        /// </summary>
        public static Complex operator /(Complex arg1, double arg2)
        {
            return arg1 / new Complex(arg2, 0);
        }

		/// <summary>
		/// Returns the inverse 1/this of the complex number.
		/// </summary>
		public Complex Inverse
		{
			// The cast picks the double-by-Complex division, so the inverse of (0,0) is (0,0).
			get { return (Complex)1.0/this; }
		}
		/// <summary>
		/// Returns the absolute value |this| of the complex number.
		/// </summary>
		public double Abs
		{
			get { return System.Math.Sqrt(Real * Real + Imag * Imag); }
		}
		/// <summary>
		/// Returns the argument or phase arctan(Imag/Real) of the complex number.
		/// </summary>
		public double Arg
		{
			get {
				// We should not use atan2(Imag,Real), since some implementations return mod-2pi values.
				double atanangle = 0;
				// A negative real part moves the angle by pi into its own quadrant, so -1-1i gives
				// -3pi/4, and a zero real part gives plus or minus pi/2 by the sign of Imag.
				if(Real!=0)
				{
					atanangle = System.Math.Atan(Imag/Real);
					if(Real<0)
						atanangle += Imag<0 ? -System.Math.PI : System.Math.PI;
				}
				else
				{
					atanangle = System.Math.Sign(Imag) * System.Math.PI / 2;
				}
				return atanangle;
			}
		}

        /// <summary>
        /// Calculates c^exponent for a double.
        /// </summary>
        public static Complex Pow(Complex c, double exponent)
        {
            // http://en.wikipedia.org/wiki/Complex_number#Powers_and_Roots
            double x = c.Real;
            double y = c.Imag;
            // This uses polar form: the modulus is raised to the exponent and the angle is
            // multiplied by it. Example (0+1i)^2: r=1, angle pi, result about -1+1.2e-16i.
            double r = System.Math.Pow(x * x + y * y, exponent * .5);
            double recursiveAngle = System.Math.Atan2(y, x) * exponent;
            // The result is a new instance, so c keeps its value.
            return new Complex(r * System.Math.Cos(recursiveAngle), r * System.Math.Sin(recursiveAngle));
        }

		/// <summary>
		/// Explicit conversion of double to complex number.
		/// </summary>
        /// <param name="d">The complex number.</param>
        /// <returns>The same number as a complex number.</returns>
		public static explicit operator Complex(double d)
        {
            return new Complex(d, 0);
        }

		/// <summary>
		/// Converts a string to a complex value. F.ex "1+4i".
		/// </summary>
        /// <param name="source">The string to convert.</param>
        /// <returns></returns>
		public static Complex Parse(string source)
		{
			// Both parts are parsed from the same string. A string without a trailing 'i' is
			// wholly real, so its imaginary part is 0.
			return new Complex(ExtractComplex(source, true), ExtractComplex(source, false));
		}

		/// <summary>
		/// Converts a string to a complex value. F.ex "1+4i".
        /// Returns false if they are not valid complex values instead of throwing an exeption.
		/// </summary>
        public static bool TryParse(string s, out Complex result)
        {
            // Any exception from parsing gives false and a null result. This includes an empty
            // string, which throws when its last character is read.
            try
            {
                result = new Complex(ExtractComplex(s, true), ExtractComplex(s, false));
                return true;
            }
            catch { }
            result = null;
            return false;
        }

		/// <summary>
		/// Picks out the real or imaginary part from a complex string on the form "1+4i".
		/// </summary>
		static double ExtractComplex(string source, bool realpart)
		{
			double result = 0; // Default values, if complex is real or imaginary.
			// Start at the end and decrement until there is a non-digit.
			int index = source.Length-1;
			// The last character decides the layout: without 'i' the whole text is one real
			// number, which may carry an SI prefix after a space.
			if(source[index]!='i')
			{	// The number is real.
				return realpart ? Number.Parse(source, true, "") : 0;
			}
			else
			{
				index = 0;
				// This scans backwards from the character before 'i' for the sign that splits the
				// real part from the imaginary part. Index 0 is never tested, so a leading sign
				// stays with the first number.
				for(index = source.Length-2; index>=1; --index)
				{
					if(index==0) break;
					if(source[index]=='+' || source[index]=='-')
					{
						// This makes numbers of the type 1.2e+3i to work.
						if(source[index-1]=='e' || source[index-1]=='E')
						{
							--index;
							continue; // decrement index again.
						}
						else
						{
                            if (realpart)
                            {
                                // Example "1.5-2i": the sign is found at index 3, the real text is
                                // "1.5" and the imaginary text is "-2".
                                string text = source.Substring(0, index);
                                if(text=="+nan" || text=="-nan" || text=="nan")
                                    result = Double.NaN;
                                else
                                    result = Number.Parse(text, true, ""); // remove last coefficient
                            }
							else
                            {
                                string text = source.Substring(index, source.Length - index - 1);
                                if (text == "+nan" || text == "-nan" || text == "nan")
                                    result = Double.NaN;
                                else
                                    result = Number.Parse(text, true, ""); // remove last coefficient
                            }
							break;
						}
					}
				}
				// No splitting sign was found, as in "4i" or "-4i", so everything before the 'i'
				// is the imaginary part.
				if(index==0) 
                {   // If iterated ip until the end all the way to the coefficient, set real part to 0.
                    if (realpart)
                        result = 0;
                    else
                        result = Number.Parse(source.Substring(index, source.Length - index - 1), true, ""); // remove last coefficient
                }
			}
			return result;
		}

		/// <summary>
		/// Returns a string in the format "1+4i" which represents the complex number.
		/// </summary>
        /// <returns>String representation of the complex number.</returns>
		public override string ToString()
		{
            // The round-trip "r" format with invariant culture lets Default parse the text back to
            // the same values under any locale.
            string s = Real.ToString("r",CultureInfo.InvariantCulture);
            // A negative imaginary part brings its own minus; only zero or positive parts need the
            // '+'.
            if (Imag >= 0) s += "+";
            s += Imag.ToString("r",CultureInfo.InvariantCulture)+"i";
            return s;
		}

        /// <summary>
        /// Returns a string in the format "1+4i" which represents the complex number
        /// with precision significant digits on the real and imaginary part.
        /// </summary>
        /// <returns>String representation of the complex number.</returns>
        public string ToString(int precision)
        {
            // "g" with a precision may switch to exponent notation such as 1.2E+03. ExtractComplex
            // handles this by skipping the sign after 'e' or 'E'.
            string s = Real.ToString("g" + precision.ToString(),CultureInfo.InvariantCulture);
            if (Imag >= 0) s += "+";
            s += Imag.ToString("g" + precision.ToString(), CultureInfo.InvariantCulture) + "i";
            return s;
        }

        /// <summary>
        /// Internal property for XML serializer output.
        /// </summary>
        [XmlText]
        public string Default
        {
            get
            {
                // Real and Imag are XmlIgnore, so this text is the only form stored in XML.
                return ToString();
            }
            set
            {
                // The value is parsed into a temporary and its parts are copied, so the instance
                // being deserialized keeps its identity.
                Complex complex = Complex.Parse(value);
                Real = complex.Real;
                Imag = complex.Imag;
            }
        }
	}
}
