/*
 * Offers one page for creating a sweep of a given measurement type. It has a test object combo, a
 * test mode combo filled from the chosen object, and an ExtentionsControl that shows the
 * extensions that object asks for. Choosing an object refills the modes and reloads the
 * extensions, and setting ParentSequence reloads them too; nothing is loaded while the sequence is
 * null. CreateSweep checks the choices and asks the factory for the creator of SweepType. It fills
 * a new sweep from that creator with the object, the mode and the extension values, then has the
 * creator generate it into the parent sequence.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Belrilio.ManualControl.NewFile;
using Belrilio.ManualControl.NewSweep.Factory;
using Belrilio.ManualControl.NewSweep.Factory.Creators;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.NewSweep
{
    /// <summary>
    /// The page of one sweep type: the test object and test mode to measure, and the
    /// extensions the object asks for. CreateSweep builds the sweep through the type's creator.
    /// </summary>
    public class NewSweepControl : UserControl
    {
        private MeasurementType sweepType;
        private Sequence parentSequence;
        private readonly Label labelObject = new Label();
        private readonly Label labelMode = new Label();
        private readonly ComboBox comboObject = new ComboBox();
        private readonly ComboBox comboMode = new ComboBox();
        private readonly ExtentionsControl extentions = new ExtentionsControl();

        public NewSweepControl()
        {
            Size = new System.Drawing.Size(428, 300);
            labelObject.Text = "Test object";
            labelObject.SetBounds(8, 11, 110, 20);
            comboObject.SetBounds(120, 8, 300, 24);
            comboObject.DropDownStyle = ComboBoxStyle.DropDownList;
            comboObject.SelectedIndexChanged += comboObject_SelectedIndexChanged;
            labelMode.Text = "Test mode";
            labelMode.SetBounds(8, 41, 110, 20);
            comboMode.SetBounds(120, 38, 300, 24);
            comboMode.DropDownStyle = ComboBoxStyle.DropDownList;
            // The extensions area starts with no height; its Height then follows the extensions it
            // builds.
            extentions.SetBounds(8, 72, 412, 0);
            extentions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            AutoScroll = true;
            Controls.AddRange(new Control[] { labelObject, comboObject, labelMode, comboMode, extentions });
            Translate.TranslateControls(this);
        }

        public Sequence ParentSequence
        {
            get { return parentSequence; }
            set
            {
                parentSequence = value;
                LoadExtentions();
            }
        }

        /// <summary>
        /// Lists the test objects made for this type.
        /// </summary>
        public MeasurementType SweepType
        {
            get { return sweepType; }
            set
            {
                sweepType = value;
                comboObject.Items.Clear();
                // Distinct drops repeated objects. Selecting index 0 raises SelectedIndexChanged,
                // so the modes and the extensions follow the new list.
                comboObject.Items.AddRange(MeasurementObject.ObjectsForSkin(value).Distinct().ToArray());
                if (comboObject.Items.Count > 0)
                    comboObject.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Null leaves the choice as it is.
        /// </summary>
        public MeasurementObject TestObject
        {
            // Null when nothing is selected.
            get { return comboObject.SelectedItem as MeasurementObject; }
            set
            {
                if (value == null)
                    return;
                // An object not listed for this type is added, so it can still be chosen.
                if (!comboObject.Items.Contains(value))
                    comboObject.Items.Add(value);
                comboObject.SelectedItem = value;
            }
        }

        /// <summary>
        /// One of the chosen object's modes; null leaves the choice as it is.
        /// </summary>
        public MeasurementObject.TestMode TestMode
        {
            get { return comboMode.SelectedItem as MeasurementObject.TestMode; }
            set
            {
                // A mode that is not in the current object's list is ignored.
                if (value != null && comboMode.Items.Contains(value))
                    comboMode.SelectedItem = value;
            }
        }

        /// <summary>
        /// Chooses the first listed object of this type (e.g. "TwoWindingTransformer").
        /// </summary>
        public string TestObjectType
        {
            get { return TestObject == null ? null : TestObject.Type; }
            set
            {
                // Picks the first item whose Type matches; when nothing matches, the choice stays
                // as it was.
                foreach (MeasurementObject o in comboObject.Items)
                    if (o.Type == value)
                    {
                        comboObject.SelectedItem = o;
                        return;
                    }
            }
        }

        private void comboObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Modes always belong to the selected object, so they are cleared on every change.
            comboMode.Items.Clear();
            if (TestObject != null)
            {
                comboMode.Items.AddRange(TestObject.Modes);
                // The mode flagged first is preferred. When none is flagged, the selection stays
                // at -1 and the next line takes the first mode.
                comboMode.SelectedItem = Array.Find(TestObject.Modes, m => m.first);
                if (comboMode.SelectedIndex < 0 && comboMode.Items.Count > 0)
                    comboMode.SelectedIndex = 0;
            }
            // This also runs when no object is chosen; with a sequence set, that empties the
            // extensions.
            LoadExtentions();
        }

        private void LoadExtentions()
        {
            // No sweep exists yet, so extensions load with a null sweep. TestConditionsExtention,
            // for example, reads the sequence's test conditions instead.
            if (parentSequence != null)
                extentions.LoadExtentions(parentSequence, TestObject, null);
        }

        /// <summary>
        /// Null when no object or mode is chosen or an extension is not filled in as required.
        /// </summary>
        public Sweep CreateSweep()
        {
            ISweepCreator creator = SweepFactory.GetCreator(sweepType);
            if (TestObject == null || TestMode == null)
            {
                MessageBox.Show(this, Translate.T("Please choose a test object and a test mode."), Translate.T("New test"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            Sweep sweep = creator.CreateSweepInstance();
            // The new sweep gets the current time, the object's id, and the mode's id and config
            // before any extension is saved into it.
            sweep.DateTime = DateTime.Now;
            sweep.ObjectTypeId = TestObject.Id;
            sweep.Settings.TestModeId = TestMode.id;
            sweep.MeasureSettings.Config = TestMode.config;
            // The data processor is notified once the mode's config is in place.
            sweep.MeasureData.DataProcessor.SettingsChanged();
            // Extensions are saved into the sweep or the parent sequence. If a mandatory field is
            // empty, the method returns null and the new sweep is dropped.
            if (!extentions.SaveExtensions(parentSequence, sweep))
                return null;
            // Generation runs only after the extensions are stored. It takes the sweep by ref, and
            // whatever it leaves there is the sweep returned.
            creator.GenerateSweep(ref sweep, parentSequence);
            return sweep;
        }

        public ExtentionExport[] GetExtentionExports()
        {
            return extentions.GetExtentionExports();
        }

        /// <summary>
        /// Puts focus on the object combo, the first choice on the page.
        /// </summary>
        public void FocusFirstControl()
        {
            comboObject.Focus();
        }
    }
}
