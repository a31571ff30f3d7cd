// Stand-in for DevAge.Drawing (part of the SourceGrid library): the alignment and the solid
// background that the grid cells use.
using System.Drawing;

namespace DevAge.Drawing
{
    public enum ContentAlignment
    {
        TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight
    }
}

namespace DevAge.Drawing.VisualElements
{
    public interface IVisualElement
    {
        void Draw(Graphics graphics, Rectangle area);
    }

    public class BackgroundSolid : IVisualElement
    {
        public BackgroundSolid(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }

        public void Draw(Graphics graphics, Rectangle area)
        {
            using (SolidBrush brush = new SolidBrush(Color))
                graphics.FillRectangle(brush, area);
        }
    }
}
