namespace SoltaVia
{
    //<summary>
    // Container for data necessary for initializing a single hookup.
    //<summary> 
    public class MeasInitHookupData
    {
        //
        // Holds the capacity C_rb.
        //
        public double crb { get; set; }

        //
        // Holds the capacity C_rg.
        //
        public double crg { get; set; }

        //
        // Holds the capacity C_bg.
        //
        public double cbg { get; set; }

        //
        // Holds the capacity C_sg.
        //
        public double csg { get; set; }

        //
        // Holds the capacity C_sr.
        //
        public double csr { get; set; }

        //
        // Holds the capacity C_sb.
        //
        public double csb { get; set; }
    }
}
