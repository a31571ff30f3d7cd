/*
 * Holds two integers, Res and Cap, which can be parsed from or formatted as text like "r10 c5".
 */
using System.Linq;

namespace SoltaVia
{
    public class MeasureGain
    {
        public int Res { get; set; }
        public int Cap { get; set; }

        public MeasureGain()
        {
            Res = 0;
            Cap = 0;
        }

        public MeasureGain(int res, int cap)
        {
            Res = res;
            Cap = cap;
        }

        /// <summary>
        /// int.Parse throws FormatException on empty or non-numeric text, such as when a part is
        /// missing.
        /// </summary>
        public MeasureGain(string res, string cap)
        {
            Res = int.Parse(res);
            Cap = int.Parse(cap);
        }

        /// <summary>
        /// Each character goes to the part chosen by the last marker seen, starting with Res; 'c'
        /// or a comma switches to Cap. For example, "r10 c5" gives "10 " and "5", and int.Parse
        /// accepts the trailing space.
        /// </summary>
        public static MeasureGain Parse(string gain)
        {
            bool res = true;
            string cap = string.Empty;
            string res_str = string.Empty;
            foreach (var item in gain.ToArray())
            {
                switch (item)
                {
                    case 'R':
                    case 'r':
                        res = true;
                        continue;
                    case 'C':
                    case 'c':
                        res = false;
                        continue;
                    case ',':
                        res = false;
                        continue;
                }
                if (res)
                {
                    res_str += item.ToString();
                }
                else
                {
                    cap += item.ToString();
                }
            }
            return new MeasureGain(res_str, cap);
        }

        public override string ToString()
        {
            // The output round-trips through Parse.
            return string.Format("r{0} c{1}", Res, Cap);
        }
    }
}
