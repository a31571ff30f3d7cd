/*
 * Lets the user browse to a template file, lists its sweeps with checkboxes, and hands back the
 * file with the unticked sweeps removed. Browsing reads the file, keeps a reset copy in the shared
 * file field, loads its extensions and fills one list row per sweep, with the sweep in the row's
 * Tag. CreateFile then trims that same object, so a browse must come first. The select-all box and
 * the list rows update each other through their Click and ItemChecked handlers. Resize handlers
 * set the list's height from its rows, leaving any scrolling to the outer layout panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Belrilio300.DataTypes;
using Jalrera.Settings;
using Belrilio.Controls;

namespace Belrilio.ManualControl.NewFile
{
    public class CopySweepsControl : UserControl
    {
        /// <summary>
        /// Null until the first browse. CreateFile edits it in place, so a second call works on the
        /// already trimmed object.
        /// </summary>
        BelrilioFile file;
        private System.ComponentModel.IContainer components;
        private BelrilioSquare belrilioSquare1;
        private BelrilioButton belrilioButton1;
        private Label label1;
        private BelrilioSquare belrilioSquare2;
        private Panel panel1;
        private ExtentionsControl extentionsControl1;
        private BelrilioSquare panel2;
        private BelrilioCheckBox checkSelectAll;
        private ListView listSweeps;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private BelrilioLayoutPanel belrilioLayoutPanel1;

        public CopySweepsControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent, since the child controls only exist from then on.
            Translate.TranslateControls(this);
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            // An empty path shows a placeholder, and long paths are shortened in the middle.
            string text = panel2.Text.Length == 0 ? Translate.T("<No file has been selected>") :  panel2.Text;
            TextRenderer.DrawText(e.Graphics, text, panel2.Font, panel2.ClientRectangle, panel2.ForeColor, TextFormatFlags.PathEllipsis | TextFormatFlags.VerticalCenter);
        }

        private void belrilioButton1_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // Starts in the folder stored by the last accepted browse, or else the documents
            // folder. The same key is written back once a file is picked.
            ofd.InitialDirectory = SettingsManager.UserSettings.Get("TestBrowser", "LoadDirectory", Helpers.GetMyDocumentsPath());
            ofd.Filter = Translate.T("Belrilio files (*.belrilio)") + "|*.belrilio|" + Translate.T("All files (*.*)") + "|*.*";
            ofd.DefaultExt = ".belrilio"; ofd.AddExtension = true; ofd.FilterIndex = 1; ofd.Multiselect = false;
            if (ofd.ShowDialog() != DialogResult.OK)
                return;
            SettingsManager.UserSettings.Set("TestBrowser", "LoadDirectory", Path.GetDirectoryName(ofd.FileName));
            // Invalidate makes panel2_Paint redraw with the new path.
            panel2.Text = ofd.FileName; panel2.Invalidate();
            BelrilioFile f = BelrilioFile.Read(ofd.FileName);
            // The nameplate is taken from the read template onto the file that Reset returns.
            file = f.Reset();
            file.TestObject.Nameplate = Helpers.CloneObject(f.TestObject.Nameplate);
            // The extensions are loaded from the reset copy, the same object that CreateFile later
            // saves them into.
            extentionsControl1.LoadExtentions(file);
            listSweeps.Items.Clear();
            foreach (Sweep sweep in file.TestObject.Sequence.SweepList)
            {
                // types holds each measurement type once, in first-seen order, while names lists
                // every child. Children A and B, both of type X, give "A & B" and "X".
                List<MeasurementType> types = new List<MeasurementType>();
                string names = "";
                foreach (SweepChild child in sweep.MeasureData.Children)
                {
                    if (!types.Contains(child.Type))
                        types.Add(child.Type);
                    names += child.Name + " & ";
                }
                // Drops the trailing " & " separator, so every sweep must have at least one child
                // here; with none, the string is empty and Remove throws.
                names = names.Remove(names.Length - 3, 3);
                string strTypes = "";
                foreach (MeasurementType type in types)
                    strTypes += type.ToString() + " & ";
                // Same trailing-separator strip, which also needs at least one child type.
                strTypes = strTypes.Remove(strTypes.Length - 3, 3);
                // The first column stays blank and holds only the checkbox. The Tag lets
                // CreateFile find the sweep behind the row.
                ListViewItem item = listSweeps.Items.Add("");
                item.Tag = sweep;
                item.Checked = true;
                item.SubItems.Add(names);
                item.SubItems.Add(strTypes);
            }
            if (listSweeps.Items.Count > 0)
                listSweeps.Height = listSweeps.Items.Count * listSweeps.Items[0].Bounds.Height + listSweeps.Items[0].Bounds.Top + 15;
            listSweeps.AutoResizeColumn(2, ColumnHeaderAutoResizeStyle.ColumnContent);
            // The Name column takes the width left over, e.g. client 497 - 30 - 120 = 367.
            listSweeps.Columns[1].Width = listSweeps.ClientSize.Width - listSweeps.Columns[0].Width - listSweeps.Columns[2].Width;
            // The list starts disabled, so it can only be used after a file has been loaded.
            // Select-all stays off while there are no rows.
            listSweeps.Enabled = true;
            checkSelectAll.Enabled = listSweeps.Items.Count > 0;
        }

        /// <summary>
        /// Edits the loaded file in place, so a template must have been browsed first. Returns null
        /// when the extensions cannot be saved.
        /// </summary>
        internal BelrilioFile CreateFile()
        {
            // Loops over the list view rows while removing from the file's sweep list, which is a
            // separate collection.
            foreach (ListViewItem item in listSweeps.Items)
            {
                if (!item.Checked)
                {
                    Sweep itemSweep = (Sweep)item.Tag;
                    // Matches by Id, so every sweep sharing an unticked sweep's Id is removed.
                    file.TestObject.Sequence.SweepList.RemoveAll((sweep) => { return sweep.Id.CompareTo(itemSweep.Id) == 0; });
                }
            }

            // Runs after the sweep removal so it works on the trimmed file.
            Bushings b = (Bushings)file.TestObject.Nameplate.GetSubNameplate(typeof(Bushings));
            if (b != null)
            {
                // Points the bushings at the file's current nameplate before RemoveUnused runs.
                b.Nameplate = file.TestObject.Nameplate;
                b.RemoveUnused();
            }

            if (!extentionsControl1.SaveExtentions(file, true))
                return null;
            return file;
        }

        /// <summary>
        /// Also wired to this control's own Resize.
        /// </summary>
        private void extentionsControl1_Resize(object sender, EventArgs e)
        {
            // Uses the same row-based height as a browse. With no rows, the list fills the space
            // left in the layout panel, at least 200: 219 - (0 + 20 + 6 + 6 + 6) = 181, which is
            // raised to 200.
            if (listSweeps.Items.Count > 0)
                listSweeps.Height = listSweeps.Items.Count * listSweeps.Items[0].Bounds.Height + listSweeps.Items[0].Bounds.Top + 15;
            else
                listSweeps.Height = System.Math.Max(belrilioLayoutPanel1.Height - (extentionsControl1.Height + checkSelectAll.Height + extentionsControl1.Margin.Vertical + checkSelectAll.Margin.Vertical + listSweeps.Margin.Vertical), 200);
        }

        private void listSweeps_ItemChecked(object sender, ItemCheckedEventArgs e)
        {

            // first stays true only until an unticked row is found, so after the loop it means
            // every row is ticked. atLeastOne means some row is ticked.
            bool atLeastOne = false;
            bool first = true;
            foreach (ListViewItem item in listSweeps.Items)
            {
                if (!item.Checked)
                    first = false;
                else
                    atLeastOne = true;
            }

            // All ticked gives Checked and none ticked gives Unchecked. A mix, or an empty list,
            // gives Indeterminate.
            checkSelectAll.CheckState = (first && atLeastOne) ? CheckState.Checked : (!atLeastOne && !first) ? CheckState.Unchecked : CheckState.Indeterminate;
        }

        private void checkSelectAll_Click(object sender, EventArgs e)
        {
            // AutoCheck is off, so the state is set here. From Indeterminate or Unchecked all rows
            // are ticked, and from Checked all are cleared.
            bool selectSet = checkSelectAll.CheckState == CheckState.Indeterminate || checkSelectAll.CheckState == CheckState.Unchecked;
            foreach (ListViewItem item in listSweeps.Items)
                item.Checked = selectSet;
        }

        internal ExtentionExport[] GetExtentionExports()
        {
            return extentionsControl1.GetExtentionExports();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the squares created with it. They are disposed only on an explicit
            // dispose.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. panel2 shows the chosen path through its Text and custom paint, and
        /// the control's own Resize shares extentionsControl1_Resize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.belrilioSquare1 = new BelrilioSquare(this.components);
            this.panel2 = new BelrilioSquare(this.components);
            this.belrilioButton1 = new BelrilioButton();
            this.label1 = new Label();
            this.belrilioSquare2 = new BelrilioSquare(this.components);
            this.belrilioLayoutPanel1 = new BelrilioLayoutPanel();
            this.extentionsControl1 = new ExtentionsControl();
            this.listSweeps = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.checkSelectAll = new BelrilioCheckBox();
            this.panel1 = new Panel();
            this.belrilioSquare1.SuspendLayout();
            this.belrilioSquare2.SuspendLayout();
            this.belrilioLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // belrilioSquare1
            // 
            this.belrilioSquare1.BorderColor = Color.Black;
            this.belrilioSquare1.Controls.Add(this.panel2);
            this.belrilioSquare1.Controls.Add(this.belrilioButton1);
            this.belrilioSquare1.Controls.Add(this.label1);
            this.belrilioSquare1.Dock = DockStyle.Top;
            this.belrilioSquare1.Location = new Point(0, 0);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.RoundCorners = Corners.TopLeft | Corners.TopRight | Corners.BottomLeft | Corners.BottomRight;
            this.belrilioSquare1.Size = new Size(513, 72);
            this.belrilioSquare1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.BorderColor = Color.Black;
            this.panel2.Font = new Font("Microsoft Sans Serif", 12F);
            this.panel2.Location = new Point(8, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(406, 30);
            this.panel2.TabIndex = 3;
            this.panel2.Paint += new PaintEventHandler(this.panel2_Paint);
            // 
            // belrilioButton1
            // 
            this.belrilioButton1.AdjustColor = false;
            this.belrilioButton1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.belrilioButton1.BackColor = Color.FromArgb(255, 128, 0);
            this.belrilioButton1.BorderColor = Color.FromArgb(192, 64, 0);
            this.belrilioButton1.BorderFlashColor = Color.Empty;
            this.belrilioButton1.BorderWidth = 2;
            this.belrilioButton1.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            this.belrilioButton1.Font2 = new Font("Microsoft Sans Serif", 8.25F);
            this.belrilioButton1.ForeColor = Color.White;
            this.belrilioButton1.Location = new Point(420, 36);
            this.belrilioButton1.Name = "belrilioButton1";
            this.belrilioButton1.RoundCorners = Corners.TopLeft | Corners.TopRight | Corners.BottomLeft | Corners.BottomRight;
            this.belrilioButton1.Size = new Size(84, 30);
            this.belrilioButton1.Split = false;
            this.belrilioButton1.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
            this.belrilioButton1.SplitSize = 30;
            this.belrilioButton1.SplitText = null;
            this.belrilioButton1.TabIndex = 2;
            this.belrilioButton1.Text = "Browse";
            this.belrilioButton1.Text2 = null;
            this.belrilioButton1.Click += new EventHandler(this.belrilioButton1_Click);
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold);
            this.label1.Location = new Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(507, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "Click on 'Browse' to select a template file";
            // 
            // belrilioSquare2
            // 
            this.belrilioSquare2.BorderColor = Color.Black;
            this.belrilioSquare2.Controls.Add(this.belrilioLayoutPanel1);
            this.belrilioSquare2.Dock = DockStyle.Fill;
            this.belrilioSquare2.Location = new Point(0, 76);
            this.belrilioSquare2.Name = "belrilioSquare2";
            this.belrilioSquare2.Padding = new Padding(3);
            this.belrilioSquare2.RoundCorners = Corners.TopLeft | Corners.TopRight | Corners.BottomLeft | Corners.BottomRight;
            this.belrilioSquare2.Size = new Size(513, 225);
            this.belrilioSquare2.TabIndex = 1;
            // 
            // belrilioLayoutPanel1
            // 
            this.belrilioLayoutPanel1.Controls.Add(this.extentionsControl1);
            this.belrilioLayoutPanel1.Controls.Add(this.listSweeps);
            this.belrilioLayoutPanel1.Controls.Add(this.checkSelectAll);
            this.belrilioLayoutPanel1.Dock = DockStyle.Fill;
            this.belrilioLayoutPanel1.Location = new Point(3, 3);
            this.belrilioLayoutPanel1.Name = "belrilioLayoutPanel1";
            this.belrilioLayoutPanel1.Scrollable = true;
            this.belrilioLayoutPanel1.Size = new Size(507, 219);
            this.belrilioLayoutPanel1.TabIndex = 6;
            // 
            // extentionsControl1
            // 
            this.extentionsControl1.Location = new Point(3, 3);
            this.extentionsControl1.Name = "extentionsControl1";
            this.extentionsControl1.Size = new Size(501, 0);
            this.extentionsControl1.TabIndex = 0;
            this.extentionsControl1.Resize += new EventHandler(this.extentionsControl1_Resize);
            // 
            // listSweeps
            // 
            this.listSweeps.CheckBoxes = true;
            this.listSweeps.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listSweeps.Enabled = false;
            this.listSweeps.Font = new Font("Microsoft Sans Serif", 12F);
            this.listSweeps.FullRowSelect = true;
            this.listSweeps.GridLines = true;
            this.listSweeps.Location = new Point(3, 9);
            this.listSweeps.Name = "listSweeps";
            this.listSweeps.Size = new Size(501, 131);
            this.listSweeps.TabIndex = 3;
            this.listSweeps.UseCompatibleStateImageBehavior = false;
            this.listSweeps.View = View.Details;
            this.listSweeps.ItemChecked += new ItemCheckedEventHandler(this.listSweeps_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Type";
            // 
            // checkSelectAll
            // 
            this.checkSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.checkSelectAll.AutoCheck = false;
            this.checkSelectAll.Font = new Font("Microsoft Sans Serif", 12F);
            this.checkSelectAll.Location = new Point(3, 146);
            this.checkSelectAll.Name = "checkSelectAll";
            this.checkSelectAll.RoundCorners = Corners.TopLeft | Corners.TopRight | Corners.BottomLeft | Corners.BottomRight;
            this.checkSelectAll.RoundedCorners = true;
            this.checkSelectAll.Size = new Size(501, 20);
            this.checkSelectAll.TabIndex = 4;
            this.checkSelectAll.Text = "Select / Deselect All";
            this.checkSelectAll.Click += new EventHandler(this.checkSelectAll_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(513, 4);
            this.panel1.TabIndex = 0;
            // 
            // CopySweepsControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.belrilioSquare2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.belrilioSquare1);
            this.Name = "CopySweepsControl";
            this.Size = new Size(513, 301);
            this.Resize += new EventHandler(this.extentionsControl1_Resize);
            this.belrilioSquare1.ResumeLayout(false);
            this.belrilioSquare2.ResumeLayout(false);
            this.belrilioLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
