using System;
using System.Text;
using System.Globalization;

namespace Belrilio.Math
{
	public static class Number
	{
        /// <summary>
        /// Finds the first error in an input number string.
        /// </summary>
        /// <param name="text">The text to be tested for errors.</param>
        /// <returns>The index of the offending character in text or -1 if there are no errors.</returns>
		public static int FindError(string text)
		{
						  
			// These flags drive a single left-to-right scan. They record, in order: mantissa sign,
			// a digit before the separator, separator seen, exponent digit, exponent marker,
			// exponent sign.
			bool uSign     = false;
            bool uDigit    = false;
            bool uComma    = false;
            bool uDigExp   = false;
            bool uExponent = false;
            bool uSignExp  = false;

            char[] cArray = text.ToCharArray();
            for (int i = 0; i < cArray.Length; i++)
            {
                char ch = cArray[i];
                // Digits after the separator do not set uDigit. So an exponent needs a digit
                // before the separator: ".5e3" fails at index 2.
                if ("0123456789".IndexOf(ch) != -1)
                {
                    if (uExponent)
                        uDigExp = true;
                    else if (! uComma)
                        uDigit = true;
                }
                else if ("+-".IndexOf(ch) != -1)
                {
                    // A sign is allowed once before the mantissa digits and once directly after
                    // the exponent marker. Example "1e-5" passes, while "1-2" fails at index 1.
                    if (uExponent && !uSignExp && !uDigExp)
                        uSignExp = true;
                    else if (!uDigit && !uSign)
                        uSign = true;
                    else
                        return i;
                }
                else if (".,".IndexOf(ch) != -1)
                {
                    // Both '.' and ',' count as the decimal separator, and Parse turns ',' into
                    // '.'.
                    if (!uExponent && !uComma)
                        uComma = true;
                    else
                        return i;
                }
                else if ("eE".IndexOf(ch) != -1)
                {
                    if (uDigit && !uExponent)
                        uExponent = true;
                    else
                        return i;
                }
                else
                    return i;
            }
            // Empty text also returns -1, which Parse then reads as 0.
            return -1;
		}

        /// <summary>
        /// Returns the factor for the unit indicated by the symbol after a single space in a free writing text, e.g. 1000 for "1 k".
        /// </summary>
        public static double GetSIUnitFactor(string unitfreetext)
        {
            // Only the text after the first space is compared, and it must equal a prefix symbol
            // exactly. Any unit must already be removed.
            int index = unitfreetext.IndexOf(' ') + 1;
            if (index == 0)
                return 1;

            // The table is searched in order, and the first equal symbol wins.
            foreach (SIUnit siunit in SIUnitTable)
            {
                if (unitfreetext.Length - index >= siunit.symbol.Length)
                    if (unitfreetext.Substring(index) == siunit.symbol)
                        return siunit.factor;
            }
            return 1;
        }

        /// <summary>
        /// Removes the SI unit from the string if it is present, i.e. after a single space.
        /// </summary>
        /// <returns></returns>
        public static string RemoveSITextUnit(string unitfreetext)
        {
            // The space and the symbol are removed together. Example "2 k" becomes "2".
            int index = unitfreetext.IndexOf(' ') + 1;
            if (index == 0)
                return unitfreetext;

            foreach (SIUnit siunit in SIUnitTable)
            {
                if (unitfreetext.Length - index >= siunit.symbol.Length)
                    if (unitfreetext.Substring(index) == siunit.symbol)
                        return unitfreetext.Substring(0, index - 1);
            }
            return unitfreetext;
        }

        /// <summary>
        /// Finds the appropriate SI unit to represent the value in a readable format. For example 0.001 => milli.
        /// </summary>
        /// <param name="value">The value to represent with a unit.</param>
        /// <param name="prefix">The order of magnitude of the base unit.</param>
        /// <returns>The SI unit.</returns>
        public static SIUnit FindSIUnit(double value, out int prefix)
        {
            prefix = 0;
            // Zero and values beyond the table range use the unprefixed entry, with prefix 0.
            if (System.Math.Abs(value) < 1e-24 || System.Math.Abs(value)>=1e27)
            {
                return SIUnitTable[8];
            }
            // The decimal exponent is rounded down to a multiple of three. Example 0.0042 gives -3
            // (milli), and 4200 gives 3 (kilo). The table index is prefix/3 + 8.
            prefix = (int)(System.Math.Floor(System.Math.Floor(System.Math.Log10(System.Math.Abs(value))) / 3) * 3);
            if (prefix > 24) prefix = 24;
            if (prefix < -24) prefix = -24;
            return SIUnitTable[prefix / 3 + 8];
        }

