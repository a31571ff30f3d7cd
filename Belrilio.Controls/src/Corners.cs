using System;

namespace Belrilio.Controls
{
    /// <summary>
    /// The corners of a control that are drawn rounded. The callers name the same corners in three
    /// ways (TopLeft, UpperLeft, Left_Top); each name has the same bit.
    /// </summary>
    [Flags]
    public enum Corners
    {
        None = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 4,
        BottomRight = 8,
        All = TopLeft | TopRight | BottomLeft | BottomRight,
        Left = TopLeft | BottomLeft,
        Right = TopRight | BottomRight,

        UpperLeft = TopLeft,
        UpperRight = TopRight,
        LowerLeft = BottomLeft,
        LowerRight = BottomRight,

        Left_Top = TopLeft,
        Right_Top = TopRight,
        Left_Bottom = BottomLeft,
        Right_Bottom = BottomRight
    }
}
