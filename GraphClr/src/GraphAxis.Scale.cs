using System;
using System.Collections.Generic;
using System.Globalization;

namespace GraphClr
{
	/// <summary>
	/// The axis's own state and scale: the range it shows (its start values, or the data when it
	/// scales automatically), its pixel span from the last layout, its ticks and their labels, and
	/// its bands.
	/// </summary>
	public partial class GraphAxis
	{
		/// <summary>
		/// A band between two values of the axis; an editable one has ends the user can drag.
		/// </summary>
		internal class Range
		{
			public double Start;
			public double Stop;
			public ValueType Color;
			public bool Editable;
			public object Tag;
		}

		private static readonly string[] Prefixes = { "a", "f", "p", "n", "µ", "m", "", "k", "M", "G", "T", "P", "E" };

		internal readonly TypeEnum Type;
		internal readonly PositionEnum Position;
		internal readonly double StartMin;
		internal readonly double StartMax;
		internal readonly bool AutoScale;
		internal readonly List<Range> Ranges = new List<Range>();
		internal float PixelStart;
		internal float PixelEnd;

		internal GraphAxis(TypeEnum type, PositionEnum position, double min, double max, bool bAutoScale)
		{
			Type = type;
			Position = position;
			StartMin = Min = min;
			StartMax = Max = max;
			AutoScale = bAutoScale;
			Visible = true;
			ValuePrecision = 3;
		}

		public string Label { get; set; }
		public bool Visible { get; set; }
		public bool ButtonVisible { get; set; }
		public MinorEnum Minor { get; set; }
		public ValueEnum ValueFormat { get; set; }
		public string ValueUnit { get; set; }
		public int ValuePrecision { get; set; }
		public double Min { get; private set; }
		public double Max { get; private set; }

		internal bool IsHorizontal { get { return Position == PositionEnum.AxisBottom || Position == PositionEnum.AxisTop; } }
		internal bool IsLog { get { return Type == TypeEnum.AxisLog || (Minor >= MinorEnum.Log && Minor <= MinorEnum.LogarithmicDecimal); } }

		public virtual Int32 AddRange(double nStart, double nStop, ValueType color, bool bEditable, object tag)
		{
			// A deleted band leaves its index free, and the next band takes the lowest free one.
			int index = Ranges.IndexOf(null);
			if (index < 0) {
				index = Ranges.Count;
				Ranges.Add(null);
			}
			Ranges[index] = new Range() { Start = nStart, Stop = nStop, Color = color, Editable = bEditable, Tag = tag };
			return index;
		}

		public virtual bool ChangeRange(int range, double nStart, double nStop, ValueType color, bool bEditable, object tag)
		{
			if (range < 0 || range >= Ranges.Count || Ranges[range] == null)
				return false;
			Ranges[range] = new Range() { Start = nStart, Stop = nStop, Color = color, Editable = bEditable, Tag = tag };
			return true;
		}

		public virtual void DelRange(int index)
		{
			if (index >= 0 && index < Ranges.Count)
				Ranges[index] = null;
		}

		/// <summary>
		/// Sets the shown range from the values of the curves on this axis (or keeps the start
		/// range when it does not scale or has no values), widened to whole steps or decades.
		/// </summary>
		internal void Scale(double dataMin, double dataMax, float pixelStart, float pixelEnd)
		{
			PixelStart = pixelStart;
			PixelEnd = pixelEnd;
			Min = StartMin;
			Max = StartMax;
			if (!AutoScale || dataMin > dataMax)
				return;
			if (IsLog) {
				double low = System.Math.Floor(System.Math.Log10(dataMin));
				double high = System.Math.Ceiling(System.Math.Log10(dataMax));
				if (high <= low)
					high = low + 1;
				Min = System.Math.Pow(10, low);
				Max = System.Math.Pow(10, high);
			} else {
				if (dataMin == dataMax) {
					double half = dataMin == 0 ? 1 : System.Math.Abs(dataMin) * 0.1;
					dataMin -= half;
					dataMax += half;
				}
				double step = Step(dataMax - dataMin);
				Min = System.Math.Floor(dataMin / step) * step;
				Max = System.Math.Ceiling(dataMax / step) * step;
			}
		}

		internal float ValueToPixel(double value)
		{
			double part = IsLog
				? (System.Math.Log10(value) - System.Math.Log10(Min)) / (System.Math.Log10(Max) - System.Math.Log10(Min))
				: (value - Min) / (Max - Min);
			return (float)(PixelStart + part * (PixelEnd - PixelStart));
		}

		internal double PixelToValue(float pixel)
		{
			double part = (pixel - PixelStart) / (PixelEnd - PixelStart);
			return IsLog
				? System.Math.Pow(10, System.Math.Log10(Min) + part * (System.Math.Log10(Max) - System.Math.Log10(Min)))
				: Min + part * (Max - Min);
		}

