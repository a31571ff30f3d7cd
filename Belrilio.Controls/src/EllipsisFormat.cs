namespace Belrilio.Controls
{
    /// <summary>Where Ellipsis.Compact cuts a text; the callers use both names for the end.</summary>
    public enum EllipsisFormat
    {
        End,
        EndEllipsis = End
    }
}
