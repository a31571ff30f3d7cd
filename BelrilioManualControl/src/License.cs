/*
 * Builds a six-character key from a user name and checks a supplied serial against it.
 * VerifyValidLicense prefixes the name with "#%" and passes it to GetLicense. GetLicense sums the
 * name's character codes without the last character, divides that sum by six chosen characters
 * each scaled by a fixed factor, and maps each result to an entry of the character table.
 */
using System;
using System.Linq;

namespace Belrilio.ManualControl {
    /// <summary>
    /// License utilities
    /// </summary>
    public class License {
        /// <summary>
        /// Tables of characters used to build registration keys
        /// </summary>
        static readonly char[] alphabet = new char[] 
    { 
      'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'O', 
      'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'X', 'Y', 'Z', 'W', 
      '#', '9', 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 
      'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X','Y','Z','a','b','c'
    };
        /// <summary>
        /// Unique number used for generating registration keys
        /// </summary>
        static readonly double MAGIC4 =  29;
        static readonly double MAGIC5 =  21.5;
        static readonly double MAGIC0 =  6;
        static readonly double MAGIC1 =  14;
        static readonly double MAGIC2 =  33;
        static readonly double MAGIC3 =  3.7;

        static string GetLicense(string registeredUser) {
            // Names under 8 characters throw, which keeps the indexes up to 7 read below in range.
            if (string.IsNullOrEmpty(registeredUser) || registeredUser.Length < 8)
                throw new ArgumentException(Translate.T("Registered username too short. 8 or more letters required"));

            var sum = registeredUser.Sum(x => (double)x);
            sum -= registeredUser.Last();

            var kk = new double[] { 
        sum / registeredUser[4]*MAGIC0, sum / registeredUser[1]*MAGIC1, sum / registeredUser[0]*MAGIC2, sum / registeredUser[3]*MAGIC3, sum /  registeredUser[6]*MAGIC4, sum /  registeredUser[7]*MAGIC5
      };
            var shortKey = new char[6] { ' ', ' ', ' ', ' ', ' ', ' ' };
            for (int i = 0; i < kk.Length; i++) {
                // Each value is divided by 20, rounded up, then raised once more if it was not
                // whole: 41.3 gives 42 and then 43, while exactly 40 stays 40.
                double value = kk[i] / 20;
                int index = (int)System.Math.Ceiling(value);
                if (value != index)
                    index++;
                // Large results clamp to the table's last entry.
                index = System.Math.Min(index, alphabet.Length - 1);
                shortKey[i] = alphabet[index];
            }
            return new string(shortKey);
        }

        public static bool VerifyValidLicense(string serial, string registerdUser) {
            // Because of the two-character prefix, user names of six or more characters pass the
            // length check.
            var needed = GetLicense("#%" + registerdUser);
            // The match is an exact, case-sensitive string comparison.
            return needed == serial;
        }
    }
}
