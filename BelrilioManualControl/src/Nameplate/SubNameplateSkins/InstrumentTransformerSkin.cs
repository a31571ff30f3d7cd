/*
 * A WinForms user control that edits the nameplate of an instrument transformer sub-nameplate.
 * LoadNameplate copies the model's strings into the text boxes and fills the cooling-class and
 * insulation-type combo boxes, SaveNameplate writes the boxes back into the model, and
 * ExportNameplate builds key/value pairs from the model alone without reading any control. The
 * insulation type is stored in InstrumentTransformer.InsulationTyp, with Cooling1.Name as the
 * fallback. The static Coolant1s list is shared state: it supplies the insulation combo items, and
 * both load and save set its selected index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Belrilio.Controls;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.Nameplate.SubNameplateSkins
{
    public partial class InstrumentTransformerSkin : UserControl, ISubNameplateSkin
    {
        
        /// <summary>
        /// One tooltip instance serves every tooltip set in the constructor; EnableAutoClose is
        /// switched off before any of them is attached.
        /// </summary>
        ToolTipEx tooltip = new ToolTipEx();
        /// <summary>
        /// Starts as the generic translated title; LoadNameplate may replace it with a
        /// current-transformer title, and FriendlyName returns whichever was set last.
        /// </summary>
        private String friendlyName = Translate.T("Instrument Transformer");

        /// <summary>
        /// InitializeComponent must run first because every control field is null until then. Popup
        /// keyboards go on each text box and on the cooling-class combo but not on the insulation
        /// combo. TranslateControls runs last so it covers the designer's label texts.
        /// </summary>
        public InstrumentTransformerSkin()
        {
            InitializeComponent();
            PopupInjector.InjectKeyboard(textDesignation, ContentAlignment.BottomCenter, false);
            PopupInjector.InjectKeyboard(textKV, ContentAlignment.BottomCenter, false);
            PopupInjector.InjectKeyboard(textManufacturer, ContentAlignment.BottomCenter, false);
            PopupInjector.InjectKeyboard(textType, ContentAlignment.BottomCenter, false);
            PopupInjector.InjectKeyboard(textYear, ContentAlignment.BottomCenter, false);
            PopupInjector.InjectKeyboard(comboCoolingClass, ContentAlignment.BottomCenter, false);
            PopupInjector.InjectKeyboard(textSerial, ContentAlignment.BottomCenter, false);
            PopupInjector.InjectKeyboard(textFrequency, ContentAlignment.BottomCenter, false);
            PopupInjector.InjectKeyboard(textDesign, ContentAlignment.BottomCenter, false);
            
            tooltip.EnableAutoClose = false;
            tooltip.SetToolTip(this.textFrequency, Translate.T("Frequency in Hz, e.g. 50"));
            tooltip.SetToolTip(this.comboCoolingClass, Translate.T("Type of Cooling, e.g. ONAN"));
            tooltip.SetToolTip(this.textKV, Translate.T("Voltage levels in kV, e.g. 400 kV"));
            tooltip.SetToolTip(this.textYear, Translate.T("Year of manufacture, e.g. 2007"));
            tooltip.SetToolTip(this.textSerial, Translate.T("Serial number, e.g. 8750-422"));
            tooltip.SetToolTip(this.textType, Translate.T("Nameplate information, e.g. TCU43A"));
            tooltip.SetToolTip(this.textDesignation, Translate.T("The circuit designation used by owner, e.g. T2"));
            tooltip.SetToolTip(this.textManufacturer, Translate.T("Manufacturer, e.g. ABB"));
            
            Translate.TranslateControls(this);
        }

        /// <summary>
        /// Constant answers to ISubNameplateSkin: collapsible, not collapsed, and a fixed height of
        /// 150 rather than an automatic height.
        /// </summary>
        public bool Collapsable
        {
            get { return true; }
        }

        public bool Collapsed
        {
            get { return false; }
        }

        public bool AutoHeight
        {
            get { return false; }
        }

        public Int32 FixedHeight
        {
            get { return 150; }
        }

        public string FriendlyName
        {
            get { return friendlyName; }
        }

        /// <summary>
        /// Returns this control itself.
        /// </summary>
        public System.Windows.Forms.Control Skin
        {
            get { return this; }
        }

        /// <summary>
        /// The getter reads only textManufacturer as the representative state. The setter makes the
        /// text boxes read-only and disables the two combo boxes instead, so ReadOnly = true
        /// becomes Enabled = false on those combos.
        /// </summary>
        public Boolean ReadOnly
        {
            get { return textManufacturer.ReadOnly; }
            set
            {
                textDesignation.ReadOnly = value;
                textManufacturer.ReadOnly = value;
                textKV.ReadOnly = value;
                textYear.ReadOnly = value;
                textSerial.ReadOnly = value;
                textType.ReadOnly = value;
                comboCoolingClass.Enabled = !value;
                InsulationTypecomboBox1.Enabled = !value;
                textFrequency.ReadOnly = value;
                textDesign.ReadOnly = value;
            }
        }

        /// <summary>
        /// Plain auto-property; nothing in this class reads or writes it.
        /// </summary>
        public Sweep SelectedSweep
        {
            get;
            set;
        }

        /// <summary>
        /// Keys are "Nameplate." plus the runtime type name plus the field. For example, an object
        /// whose runtime type is CurrentTransformer yields "Nameplate.CurrentTransformer.Voltage".
        /// Values come from the model, so edits not yet saved by SaveNameplate are not exported.
        /// </summary>
        public List<Tuple<String, String>> ExportNameplate(SubNameplate nameplate)
        {
            InstrumentTransformer it = nameplate as InstrumentTransformer;
            String prefix = it.GetType().Name + ".";
            List<Tuple<String, String>> nameplateList = new List<Tuple<String, String>>();
            nameplateList.Add(new Tuple<String, String>("Nameplate." + prefix + "Designation", it.Designation));
            nameplateList.Add(new Tuple<String, String>("Nameplate." + prefix + "Manufacturer", it.Manufacturer));
            nameplateList.Add(new Tuple<String, String>("Nameplate." + prefix + "Voltage", it.Voltage));
            nameplateList.Add(new Tuple<String, String>("Nameplate." + prefix + "Year", it.Year));
            nameplateList.Add(new Tuple<String, String>("Nameplate." + prefix + "Serial", it.Serial));
            nameplateList.Add(new Tuple<String, String>("Nameplate." + prefix + "Type", it.Type));
            try
            {
                // A null Cooling1 throws here and lands in the catch, which falls back to
                // InsulationTyp. InsulationTyp wins over Cooling1's Name, the same order
                // LoadNameplate uses.
                if (it.InsulationTyp != null)
                {
                    nameplateList.Add(new Tuple<String, String>("Nameplate." + prefix + "Insulation Type", it.InsulationTyp));
                }
                else if (it.Cooling1.Name != null)
                {
                    nameplateList.Add(new Tuple<String, String>("Nameplate." + prefix + "Insulation Type", it.Cooling1.Name));
                }
            }
            catch
            {
                // Reached when Cooling1 is null. A set InsulationTyp is still exported; otherwise
                // the first entry of a freshly loaded Coolant1s list is exported as the insulation
                // type.
                if (it.InsulationTyp != null)
                {
                    nameplateList.Add(new Tuple<String, String>("Nameplate." + prefix + "Insulation Type", it.InsulationTyp));
                }
                else
                {
                    // Reloads the shared Coolant1s list from Coolant1s.xml in the app data folder;
                    // Items[0] must exist after the load.
                    Coolant1s.LoadCoolant1s(Helpers.GetAppDataPath() + "\\Coolant1s.xml");
                    nameplateList.Add(new Tuple<String, String>("Nameplate." + prefix + "Insulation Type", Coolant1s.Items[0].ToString()));
                }
            }
            // These two keys always follow the optional insulation-type entry, so the list order
            // is fixed apart from that single entry.
            nameplateList.Add(new Tuple<String, String>("Nameplate." + prefix + "CoolingClass", it.CoolingClass));
            nameplateList.Add(new Tuple<String, String>("Nameplate." + prefix + "Frequency", it.Frequency));
            return nameplateList;
        }


        /// <summary>
        /// The CurrentTransformerWithTap test comes first, so an object matching both types gets
        /// the with-tap title. Other types leave friendlyName as it was.
        /// </summary>
        public void LoadNameplate(Belrilio300.DataTypes.Nameplate nameplate, SubNameplate subNameplate)
        {
            if (subNameplate is CurrentTransformerWithTap)
            {
                friendlyName = Translate.T("Current Transformer with Test Tap");
            }
            else if (subNameplate is CurrentTransformer)
            {
                friendlyName = Translate.T("Current Transformer without Test Tap");
            }
            
            InstrumentTransformer it = subNameplate as InstrumentTransformer;
            
            // The cooling-class items are cleared before refilling so repeated loads do not stack
            // duplicates. With the default setting, the split yields six entries, "ONAN" through
            // "OFWF".
            this.comboCoolingClass.Items.Clear();
            var items = Jalrera.Settings.SettingsManager.UserSettings.Get("Nameplate", "CoolingClass",
                "ONAN|ONAN/ONAF|ONAN/ONAF/ONAF|ONAN/ONAF/OFAF|ONWF|OFWF").Split('|');
            comboCoolingClass.Items.AddRange(items);


            // The model strings go straight into the boxes. The cooling-class Text is assigned
            // after its items are added, and it can hold a value that is not in the list.
            textDesignation.Text = it.Designation;
            textManufacturer.Text = it.Manufacturer;
            textKV.Text = it.Voltage;
            textYear.Text = it.Year;
            textSerial.Text = it.Serial;
            textType.Text = it.Type;
            comboCoolingClass.Text = it.CoolingClass;
            textFrequency.Text = it.Frequency;
            textDesign.Text = it.Design;

            // Holds the name that is matched against the Coolant1 entries to pick the shared
            // selected index.
            String insType = "";

            // Any exception in this block, including a null TestObject or Sequence or an empty
            // SweepList, falls into the catch. The catch repeats the non-ITC1 branch below, so a
            // missing sweep behaves like a non-ITC1 test.
            try
            {
                var measurementTest = nameplate.TestObject.Sequence.SweepList[0].OriginalType;
                // The ITC1 path does not check Cooling1 for null. If both InsulationTyp and
                // Cooling1 are null, reading Cooling1.Name throws, and the catch then takes its
                // Cooling1 == null branch.
                if (measurementTest.ToString() == "ITC1")
                {
                    if (it.InsulationTyp != null)
                    {
                        this.InsulationTypecomboBox1.Text = it.InsulationTyp;
                        insType = it.InsulationTyp;
                    }
                    else
                    {
                        this.InsulationTypecomboBox1.Text = it.Cooling1.Name;
                        insType = it.Cooling1.Name;
                    }
                    // Every Coolant1 is added to the combo, and i tracks its index. A name match
                    // sets Coolant1s' selected index to that position; with items A, B, C and
                    // insType "B", index 1 is selected. This path uses Coolant1s.Items as already
                    // loaded, because only the Cooling1 == null paths call LoadCoolant1s.
                    int i = 0;
                    foreach (Coolant1 c in Coolant1s.Items)
                    {
                        if (insType == c.Name)
                        {
                            Coolant1s.SetSelectedInsulationType(i);
                            this.InsulationTypecomboBox1.Text = insType;
                        }
                        i++;
                        InsulationTypecomboBox1.Items.Add(c);
                    }
                }
                else
                {
                    // Without Cooling1, the list is loaded from XML. A set InsulationTyp is shown
                    // as text; otherwise the first entry is selected.
                    if (it.Cooling1 == null)
                    {
                        if (it.InsulationTyp != null)
                        {
                            this.InsulationTypecomboBox1.Text = it.InsulationTyp;
                            Coolant1s.LoadCoolant1s(Helpers.GetAppDataPath() + "\\Coolant1s.xml");
                            foreach (Coolant1 c in Coolant1s.Items)
                            {
                                InsulationTypecomboBox1.Items.Add(c);
                            }
                        }
                        else
                        {
                            Coolant1s.LoadCoolant1s(Helpers.GetAppDataPath() + "\\Coolant1s.xml");
                            foreach (Coolant1 c in Coolant1s.Items)
                            {
                                InsulationTypecomboBox1.Items.Add(c);
                            }
                            // Selecting by object works because the same Coolant1 instances were
                            // just added to the combo.
                            this.InsulationTypecomboBox1.SelectedItem = Coolant1s.Items[0];
                        }
                    }
                    else
                    {
                        if (it.InsulationTyp != null)
                        {
                            this.InsulationTypecomboBox1.Text = it.InsulationTyp;
                            insType = it.InsulationTyp;
                        }
                        else
                        {
                            this.InsulationTypecomboBox1.Text = it.Cooling1.Name;
                            insType = it.Cooling1.Name;
                        }
                        int i = 0;
                        foreach (Coolant1 c in Coolant1s.Items)
                        {
                            if (insType == c.Name)
                            {
                                Coolant1s.SetSelectedInsulationType(i);
                                this.InsulationTypecomboBox1.Text = insType;
                            }
                            i++;
                            InsulationTypecomboBox1.Items.Add(c);
                        }
                    }
                    
                }
                
            }
            catch
            {
                // Mirrors the non-ITC1 branch of the try block.
                if (it.Cooling1 == null)
                {
                    if (it.InsulationTyp != null)
                    {
                        this.InsulationTypecomboBox1.Text = it.InsulationTyp;
                        Coolant1s.LoadCoolant1s(Helpers.GetAppDataPath() + "\\Coolant1s.xml");
                        foreach (Coolant1 c in Coolant1s.Items)
                        {
                            InsulationTypecomboBox1.Items.Add(c);
                        }
                    }
                    else
                    {
                        Coolant1s.LoadCoolant1s(Helpers.GetAppDataPath() + "\\Coolant1s.xml");
                        foreach (Coolant1 c in Coolant1s.Items)
                        {
                            InsulationTypecomboBox1.Items.Add(c);
                        }
                        this.InsulationTypecomboBox1.SelectedItem = Coolant1s.Items[0];
                    }
                }
                else
                {
                    if (it.InsulationTyp != null)
                    {
                        this.InsulationTypecomboBox1.Text = it.InsulationTyp;
                        insType = it.InsulationTyp;
                    }
                    else
                    {
                        this.InsulationTypecomboBox1.Text = it.Cooling1.Name;
                        insType = it.Cooling1.Name;
                    }
                    int i = 0;
                    foreach (Coolant1 c in Coolant1s.Items)
                    {
                        if (insType == c.Name)
                        {
                            Coolant1s.SetSelectedInsulationType(i);
                            this.InsulationTypecomboBox1.Text = insType;
                        }
                        i++;
                        InsulationTypecomboBox1.Items.Add(c);
                    }
                }
            } 
        }

        /// <summary>
        /// Copies every box back into the model. InsulationTyp is written only when the combo text
        /// equals some Coolant1 name; the first match also sets the shared selected index, and the
        /// method returns. With no match, InsulationTyp keeps its previous value.
        /// </summary>
        public void SaveNameplate(Belrilio300.DataTypes.Nameplate nameplate, SubNameplate subNameplate)
        {
            InstrumentTransformer it = subNameplate as InstrumentTransformer;
            
            it.Designation = textDesignation.Text;
            it.Manufacturer = textManufacturer.Text;
            it.Voltage = textKV.Text;
            it.Year = textYear.Text;
            it.Serial = textSerial.Text;
            it.Type = textType.Text;
            it.CoolingClass = comboCoolingClass.Text;
            it.Frequency = textFrequency.Text;
            it.Design = textDesign.Text;
            int i = 0;
            foreach (Coolant1 c in Coolant1s.Items)
            {
                if (c.Name.ToString() == InsulationTypecomboBox1.Text)
                {
                    Coolant1s.SetSelectedInsulationType(i);
                    it.InsulationTyp = InsulationTypecomboBox1.Text;
                    return;
                }
                i++;
            }
        }

        /// <summary>
        /// Wired up in InitializeComponent but does nothing; changing the selection affects the
        /// model only through SaveNameplate.
        /// </summary>
        private void InsulationTypecomboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        
    }
}
