/*
 * Wraps one native graph axis reached through a raw interface pointer, alongside native handler
 * pointers and user hooks for formatting values and labels and for computing step and offset
 * sizes. Its enums list axis kinds, positions, range endpoints, value formats and tick styles, and
 * many aliases share a value with a base member. Range edits reach subscribers of RangeChanged
 * through RaiseRangeChangeEvent. The shorter AddRange and ChangeRange overloads pass null as the
 * final argument of the longer ones.
 */
using System;
using System.Runtime.InteropServices;

namespace GraphClr
{
	public partial class GraphAxis : IDisposable
	{
		public delegate void RangeChange(int range, RangeValueEnum endPoint, double value);

		/// <summary>
		/// The aliases only rename the three base members; for example LINEAR, LinearAxis and
		/// Number all equal AxisLin (1).
		/// </summary>
		public enum TypeEnum
		{
			AxisLog,
			AxisLin,
			AxisTime,
			Logarithmic = AxisLog,
			Linear = AxisLin,
			LINEAR = AxisLin,
			LinearAxis = AxisLin,
			Number = AxisLin,
			Time = AxisTime
		}

		/// <summary>
		/// GraphCtrl.GetAxis uses the numeric value as an array index: AxisLeft through AxisCenter
		/// map to 0 through 4.
		/// </summary>
		public enum PositionEnum
		{
			AxisLeft,
			AxisRight,
			AxisTop,
			AxisBottom,
			AxisCenter,
			Left = AxisLeft,
			LEFT = AxisLeft,
			Right = AxisRight,
			RIGHT = AxisRight,
			Upper = AxisTop,
			Bottom = AxisBottom,
			BOTTOM = AxisBottom
		}

		/// <summary>
		/// RaiseRangeChangeEvent casts by numeric value, so Start is 0 and Stop is 1.
		/// </summary>
		public enum RangeValueEnum
		{
			RangeStart,
			RangeStop,
			Start = RangeStart,
			Stop = RangeStop
		}

		/// <summary>
		/// Normal is set to 2 explicitly, which makes Locale 3 and Integer 4.
		/// </summary>
		public enum ValueEnum
		{
			ValuePrefix,
			ValueScientific,
			SI = ValuePrefix,
			ENGINEERING = ValuePrefix,
			Exponential = ValueScientific,
			EXPONENTIAL = ValueScientific,
			// Plain number, the same in the user's number format, and rounded to whole numbers.
			Normal = 2,
			Locale,
			Integer
		}

		/// <summary>
		/// Log = 5 comes right after MinorBothside (4), which makes LogMinor 6, LogPoints3 7,
		/// LogarithmicDecimal 8 and Angle45 9.
		/// </summary>
		public enum MinorEnum
		{
			MinorHide,
			MinorFull,
			MinorInside,
			MinorOutside,
			MinorBothside,
			NoMinor = MinorHide,
			// Decade tick styles: an axis with one of them is drawn logarithmically. Log marks the
			// decades only, LogPoints3 adds 2 and 5, LogMinor and LogarithmicDecimal add 2 to 9.
			Log = 5,
			LogMinor,
			LogPoints3,
			LogarithmicDecimal,
			// Minor ticks outside, with the labels of a horizontal axis turned by 45 degrees.
			Angle45
		}

		public delegate string FormatValue(GraphAxis axis, double value);
		public delegate string FormatLabel(GraphAxis axis);
		public delegate double CalcSteps(GraphAxis axis, double range, double steps);
		public delegate double CalcOffset(GraphAxis axis, double range);

		internal unsafe GraphAxisHandler* Handler;
		internal unsafe GraphAxisFormatHandler* FormatHandler;

		public event RangeChange RangeChanged;
		/// <summary>
		/// The handler is copied to a local first, so a subscriber removed between the null check
		/// and the call cannot turn the call into a null dereference.
		/// </summary>
		internal void RaiseRangeChangeEvent(int range, Graph.CAxisRangeValue endPoint, double value)
		{
			RangeChange tempEvent = RangeChanged;
			if (tempEvent != null)
				tempEvent((int) range, (RangeValueEnum) endPoint, (double) value);
		}

		// Limits

		public static double RangeMinValue { get { return -6.6E+67; } }
		/// <summary>
		/// The range bounds are symmetric: the minimum is the negated maximum.
		/// </summary>
		public static double RangeMaxValue { get { return 6.6E+67; } }

		private unsafe Graph.IGraphAxis* _GraphAxisPtr;
		public unsafe Graph.IGraphAxis* GraphAxisPtr { get { return _GraphAxisPtr; } set { _GraphAxisPtr = value; } }

		/// <summary>
		/// Each hook stays null until assigned.
		/// </summary>
		private FormatValue _ValueFormatter;
		public FormatValue ValueFormatter { get { return _ValueFormatter; } set { _ValueFormatter = value; } }
		private FormatLabel _LabelFormatter;
		public FormatLabel LabelFormatter { get { return _LabelFormatter; } set { _LabelFormatter = value; } }
		private CalcSteps _StepCalculator;
		public CalcSteps StepCalculator { get { return _StepCalculator; } set { _StepCalculator = value; } }
		private CalcOffset _OffsetCalculator;
		public CalcOffset OffsetCalculator { get { return _OffsetCalculator; } set { _OffsetCalculator = value; } }

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
		}

		/// <summary>
		/// This does the same as RaiseRangeChangeEvent, but the endpoint is already a
		/// RangeValueEnum.
		/// </summary>
		protected void raise_RangeChanged(int value0, RangeValueEnum value1, double value2)
		{
			var eventHandler = this.RangeChanged;
			if (eventHandler != null)
				eventHandler(value0, value1, value2);
		}

		public virtual Int32 AddRange(double nStart, double nStop, ValueType color, [MarshalAs(UnmanagedType.U1)] bool bEditable)
		{
			return AddRange(nStart, nStop, color, bEditable, null);
		}

		/// <summary>
		/// U1 marshals the bool as a single byte.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ChangeRange(int range, double nStart, double nStop, ValueType color, [MarshalAs(UnmanagedType.U1)] bool bEditable)
		{
			return ChangeRange(range, nStart, nStop, color, bEditable, null);
		}

		#region IDisposable Members (continue)

		/// <summary>
		/// Finalization is suppressed only after Dispose(true) has returned.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