		/// <summary>
		/// Removes a unit text from the end of a string.
		/// </summary>
        /// <param name="text">The text.</param>
        /// <param name="unit">The ending to remove.</param>
        /// <returns>The modified string.</returns>
        public static string RemoveTextUnit(string text, string unit)
        {
            if (unit.Length == 0)
                return text;
            // The text must be longer than the unit, so a text equal to the unit is left
            // unchanged.
            if (text.Length > unit.Length && text.Substring(text.Length - unit.Length) == unit)
                return text.Substring(0, text.Length - unit.Length);
            else
                return text;
        }

        /// <summary>
        /// Represents the value with the symbol and remove numbers that are too small.
        /// </summary>
        public static string ToString(this double value, int significantDigits = 4)
        {
            // SIPrefixes is true and there is no limit on decimals, so only significantDigits
            // decides the rounding.
            return ToString(value, significantDigits, int.MaxValue, true, "", null);
        }

        /// <summary>
        /// Represents the value with the symbol and remove numbers that are too small.
        /// </summary>
        public static string ToString(double value, int significantDigits = 4, bool SIPrefixes = true, string unit = "", string empty = null)
        {
            return ToString(value, significantDigits, int.MaxValue, SIPrefixes, unit, empty);
        }

        /// <summary>
        /// Represents the value with the symbol and remove numbers that are too small.
        /// </summary>
        public static string ToString(double value, int significantDigits = 4, int maxDecimalDigits = int.MaxValue, bool SIPrefixes = true, string unit = "", string empty = null)
        {
            string s = "";
            SIUnit si = SIUnitTable[8];
            // NaN is shown as empty when that is given, else as the default double text.
            if (CheckIfNaN(value))
                return empty != null ? empty : value.ToString();
            // Zero has no logarithm, so it is printed as "0" plus the separator, padded to
            // significantDigits+1 characters, with no prefix. Example 4 digits gives "0.000".
            if (value == 0)
                return ("0" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).PadRight(significantDigits + 1, '0')
                    + (unit.Length > 0 ? " " + unit : unit);

            int oom = 0;
            if (SIPrefixes)
            {
                si = FindSIUnit(value, out oom);
            }

            // These are the digits left after those before the separator of the prefixed value.
            // Example 4200 with 4 digits and kilo: 4-(3+1-3) = 3 decimals, shown as "4.200 k".
            int decimalDigits = significantDigits - (int)(System.Math.Floor(System.Math.Log10(System.Math.Abs(value))) + 1 - oom);
            if (decimalDigits < 0) decimalDigits = 0;
            decimalDigits = System.Math.Min(decimalDigits, maxDecimalDigits);

            // Rounding up part:
            bool negative = false;
            if (value < 0)
            {
                negative = true;
                value = System.Math.Abs(value);
            }
            // Scaling by 10^(oom-decimalDigits) puts the last kept digit in the ones place so
            // Round cuts there. Example 4200: 4200, rounded, then divided by 10^3 gives 4.2.
            value /= System.Math.Pow(10, oom - decimalDigits);
            value = System.Math.Round(value);
            value /= System.Math.Pow(10, decimalDigits);
            // End Rounding up part.

            if (decimalDigits != 0)
                s = (negative ? "-" : "") + value.ToString("0.".PadRight(2 + decimalDigits, '0'));
            else
                s = (negative ? "-" : "") + value.ToString("#");

            // A single space separates the number from prefix and unit, which is where Parse looks
            // for the prefix.
            if (si.symbol.Length > 0 || unit.Length>0)
                return s + " " + si.symbol + unit;
            else
                return s;
        }

