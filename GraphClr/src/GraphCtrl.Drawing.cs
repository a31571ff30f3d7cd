/*
 * Lays out and paints a chart with GDI+. Layout sets the plot rectangle from which axes are shown
 * and scales each axis to the enabled, visible curves on it. Paint, HitRangeEnd and the control's
 * drag code all call Layout first, so axis pixel spans always match the bounds in use. Paint fills
 * the background, then draws bands, then axes with ticks and labels, then the plot frame, and last
 * the curves and text labels clipped to the plot. Draw paints into a device context by the same
 * path. Axes are held in Axis, indexed by position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GraphClr
{
	/// <summary>
	/// The chart: its axes, curves and labels, and their drawing with GDI+ (on its GraphControl
	/// or into a device context for the report pictures).
	/// </summary>
	public partial class GraphCtrl
	{
		/// <summary>
		/// A free text from AddLabel; X and Y are axis values, not pixels, so the text moves with
		/// the scale.
		/// </summary>
		private class TextLabel
		{
			public string Text;
			public double X;
			public double Y;
		}

		/// <summary>
		/// One font shared by all charts for tick labels, axis titles and text labels.
		/// </summary>
		private static readonly Font TextFont = new Font(FontFamily.GenericSansSerif, 8f);
		/// <summary>
		/// Curves are drawn in list order, so a later curve paints over an earlier one.
		/// </summary>
		private readonly List<GraphCurve> Curves = new List<GraphCurve>();
		private readonly List<TextLabel> Labels = new List<TextLabel>();
		/// <summary>
		/// The control that RedrawGraph invalidates and that parents the properties dialog; while
		/// it is null, RedrawGraph does nothing.
		/// </summary>
		internal Control Owner;

		public bool CursorLockEnabled { get; set; }
		public bool DropdownEnabled { get; set; }
		public bool DropdownCopyDataEnabled { get; set; }
		public bool OverviewEnabled { get; set; }
		/// <summary>
		/// False hides the bands of all axes.
		/// </summary>
		public bool RangesEnabled { get; set; } = true;

		public void AddAxis(GraphAxis.TypeEnum type, GraphAxis.PositionEnum pos, double min, double max, bool bAutoScale)
		{
			// An axis already at this position is replaced, and its bands go with it.
			Axis[(int)pos] = new GraphAxis(type, pos, min, max, bAutoScale);
		}

		public void AddCurve(GraphCurve curve)
		{
			// A curve is held at most once; adding it again keeps its place in the drawing order.
			if (!Curves.Contains(curve))
				Curves.Add(curve);
		}

		public void DelCurve(GraphCurve curve)
		{
			Curves.Remove(curve);
		}

		public GraphCurve CreateCurve(GraphAxis.PositionEnum xPos, GraphAxis.PositionEnum yPos, ValueType color)
		{
			GraphCurve curve = GraphControl.CreateCurve(xPos, yPos, color);
			AddCurve(curve);
			return curve;
		}

		public void RedrawGraph()
		{
			if (Owner != null)
				Owner.Invalidate();
		}

		public void Draw(IntPtr hdc, int width, int height)
		{
			// The Graphics made from the device context is disposed once the chart is painted at
			// full size.
			using (Graphics g = Graphics.FromHdc(hdc))
				Paint(g, new Rectangle(0, 0, width, height));
		}

		public virtual void ShowProperties(int page)
		{
			// page is not read; the modal grid edits this chart's public properties.
			using (Form form = new Form() { Text = "Properties", Size = new Size(400, 500) }) {
				form.Controls.Add(new PropertyGrid() { Dock = DockStyle.Fill, SelectedObject = this });
				form.ShowDialog(Owner);
			}
		}

		/// <summary>
		/// Writes the text at (x, y) in the values of the first horizontal and vertical axes.
		/// </summary>
		public virtual Int32 AddLabel(string szText, double x, double y, bool bFocusing, int frame)
		{
			// bFocusing and frame are not read; the returned index is the label's position in
			// Labels.
			Labels.Add(new TextLabel() { Text = szText, X = x, Y = y });
			return Labels.Count - 1;
		}

		private IEnumerable<GraphAxis> Axes()
		{
			// Axes come in the order of their positions in Axis, with empty positions skipped.
			foreach (GraphAxis axis in Axis)
				if (axis != null)
					yield return axis;
		}

		/// <summary>
		/// The first axis on the given side is the only one that gets grid lines, and it places the
		/// text labels.
		/// </summary>
		private GraphAxis First(bool horizontal)
		{
			foreach (GraphAxis axis in Axes())
				if (axis.IsHorizontal == horizontal)
					return axis;
			return null;
		}

		private bool Shown(GraphAxis.PositionEnum pos)
		{
			return Axis[(int)pos] != null && Axis[(int)pos].Visible;
		}

		/// <summary>
		/// Places the plot inside the bounds, leaving room for the shown axes, and scales every
		/// axis to the curves drawn on it. Returns the plot rectangle.
		/// </summary>
		internal Rectangle Layout(Rectangle bounds)
		{
			// A shown left or right axis gets 80 pixels for its labels and rotated title, and a
			// shown top or bottom axis gets 50; any other side gets 15. If the bounds are smaller
			// than the margins, the plot gets a zero or negative size, which Paint checks.
			int left = Shown(GraphAxis.PositionEnum.AxisLeft) ? 80 : 15;
			int right = Shown(GraphAxis.PositionEnum.AxisRight) ? 80 : 15;
			int top = Shown(GraphAxis.PositionEnum.AxisTop) ? 50 : 15;
			int bottom = Shown(GraphAxis.PositionEnum.AxisBottom) ? 50 : 15;
			Rectangle plot = Rectangle.FromLTRB(bounds.Left + left, bounds.Top + top, bounds.Right - right, bounds.Bottom - bottom);
			foreach (GraphAxis axis in Axes()) {
				// min starts above max, so an axis that is left with no values keeps its start
				// range, because Scale returns early then.
				double min = double.PositiveInfinity, max = double.NegativeInfinity;
				for (int i = 0; i < Curves.Count; i++) {
					GraphCurve curve = Curves[i];
					// A curve adds its x values to the axis at XPos and its y values to the axis
					// at YPos; if both name this axis, only its x values count.
					if (curve.Enabled && curve.Visible && (curve.XPos == axis.Position || curve.YPos == axis.Position))
						curve.Extent(curve.XPos == axis.Position, axis, ref min, ref max);
				}
				if (axis.IsHorizontal)
					axis.Scale(min, max, plot.Left, plot.Right);
				else
					axis.Scale(min, max, plot.Bottom, plot.Top);
			}
			return plot;
		}

		internal void Paint(Graphics g, Rectangle bounds)
		{
			Rectangle plot = Layout(bounds);
			// The background fills all of the bounds, even when the plot is too small to draw in.
			g.FillRectangle(Brushes.White, bounds);
			if (plot.Width <= 0 || plot.Height <= 0)
				return;
			// Bands are drawn first, so grid lines, ticks and curves paint over them.
			if (RangesEnabled)
				foreach (GraphAxis axis in Axes())
					PaintRanges(g, axis, plot);
			foreach (GraphAxis axis in Axes())
				if (axis.Visible)
					PaintAxis(g, axis, plot, axis == First(axis.IsHorizontal));
			g.DrawRectangle(Pens.Black, plot);

			// The curves and labels are clipped to the plot and anti-aliased; both settings are
			// restored afterwards, so the caller's Graphics is left as it came.
			Region clip = g.Clip;
			g.SetClip(plot);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			for (int i = 0; i < Curves.Count; i++) {
				GraphCurve curve = Curves[i];
				GraphAxis xAxis = Axis[(int)curve.XPos], yAxis = Axis[(int)curve.YPos];
				// A curve whose XPos or YPos holds no axis is skipped.
				if (curve.Enabled && curve.Visible && xAxis != null && yAxis != null)
					curve.Draw(g, xAxis, yAxis);
			}
			// A label whose value the first axes can't take (NaN, infinite, or not positive on a
			// log axis) is skipped; the top-left corner of the text sits at the point.
			GraphAxis x = First(true), y = First(false);
			if (x != null && y != null)
				foreach (TextLabel label in Labels)
					if (x.Takes(label.X) && y.Takes(label.Y))
						g.DrawString(label.Text, TextFont, Brushes.Black, x.ValueToPixel(label.X), y.ValueToPixel(label.Y));
			g.SmoothingMode = SmoothingMode.Default;
			g.Clip = clip;
		}

		private static void PaintRanges(Graphics g, GraphAxis axis, Rectangle plot)
		{
			foreach (GraphAxis.Range range in axis.Ranges) {
				// A band with an end the axis can't take, such as 0 on a log axis, is not drawn.
				if (range == null || !axis.Takes(range.Start) || !axis.Takes(range.Stop))
					continue;
				float a = axis.ValueToPixel(range.Start), b = axis.ValueToPixel(range.Stop);
				RectangleF band = axis.IsHorizontal
					? RectangleF.FromLTRB(System.Math.Min(a, b), plot.Top, System.Math.Max(a, b), plot.Bottom)
					: RectangleF.FromLTRB(plot.Left, System.Math.Min(a, b), plot.Right, System.Math.Max(a, b));
				// A band running past Min or Max is cut to the plot.
				band.Intersect(plot);
				// range.Color is a boxed value, which must be a Color or the cast throws.
				using (Brush brush = new SolidBrush((Color)range.Color))
					g.FillRectangle(brush, band);
				// Each end of an editable band gets a line across the plot, which HitRangeEnd
				// finds within 4 pixels.
				if (range.Editable)
					foreach (float end in new[] { a, b })
						if (axis.IsHorizontal)
							g.DrawLine(Pens.DimGray, end, plot.Top, end, plot.Bottom);
						else
							g.DrawLine(Pens.DimGray, plot.Left, end, plot.Right, end);
			}
		}

		private static void PaintAxis(Graphics g, GraphAxis axis, Rectangle plot, bool grid)
		{
			List<double> major = new List<double>(), minor = new List<double>();
			axis.Ticks(major, minor);
			GraphAxis.PositionEnum pos = axis.Position;
			// The axis line lies on its side of the plot (the centre axis in the middle); ticks
			// and labels point away from the plot.
			float line = pos == GraphAxis.PositionEnum.AxisLeft ? plot.Left : pos == GraphAxis.PositionEnum.AxisRight ? plot.Right
				: pos == GraphAxis.PositionEnum.AxisTop ? plot.Top : pos == GraphAxis.PositionEnum.AxisBottom ? plot.Bottom : (plot.Left + plot.Right) / 2f;
			// outward is −1 for left and top axes, whose labels go towards smaller pixel
			// coordinates, and +1 for every other axis.
			float outward = pos == GraphAxis.PositionEnum.AxisLeft || pos == GraphAxis.PositionEnum.AxisTop ? -1 : 1;
			// Minor ticks reach 3 pixels into the plot, except with MinorOutside or Angle45. They
			// reach 3 pixels out with MinorOutside, MinorBothside or Angle45.
			float inside = axis.Minor == GraphAxis.MinorEnum.MinorOutside || axis.Minor == GraphAxis.MinorEnum.Angle45 ? 0 : 3;
			float outside = axis.Minor == GraphAxis.MinorEnum.MinorOutside || axis.Minor == GraphAxis.MinorEnum.MinorBothside || axis.Minor == GraphAxis.MinorEnum.Angle45 ? 3 : 0;
			foreach (double value in minor) {
				float p = axis.ValueToPixel(value);
				// MinorFull turns minor ticks into faint lines across the plot.
				if (axis.Minor == GraphAxis.MinorEnum.MinorFull)
					Across(g, Pens.WhiteSmoke, axis, plot, p);
				else
					Tick(g, axis, p, line - outward * inside, line + outward * outside);
			}
			// Each label is anchored on the side nearest the axis: right-aligned to the left of a
			// vertical axis, top-aligned below a horizontal one.
			StringFormat format = new StringFormat() {
				Alignment = !axis.IsHorizontal ? (outward < 0 ? StringAlignment.Far : StringAlignment.Near) : StringAlignment.Center,
				LineAlignment = axis.IsHorizontal ? (outward < 0 ? StringAlignment.Far : StringAlignment.Near) : StringAlignment.Center
			};
			foreach (double value in major) {
				float p = axis.ValueToPixel(value);
				if (grid)
					Across(g, Pens.Gainsboro, axis, plot, p);
				// Major ticks reach 5 pixels out, and their labels start 7 pixels out.
				Tick(g, axis, p, line, line + outward * 5);
				string text = axis.FormatTick(value);
				// With Angle45, a horizontal axis turns each label 45 degrees about a point 8
				// pixels out, so that the label ends at its tick.
				if (axis.Minor == GraphAxis.MinorEnum.Angle45 && axis.IsHorizontal) {
					GraphicsState state = g.Save();
					g.TranslateTransform(p, line + outward * 8);
					g.RotateTransform(-45 * outward);
					g.DrawString(text, TextFont, Brushes.Black, 0, 0, new StringFormat() { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center });
					g.Restore(state);
				} else if (axis.IsHorizontal)
					g.DrawString(text, TextFont, Brushes.Black, p, line + outward * 7, format);
				else
					g.DrawString(text, TextFont, Brushes.Black, line + outward * 7, p, format);
			}

			string title = axis.Title;
			if (string.IsNullOrEmpty(title))
				return;
			StringFormat centred = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
			float middle = (axis.PixelStart + axis.PixelEnd) / 2;
			if (axis.IsHorizontal) {
				// A horizontal title sits 38 pixels out, inside the 50-pixel margin.
				g.DrawString(title, TextFont, Brushes.Black, middle, line + outward * 38, centred);
			} else {
				GraphicsState state = g.Save();
				// A vertical title sits 68 pixels out, inside the 80-pixel margin. Turned by
				// 90·outward degrees, it reads upward on the left and downward on the right.
				g.TranslateTransform(line + outward * 68, middle);
				g.RotateTransform(90 * outward);
				g.DrawString(title, TextFont, Brushes.Black, 0, 0, centred);
				g.Restore(state);
			}
		}

		/// <summary>
		/// Draws a line across the axis at pixel p, running from one offset of the axis line to
		/// another.
		/// </summary>
		private static void Tick(Graphics g, GraphAxis axis, float p, float from, float to)
		{
			if (axis.IsHorizontal)
				g.DrawLine(Pens.Black, p, from, p, to);
			else
				g.DrawLine(Pens.Black, from, p, to, p);
		}

		private static void Across(Graphics g, Pen pen, GraphAxis axis, Rectangle plot, float p)
		{
			if (axis.IsHorizontal)
				g.DrawLine(pen, p, plot.Top, p, plot.Bottom);
			else
				g.DrawLine(pen, plot.Left, p, plot.Right, p);
		}

		/// <summary>
		/// The editable band end within a few pixels of the point, as the axis it is on, its band
		/// index and which end; null if there is none.
		/// </summary>
		internal GraphAxis HitRangeEnd(Rectangle bounds, Point point, out int range, out GraphAxis.RangeValueEnum end)
		{
			// Layout runs first so that pixels match the bounds the point was taken in.
			Rectangle plot = Layout(bounds);
			range = -1;
			end = GraphAxis.RangeValueEnum.RangeStart;
			// A point outside the plot never starts a drag.
			if (!RangesEnabled || !plot.Contains(point))
				return null;
			foreach (GraphAxis axis in Axes()) {
				float at = axis.IsHorizontal ? point.X : point.Y;
				for (int i = 0; i < axis.Ranges.Count; i++) {
					GraphAxis.Range r = axis.Ranges[i];
					if (r == null || !r.Editable || !axis.Takes(r.Start) || !axis.Takes(r.Stop))
						continue;
					range = i;
					// Only the nearer end is tested, and a tie goes to the start. Example: with
					// the start at pixel 100, the stop at 200 and the point at 197, the stop is 3
					// pixels away, within 4, so it is hit.
					end = System.Math.Abs(axis.ValueToPixel(r.Start) - at) <= System.Math.Abs(axis.ValueToPixel(r.Stop) - at) ? GraphAxis.RangeValueEnum.RangeStart : GraphAxis.RangeValueEnum.RangeStop;
					if (System.Math.Abs(axis.ValueToPixel(end == GraphAxis.RangeValueEnum.RangeStart ? r.Start : r.Stop) - at) <= 4)
						return axis;
				}
			}
			// The loop left range at the last band it tested, so it is set back to -1 when nothing
			// is hit.
			range = -1;
			return null;
		}
	}
}
