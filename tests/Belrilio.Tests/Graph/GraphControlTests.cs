using System;
using System.Drawing;
using System.Windows.Forms;
using GraphClr;
using Xunit;

namespace Belrilio.Tests.Graph
{
    public class GraphControlTests
    {
        private static bool Red(Color c) { return c.R - System.Math.Max(c.G, c.B) > 100; }
        private static bool Blue(Color c) { return c.B - System.Math.Max(c.R, c.G) > 100; }

        /// <summary>
        /// The frequency chart of DiagramControl.SetupGraph (bottom, right and left axes with the
        /// decade tick style), with C' = 1 µF/f on the left axis in red and %DF = f/100 on the
        /// right axis in blue, f from 1 Hz to 1 kHz.
        /// </summary>
        private static GraphControl FrequencyChart(out GraphCurve c, out GraphCurve df)
        {
            GraphControl gc = new GraphControl();
            GraphCtrl graph = gc.Graph;
            graph.AddAxis(GraphAxis.TypeEnum.Linear, GraphAxis.PositionEnum.Bottom, 1, 1000, true);
            graph.AddAxis(GraphAxis.TypeEnum.Linear, GraphAxis.PositionEnum.Right, 1, 1000, true);
            graph.AddAxis(GraphAxis.TypeEnum.Linear, GraphAxis.PositionEnum.Left, 1, 1000, true);
            graph.CursorLockEnabled = true;
            GraphAxis xAxis = graph.GetAxis(GraphAxis.PositionEnum.Bottom);
            xAxis.ButtonVisible = false;
            xAxis.Minor = GraphAxis.MinorEnum.LogMinor;
            graph.GetAxis(GraphAxis.PositionEnum.Right).Minor = GraphAxis.MinorEnum.LogMinor;
            graph.GetAxis(GraphAxis.PositionEnum.Left).Minor = GraphAxis.MinorEnum.LogMinor;
            xAxis.Label = "Frequency (Hz)";

            c = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.Red);
            df = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Right, Color.Blue);
            c.Shape = GraphCurve.ShapeEnum.SolidCircle;
            df.Shape = GraphCurve.ShapeEnum.Circle;
            graph.AddCurve(c);
            graph.AddCurve(df);
            for (double f = 1; f <= 1000; f *= 10)
            {
                c.AddXY(f, 1e-6 / f);
                df.AddXY(f, f / 100);
            }
            return gc;
        }

        /// <summary>Draws the chart the way the report pictures do, through a device context.</summary>
        private static Bitmap Render(GraphControl gc, int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                IntPtr hdc = g.GetHdc();
                gc.Graph.RedrawGraph();
                gc.Graph.Draw(hdc, width, height);
                g.ReleaseHdc(hdc);
            }
            return bmp;
        }

        /// <summary>The mean row of the matching pixels in a column, NaN if there are none.</summary>
        private static double Row(Bitmap bmp, int x, Func<Color, bool> match)
        {
            double sum = 0;
            int n = 0;
            for (int y = 0; y < bmp.Height; y++)
                if (match(bmp.GetPixel(x, y))) { sum += y; n++; }
            return n > 0 ? sum / n : double.NaN;
        }

        /// <summary>The first and last columns holding a matching pixel.</summary>
        private static int[] Columns(Bitmap bmp, Func<Color, bool> match)
        {
            int first = -1, last = -1;
            for (int x = 0; x < bmp.Width; x++)
                if (!double.IsNaN(Row(bmp, x, match))) { if (first < 0) first = x; last = x; }
            return new[] { first, last };
        }

        [Fact]
        public void ReportDrawingPutsBothCurvesOnTheLogAxesInTheirColours()
        {
            GraphCurve c, df;
            using (GraphControl gc = FrequencyChart(out c, out df))
            using (Bitmap bmp = Render(gc, 600, 400))
            {
                int[] red = Columns(bmp, Red), blue = Columns(bmp, Blue);
                Assert.True(red[0] >= 0 && blue[0] >= 0);
                // Both curves span the same decades of frequency.
                Assert.InRange(blue[0] - red[0], -2, 2);
                Assert.InRange(blue[1] - red[1], -2, 2);
                // On log-log axes both power laws are straight lines: C' falls from the top-left
                // corner to the bottom-right one, %DF rises between the other two, and they cross
                // in the middle.
                double redLeft = Row(bmp, red[0], Red), redRight = Row(bmp, red[1], Red);
                double blueLeft = Row(bmp, blue[0], Blue), blueRight = Row(bmp, blue[1], Blue);
                Assert.True(redLeft < redRight - 200);
                Assert.InRange(redLeft - blueRight, -2, 2);
                Assert.InRange(redRight - blueLeft, -2, 2);
                int middle = (red[0] + red[1]) / 2;
                Assert.InRange(Row(bmp, middle, Red) - (redLeft + redRight) / 2, -3, 3);
                Assert.InRange(Row(bmp, middle, Blue) - (redLeft + redRight) / 2, -3, 3);
            }
        }

        [Fact]
        public void GetAxisReturnsTheAxisAddAxisMadeAtThatPosition()
        {
            using (GraphControl gc = new GraphControl())
            {
                Assert.Null(gc.Graph.GetAxis(GraphAxis.PositionEnum.Upper));
                gc.Graph.AddAxis(GraphAxis.TypeEnum.Linear, GraphAxis.PositionEnum.Upper, 1, 1000, true);
                gc.Graph.AddAxis(GraphAxis.TypeEnum.Linear, GraphAxis.PositionEnum.Left, 1, 1000, true);
                GraphAxis top = gc.Graph.GetAxis(GraphAxis.PositionEnum.Upper);
                Assert.NotNull(top);
                Assert.Same(top, gc.Graph.GetAxis(GraphAxis.PositionEnum.AxisTop));
                Assert.NotSame(top, gc.Graph.GetAxis(GraphAxis.PositionEnum.Left));
            }
        }

        private class DragControl : GraphControl
        {
            public void Drag(int y, int fromX, int toX)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, fromX, y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, (fromX + toX) / 2, y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, toX, y, 0));
            }
        }

        [Fact]
        public void DraggingABandEndRaisesRangeChangedWithTheNewValue()
        {
            Color band = Color.FromArgb(200, 230, 255);
            using (DragControl gc = new DragControl { Size = new Size(600, 400) })
            {
                // The match band of MODSDialog on its logarithmic frequency axis.
                gc.Graph.AddAxis(GraphAxis.TypeEnum.Logarithmic, GraphAxis.PositionEnum.Bottom, 1, 1000, true);
                gc.Graph.AddAxis(GraphAxis.TypeEnum.Logarithmic, GraphAxis.PositionEnum.Left, 10, 1000, true);
                GraphAxis axis = gc.Graph.GetAxis(GraphAxis.PositionEnum.Bottom);
                Assert.Equal(0, axis.AddRange(10, 100, band, true));
                int changes = 0;
                GraphAxis.RangeValueEnum end = GraphAxis.RangeValueEnum.Stop;
                double value = 0;
                axis.RangeChanged += (range, endPoint, v) => { changes++; end = endPoint; value = v; };

                int[] cols;
                using (Bitmap bmp = Render(gc, 600, 400))
                    cols = Columns(bmp, c => c.ToArgb() == band.ToArgb());
                // A press inside the band, away from its ends, moves nothing.
                gc.Drag(200, (cols[0] + cols[1]) / 2, 10);
                Assert.Equal(0, changes);

                // The start end is dragged one decade to the left (10 Hz to 1 Hz).
                gc.Drag(200, cols[0], cols[0] - (cols[1] - cols[0]));
                Assert.Equal(1, changes);
                Assert.Equal(GraphAxis.RangeValueEnum.Start, end);
                Assert.InRange(value, 0.9, 1.1);
            }
        }

        [Fact]
        public void DelCurveTakesTheCurveOutOfTheDrawing()
        {
            GraphCurve c, df;
            using (GraphControl gc = FrequencyChart(out c, out df))
            {
                gc.Graph.DelCurve(df);
                using (Bitmap bmp = Render(gc, 600, 400))
                {
                    Assert.Equal(-1, Columns(bmp, Blue)[0]);
                    Assert.NotEqual(-1, Columns(bmp, Red)[0]);
                }
            }
        }
    }
}
