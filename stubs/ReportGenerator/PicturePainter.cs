// Stand-in for the report engine's picture callback: draws picture number index of the given
// size onto the graphics it is handed.
namespace ReportGenerator
{
    public delegate void PicturePainter(System.Drawing.Graphics g, int width, int height, int index);
}