		/// <summary>
		/// Whether the value can be placed on this axis (a log axis takes positive values only).
		/// </summary>
		internal bool Takes(double value)
		{
			return !double.IsNaN(value) && !double.IsInfinity(value) && (!IsLog || value > 0);
		}

		private int StepCount { get { return System.Math.Max(2, (int)(System.Math.Abs(PixelEnd - PixelStart) / (IsHorizontal ? 90 : 50))); } }

		/// <summary>
		/// The step between labelled ticks of a linear axis: the StepCalculator's, or 1, 2 or 5
		/// times a power of ten giving about one tick per 90 pixels across or 50 pixels up.
		/// </summary>
		private double Step(double range)
		{
			if (StepCalculator != null)
				return StepCalculator(this, range, StepCount);
			double rough = range / StepCount;
			double power = System.Math.Pow(10, System.Math.Floor(System.Math.Log10(rough)));
			double step = power;
			if (rough > 5 * power)
				step = 10 * power;
			else if (rough > 2 * power)
				step = 5 * power;
			else if (rough > power)
				step = 2 * power;
			return step;
		}

		/// <summary>
		/// The labelled ticks between Min and Max, and the minor ticks between them.
		/// </summary>
		internal void Ticks(List<double> major, List<double> minor)
		{
			if (IsLog) {
				int low = (int)System.Math.Ceiling(System.Math.Log10(Min) - 1e-9);
				int high = (int)System.Math.Floor(System.Math.Log10(Max) + 1e-9);
				int every = System.Math.Max(1, (int)System.Math.Ceiling((high - low + 1) / (double)StepCount));
				for (int decade = low - 1; decade <= high; decade++) {
					double value = System.Math.Pow(10, decade);
					if (decade >= low && (decade - low) % every == 0)
						major.Add(value);
					for (int i = 2; i <= 9; i++) {
						bool shown = Minor == MinorEnum.LogPoints3 ? (i == 2 || i == 5) : Minor != MinorEnum.Log && Minor != MinorEnum.MinorHide;
						if (shown && i * value >= Min && i * value <= Max)
							minor.Add(i * value);
					}
				}
				return;
			}
			double step = Step(Max - Min);
			double offset = OffsetCalculator != null ? OffsetCalculator(this, Max - Min) : 0;
			double first = offset + System.Math.Ceiling((Min - offset) / step - 1e-9) * step;
			for (int i = 0; i < 1000 && first + i * step <= Max + step * 1e-9; i++) {
				double value = first + i * step;
				major.Add(System.Math.Abs(value) < step * 1e-9 ? 0 : value);
				for (int j = 1; j < 5 && Minor != MinorEnum.MinorHide; j++)
					if (value + j * step / 5 <= Max)
						minor.Add(value + j * step / 5);
			}
		}

		/// <summary>
		/// The label of a tick: the ValueFormatter's text, or the value in the axis's format to
		/// ValuePrecision significant digits, followed by the unit.
		/// </summary>
		internal string FormatTick(double value)
		{
			if (ValueFormatter != null)
				return ValueFormatter(this, value);
			string unit = ValueUnit ?? "";
			switch (ValueFormat) {
				case ValueEnum.ValuePrefix:
					int group = value == 0 ? 0 : (int)System.Math.Floor(System.Math.Log10(System.Math.Abs(value)) / 3);
					group = System.Math.Max(-6, System.Math.Min(6, group));
					string prefix = Prefixes[group + 6] + unit;
					return Round(value / System.Math.Pow(1000, group)).ToString("G15") + (prefix.Length > 0 ? " " + prefix : "");
				case ValueEnum.ValueScientific:
					return Append(value.ToString("0." + new string('#', System.Math.Max(0, ValuePrecision - 1)) + "E+0"), unit);
				case ValueEnum.Normal:
					return Append(Round(value).ToString("G15", CultureInfo.InvariantCulture), unit);
				case ValueEnum.Locale:
					return Append(Round(value).ToString("G15", CultureInfo.CurrentCulture), unit);
				default:
					return Append(System.Math.Round(value).ToString("0"), unit);
			}
		}

		private static string Append(string text, string unit)
		{
			return unit.Length > 0 ? text + " " + unit : text;
		}

		private double Round(double value)
		{
			if (value == 0)
				return 0;
			double scale = System.Math.Pow(10, System.Math.Floor(System.Math.Log10(System.Math.Abs(value))) - ValuePrecision + 1);
			return System.Math.Round(value / scale) * scale;
		}

		internal string Title { get { return LabelFormatter != null ? LabelFormatter(this) : Label; } }
	}
}
