using System;
using System.Drawing;
using System.Windows.Forms;

namespace GraphClr
{
	/// <summary>
	/// The chart control of every diagram: it paints its GraphCtrl and lets the user drag the ends
	/// of editable bands, reporting the new value through the axis's RangeChanged.
	/// </summary>
	public class GraphControl : UserControl
	{
		private readonly GraphCtrl _Graph;
		private GraphAxis dragAxis;
		private int dragRange;
		private GraphAxis.RangeValueEnum dragEnd;

		public unsafe GraphControl()
		{
			_Graph = new GraphCtrl(null) { Owner = this };
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		public GraphCtrl Graph { get { return _Graph; } }

		/// <summary>
		/// A curve on the given axes that no chart holds yet; GraphCtrl.AddCurve puts it on one.
		/// </summary>
		public static unsafe GraphCurve CreateCurve(GraphAxis.PositionEnum xPos, GraphAxis.PositionEnum yPos, ValueType color)
		{
			GraphCurve curve = new GraphCurve(null);
			curve.XPos = xPos;
			curve.YPos = yPos;
			curve.Color = color;
			return curve;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			_Graph.Paint(e.Graphics, ClientRectangle);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
				dragAxis = _Graph.HitRangeEnd(ClientRectangle, e.Location, out dragRange, out dragEnd);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragAxis != null) {
				MoveRangeEnd(dragAxis, e.Location);
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (dragAxis != null) {
				GraphAxis axis = dragAxis;
				dragAxis = null;
				double value = MoveRangeEnd(axis, e.Location);
				Invalidate();
				axis.RaiseRangeChangeEvent(dragRange, (Graph.CAxisRangeValue)dragEnd, value);
			}
		}

		/// <summary>
		/// Puts the dragged band end at the point (kept inside the plot) and returns its value.
		/// </summary>
		private double MoveRangeEnd(GraphAxis axis, Point point)
		{
			Rectangle plot = _Graph.Layout(ClientRectangle);
			float at = axis.IsHorizontal ? System.Math.Max(plot.Left, System.Math.Min(plot.Right, point.X))
				: System.Math.Max(plot.Top, System.Math.Min(plot.Bottom, point.Y));
			double value = axis.PixelToValue(at);
			GraphAxis.Range range = axis.Ranges[dragRange];
			if (dragEnd == GraphAxis.RangeValueEnum.RangeStart)
				axis.ChangeRange(dragRange, value, range.Stop, range.Color, range.Editable);
			else
				axis.ChangeRange(dragRange, range.Start, value, range.Color, range.Editable);
			return value;
		}
	}
}
