/*
 * Builds the default band settings for each kind of reading. The constructor first passes every
 * display label to Translate.T. It then fills five properties with AnalyzingLevels objects; one of
 * them, Moitor, is a three-element array. Each AnalyzingLevels holds a label, unit strings and
 * three cut-off values with texts for green, yellow and orange, plus a red text. In every instance
 * built here the cut-offs rise from green to orange, and all properties stay settable after
 * construction.
 */
namespace Belrilio.ManualControl.Settings
{
	public class AnalyzingSettings
	{
		public AnalyzingLevels Moisture { get; set; }
		public AnalyzingLevels[] Moitor { get; set; }
		public AnalyzingLevels DFat20C { get; set; }
		public AnalyzingLevels PFat20C { get; set; }
		public AnalyzingLevels OilCondat20C { get; set; }
		public AnalyzingLevels Quality { get; set; }

		/// <summary>
		/// The strings passed to Translate.T repeat the band and unit texts set below, duplicates
		/// included, and their return values are discarded.
		/// </summary>
		public AnalyzingSettings ()
		{
			// Translations
			Translate.T("% @ 20°C");
			Translate.T("As new");
			Translate.T("Good");
			Translate.T("Deteriorated");
			Translate.T("Investigate");
			Translate.T("");
			Translate.T("As new");
			Translate.T("Dry");
			Translate.T("Moderately wet");
			Translate.T("Wet");
			Translate.T("(pS) @ 20°C");
			Translate.T("As new");
			Translate.T("Good");
			Translate.T("Service aged");
			Translate.T("Deteriorated");
			Translate.T("Quality");
			Translate.T("Very good");
			Translate.T("Good");
			Translate.T("OK");
			Translate.T("Poor");
			

			// UnitText carries the fuller unit, while Unit holds only the bare symbol.
			Moisture = new AnalyzingLevels()
			{
				Text = "Moisture",
				UnitText = "%(wt/wt)",
				Unit = "%",
				GreenText = "As new",
				GreenValue = 1.0,
				YellowText = "Dry",
				YellowValue = 2.0,
				OrangeText = "Moderately wet",
				OrangeValue = 3.0,
				RedText = "Wet",
			};

			// DFat20C and PFat20C get identical values but are separate objects, so changing one
			// leaves the other as it is.
			DFat20C = new AnalyzingLevels()
			{
				Text = "",
				UnitText = "% @ 20°C",
				Unit = "%",
				GreenText = "As new",
				GreenValue = 0.3,
				YellowText = "Good",
				YellowValue = 0.5,
				OrangeText = "Deteriorated",
				OrangeValue = 1.0,
				RedText = "Investigate",
			};

			PFat20C = new AnalyzingLevels()
			{
				Text = "",
				UnitText = "% @ 20°C",
				Unit = "%",
				GreenText = "As new",
				GreenValue = 0.3,
				YellowText = "Good",
				YellowValue = 0.5,
				OrangeText = "Deteriorated",
				OrangeValue = 1.0,
				RedText = "Investigate",
			};

			// This set uses pS instead of percent, with cut-offs spread from 0.5 up to 35.0.
			OilCondat20C = new AnalyzingLevels()
			{
				Text = "",
				UnitText = "(pS) @ 20°C",
				Unit = "pS",
				GreenText = "As new",
				GreenValue = 0.5,
				YellowText = "Good",
				YellowValue = 5.0,
				OrangeText = "Service aged",
				OrangeValue = 35.0,
				RedText = "Deteriorated",
			};

			// The three entries share the cut-offs 2.0, 3.0 and 100.0 and differ only in Text and
			// UnitText; the third has an empty UnitText.
			Moitor = new AnalyzingLevels[] 
			{
				new AnalyzingLevels()
				{
					Text = "%DF", UnitText = "DF", Unit = "%", GreenText = "Green", GreenValue = 2.0, YellowText = "Yellow", YellowValue = 3.0, OrangeText = "Orange", OrangeValue = 100.0, RedText = "Red"
				}, 
				new AnalyzingLevels() 
				{
					Text = "%PF", UnitText = "PF", Unit = "%", GreenText = "Green", GreenValue = 2.0, YellowText = "Yellow", YellowValue = 3.0, OrangeText = "Orange", OrangeValue = 100.0, RedText = "Red"
				}, 
				new AnalyzingLevels() 
				{
					Text = "Moisture", UnitText = "", Unit = "%", GreenText = "Green", GreenValue = 2.0, YellowText = "Yellow", YellowValue = 3.0, OrangeText = "Orange", OrangeValue = 100.0, RedText = "Red" 
				} 
			};

			// Unit is empty here, and the label sits in UnitText, not in Text.
			Quality = new AnalyzingLevels()
			{
				Text = "",
				UnitText = "Quality",
				Unit = "",
				GreenText = "Very good",
				GreenValue = 0.25,
				YellowText = "Good",
				YellowValue = 1.5,
				OrangeText = "OK",
				OrangeValue = 5.0,
				RedText = "Poor",
			};
		}

		/// <summary>
		/// Red has a text but no value, so each instance holds four band texts and only three
		/// numeric cut-offs.
		/// </summary>
		public class AnalyzingLevels
		{
			public string Text { get; set; }
			public string UnitText { get; set; }
			public string Unit { get; set; }

			public double GreenValue { get; set; }
			public string GreenText { get; set; }

			public double YellowValue { get; set; }
			public string YellowText { get; set; }


			public double OrangeValue { get; set; }
			public string OrangeText { get; set; }

			public string RedText { get; set; }
		}
	}
}
