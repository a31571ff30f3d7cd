/*
 * Lets the user edit colour-band assessment limits for one insulation type at a time. The
 * constructor copies every Coolant1s entry into a parallel CoolantsData list and fills the
 * material combo of settingDFPF1 with their names. Picking a name there raises NotifyParentEvent,
 * which records the type and shows its limits in the three panels and capChange. OK reads the
 * panels back into that type's data, copies it onto the matching Coolant1s entry and saves the
 * whole list to Coolant1s.xml.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Belrilio300.DataTypes;
using Jalrera.Settings;

namespace Belrilio.ManualControl.Settings
{
	public partial class EditAnalysisForm1 : Form
	{
		public delegate void NotifyParentDelegate(string str);

		/// <summary>
		/// Holds one CoolantsData per Coolant1s item, in the same order, matched to its coolant by
		/// Text equal to Name.
		/// </summary>
		private List<CoolantsData> ListCoolantsData;
		/// <summary>
		/// The name last reported by settingDFPF1; btnOK_Click uses it to find both the
		/// CoolantsData and the Coolant1s entry to update.
		/// </summary>
		private string insulationtype;

		public EditAnalysisForm1()
		{
			InitializeComponent();
			Translate.TranslateControls(this);
			settingDFPF1.ValueFactor = 1;
			settingDFPF2.ValueFactor = 10;
			settingDFPF3.ValueFactor = 1;
			// Only settingDFPF1 is subscribed because it alone keeps an active material combo, so
			// its selection drives all three panels.
			settingDFPF1.NotifyParentEvent += _child_NotifyParentEvent;
			Translate.TranslateControls(this);
			ListCoolantsData = new List<CoolantsData>();
			settingDFPF1.LabelInsolationText = Translate.T("Insulation type");
			settingDFPF1.AnalysisText = Translate.T("DF/PF @ {0} Hz", Settings.NetFreq);
			capChange.LabelUnit = Translate.T("%");
			capChange.LabelText = Translate.T("Capacitance change @ {0} Hz", Settings.NetFreq);
			// Limits the capacitance change to 0–100 %, with 5 shown until a coolant's own value
			// is displayed.
			capChange.Min = 0;
			capChange.Max = 100;
			capChange.Value = 5;
			settingDFPF2.LabelInsolationText = Translate.T("DF/PF change @ {0} Hz", Settings.NetFreq);
			settingDFPF2.AnalysisText = "";
			settingDFPF3.LabelInsolationText = Translate.T("DF/PF @ 1 Hz");
			settingDFPF3.AnalysisText = "";
			// The plain _TD limits go into the unsuffixed CoolantsData fields, while the _TD_1,
			// _TD_01 and _DFPFChange sets keep their suffixes. Red has only a text, because three
			// threshold values bound four bands.
			foreach (Coolant1 coolant in Coolant1s.Items)
			{
				CoolantsData cd = new CoolantsData();
				cd.Text = coolant.Name;
				cd.UnitText = Translate.T("(pS/m) @ 20°C");
				cd.Unit = Translate.T("pS/m");
				cd.GreenText = coolant.GreenText_TD;
				cd.GreenValue = coolant.Green_TD;
				cd.YellowText = coolant.YellowText_TD;
				cd.YellowValue = coolant.Yellow_TD;
				cd.OrangeText = coolant.OrangeText_TD;
				cd.OrangeValue = coolant.Orange_TD;
				cd.RedText = coolant.RedText_TD;
				cd.GreenText_TD_1 = coolant.GreenText_TD_1;
				cd.GreenValue_TD_1 = coolant.Green_TD_1;
				cd.YellowText_TD_1 = coolant.YellowText_TD_1;
				cd.YellowValue_TD_1 = coolant.Yellow_TD_1;
				cd.OrangeText_TD_1 = coolant.OrangeText_TD_1;
				cd.OrangeValue_TD_1 = coolant.Orange_TD_1;
				cd.RedText_TD_1 = coolant.RedText_TD_1;
				cd.GreenText_TD_01 = coolant.GreenText_TD_01;
				cd.GreenValue_TD_01 = coolant.Green_TD_01;
				cd.YellowText_TD_01 = coolant.YellowText_TD_01;
				cd.YellowValue_TD_01 = coolant.Yellow_TD_01;
				cd.OrangeText_TD_01 = coolant.OrangeText_TD_01;
				cd.OrangeValue_TD_01 = coolant.Orange_TD_01;
				cd.RedText_TD_01 = coolant.RedText_TD_01;
				cd.GreenText_DFPFChange = coolant.GreenText_DFPFChange;
				cd.GreenValue_DFPFChange = coolant.Green_DFPFChange;
				cd.YellowText_DFPFChange = coolant.YellowText_DFPFChange;
				cd.YellowValue_DFPFChange = coolant.Yellow_DFPFChange;
				cd.OrangeText_DFPFChange = coolant.OrangeText_DFPFChange;
				cd.OrangeValue_DFPFChange = coolant.Orange_DFPFChange;
				cd.RedText_DFPFChange = coolant.RedText_DFPFChange;
				cd.capChange5020 = coolant.CapChange;
				cd.Min = 0;
				cd.Max = 100;
				ListCoolantsData.Add(cd);
			}

			// Names are added in list order, so combo index i matches ListCoolantsData[i] and
			// Coolant1s.Items[i].
			foreach (CoolantsData data in ListCoolantsData)
			{
				settingDFPF1.AddItemTocomboMaterial(data.Text);
				settingDFPF2.DisableComboMaterial();
				settingDFPF3.DisableComboMaterial();
			}

			settingDFPF1.comboMaterialSelectedIndex(0);
			SettingsManager.AutoSaveLoadPlacement("EditAnalysisForm1", this);
		}

		/// <summary>
		/// Fills the selected insulation type's CoolantsData from the three panels and writes it
		/// back to the Coolant1s entry whose name matches that type, so the limits no panel shows
		/// stay as they were, then saves the whole list to disk.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			CoolantsData data = ListCoolantsData.Find(d => d.Text == insulationtype);
			// The ids 1, 4 and 3 pair with the keys "DFPF1", "DFPF4" and "DFPF3" passed to
			// DisplayData in _child_NotifyParentEvent, so a change on one side needs the same
			// change on the other.
			settingDFPF1.SaveSettings(ref data, 1);
			settingDFPF2.SaveSettings(ref data, 4);
			settingDFPF3.SaveSettings(ref data, 3);
			// The index is counted by hand so that Items[i] can be assigned. The break means that
			// only the first coolant with a duplicate name is updated.
			int i = -1;
			foreach (Coolant1 coolant in Coolant1s.Items)
			{
				i++;
				if (coolant.Name == insulationtype)
				{
					Coolant1s.Items[i].GreenText_TD = data.GreenText;
					Coolant1s.Items[i].YellowText_TD = data.YellowText;
					Coolant1s.Items[i].OrangeText_TD = data.OrangeText;
					Coolant1s.Items[i].RedText_TD = data.RedText;
					Coolant1s.Items[i].Green_TD = data.GreenValue;
					Coolant1s.Items[i].Yellow_TD = data.YellowValue;
					Coolant1s.Items[i].Orange_TD = data.OrangeValue;

					Coolant1s.Items[i].GreenText_TD_1 = data.GreenText_TD_1;
					Coolant1s.Items[i].YellowText_TD_1 = data.YellowText_TD_1;
					Coolant1s.Items[i].OrangeText_TD_1 = data.OrangeText_TD_1;
					Coolant1s.Items[i].RedText_TD_1 = data.RedText_TD_1;
					Coolant1s.Items[i].Green_TD_1 = data.GreenValue_TD_1;
					Coolant1s.Items[i].Yellow_TD_1 = data.YellowValue_TD_1;
					Coolant1s.Items[i].Orange_TD_1 = data.OrangeValue_TD_1;

					Coolant1s.Items[i].GreenText_TD_01 = data.GreenText_TD_01;
					Coolant1s.Items[i].YellowText_TD_01 = data.YellowText_TD_01;
					Coolant1s.Items[i].OrangeText_TD_01 = data.OrangeText_TD_01;
					Coolant1s.Items[i].RedText_TD_01 = data.RedText_TD_01;
					Coolant1s.Items[i].Green_TD_01 = data.GreenValue_TD_01;
					Coolant1s.Items[i].Yellow_TD_01 = data.YellowValue_TD_01;
					Coolant1s.Items[i].Orange_TD_01 = data.OrangeValue_TD_01;

					Coolant1s.Items[i].GreenText_DFPFChange = data.GreenText_DFPFChange;
					Coolant1s.Items[i].YellowText_DFPFChange = data.YellowText_DFPFChange;
					Coolant1s.Items[i].OrangeText_DFPFChange = data.OrangeText_DFPFChange;
					Coolant1s.Items[i].RedText_DFPFChange = data.RedText_DFPFChange;
					Coolant1s.Items[i].Green_DFPFChange = data.GreenValue_DFPFChange;
					Coolant1s.Items[i].Yellow_DFPFChange = data.YellowValue_DFPFChange;
					Coolant1s.Items[i].Orange_DFPFChange = data.OrangeValue_DFPFChange;
					// Read straight from the control rather than from data, because no panel's
					// SaveSettings handles this value.
					Coolant1s.Items[i].CapChange = capChange.Value;
					break;
				}
			}
			// Runs even when no coolant matched, writing the unchanged list.
			Coolant1s.SaveCoolants(Helpers.GetAppDataPath() + "\\Coolant1s.xml");

			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Sets insulationtype before searching, so it changes even for a name with no match, which
		/// leaves the panels as they were. The break leaves only the inner loop.
		/// </summary>
		private void _child_NotifyParentEvent(string str)
		{
			insulationtype = str;
			foreach (Coolant1 coolant in Coolant1s.Items)
			{
				if (coolant.Name == str)
				{
					foreach (CoolantsData data in ListCoolantsData)
						if (data.Text == coolant.Name)
						{
							settingDFPF1.DisplayData(data, "DFPF1");
							settingDFPF2.DisplayData(data, "DFPF4");
							settingDFPF3.DisplayData(data, "DFPF3");
							capChange.Value = data.capChange5020;
							break;
						}
				}
			}
		}

		/// <summary>
		/// Nothing is written to Coolant1s.Items or the file before OK, so closing here discards
		/// every edit.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
