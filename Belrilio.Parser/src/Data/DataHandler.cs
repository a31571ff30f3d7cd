using System;
using System.Collections.Generic;
using System.Globalization;
using Belrilio.Math;

namespace Belrilio.Parser.Data
{
	/// <summary>
	/// Reads the data language into an IMeasurement. A statement "[name]" starts a section; in the
	/// header section each "name = value" becomes a property of the measurement; in the data section
	/// "sweep(s)" adds a sweep, "point(s x re im)" adds a point to sweep s and
	/// "property(element 'section' name 'value')" adds a property to the measurement ("data") or a
	/// sweep, where section 'sweeplabel' also sets the sweep label. Other statements are left to
	/// subclasses: directives ("$ ...") go to HandleDirective, assignments to HandleAssign.
	/// </summary>
	public class DataHandler : FileParserHandler
	{
		protected IMeasurement mMeasurement;
		protected string mSection = "";
		protected MeasureData mData;
		private Dictionary<string, MeasureBase> mElements = new Dictionary<string, MeasureBase>();

		public DataHandler(IMeasurement measurement)
		{
			mMeasurement = measurement;
		}

		public override void Execute(string[] tokens)
		{
			if (tokens[0] == "$")
			{
				HandleDirective(tokens);
			}
			else if (tokens.Length == 1 && tokens[0].StartsWith("["))
			{
				mSection = RemoveQuotes(tokens[0]);
				if (mData == null)
				{
					mData = new MeasureData() { Name = "data" };
					mElements[mData.Name] = mData;
					mMeasurement.OnAddData(mData);
				}
			}
			else if (tokens.Length > 2 && tokens[1] == "=")
			{
				if (mSection.Equals("header", StringComparison.CurrentCultureIgnoreCase))
				{
					mMeasurement.OnAddProperty(mData, new MeasureProperty() { Section = mSection, Name = tokens[0], Value = RemoveQuotes(tokens[2]) });
				}
				HandleAssign(tokens);
			}
			else if (mSection.Equals("data", StringComparison.CurrentCultureIgnoreCase))
			{
				switch (tokens[0].ToLower())
				{
					case "sweep":
						CheckArguments(tokens, 1);
						MeasureSweep sweep = new MeasureSweep() { Name = tokens[2] };
						mElements[sweep.Name] = sweep;
						mMeasurement.OnAddSweep(sweep);
						break;

					case "point":
						CheckArguments(tokens, 4);
						MeasureSweep owner = GetElement(tokens[2]) as MeasureSweep;
						if (owner == null)
						{
							throw new Exception("IDS_ERR_WRONG_ARG");
						}
						MeasurePoint point = new MeasurePoint() { XValue = ParseNumber(tokens[3]), YValue = new Complex(ParseNumber(tokens[4]), ParseNumber(tokens[5])) };
						List<MeasurePoint> points = new List<MeasurePoint>(owner.Points);
						points.Add(point);
						owner.Points = points.ToArray();
						mMeasurement.OnAddPoint(owner, point);
						break;

					case "property":
						CheckArguments(tokens, 4);
						MeasureBase element = GetElement(tokens[2]);
						MeasureProperty property = new MeasureProperty() { Section = RemoveQuotes(tokens[3]), Name = tokens[4], Value = RemoveQuotes(tokens[5]) };
						if (element is MeasureSweep && property.Section.Equals("sweeplabel", StringComparison.CurrentCultureIgnoreCase))
						{
							(element as MeasureSweep).Label = property.Value;
						}
						mMeasurement.OnAddProperty(element, property);
						break;
				}
			}
		}

		protected virtual void HandleDirective(string[] tokens)
		{
		}

		protected virtual void HandleAssign(string[] tokens)
		{
		}

		private void CheckArguments(string[] tokens, int count)
		{
			if (NrOfArguments(tokens) != count)
			{
				throw new Exception("IDS_ERR_WRONG_ARG");
			}
		}

		private MeasureBase GetElement(string name)
		{
			MeasureBase element;
			if (!mElements.TryGetValue(name, out element))
			{
				throw new Exception("IDS_ERR_WRONG_ARG");
			}
			return element;
		}

		private static double ParseNumber(string token)
		{
			return double.Parse(token.Replace(',', '.'), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// True for a token in quotes: '...' or [...].
		/// </summary>
		public static bool HasQuotes(string token)
		{
			return token.Length > 1 && (token[0] == '\'' || token[0] == '[');
		}

		/// <summary>
		/// Drops the quotes around a quoted token, and turns a doubled '' inside into one.
		/// </summary>
		public static string RemoveQuotes(string token)
		{
			if (!HasQuotes(token))
			{
				return token;
			}
			return token.Substring(1, token.Length - 2).Replace("''", "'");
		}

		/// <summary>
		/// The number of tokens between "(" and ")" of a statement such as "point(s 10 1 0)".
		/// </summary>
		public static int NrOfArguments(string[] tokens)
		{
			int open = Array.IndexOf(tokens, "(");
			int close = Array.IndexOf(tokens, ")");
			return (open == -1 || close < open) ? 0 : close - open - 1;
		}
	}
}
