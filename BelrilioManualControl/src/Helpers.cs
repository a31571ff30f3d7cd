/*
 * A static collection of extension and utility methods for the manual-control program. Number
 * parsing accepts a comma or a dot as the decimal mark and reads with the invariant culture, and
 * several converters and the nearest-value search build on it. The dielectric conversions turn a
 * conductance into percent dissipation factor or power factor, and the display methods pick
 * between them from the string selections in Settings.Settings. Other helpers handle Windows Forms
 * controls, find the sweep points on either side of a frequency or time, and drop sub-nameplates
 * that no sweep uses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Reflection;
using Belrilio300.DataTypes;
using Belrilio.ManualControl.Settings;
using System.Globalization;
using System.Text;
using System.Diagnostics;
using System.IO;

namespace Belrilio.ManualControl {
	static class Helpers
	{
		[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
		public static extern int GetShortPathName(
				[MarshalAs(UnmanagedType.LPTStr)]
				string path,
				[MarshalAs(UnmanagedType.LPTStr)]
				StringBuilder shortPath,
				int shortPathLength);

		#region General Helpers
		
		/// <summary>
		/// The inherit flag is true, so a type also matches when the attribute is declared on a
		/// base class and is inheritable.
		/// </summary>
		public static Type[] GetTypesWithAttribute(Assembly assembly, Type attribute)
		{
			List<Type> attributes = new List<Type>();
			foreach (Type type in assembly.GetTypes())
			{
				if (type.GetCustomAttributes(attribute, true).Length > 0)
				{
					attributes.Add(type);
				}
			}
			return attributes.ToArray();
		}

		//Clone an object without making x references of it					
		public static T CloneObject<T>(T source)
		{			
			// Only the fields that typeof(T) returns are copied, and values are assigned as they
			// are, so reference-type fields of the copy point to the same objects as the source (a
			// shallow copy); T needs a public parameterless constructor for
			// Activator.CreateInstance.
			FieldInfo[] fieldsInfo = typeof(T).GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
			
			T newobj = (T)Activator.CreateInstance(typeof(T));
			
			foreach(FieldInfo fi in fieldsInfo)
			{
				fi.SetValue(newobj,fi.GetValue(source));
			}
			return newobj;
		}

		public static string SafeGetValue(this Dictionary<string,string> d, string key)
		{
			string val = null;
			// A missing key leaves val null, so callers receive null rather than an exception.
			d.TryGetValue(key, out val);
			return val;
		}

		public static double SafeGetValueAsDouble(this Dictionary<string, string> d, string key)
		{
			string val = "NaN";
			// TryGetValue overwrites val with null when the key is missing, so the check below is
			// what turns a missing key into double.NaN; a present but unparsable value gives 0.0
			// through ParseDouble.
			d.TryGetValue(key, out val);
			return Helpers.ParseDouble( val == null ? "NaN" : val );
		}

		

		/// <summary>
		/// Returns the index of the item whose parsed value is closest to d, or -1 for an empty
		/// list; ties keep the earlier item. For items "1", "2,5", "4" and d = 3, the distances are
		/// 2, 0.5 and 1, so index 1 is returned.
		/// </summary>
		public static int TryFindDouble(this ComboBox.ObjectCollection objects, double d)
		{
			int index = -1;
			double delta = 0.0;
			for (int i = 0; i < objects.Count; ++i)
			{
				double val = ParseDouble( objects[i].ToString());
				double dis = System.Math.Abs(val - d);
				// index == -1 makes the first item win, whatever its distance.
				if (dis < delta || index == -1)
				{
					index = i;
					delta = System.Math.Abs(val - d);
				}
			}
			return index;
		}

		public static void SetDoubleBuffered(Control c)
		{
			// Double buffering is left off in remote desktop sessions.
			if (System.Windows.Forms.SystemInformation.TerminalServerSession)
				return;

			// DoubleBuffered is protected on Control, so it can only be set from outside through
			// reflection.
			PropertyInfo aProp =
				  typeof(Control).GetProperty(
						"DoubleBuffered",
						BindingFlags.NonPublic | BindingFlags.Instance);

			aProp.SetValue(c, true, null);
		}		

		public static MeasurementObject.ModeSettings GetSetting(this List<MeasurementObject.ModeSettings> settings,string name)
		{
			foreach (MeasurementObject.ModeSettings ms in settings)
			{
				// The first entry whose name matches, ignoring case under invariant rules, is
				// returned; null when none matches.
				if (ms.name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
					return ms;
			}
			return null;
		}
		//From here:
		//http://stackoverflow.com/questions/3242157/efficient-way-to-iterate-over-collection-in-reverse-order
		/// <summary>
		/// Reverses the order of the given array.
		/// </summary>
		/// <typeparam name="T">Type of items in the collection.</typeparam>
		/// <param name="items">Collection to get items from.</param>
		/// <returns>The items from the collection in reverse order.</returns>
		public static IEnumerable<T> FastReverse<T>(this IList<T> items)
		{
			// The iterator is deferred, so Count is read when enumeration begins, not when
			// FastReverse is called.
			for (int i = items.Count - 1; i >= 0; i--)
			{
				yield return items[i];
			}
		}

		/// <summary>
		/// Returns the control, if any, that is after the given control.
		/// 
		/// Only text boxes and combo boxes that are tab stops are returned.
		/// 
		/// </summary>
		/// <param name="ctrl">The control whose following sibling should be found.</param>
		/// <returns>Null if there is no appropriate sibling, otherwise the sibling.</returns>
		public static Control GetNextTabStop(Control parent, Control ctrl)
		{
			Control ret = ctrl;
			// GetNextControl walks forward in tab order among parent's descendants, starting after
			// ctrl.
			while ((ret = parent.GetNextControl(ret, true)) != null)
			{
				if (ret.TabStop && (ret is TextBox || ret is ComboBox))
				{
					return ret;
				}
				//Bit recursive, get a result from children
				foreach (Control c in ret.Controls)
				{
					// Passing null starts the search at the first control inside ret, so a
					// matching text box or combo box nested in a container is found before moving
					// on.
					Control childReturn = GetNextTabStop(ret, null);
					if (childReturn != null)
					{
						return childReturn;
					}
				}
			}
			return null;
		}

		#endregion

		#region Powerful Funcs
		//#############################################################################
		#region TickCount
		public static int TickCount
		{
			get 
			{ 
				// Masking the sign bit keeps the value non-negative: when Environment.TickCount
				// wraps to Int32.MinValue, the result restarts at 0 instead of going negative.
				return Environment.TickCount & Int32.MaxValue; 
			}
		}
		#endregion
		#region AppDataFolder
		public static string GetAppDataPath()
		{
			return string.Format("{0}\\Dalleno\\BELRILIO5",Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
		}
		#endregion
		#region OpenWithDesktop
		/// <summary>
		/// Opens a document, or the folder holding it, with the desktop's opener (xdg-open), as
		/// Process.Start of a path does not under Mono; backslashes become the system's separator.
		/// A failure to start the opener is shown as a message.
		/// </summary>
		public static void OpenWithDesktop(string path, bool containingFolder = false)
		{
			string file = path.Replace('\\', Path.DirectorySeparatorChar);
			try
			{
				// The path is wrapped in quotes so that one containing spaces reaches xdg-open as
				// a single argument.
				Process.Start(new ProcessStartInfo("xdg-open", "\"" + (containingFolder ? Path.GetDirectoryName(file) : file) + "\"") { UseShellExecute = false });
			}
			catch (Exception e)
			{
				MessageBox.Show(Translate.T("{0} could not be opened: {1}", path, e.Message), Translate.T("Open"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion
		#region MyDocuments
		public static string GetMyDocumentsPath()
		{
			string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			// The result always ends in a backslash, so callers can append a file name directly.
			if (!path.EndsWith("\\")) path += "\\";
			path += "BELRILIO5\\";
			return path;
		}
		#endregion
		#region Temperature
		//#############################################################################
		public static double ConvertCtoF(double celsius) {
			// Example: 100 °C gives 100 × 9 / 5 + 32 = 212 °F; ConvertFtoC is the exact inverse.
			return ((celsius * 9.0 / 5.0) + 32.0);
		}
		public static double ConvertFtoC(double fahrenheit) {
			return ((fahrenheit - 32.0) * 5.0 / 9.0);
		}		
		#endregion
		#region DissipationFactor
		//#############################################################################		
		
		//DF is obtained by dividing the Conductance, in mhos, of the sample by
		//its Susceptance.
		public static double ConvertCondToDF(double cond, double perm, double freq) 
		{
			// Vacuum permittivity in farads per metre; multiplied by perm and the angular
			// frequency it gives the susceptance that cond is divided by.
			double eps0 = 8.85418781762e-12;
			// Result is in percent. With perm = 1 and freq = 50, ωε0 ≈ 2.782e-9, so cond =
			// 2.782e-11 gives 1 %.
			return 100.0 * cond / (2.0 * System.Math.PI * freq * eps0 * perm);
		}	    		
		#endregion
		#region PowerFactor
		//#############################################################################
		public static double ConvertCondToPF(double cond, double perm, double freq) 
		{			
			double df = ConvertCondToDF(cond,perm,freq);
			// Turns percent DF into percent PF as DF / √(1 + (DF/100)²); DF = 100 % gives about
			// 70.7 %.
			return df / System.Math.Sqrt((System.Math.Pow(df / 100.0, 2.0) + 1.0));
		}                
		
		//#############################################################################
		public static double ConvertPFtoCond(double pf, double perm)
		{
			// Values below 1 are taken as a fraction and inverted with df = pf / √(1 − pf²), e.g.
			// pf = 0.6 gives 0.6 / 0.8 = 0.75; any pf of 1 or more returns 1.
			if (pf < 1)
			{
				double freq = Settings.Settings.NetFreq;
				double df = pf / System.Math.Sqrt(1 - System.Math.Pow(pf, 2));
				return ConvertDFtoCond(df, perm);
			}
			else
			{
				return 1;
			}
		}
		#endregion		

		#region DF:s and Cond
		//#############################################################################
		public static double ConvertDFtoCond(double df, double perm) {
			// Inverse of ConvertCondToDF, but the frequency comes from the configured net
			// frequency rather than from the caller.
			double freq = Settings.Settings.NetFreq;
			double eps0 = 8.85418781762e-12;
			return df * (2 * System.Math.PI * freq * eps0 * perm) / 100;
		}
		#endregion

		#region Raw conductivity to user-chosen format
		
		public static double CondToDisplay(double cond, double perm, double freq)
		{
			switch (Settings.Settings.TanDPFSel)
			{
			case "%DF":
				return ConvertCondToDF(cond, perm, freq);
			case "%PF":
				return ConvertCondToPF(cond, perm, freq);
			// Tan delta and dissipation factor are the same quantity, so %TD uses the DF formula.
			case "%TD":
				return ConvertCondToDF(cond, perm, freq);					
			} 
			// A selection other than the three handled strings displays as 0.
			return 0.0;
		}
		#endregion

		#region Raw conductivity to User-chosen analysis format
		//#############################################################################
		public static double CondToAnalysisDisplay(double cond, double perm, double freq)
		{
			switch (Settings.Settings.TanDPFAnalysisSel)
			{
			case "Cond":
				// Cond and Res scale the conductance by 1e12; Res is the reciprocal of that scaled
				// value, so a conductance of 0 gives positive infinity.
				return cond * 1e12;
			case "Res":
				return (1.0 / (cond * 1e12));
			case "%DF":
				return ConvertCondToDF(cond, perm, freq);
			case "%PF":
				return ConvertCondToPF(cond, perm, freq);
			case "%TD":
				return ConvertCondToDF(cond, perm, freq);
			}
			return 0.0;
		}
		#endregion

		#region Conversion

		public static bool IsDouble(string value)
		{
			if (string.IsNullOrEmpty(value))
				return false;

			double tempVal;
			// Commas become dots before parsing, so "1,5" is accepted but "1,000.5" becomes
			// "1.000.5" and is rejected.
			if (double.TryParse(value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out tempVal))
			{
				return true;
			}

			return false;
		}

		public static double ParseDouble(string value)
		{
			// A null value throws here; unlike IsDouble, this method does not guard against null.
			string val_dot_dec = value.Replace(',', '.');		
			double tempVal;
			
			// An empty string parses as 0, and any unparsable text also returns 0.0, so a 0 result
			// cannot tell a real zero from bad input.
			if( double.TryParse(val_dot_dec == "" ? "0" : val_dot_dec, System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out tempVal))
			{
				return  tempVal;
			} 
			else 
			{
				return 0.0;
			}
		}

		public static double[] ConvertDoubleList(string list)
		{
			List<double> values = new List<double>();
			// Tokens are separated by single spaces; empty tokens from repeated spaces are
			// skipped, and only the part before a ':' is read, so "1.5:a 2,5 x" yields [1.5, 2.5].
			foreach (string s in list.Split(' '))
			{
				try
				{
                    if (s.Length > 0)
                    {
						double value;
						if (!double.TryParse(s.Split(':')[0].Replace(",", "."), NumberStyles.Any, NumberFormatInfo.InvariantInfo, out value))
							continue;

                        values.Add(value);
                    }
				}
				catch (FormatException)
				{
					continue;
				}
			}
			return values.ToArray();
		}


		public static double TryParseDouble(string value, double fallback)
		{			
				try
				{
					// Any exception, including the one from a null value, returns fallback.
					return double.Parse(value.Replace(',', '.'), CultureInfo.InvariantCulture);
				}
				catch
				{
					return fallback;
				}
			
		}

		

		#endregion

		#region Text Box Font

		public static Font AppropriateFont(Graphics g,
				  float minFontSize,
				  float maxFontSize,
				  Size layoutSize,
				  string s,
				  Font f,
				  out SizeF extent)
		{

			// When the bounds are equal, the font is set to that size and returned without
			// scaling.
			if( maxFontSize == minFontSize)
			{
				f = new Font(f.FontFamily,minFontSize,f.Style);
			}
			extent = g.MeasureString(s,f);
			// If maxFontSize is below minFontSize, the caller's font is returned unchanged with
			// only extent measured.
			if (maxFontSize <= minFontSize)
				return f;

			float hRatio = layoutSize.Height / extent.Height;
			float wRatio = layoutSize.Width / extent.Width;
			// The smaller ratio makes the text fit both dimensions. For a 200×50 layout and a
			// 100×20 extent at 10 pt, the ratios are 2.5 and 2, so the new size is 20 pt before
			// clamping.
			float ratio = (hRatio < wRatio) ? hRatio : wRatio;

			float newSize = f.Size * ratio;
			if( newSize < minFontSize)
			{
				newSize = minFontSize;
			} 
			else if( newSize > maxFontSize)
			{
				newSize = maxFontSize;
			}


			// A new Font is created for the result; the font passed in is not disposed here, and
			// extent is measured again so it matches the returned font.
			f = new Font(f.FontFamily,newSize,f.Style);
			extent = g.MeasureString(s,f);

			return f;
		}    
		#endregion

		#region AnalyzingLevelsConversion

		internal static  AnalyzingSettings.AnalyzingLevels CoolantToAnalyzingLevels(Coolant cool) {
			return new AnalyzingSettings.AnalyzingLevels {
				GreenText = cool.GreenText,
				GreenValue = cool.Green,
				YellowText = cool.YellowText,
				YellowValue = cool.Yellow,
				OrangeText = cool.OrangeText,
				OrangeValue = cool.Orange,
				RedText = cool.RedText
			};
		}

		internal static AnalyzingSettings.AnalyzingLevels CoolantToAnalyzingLevels(Coolant1 cool) {
			// Maps the _TD thresholds and texts of Coolant1 into the same level structure as the
			// Coolant overload; red has a text only, no value.
			return new AnalyzingSettings.AnalyzingLevels {
				GreenText = cool.GreenText_TD,
				GreenValue = cool.Green_TD,
				YellowText = cool.YellowText_TD,
				YellowValue = cool.Yellow_TD,
				OrangeText = cool.OrangeText,
				OrangeValue = cool.Orange_TD,
				RedText = cool.RedText_TD
			};
		}
		#endregion

		#region GetTDPFValue
		public static double GetTDPFValueFor(MODSClr.MeasureData data)
		{
            // The real and imaginary parts are swapped with one negated, the reverse of the
            // mapping used to build MeasureData in GetAboveAndBelow.
            Math.Complex admittance = new Math.Complex(-data.complexc.im, data.complexc.re);
            // Any selection other than %DF or %TD, including an unknown one, yields power factor
            // here, whereas CondToDisplay returns 0 for unknown values.
            if (Settings.Settings.TanDPFSel == "%DF" || Settings.Settings.TanDPFSel == "%TD")
                return Math.Formulas.CalculateTanDeltaFromComplexC(admittance);
            else
                return Math.Formulas.CalculatePowerFactorFromComplexC(admittance);
		}

		#endregion

		#region GetAboveAndBelow
		/// <summary>
		/// Finds the closest point at or below frequency and the closest at or above it. The ref
		/// arguments are only replaced by closer points, so callers pass null to start fresh; a
		/// null sc leaves both unchanged.
		/// </summary>
		public static void GetAboveAndBelow(DFRSweepChild sc, double frequency, ref MODSClr.MeasureData above, ref MODSClr.MeasureData below) {
			if (sc == null) return;
			foreach (DFRMeasPoint point in sc.Points) {
				Belrilio.Math.Complex tempCpx = Belrilio.Math.Formulas.CalculateComplexCFromZ(point.Frequency, point.Z);
				MODSClr.MeasureData data = new MODSClr.MeasureData(point.Frequency, new MODSClr.ComplexC(tempCpx.Imag, -tempCpx.Real));
				// A point that exactly equals frequency is stored as below, and continue skips the
				// above check. For points 10, 50 and 100 with target 50, below is 50 and above is
				// 100.
				if (data.freq <= frequency) {
					if (below == null || below.freq < data.freq) {
						below = data;
						continue;
					}
				}

				if (data.freq >= frequency) {
					if (above == null || above.freq > data.freq) {
						above = data;
						continue;
					}
				}
			}
		}

		/// <summary>
		/// Same search as the frequency overload, keyed on Time; an exact match likewise fills
		/// below first.
		/// </summary>
		public static void GetAboveAndBelow(DCSweepChild sc, double time, ref DCChannelPoint above, ref DCChannelPoint below) {
			if (sc == null) return;
			foreach (DCChannelPoint point in sc.Points) {
				if (point.Time <= time)
				{
					if (below == null || below.Time < point.Time)
					{
						below = point;
						continue;
					}
				}

				if (point.Time >= time)
				{
					if (above == null || above.Time > point.Time)
					{
						above = point;
						continue;
					}
				}
			}
		}
		#endregion

		#region RichTextBox Helper
		public static string ConvertToText(string rtf)
		{
			RichTextBox source = new RichTextBox();
			// A throwaway RichTextBox does the RTF parsing, and its Text property gives the plain
			// text.
			source.Rtf = rtf;
			return source.Text;
		}

		public static void Clear(this System.Windows.Forms.Control.ControlCollection controls, bool dispose)
		{
			if (dispose)
			{
				// Disposing a child control removes it from its parent's collection, so the loop
				// walks backwards to avoid skipping controls as the indexes shift.
				for (int i = controls.Count - 1; i >= 0; --i)
				{
					controls[i].Dispose();
				}
			}
			controls.Clear();
		}

		public static void Remove(this System.Windows.Forms.Control.ControlCollection controls, Control value, bool dispose)
		{
			// The control is removed before it is disposed.
			controls.Remove(value);

			if (dispose)
			{
				value.Dispose();
			}
		}
		#endregion

		#region remove unused subs
		//Remove sub-nameplates that are not used
		public static void RemoveUnusedSubNameplates(Belrilio300.DataTypes.BelrilioFile file, Sweep[] sweeps = null)
		{
			List<string> usedObj = new List<string>();

			foreach (Sweep sweep in file.TestObject.Sequence.SweepList)
			{
				// Every object type used by the file's own sweeps and by the optional extra sweeps
				// counts as used; names are compared exactly, with case.
				usedObj.Add(Belrilio300.DataTypes.MeasurementObject.ObjectFromId(sweep.ObjectTypeId).Type);
			}
			if (sweeps != null)
			{
				foreach (Sweep sweep in sweeps)
				{
					usedObj.Add(Belrilio300.DataTypes.MeasurementObject.ObjectFromId(sweep.ObjectTypeId).Type);
				}
			}

			List<string> unusedNp = new List<string>();
			foreach (KeyValuePair<string, SubNameplate> subnp in file.TestObject.Nameplate.SubNameplates)
			{
				if (!usedObj.Exists(s => s == subnp.Key))
				{
					unusedNp.Add(subnp.Key);
				}
			}

			// Keys are collected first and removed after the loop, so the collection is not
			// changed while it is enumerated.
			foreach (string key in unusedNp)
			{
				file.TestObject.Nameplate.SubNameplates.Remove(key);
			}
		}
		#endregion

		public static string GetShortPathName(string filename)
		{
			StringBuilder sb = new StringBuilder(255);
			// The Win32 call writes the short form of the path into the buffer of up to 255
			// characters; the returned length is not used, so the result is whatever the buffer
			// holds afterwards.
			int result = GetShortPathName(filename, sb, sb.Capacity);
			return sb.ToString();
		}
		#endregion
	}
}
