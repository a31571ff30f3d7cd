namespace MODSClr
{
    /// <summary>
    /// The outcome of a fit: the least error, whether the search ended in a minimum inside the
    /// limits, and the time it took in s.
    /// </summary>
    public class MatchingInfo
    {
        public double error;
        public bool foundmin;
        public double time;
    }
}
