namespace Belrilio300.DataTypes
{
    /// <summary>
    /// Fit methods of the moisture model; MatchSettings stores the chosen one as an int.
    /// </summary>
    public static class ObjectFit
    {
        public enum Method
        {
            MethodIDMasterSpace
        }
    }
}