        /// <summary>
        /// Parses a signed number string that may belong to the SI number table. For example 1.5 MOhm becomes 1500000.
        /// </summary>
        /// <param name="text">The string of text to parse.</param>
        /// <param name="SIPrefixes">If SI prefixes should be accepted as well.</param>
        /// <param name="unit">Unit string to remove case-sensitive from, if empty no string is removed.</param>
        /// <returns>The resulting double.</returns>
		public static double Parse(string text, bool SIPrefixes = true, string unit = "")
        {
            double value = 0.0;
            double scale = 1.0;
            // Order matters: the unit is stripped before the prefix lookup, because the prefix
            // must be all that follows the space. Example "1.5 MOhm" with unit "Ohm" becomes "1.5
            // M", scale 1e6, text "1.5".
            text = RemoveTextUnit(text, unit);
            if (SIPrefixes)
            {
                scale = GetSIUnitFactor(text);
                // Check if with unit, and if so replace.
                text = RemoveSITextUnit(text); 
            }
            // A character that FindError rejects raises FormatException.
            int error = FindError(text);
            if (FindError(text) != -1)
                throw new System.FormatException(string.Format("Unknown character. text[{0}] = {1}", error, text[error]));
            string parsetext = text.Replace(',', '.');
            // The TryParse result is ignored. Empty text, and text FindError accepts but double
            // cannot parse such as "-" or "1e", give 0.
            double.TryParse(string.IsNullOrEmpty(parsetext) ? "0" : parsetext, NumberStyles.Any, CultureInfo.InvariantCulture, out value);
            return value*scale;
        }

        /// <summary>
        /// Checks if a double is NaN, Not a Number.
        /// </summary>
        public static bool CheckIfNaN(double v)
        {
            // Any NaN bit pattern counts, whatever its sign or payload.
            return double.IsNaN(v);
        }

        /// <summary>
        /// Checks if a float is NaN, Not a Number.
        /// </summary>
        public static bool CheckIfNaN(float v)
        {
            return float.IsNaN(v);
        }

        /// <summary>
        /// A representation of an unit with a comparision factor (like "kV" has symbol "k" and factor 1000).
        /// </summary>
        public class SIUnit
        {
            public double factor;
            public string symbol;
            public string name;
        };
        /// <summary>
        /// This is the index of the unprefixed entry; FindSIUnit and ToString use the literal 8 for
        /// the same slot.
        /// </summary>
        public const int PrefixMiddle = 8;
        /// <summary>
        /// The entries must ascend in steps of 1e3 with the unprefixed entry at index 8, since
        /// FindSIUnit indexes by prefix/3 + 8. Symbols are translated once, when this class
        /// initializes, so parsing follows the language set at that moment. The micro symbol is not
        /// translated.
        /// </summary>
        public static readonly SIUnit[] SIUnitTable = new SIUnit[]{
			new SIUnit{factor=1e-24, name=Translate.T("yocto"), symbol=Translate.T("y")},
			new SIUnit{factor=1e-21,name=Translate.T("zepto"), symbol=Translate.T("z")},
			new SIUnit{factor=1e-18, name=Translate.T("atto"), symbol=Translate.T("a")},
			new SIUnit{factor=1e-15, name=Translate.T("femto"), symbol=Translate.T("f")},
			new SIUnit{factor=1e-12, name=Translate.T("pico"), symbol=Translate.T("p")},
			new SIUnit{factor=1e-9, name=Translate.T("nano"), symbol=Translate.T("n")},
			new SIUnit{factor=1e-6, name=Translate.T("micro"), symbol="µ"},
			new SIUnit{factor=1e-3, name=Translate.T("milli"), symbol=Translate.T("m")},
			new SIUnit{factor=1, name="", symbol=""},
			new SIUnit{factor=1e3, name=Translate.T("kilo"), symbol=Translate.T("k")},
			new SIUnit{factor=1e6, name=Translate.T("mega"), symbol=Translate.T("M")},
			new SIUnit{factor=1e9, name=Translate.T("giga"), symbol=Translate.T("G")},
			new SIUnit{factor=1e12, name=Translate.T("tera"), symbol=Translate.T("T")},
			new SIUnit{factor=1e15, name=Translate.T("peta"), symbol=Translate.T("P")},
			new SIUnit{factor=1e18, name=Translate.T("exa"), symbol=Translate.T("E")},
			new SIUnit{factor=1e21, name=Translate.T("zetta"), symbol=Translate.T("Z")},
			new SIUnit{factor=1e24, name=Translate.T("yotta"), symbol=Translate.T("Y")},
			};
	}
}
