/*
 * Stacks a nameplate's general fields, one group box per sub-nameplate skin, and the attachments
 * inside a scrolling panel, placing each one by hand in PlaceViews. LoadNameplate rebuilds the
 * skins from scratch on every call, creating each one from the type registered under its
 * sub-nameplate's key. SaveNameplate writes the general fields, each skin and the attachments
 * back. ReadOnly and SelectedSweep are stored, so skins built by later loads receive them too.
 * SortSubNameplates must run before LoadNameplate for key ordering to take effect.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Belrilio.ManualControl.Nameplate.SubNameplateSkins;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.Nameplate
{
    /// <summary>
    /// The nameplate of a test object: its general fields, one view per sub-nameplate (the skin
    /// registered under the sub-nameplate's key) and its attachments, one below the other.
    /// </summary>
    public class ObjectDataControl : UserControl
    {
        private readonly Panel panel = new Panel();
        private readonly FieldsControl general = new FieldsControl();
        private readonly AttachmentControl attachments = new AttachmentControl();
        /// <summary>
        /// Pairs each shown skin with its sub-nameplate key, so SaveNameplate can write it back to
        /// the right sub-nameplate.
        /// </summary>
        private readonly List<KeyValuePair<string, ISubNameplateSkin>> skins = new List<KeyValuePair<string, ISubNameplateSkin>>();
        private readonly List<GroupBox> boxes = new List<GroupBox>();
        /// <summary>
        /// Null until SortSubNameplates runs; after that, LoadNameplate orders keys by their
        /// position in this list.
        /// </summary>
        private List<string> order;
        private bool readOnly;
        private Sweep selectedSweep;

        public ObjectDataControl()
        {
            foreach (string field in new string[] { "Company", "Division", "Location", "Notes" })
                general.AddField(field, Translate.T(field), false);
            panel.Dock = DockStyle.Fill;
            panel.AutoScroll = true;
            panel.Controls.Add(general);
            panel.Controls.Add(attachments);
            Controls.Add(panel);
            // Views are placed with absolute bounds rather than docking, so they must be
            // repositioned whenever the panel is resized.
            panel.Resize += delegate { PlaceViews(); };
        }

        /// <summary>
        /// Sub-nameplates are shown in the order of their keys from here on.
        /// </summary>
        public void SortSubNameplates()
        {
            // Takes a snapshot of the keys registered at this moment.
            order = new List<string>(AppCore.application.SubNameplateSkins.Keys);
            order.Sort(StringComparer.InvariantCultureIgnoreCase);
        }

        public void LoadNameplate(Belrilio300.DataTypes.Nameplate nameplate, Sequence sequence)
        {
            general.LoadFields(nameplate);
            // Removes and disposes the boxes of the previous load; disposing a box also disposes
            // the skin inside it.
            foreach (GroupBox box in boxes)
            {
                panel.Controls.Remove(box);
                box.Dispose();
            }
            boxes.Clear();
            skins.Clear();
            List<string> keys = new List<string>(nameplate.SubNameplates.Keys);
            if (order != null)
                keys.Sort((a, b) => (order.IndexOf(a) + 1).CompareTo(order.IndexOf(b) + 1));
            foreach (string key in keys)
            {
                Type type;
                // A sub-nameplate with no registered skin is not shown, and SaveNameplate does not
                // write it.
                if (!AppCore.application.SubNameplateSkins.TryGetValue(key, out type))
                    continue;
                ISubNameplateSkin skin = (ISubNameplateSkin)Activator.CreateInstance(type);
                skin.LoadNameplate(nameplate, nameplate.SubNameplates[key]);
                // A new skin takes the stored read-only state and sweep, so a reload keeps the
                // current settings.
                skin.ReadOnly = readOnly;
                skin.SelectedSweep = selectedSweep;
                GroupBox box = new GroupBox { Text = skin.FriendlyName, Padding = new Padding(6) };
                skin.Skin.Dock = DockStyle.Fill;
                // Fields skins report AutoHeight as false, so their FixedHeight, which is the
                // total height of their rows, is used.
                box.Height = (skin.AutoHeight ? skin.Skin.PreferredSize.Height : skin.FixedHeight) + 26;
                box.Controls.Add(skin.Skin);
                panel.Controls.Add(box);
                boxes.Add(box);
                skins.Add(new KeyValuePair<string, ISubNameplateSkin>(key, skin));
            }
            attachments.LoadAttachments(nameplate);
            PlaceViews();
        }

        private void PlaceViews()
        {
            // Reserves the width of a vertical scroll bar whether or not one is showing.
            int width = panel.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 6;
            // AutoScrollPosition.Y is zero or negative while the panel is scrolled, so adding it
            // moves every view up along with the scroll.
            int top = panel.AutoScrollPosition.Y + 3;
            general.SetBounds(3, top, width, general.Height);
            top += general.Height + 6;
            foreach (GroupBox box in boxes)
            {
                box.SetBounds(3, top, width, box.Height);
                top += box.Height + 6;
            }
            // The attachments always get 150 pixels of height, below the last box.
            attachments.SetBounds(3, top, width, 150);
        }

        public void SaveNameplate(Belrilio300.DataTypes.Nameplate nameplate, Sequence sequence)
        {
            general.SaveFields(nameplate);
            foreach (KeyValuePair<string, ISubNameplateSkin> skin in skins)
                skin.Value.SaveNameplate(nameplate, nameplate.GetSubNameplate(skin.Key));
            attachments.SaveAttachments(nameplate);
        }

        public Sweep SelectedSweep
        {
            get { return selectedSweep; }
            set
            {
                selectedSweep = value;
                foreach (KeyValuePair<string, ISubNameplateSkin> skin in skins)
                    skin.Value.SelectedSweep = value;
            }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                general.ReadOnly = value;
                attachments.ReadOnly = value;
                foreach (KeyValuePair<string, ISubNameplateSkin> skin in skins)
                    skin.Value.ReadOnly = value;
            }
        }
    }
}
