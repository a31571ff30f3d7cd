/*
 * Small value holders that record whether their value has changed, plus EventArgs classes that
 * pass one setting value to event handlers. Each typed setting keeps its value in a private field.
 * Its property setter sets the shared _Modified flag only when the new value differs from the
 * stored one. Constructors store the initial value without marking it as changed.
 * AnalyserLevelSetting can also build a default threshold table for an analyzer type. These
 * classes never set the flag back to false after construction, so only outside code can reset it.
 */
using System;
using Belrilio.Controls;
using SoltaVia;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.Settings
{
    /// <summary>
    /// Common base; callers read _Modified to find settings changed since construction or since
    /// they last reset it.
    /// </summary>
    public class Setting
    {
        /// <summary>
        /// The field is public so owners can clear it after handling a change; the typed setters
        /// only ever set it to true.
        /// </summary>
        public bool _Modified = false;
    }
	/* *********************** Specific Settings ************************************************************************* */
	public class boolSetting : Setting
	{
        private bool _Value;
		public bool Value
        {
            get { return _Value; }
            // Assigning the stored value again leaves the flag alone, but changing true to false
            // and back to true still leaves _Modified true.
            set { if (_Value != value) { _Value = value; _Modified = true; } }
        }

        public boolSetting(bool b)
        {
            // The field is written directly rather than through Value, so the initial value does
            // not count as a change.
            _Modified = false;
            _Value = b;
        }
	}
	public class doubleSetting : Setting
	{
        private double _Value;
        public double Value
        {
			get { return _Value; }
			// NaN never compares equal to itself, so assigning NaN while NaN is stored still sets
			// _Modified.
			set { if (_Value != value) { _Value = value; _Modified = true; } }
		}
		public doubleSetting(double v)
		{
			_Modified = false;
			_Value = v;
		}
    }
	public class intSetting : Setting
	{
        private int _Value;
		public int Value
        {
			get { return _Value; }
			set { if (_Value != value) { _Value = value; _Modified = true; } }
		}
		public intSetting(int v)
		{
			_Modified = false;
			_Value = v;
		}
    }
	public class stringSetting : Setting
	{
        private string _Value;
		public string Value
        {
			get { return _Value; }
			// String inequality compares content, so an equal string from another instance is not
			// a change, and null replacing null is not a change either.
			set { if (_Value != value) { _Value = value; _Modified = true; } }
		}
		public stringSetting(string v)
		{
			_Modified = false;
			_Value = v;
		}
	}
	public class GeneratorSetting : Setting
	{
        private MeasureSettings.VoltageSource _Value;
		public MeasureSettings.VoltageSource Value
        {
			get { return _Value; }
			set { if (_Value != value) { _Value = value; _Modified = true; } }
		}
        public GeneratorSetting(MeasureSettings.VoltageSource v)
		{
			_Modified = false;
			_Value = v;
		}
	}
	public class TimeFormatSetting : Setting
	{
        private MeasureSettings.TimeFormat _Value;
		public MeasureSettings.TimeFormat Value
		{
			get { return _Value; }
			set { if (_Value != value) { _Value = value; _Modified = true; } }
		}
		public TimeFormatSetting(MeasureSettings.TimeFormat v)
		{
			_Modified = false;
			_Value = v;
		}
	}
	public class AnalyserLevelSetting : Setting
	{
        /// <summary>
        /// The Monitor table holds three entries, and each other listed analyzer type holds one.
        /// </summary>
        private AnalyzingSettings.AnalyzingLevels[] _Value;
		public AnalyzingSettings.AnalyzingLevels[] Value
		{
			get { return _Value; }
			// Compares array references, not elements: editing entries of the current array in
			// place does not set _Modified; only assigning a different array does.
			set { if (_Value != value) { _Value = value; _Modified = true; } }
		}
        /// <summary>
        /// Builds the default level table for the given analyzer type; the Translate.T calls run
        /// first with labels used by the tables.
        /// </summary>
        public AnalyserLevelSetting(eAnalyzerType type)
        {
            //Prepare use and translation of AnalyzingSettings.AnalyzingLevels[]
            //Moisture
            Translate.T("");
            Translate.T("%");
            Translate.T("Very good");
            Translate.T("Good");
            Translate.T("Medium");
            Translate.T("Wet");
            //Fat DF and Fat PF at 20°C
            Translate.T("@ 20°C");
            Translate.T("%");
            Translate.T("Very good");
            Translate.T("OK");
            Translate.T("Alert");
            Translate.T("Investigate");
            //Oil conductivity at 20°C
            Translate.T("(pS/m) @ 20°C");
            Translate.T("pS/m");
            Translate.T("As new");
            Translate.T("OK");
            Translate.T("Aged");
            Translate.T("Very aged");
            //Monitor
            Translate.T("Green");
            Translate.T("Yellow");
            Translate.T("Orange");
            Translate.T("Red");
            
            _Modified = false;

            // For any analyzer type not listed, the default case leaves _Value null.
            switch (type)
            {
                default:
                    break;
                // The thresholds rise from green to orange, for example 1, 2 and 3 percent for
                // Moisture; RedValue is not set, so red has only a text.
                case eAnalyzerType.Moisture:
                    _Value = new AnalyzingSettings.AnalyzingLevels[]
                {new AnalyzingSettings.AnalyzingLevels() { Text = "", UnitText = "%(wt/wt)", Unit = "%",
				GreenText = "Very good", GreenValue = 1, YellowText = "Good", YellowValue = 2, OrangeText = "Medium", OrangeValue = 3, RedText = "Wet"}};
                break;
                // Both fat analyzer types share one table, with thresholds of 0.3, 0.5 and 1.
                case eAnalyzerType.DFat20C:
                case eAnalyzerType.PFat20C:
                    _Value = new AnalyzingSettings.AnalyzingLevels[]
                {new AnalyzingSettings.AnalyzingLevels() { Text = "", UnitText = "@ 20°C", Unit = "%",
				GreenText = "As new", GreenValue = 0.3, YellowText = "Good", YellowValue = 0.5, OrangeText = "Deteriorated", OrangeValue = 1, RedText = "Investigate"}};
                    break;
                // The conductivity thresholds rise steeply from step to step: 0.5, 5 and 35 pS/m.
                case eAnalyzerType.OilCondat20C:
                    _Value = new AnalyzingSettings.AnalyzingLevels[]
                   {new AnalyzingSettings.AnalyzingLevels() { Text = "", UnitText = "(pS/m) @ 20°C", Unit = "pS/m",
				GreenText = "As new", GreenValue = 0.5, YellowText = "OK", YellowValue = 5, OrangeText = "Aged", OrangeValue = 35, RedText = "Very aged"}};
                    break;
                // One entry for each measured quantity, PF, DF and moisture, all with the same
                // thresholds of 0.5, 5 and 35.
                case eAnalyzerType.Monitor:
                    _Value = new AnalyzingSettings.AnalyzingLevels[]
                {
                    new AnalyzingSettings.AnalyzingLevels() { Text = "%PF", UnitText = "PF", Unit = "%",
					GreenText = "Green", GreenValue = 0.5, YellowText = "Yellow", YellowValue = 5, OrangeText = "Orange", OrangeValue = 35, RedText = "Red"},
                    new AnalyzingSettings.AnalyzingLevels() { Text = "%DF", UnitText = "DF", Unit = "%",
					GreenText = "Green", GreenValue = 0.5, YellowText = "Yellow", YellowValue = 5, OrangeText = "Orange", OrangeValue = 35, RedText = "Red" },
                    new AnalyzingSettings.AnalyzingLevels() { Text = "%Moisture", UnitText = "Moisture", Unit = "%",
					GreenText = "Green", GreenValue = 0.5, YellowText = "Yellow", YellowValue = 5, OrangeText = "Orange", OrangeValue = 35, RedText = "Red" }
                };
                    break;
            }
        }
		/// <summary>
		/// Stores the given array reference without copying it, so later changes to that array's
		/// entries show through Value.
		/// </summary>
		public AnalyserLevelSetting(AnalyzingSettings.AnalyzingLevels[] v)
		{
			_Modified = false;
			_Value = v;
		}
	}

	/* *********************** EventArgs *********************************************************************************** */

	public class BoolEventArgs : System.EventArgs
	{
		/// <summary>
		/// A public field rather than a property; handlers read it directly.
		/// </summary>
		public bool value;
		public BoolEventArgs(bool v)
		{
			value = v;
		}
	}
	public class DoubleEventArgs : System.EventArgs
	{
		public double value;
		public DoubleEventArgs(double v)
		{
			value = v;
		}
	}
	public class IntEventArgs : System.EventArgs
	{
		public int value;
		public IntEventArgs(int v)
		{
			value = v;
		}
	}
	public class StringEventArgs : System.EventArgs
	{
		public string value;
		public StringEventArgs(string v)
		{
			value = v;
		}
	}
	public class AnalyserLevelEventArgs : System.EventArgs
	{
		/// <summary>
		/// Carries a single level entry, not the whole array held by AnalyserLevelSetting.
		/// </summary>
		public AnalyzingSettings.AnalyzingLevels value;
		public AnalyserLevelEventArgs(AnalyzingSettings.AnalyzingLevels v)
		{
			value = v;
		}
	}
	public class ModelEventArgs : System.EventArgs
	{
        /// <summary>
        /// One flag for each model selection, in the same order as the constructor arguments: C,
        /// Cbis, Tand, PF.
        /// </summary>
        public bool modelC, modelCbis, modelTand, modelPF;
		public ModelEventArgs(bool C, bool Cbis, bool Tand, bool PF)
		{
			modelC = C;
            modelCbis = Cbis;
            modelTand = Tand;
            modelPF = PF;
		}
	}
	public class GeneratorSelArgs : System.EventArgs
	{
		public MeasureSettings.VoltageSource value;
		public GeneratorSelArgs(MeasureSettings.VoltageSource v)
		{
			value = v;
		}
	}
	public class TimeFormatArgs : System.EventArgs
	{
		public MeasureSettings.TimeFormat value;
		public TimeFormatArgs(MeasureSettings.TimeFormat v)
		{
			value = v;
		}
    }
}
