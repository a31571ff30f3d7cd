/*
 * Parses a version string into a list of integers and compares two versions element by element
 * with == and !=.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Belrilio.Communication
{
    public class FirmwareVersion
    {
        public static FirmwareVersion Parse(string version)
        {

            FirmwareVersion fw = new FirmwareVersion();

            // Splits on apostrophe, dot and hyphen, so "1.0-110" gives 1, 0, 110. Every part must
            // parse as an int, so an empty part, as in "1..2", or any letter makes int.Parse
            // throw.
            string[] numbers = version.Split("'.-'".ToCharArray());
            foreach( string number in numbers )
            {
                fw.numbers.Add(int.Parse(number));
            }

            return fw;
        }

        List<int> numbers = new List<int>();

        public override bool Equals(object that)
        {
            return false;
        }
        public override int GetHashCode()
        {
            return 0;
        }


        /// <summary>
        /// Two nulls are equal and a single null is unequal. The lists must match in length, so
        /// "1.0" and "1.0.0" differ.
        /// </summary>
        public static bool operator==( FirmwareVersion arg1, FirmwareVersion arg2 )
        {
            if (ReferenceEquals(arg1, null) || ReferenceEquals(arg2, null))
                return ReferenceEquals(arg1, arg2);
            if (arg1.numbers.Count != arg2.numbers.Count)
                return false;

            for (int i = 0; i < arg1.numbers.Count; ++i)
            {
                if (arg1.numbers[i] != arg2.numbers[i])
                    return false;
            }
            
            return true;
        }

        /// <summary>
        /// Mirrors operator== and returns its negation for every input.
        /// </summary>
        public static bool operator!=(FirmwareVersion arg1, FirmwareVersion arg2)
        {
            if (ReferenceEquals(arg1, null) || ReferenceEquals(arg2, null))
                return !ReferenceEquals(arg1, arg2);
            if (arg1.numbers.Count != arg2.numbers.Count)
                return true;

            for (int i = 0; i < arg1.numbers.Count; ++i)
            {
                if (arg1.numbers[i] != arg2.numbers[i])
                    return true;
            }

            return false;
        }



    }
}
