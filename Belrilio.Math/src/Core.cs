using System;
using System.Collections.Generic;

namespace Belrilio.Math
{
    public class Core
    {
        /// <summary>
        /// Construct a list with logarithmicly spaced element between start to end, with n elements.
        /// </summary>
        /// <param name="start">Start element</param>
        /// <param name="end">Last element</param>
        /// <param name="n">Number of elements.</param>
        /// <returns>List containing the result.</returns>
        public static List<double> LogSpace(int start, int end, int n)
        {
            List<double> retval = new List<double>();
            for (int i=0;i<n;i++)
            {
                // Each element is the previous one times (end/start)^(1/(n-1)). Example
                // LogSpace(1,100,3) gives 1, 10, 100. start and end must be nonzero with the same
                // sign, and n of 1 gives a NaN element.
                double d = start * System.Math.Pow((double)end / start, (double)i / (n - 1));
                retval.Add(d);
            }
            return retval;
        }
    }
}
