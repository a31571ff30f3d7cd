/*
 * Holds a curve's points as two lists of x and y and draws them with GDI+. While the chart lays
 * out, Extent widens an axis's data range. Later, Draw paints after the axes are scaled, with
 * drawing clipped to the plot. Draw makes two passes: the connecting lines first, then the markers
 * over them with a solid pen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GraphClr
{
	/// <summary>
	/// The curve's points and look, and its drawing: a line between the points in the curve's
	/// colour and a marker on each point, as its Shape says.
	/// </summary>
	public partial class GraphCurve
	{
		/// <summary>
		/// Positions in the chart's Axis array of the axes that this curve's x and y values go on.
		/// </summary>
		internal GraphAxis.PositionEnum XPos;
		internal GraphAxis.PositionEnum YPos;
		/// <summary>
		/// Index i of X and Y is one point; AddXY and RemoveAll keep both lists the same length.
		/// </summary>
		private readonly List<double> X = new List<double>();
		private readonly List<double> Y = new List<double>();

		public ValueType Color { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
		public string Name { get; set; }
		public ShapeEnum Shape { get; set; }
		/// <summary>
		/// False leaves out the line from a point back to one with a smaller x.
		/// </summary>
		public bool AllowJumpBack { get; set; } = true;
		public int Width { get; set; } = 1;

		public void AddXY(double x, double y)
		{
			X.Add(x);
			Y.Add(y);
		}

		public void GetXY(int i, ref double x, ref double y)
		{
			// An index outside 0 to Count()-1 throws.
			x = X[i];
			y = Y[i];
		}

		public int Count()
		{
			return X.Count;
		}

		public void RemoveAll()
		{
			X.Clear();
			Y.Clear();
		}

		private void DisposeNative()
		{
			RemoveAll();
		}

		/// <summary>
		/// Widens min and max to the values of this curve that the axis can show.
		/// </summary>
		internal void Extent(bool horizontal, GraphAxis axis, ref double min, ref double max)
		{
			// Values the axis can't take are left out, so min and max stay at ±infinity when no
			// value is left.
			List<double> values = horizontal ? X : Y;
			for (int i = 0; i < values.Count; i++) {
				if (axis.Takes(values[i])) {
					min = System.Math.Min(min, values[i]);
					max = System.Math.Max(max, values[i]);
				}
			}
		}

		internal void Draw(Graphics g, GraphAxis xAxis, GraphAxis yAxis)
		{
			Color color = (Color)Color;
			// ThickLine through ThickLineWithDots, and ThickCross, use a 3-pixel pen in place of
			// Width.
			bool thick = Shape >= ShapeEnum.ThickLine && Shape <= ShapeEnum.ThickLineWithDots || Shape == ShapeEnum.ThickCross;
			using (Pen pen = new Pen(color, thick ? 3 : Width))
			using (Brush brush = new SolidBrush(color)) {
				if (Shape == ShapeEnum.Dotted || Shape == ShapeEnum.ThickDots)
					pen.DashStyle = DashStyle.Dot;
				else if (Shape == ShapeEnum.ThickDashes)
					pen.DashStyle = DashStyle.Dash;
				PointF? last = null;
				for (int i = 0; i < X.Count; i++) {
					// A point that an axis can't take breaks the line, and the next good point
					// starts a new segment.
					if (!xAxis.Takes(X[i]) || !yAxis.Takes(Y[i])) {
						last = null;
						continue;
					}
					PointF p = new PointF(xAxis.ValueToPixel(X[i]), yAxis.ValueToPixel(Y[i]));
					// Targets draws no lines. With AllowJumpBack false, a segment to a smaller x
					// than the point before is skipped, but the point still starts the next
					// segment.
					if (last != null && Shape != ShapeEnum.Targets && (AllowJumpBack || X[i] >= X[i - 1]))
						g.DrawLine(pen, last.Value, p);
					last = p;
				}
				// Markers are drawn solid even when the line is dotted or dashed.
				pen.DashStyle = DashStyle.Solid;
				for (int i = 0; i < X.Count; i++)
					if (xAxis.Takes(X[i]) && yAxis.Takes(Y[i]))
						DrawMarker(g, pen, brush, xAxis.ValueToPixel(X[i]), yAxis.ValueToPixel(Y[i]));
			}
		}

		private void DrawMarker(Graphics g, Pen pen, Brush brush, float x, float y)
		{
			// r is the half-size of every marker in pixels; for example, a circle is 7 pixels
			// across.
			const float r = 3.5f;
			PointF[] triangle = { new PointF(x, y - r), new PointF(x + r, y + r), new PointF(x - r, y + r) };
			PointF[] diamond = { new PointF(x, y - r), new PointF(x + r, y), new PointF(x, y + r), new PointF(x - r, y) };
			// A Shape without a case here draws no marker.
			switch (Shape) {
				case ShapeEnum.ShapeCircle: g.DrawEllipse(pen, x - r, y - r, 2 * r, 2 * r); break;
				case ShapeEnum.ShapeSolidCircle: g.FillEllipse(brush, x - r, y - r, 2 * r, 2 * r); break;
				case ShapeEnum.ShapeSquare: g.DrawRectangle(pen, x - r, y - r, 2 * r, 2 * r); break;
				case ShapeEnum.ShapeSolidSquare: g.FillRectangle(brush, x - r, y - r, 2 * r, 2 * r); break;
				case ShapeEnum.ShapeTriangle: g.DrawPolygon(pen, triangle); break;
				case ShapeEnum.ShapeSolidTriangle: g.FillPolygon(brush, triangle); break;
				case ShapeEnum.Diamond: g.DrawPolygon(pen, diamond); break;
				case ShapeEnum.DiamondClosed: g.FillPolygon(brush, diamond); break;
				case ShapeEnum.ThickLineWithDots: g.FillEllipse(brush, x - r, y - r, 2 * r, 2 * r); break;
				case ShapeEnum.Targets:
					g.DrawEllipse(pen, x - r, y - r, 2 * r, 2 * r);
					// Targets draws a circle with a cross inside it.
					goto case ShapeEnum.Cross;
				case ShapeEnum.Cross:
				case ShapeEnum.ThickCross:
					g.DrawLine(pen, x - r, y - r, x + r, y + r);
					g.DrawLine(pen, x - r, y + r, x + r, y - r);
					break;
			}
		}
	}
}
