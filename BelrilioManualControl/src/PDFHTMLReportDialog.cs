/*
 * Shows a check-box tree of the browser's files and their sweep children, and turns the checked
 * ones into a report written as HTML through an XmlWriter. The HTML button writes that markup
 * straight to a file. The PDF button renders it with TuesPechkin and adds a logo header page and a
 * page-numbered footer. The Word button wraps it in Office-flavoured HTML and stores it as an
 * altChunk inside an Open XML package. Each button sets exportFormat, graphWidth and graphHeight
 * before GenerateHTML runs, because page breaks and graph pictures read them. Check states live in
 * two static dictionaries, so they outlive a dialog instance.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using Belrilio.ManualControl.ControlSkins;
using Belrilio.ManualControl.TestBrowser;
using Belrilio.Math;
using Belrilio.ManualControl.Nameplate.SubNameplateSkins;
using GraphClr;
using Belrilio.ManualControl.Settings;
using Belrilio300.DataTypes;
using MODSClr;

namespace Belrilio.ManualControl
{
    /// <summary>
    /// Report dialog form. treeView1 holds FilenameTreeNode roots with SweepTreeNode children, and
    /// the section builders below cast nodes on the assumption of that two-level shape.
    /// </summary>
    class PDFHTMLReportDialog : Form
    {
        /// <summary>
        /// Keeps the native-window subclass referenced for the dialog's lifetime. It is created in
        /// the Load handler, once the tree has a window handle.
        /// </summary>
        TreeViewSuppressDoubleClick treeViewHelper;

        /// <summary>
        /// Check state per file name. The dictionary is static, so it outlives a dialog instance.
        /// Populate reads it; node_AfterCheck and Select All write it. Two files with the same
        /// FileName share one entry.
        /// </summary>
        static Dictionary<string, bool> mapFileChecked = new Dictionary<string, bool>();
        /// <summary>
        /// Check state keyed by the owning sweep's Id, not by the child. Every child of one sweep
        /// therefore reads and writes the same entry, and the child toggled last decides what its
        /// siblings show at the next Populate.
        /// </summary>
        static Dictionary<Guid, bool> mapSweepChecked = new Dictionary<Guid, bool>();

        /// <summary>
        /// Subclasses the tree's native window so that left-button double-click messages are
        /// dropped before the control sees them. The button-down and button-up messages of the same
        /// gesture still pass through.
        /// </summary>
        public class TreeViewSuppressDoubleClick : NativeWindow
        {
            public TreeViewSuppressDoubleClick(TreeView treeView)
            {
                // If the handle does not exist yet, nothing is subclassed and double-clicks are
                // not filtered. The dialog creates this object from its Load handler, when the
                // handle already exists.
                if (treeView != null && treeView.IsHandleCreated) { AssignHandle(treeView.Handle); }
            }

            /// <summary>
            /// Every message other than the double-click goes to the default window procedure
            /// unchanged. The dropped message never reaches the control.
            /// </summary>
            protected override void WndProc(ref System.Windows.Forms.Message m)
            {
                // Suppress WM_LBUTTONDBLCLK      
                if (m.Msg != 0x0203) { base.WndProc(ref m); }
            }
        }

        /// <summary>
        /// Tree node that carries one SweepChild. The report builders reach the child's sweep,
        /// nameplate and measurement data through it.
        /// </summary>
        public class SweepTreeNode : TreeNode
        {
            public SweepChild SweepChild
            {
                get { return sweepChild; }
                set { sweepChild = value; }
            }

            private SweepChild sweepChild = new SweepChild();

            public SweepTreeNode(SweepChild child)
            {
                sweepChild = child;
                this.Text = child.Name;
            }
        }

        /// <summary>
        /// Root tree node for one loaded file. Its FileName is the key into mapFileChecked.
        /// </summary>
        public class FilenameTreeNode : TreeNode
        {
            public BelrilioFile file;

            public FilenameTreeNode(BelrilioFile file)
            {
                this.file = file;
                // Shows the name without folder or extension, so a file named run.dat in any
                // folder is displayed as run.
                this.Text = Path.GetFileNameWithoutExtension(file.FileName);
            }
        }

        public delegate void GraphPainter(Graphics graphics, SweepChild child, int width, int height, int index);

        /// <summary>
        /// Maps null or empty text to an empty string and passes anything else through. Nameplate
        /// fields go through it so that WriteValue receives no null text.
        /// </summary>
        private string SafeText(string text)
        {
            try
            {
                if (String.IsNullOrEmpty(text)) { return ""; }
                else { return text; }
            }
            catch (System.Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Looks up the sweep's object type by ObjectTypeId and then the test mode by the sweep's
        /// TestModeId. Returns null when the object type is unknown; otherwise it returns whatever
        /// GetTestMode yields.
        /// </summary>
        private MeasurementObject.TestMode getTestMode(Sweep sweep)
        {
            MeasurementObject measurementObject = MeasurementObject.ObjectFromId(sweep.ObjectTypeId);
            if (measurementObject != null)
            {
                return measurementObject.GetTestMode(sweep.Settings.TestModeId);
            }

            return null;
        }

        /// <summary>
        /// Label for the DC section's Measurement row. An empty string stands in when no test mode
        /// is found.
        /// </summary>
        private string getHookUpLabel(Sweep sweep)
        {
            MeasurementObject.TestMode testMode = getTestMode(sweep);
            if (testMode != null)
            {
                return testMode.name;
            }

            return "";
        }

        private void ExportDFRSweepParameters(Sequence sequence)
        {
            int iSweepLine = 1;
            string sName = "";
            string sLineFreqFactor = "";
            string sLineFreqCap = "";
            string sFrequencyLine = "";

            foreach (Sweep sweep in sequence.SweepList)
            {
                if (MeasurementObject.ObjectFromId(sweep.ObjectTypeId) != null)
                {
                    foreach (SweepChild child in sweep.MeasureData.Children)
                    {
                        DFRSweepChild dChild = child as DFRSweepChild;
                        if (dChild != null)
                        {
                            string sline_Name = "-";
                            string sline_LineFreqFactor = "-";
                            string sline_LineFreqCap = "-";
                            string sline_FrequencyLine = "-";
                            ExportDFR(dChild, string.Format("DFR.DFR{0}", iSweepLine), ref sline_Name, ref sline_LineFreqFactor, ref sline_LineFreqCap, ref sline_FrequencyLine);

                            sName = sName + sline_Name + "\r\n";
                            sLineFreqFactor = sLineFreqFactor + sline_LineFreqFactor + "\r\n";
                            sLineFreqCap = sLineFreqCap + sline_LineFreqCap + "\r\n";
                            sFrequencyLine = sFrequencyLine + sline_FrequencyLine + "\r\n";
                            iSweepLine++;
                        }
                    }
                }
            }

            char[] charsToTrim = { '\r', '\n', ' ' };
            sName.TrimEnd(charsToTrim);
            sLineFreqFactor.TrimEnd(charsToTrim);
            sLineFreqCap.TrimEnd(charsToTrim);
            sFrequencyLine.TrimEnd(charsToTrim);
        }

        /// <summary>
        /// Computes line-frequency factor and capacitance texts for one DFR child by interpolating
        /// the two measured points that bracket Settings NetFreq. The results come back through the
        /// ref strings. With a null child, the strings are left as the caller set them.
        /// </summary>
        private void ExportDFR(DFRSweepChild dChild, string sPrefix, ref string sName,
            ref string sLineFreqFactor, ref string sLineFreqCap, ref string sFrequencyLine)
        {
            if (dChild == null) { return; }
            sName = dChild.Name;

            double dLineFreqFactor = 0;
            double dLineFreqCap = 0;
            MODSClr.MeasureData above = null;
            MODSClr.MeasureData below = null;
            // Fills below and above with the measured points on either side of NetFreq. If either
            // one stays null, both value texts become '-'.
            Helpers.GetAboveAndBelow(dChild, Settings.Settings.NetFreq, ref below, ref above);

            if (above != null && below != null)
            {
                // cAbove takes the value of the lower point (below) and cBelow takes the value of
                // the upper point. The Interpolate call pairs each value with its own point's
                // frequency.
                double cAbove = Helpers.GetTDPFValueFor(below);
                double cBelow = Helpers.GetTDPFValueFor(above);
                // Both results are interpolated at NetFreq between the two bracketing frequencies
                // by LogInterpolate.Interpolate. A NaN result is shown as '-' below.
                dLineFreqFactor = LogInterpolate.Interpolate(below.freq, cAbove, above.freq, cBelow, Settings.Settings.NetFreq);
                dLineFreqCap = LogInterpolate.Interpolate(below.freq, below.complexc.re, above.freq, above.complexc.re, Settings.Settings.NetFreq);

                if (Number.CheckIfNaN(dLineFreqFactor))
                {
                    sLineFreqFactor = "-";
                }
                else
                {
                    // The factor is scaled by 100 before formatting to 3 digits, so 0.0045 becomes
                    // 0.45.
                    sLineFreqFactor = Number.ToString(dLineFreqFactor * 100.0, 3, false, "", null);
                }

                if (Number.CheckIfNaN(dLineFreqCap))
                {
                    sLineFreqCap = "-";
                }
                else
                {
                    // Capacitance is scaled by 1e12 before formatting to 4 digits, so 1.2e-9
                    // becomes 1200.
                    sLineFreqCap = Number.ToString(dLineFreqCap * 1e12, 4, false, "", null);
                }
            }
            else
            {
                sLineFreqFactor = "-";
                sLineFreqCap = "-";
            }
            // The frequency text is set even when no bracketing points were found.
            sFrequencyLine = Settings.Settings.NetFreq.ToString();
        }

        /// <summary>
        /// Rebuilds the tree from browserController.Files. Each file becomes a root, with one child
        /// per data-processor child of each of its sweeps. Check states come from the static maps,
        /// and unseen keys are stored as checked, so new files and sweeps start selected. Setting
        /// Checked in code raises AfterCheck with action Unknown, which node_AfterCheck ignores.
        /// </summary>
        private void Populate()
        {
            treeView1.Nodes.Clear();
            int iIndex = 0;
            foreach (FileController fileController in browserController.Files)
            {
                FilenameTreeNode filenameTreeNode = new FilenameTreeNode(fileController.File);
                bool value = true;
                
                // A remembered state wins. Otherwise the file is recorded and shown as checked.
                if (mapFileChecked.TryGetValue(fileController.File.FileName, out value))
                {
                    filenameTreeNode.Checked = value;
                }
                else {
                     mapFileChecked[fileController.File.FileName] = true;
                    filenameTreeNode.Checked = true;
                }

                treeView1.Nodes.Add(filenameTreeNode);

                foreach (NodeController nodeController in fileController.Nodes)
                {
                    Sweep sweep = nodeController.Sweep;

                    // Children come from the sweep's DataProcessor, not from MeasureData.Children.
                    // The report sections later read their data through these SweepChild objects.
                    for (int i = 0; i < sweep.MeasureData.DataProcessor.Children.Count; i++)
                    {
                        string name = sweep.MeasureData.DataProcessor.Children[i].Name;
                        string text = sweep.MeasureData.DataProcessor.Children[i].Text;
                        SweepChild sweepC = sweep.MeasureData.DataProcessor.Children[i];
                        SweepTreeNode sweepChildTreeNode = new SweepTreeNode(sweepC);
                        value = true;

                        // Because the key is the sweep's Id, the first child of a sweep seen here
                        // decides the entry, and later children of that sweep reuse it.
                        if (mapSweepChecked.TryGetValue(sweepC.SweepData.Sweep.Id, out value))
                        {
                            sweepChildTreeNode.Checked = value;
                        } else
                        {
                            mapSweepChecked[sweepC.SweepData.Sweep.Id] = true;
                            sweepChildTreeNode.Checked = true;
                        }

                        // iIndex equals the position of the root just added, since Clear emptied
                        // the tree and roots are added in loop order.
                        treeView1.Nodes[iIndex].Nodes.Add(sweepChildTreeNode);
                    }
                }
                iIndex++;
            }

            // Expanding the tree makes every child's check box visible without user action.
            treeView1.ExpandAll();
        }

        // Updates all child tree nodes recursively.
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            // Casts each child to SweepTreeNode, so the method expects the two-level tree that
            // Populate builds. A SweepTreeNode argument has no children, so the loop does nothing
            // for it.
            foreach (TreeNode node in treeNode.Nodes)
            {
                SweepTreeNode sweepNode = node as SweepTreeNode;
                mapSweepChecked[sweepNode.SweepChild.SweepData.Sweep.Id] = nodeChecked;
                // Setting Checked here raises AfterCheck with action Unknown, which
                // node_AfterCheck skips. That keeps the cascade from recursing through the event.
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                {
                    CheckAllChildNodes(node, nodeChecked);
                }
            }
        }

        /// <summary>
        /// Handles check changes made by the user. A root cascades its state to its children and
        /// records both in the maps; a child records its state under its sweep's Id. A root's own
        /// box is not changed when a child changes; GenerateHTML still includes a file whose root
        /// is unchecked if any child is checked.
        /// </summary>
        private void node_AfterCheck(object sender, TreeViewEventArgs e)
        {
            treeView1.Enabled = false;
            // Changes made in code (Populate, CheckAllChildNodes, Select All) report action
            // Unknown and are ignored here, which keeps the cascade from re-entering itself.
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    CheckAllChildNodes(e.Node, e.Node.Checked);
                }

                if (e.Node is FilenameTreeNode)
                {
                    FilenameTreeNode filenameTreeNode = e.Node as FilenameTreeNode;
                    mapFileChecked[filenameTreeNode.file.FileName] = e.Node.Checked;
                } else if (e.Node is SweepTreeNode)
                {
                    SweepTreeNode sweepTreeNode = e.Node as SweepTreeNode;
                    mapSweepChecked[sweepTreeNode.SweepChild.SweepData.Sweep.Id] = e.Node.Checked;
                }
            }
            treeView1.Enabled = true;
        }

        //
        // Export detailed(per tap point) parameters to the XML file 
        //
        private void ExportDFPFSweepParameters(Sequence sequence, bool excitation)
        {
            string sName = "";
            string sSweep = "";
            string sVoltage = "";
            string sFrequency = "";
            string sCapacitance = "";
            string sInductance = "";
            string sTanD = "";
            string sTanDAnalysis = "";
            string sPF = "";
            string sWatt = "";
            string sInductanceCurrent = "";

            int iAddSweepFlag = 1;
            foreach (Sweep sweep in sequence.SweepList)
            {
                if (sweep.MeasureData is PFSweepData)
                {
                    PFSweepChild pfsweepChild = sweep.MeasureData.DataProcessor.Children[0] as PFSweepChild;
                    PFSweepChild.PFPointGroup[] pointGroups = pfsweepChild.Points;

                    // Export excitation or test data.
                    bool excitationTestMode = sweep.Settings.TestModeId.CompareTo("4a360213-902a-43fb-9d51-9b49831b1a40") == 0;
                    if (excitationTestMode != excitation)
                    {
                        continue;
                    }
                    int isweep = 1;
                    foreach (PFSweepChild.PFPointGroup group in pointGroups)
                    {
                        for (int channel = 1; channel <= group.Channels; channel++)
                        {
                            // Add to every Parameter list (line)
                            PFSweepChild.PFPoint point = group.Calculate(channel);
                            sName = sName + pfsweepChild.Name + "\r\n";
                            sSweep = sSweep + isweep.ToString() + "\r\n";
                            string sInstTest = Number.ToString(point.Voltage / System.Math.Sqrt(2), 4, false, "", null);
                            sVoltage = sVoltage + sInstTest + "\r\n";
                            double test = point.Frequency;
                            string sFreq = test.ToString();
                            sFrequency = sFrequency + sFreq + "\r\n";
                            string Cap;
                            if (point.Capacitance * 1e12 > 1000)
                                Cap = Number.ToString(point.Capacitance * 1e12, 4, false, "", null);
                            else if (point.Capacitance >= 0)
                                Cap = Number.ToString(point.Capacitance * 1e12, 6, false, "", null);
                            else
                                Cap = "---";
                            sCapacitance = sCapacitance + Cap + "\r\n";
                            string Ind;
                            if (point.Capacitance > 0)
                                Ind = "---";
                            else
                                Ind = Number.ToString(point.Inductance, 6, false, "", null);
                            sInductance = sInductance + Ind + "\r\n";
                            string st = Number.ToString(point.DF * 100, 4, false, "", null);
                            sTanD = sTanD + st + "\r\n";
                            string pct = Number.ToString(point.PF * 100, 4, false, "", null);
                            sPF = sPF + pct + "\r\n";
                            string stAnalysis = "---";
                            switch (Settings.Settings.TanDPFSel)
                            {
                                case "%DF":
                                case "%TD":
                                    stAnalysis = Number.ToString(point.DF * 100, 4, false, "", null);
                                    break;
                                case "%PF":
                                    stAnalysis = Number.ToString(point.PF * 100, 4, false, "", null);
                                    break;
                                default:
                                    stAnalysis = "---";
                                    break;
                            }
                            sTanDAnalysis = sTanDAnalysis + stAnalysis + "\r\n";
                            string wa;
                            wa = Number.ToString(point.Watts * 1000.0, 4, false, "", null);
                            sWatt = sWatt + wa + "\r\n";
                            string cur;
                            cur = Number.ToString((point.Current * 1000.0) / System.Math.Sqrt(2), 4, false, "", null);
                            sInductanceCurrent = sInductanceCurrent + cur + "\r\n";
                            iAddSweepFlag++;
                            isweep++;
                        }
                    }
                }
            }

            if (iAddSweepFlag > 1)
            {
                char[] charsToTrim = { '\r', '\n', ' ' };
                sName.TrimEnd(charsToTrim);
                sSweep.TrimEnd(charsToTrim);
                sVoltage.TrimEnd(charsToTrim);
                sFrequency.TrimEnd(charsToTrim);
                sCapacitance.TrimEnd(charsToTrim);
                sInductance.TrimEnd(charsToTrim);
                sTanD.TrimEnd(charsToTrim);
                sPF.TrimEnd(charsToTrim);
                sTanDAnalysis.TrimEnd(charsToTrim);
                sWatt.TrimEnd(charsToTrim);
                sInductanceCurrent.TrimEnd(charsToTrim);
            }
        }

        private void ReportDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void belrilioButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private Belrilio.Controls.BelrilioSquare belrilioSquare1;
        private Belrilio.Controls.BelrilioButton btnSelectAll;

        /// <summary>
        /// Checks every root and child and writes true into both maps. The cascade is called
        /// directly because node_AfterCheck ignores programmatic Checked changes.
        /// </summary>
        private void belrilioButtonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (TreeNode filenameTreeNode in treeView1.Nodes)
            {
                FilenameTreeNode filenameNode = filenameTreeNode as FilenameTreeNode;
                mapFileChecked[filenameNode.file.FileName] = true;
                filenameTreeNode.Checked = true;
                CheckAllChildNodes(filenameTreeNode, true);
            }
        }

        private List<SweepChild> GetSelectedSweeps(TreeNode tn)
        {
            List<SweepChild> listSelectedSweeps = new List<SweepChild>();
            if (tn is SweepTreeNode)
            {
                if (tn.Checked)
                {
                    listSelectedSweeps.Add(((SweepTreeNode)tn).SweepChild);
                }
                return listSelectedSweeps;
            }

            foreach (TreeNode tchild in tn.Nodes)
            {
                foreach (SweepChild child in GetSelectedSweeps(tchild))
                {
                    listSelectedSweeps.Add(child);
                }
            }
            return listSelectedSweeps;
        }

        private List<SweepChild> GetSelectedSweeps()
        {
            List<SweepChild> listSelectedSweeps = new List<SweepChild>();

            foreach (TreeNode tn in treeView1.Nodes)
            {
                foreach (SweepChild child in GetSelectedSweeps(tn))
                {
                    listSelectedSweeps.Add(child);
                }
            }
            return listSelectedSweeps;
        }
        /// <summary>
        /// Shared PDF document settings: outline on, A4, and margins of 1 inch with 1.25 inches at
        /// the top for the header. The object is static and reused across exports, so the PDF
        /// handler clears Objects before and after each use and replaces PaperSize from settings.
        /// </summary>
        private static TuesPechkin.HtmlToPdfDocument document = new TuesPechkin.HtmlToPdfDocument()
        {
            GlobalSettings =
                        {
                            ProduceOutline = true,
                            PaperSize = (TuesPechkin.PechkinPaperSize)PaperKind.A4,
                            Margins =
                            {
                                All = 1.0,
                                Top = 1.25,
                                Unit = TuesPechkin.Unit.Inches
                            },
                            DocumentTitle = Translate.T("BELRILIO Measurement Report")
                        }
        };

        /// <summary>
        /// One static converter serves every PDF export in the process. ThreadSafeConverter wraps
        /// the PdfToolset, which is deployed through TempFolderDeployment.
        /// </summary>
        private static TuesPechkin.IConverter converter =
        new TuesPechkin.ThreadSafeConverter(
            new TuesPechkin.PdfToolset(
                new TuesPechkin.TempFolderDeployment()));

        /// <summary>
        /// Builds a default save name from the current date and time in the culture's short date
        /// and long time formats. Each character listed by Path.GetInvalidFileNameChars, such as
        /// the slashes and colons those formats may contain, is replaced with '-'.
        /// </summary>
        private string GenerateFilename(string extension)
        {
            string filename = string.Format("{0} {1}.{2}", DateTime.Now.ToString("d"), DateTime.Now.ToString("T"),extension);

            foreach (char c in Path.GetInvalidFileNameChars())
            {
                filename = filename.Replace(c, '-');
            }

            return filename;
        }
        /// <summary>
        /// PDF export. Fixes the graph size, asks for a target file and renders the report HTML
        /// without an inline logo. It then writes a logo-only header page to a temp file, converts
        /// both through the shared converter, writes the bytes and opens the result.
        /// </summary>
        private void btnGeneratePDF_Click(object sender, EventArgs e)
        {
            if(!VerifyOK())
            {
                return;
            }

            // exportFormat and the graph size must be set before GenerateHTML, because
            // AddPageBreak and the graph builders read them while writing.
            exportFormat = ExportFormat.PDF;
            graphWidth = 669;
            graphHeight = 428;

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = Translate.T("PDF file|*.pdf");
            dialog.Title = Translate.T("PDF Report");
            dialog.FileName = GenerateFilename("pdf");
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // An OK result with an empty name is treated like Cancel.
            if (dialog.FileName == "")
            {
                return;
            }

            string saveptFileName = dialog.FileName;

            Cursor orgCursor = Cursor.Current;
            this.Cursor = Cursors.WaitCursor;

            StringBuilder stringBuilder = new StringBuilder();

            // includeLogo is false because the logo reaches the PDF through the header page
            // instead of the body.
            GenerateHTML(stringBuilder, false);

            string html = stringBuilder.ToString();

            // Create header.
            string header = GenerateHeader();

            // Save header to temp file.
            string tempFileName = Path.Combine(Path.GetTempPath(), string.Format("{0}.html",Guid.NewGuid()));
            // The header HTML has to be a file because HeaderSettings takes it by URL. A new GUID
            // name per export keeps earlier header files from being overwritten.
            File.WriteAllText(tempFileName, header);

            document.Objects.Clear();
            // The PaperKind from settings is cast to the converter's paper-size type, replacing
            // the A4 set by the static initializer.
            document.GlobalSettings.PaperSize = (TuesPechkin.PechkinPaperSize)Settings.Settings.PaperSize;

            // The footer shows the saved file's name on the left and '[page]/[sitepages]' on the
            // right; the converter substitutes page numbers for those placeholders. The header
            // adds today's date at the right, with ContentSpacing 10 between header and body.
            document.Objects.Add(new TuesPechkin.ObjectSettings
            {
                HtmlText = html,
                HeaderSettings = new TuesPechkin.HeaderSettings
                {
                    HtmlUrl = tempFileName,
                    RightText = string.Format("{0:yyyy-MM-dd}", DateTime.Now),
                    ContentSpacing = 10
                },
                FooterSettings = new TuesPechkin.FooterSettings
                {
                    LeftText = Path.GetFileName(saveptFileName),
                    RightText = "[page]/[sitepages]"
                }
            });

            // Create PDF.
            byte[] result = converter.Convert(document);

            // The converter returns the whole PDF as bytes. FileMode.Create overwrites an existing
            // file of that name.
            FileStream fs =
                new FileStream(saveptFileName, FileMode.Create);
            fs.Write(result, 0, result.Length);
            fs.Close();

            // Clear objects from the document.
            document.Objects.Clear();

            this.Cursor = orgCursor;

            Helpers.OpenWithDesktop(saveptFileName);
        }

        /// <summary>
        /// Gets the logo image.
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Image GetLogoImage()
        {
            System.Drawing.Image image = null;
            // Check if logo filename is empty or invalid use the default logo.
            if (Settings.Settings.ReportLogoFilename.Length < 1)
            {
                image = Properties.Resources.DALLENO_LOGO_REDBLK_small15;
            }
            else
            {
                // A logo path that cannot be loaded falls back to the built-in resource image, the
                // same as an empty path.
                try
                {
                    image = System.Drawing.Image.FromFile(Settings.Settings.ReportLogoFilename);
                }
                catch
                {
                    image = Properties.Resources.DALLENO_LOGO_REDBLK_small15;
                }
            }
            return image;
        }

        /// <summary>
        /// Embeds the logo scaled to fit within 192x40 pixels. Taking the smaller of the two scale
        /// factors keeps the aspect ratio.
        /// </summary>
        private void AddLogo(ref XmlWriter xmlWriter)
        {
            System.Drawing.Image image = GetLogoImage();
            // Example: a 400x100 image gives widthScale 0.48 and heightScale 0.4, so scale is 0.4
            // and the picture is 160x40. The int casts truncate fractional sizes.
            double widthScale = 192.0 / image.Width;
            double heightScale = 40.0 / image.Height;
            double scale = System.Math.Min(widthScale, heightScale);

            int scaledWidth = (int)(image.Width * scale);
            int scaledHeight = (int)(image.Height * scale);

            // Index 0 is passed through to the painter. The painter ignores it and stretches the
            // logo over the whole bitmap, which already has the scaled size.
            AddPictureToXml(ref xmlWriter, scaledWidth, scaledHeight, 0,
                delegate (System.Drawing.Graphics graphics, int width, int height, int index)
                {
                    graphics.DrawImage(image, 0, 0, width, height);
                });
            xmlWriter.Flush();
        }

        /// <summary>
        /// Unlike AddLogo, this stretches the logo to exactly 192x40 without keeping its aspect
        /// ratio. The Word header block uses it.
        /// </summary>
        private string GetLogoAsString()
        {
            System.Drawing.Image image = GetLogoImage();
            return GetImageAsString(image, 192, 40);
        }

        /// <summary>
        /// Draws the image onto a new bitmap of width x height and returns a standalone img element
        /// whose src is a base64 data URI. It serves places that build markup as strings instead of
        /// through the report writer.
        /// </summary>
        private string GetImageAsString(System.Drawing.Image image, int width, int height)
        {
            System.Drawing.Bitmap bitmap =
                new System.Drawing.Bitmap(width, height);
            System.Drawing.Graphics graph = System.Drawing.Graphics.FromImage(bitmap);
            graph.DrawImage(image, 0, 0, width, height);
            bitmap.Save(Path.GetTempPath() + "bm.png", System.Drawing.Imaging.ImageFormat.Png);
            // The embedded bytes come from AsBytes, which encodes the bitmap itself. The temp file
            // written just above is not read back.
            byte[] bytes = AsBytes(bitmap);

            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            XmlWriter writer = XmlWriter.Create(sb, settings);
            writer.WriteStartElement("img");
            writer.WriteAttributeString("width", width.ToString());
            writer.WriteAttributeString("height", height.ToString());
            writer.WriteAttributeString("alt", "");
            writer.WriteAttributeString("src", "data:image/png;base64," + Convert.ToBase64String(bytes));
            writer.WriteEndElement();
            writer.Close();
            return sb.ToString();
        }

        /// <summary>
        /// Produces the small HTML page that the PDF header loads: a body holding only the scaled
        /// logo. The text is read from the StringBuilder behind the StringWriter after the final
        /// Flush.
        /// </summary>
        private string GenerateHeader()
        {
            StringBuilder builder = new StringBuilder();
            System.Xml.XmlWriter writer = new System.Xml.XmlTextWriter(new StringWriter(builder));

            writer.WriteStartElement("!doctype html");
            writer.WriteStartElement("html");
            writer.WriteStartElement("body");
            AddLogo(ref writer);
            writer.WriteEndElement(); // body
            writer.WriteEndElement(); // html
            writer.WriteEndElement();

            writer.Flush();


            return builder.ToString();
        }

        private string XmlTextWriterToString(XmlTextWriter writer)
        {
            writer.Flush();
            writer.BaseStream.Position = 0;
            using (StreamReader reader = new StreamReader(writer.BaseStream))
            {
                return reader.ReadToEnd();
            }
        }

        private bool HTMLtoDOCX(string filename)
        {
            
            StringBuilder stringBuilder = new StringBuilder();

            GenerateHTML(stringBuilder, true);
            string html = stringBuilder.ToString();

            SaveDOCX(filename, html, true);

            return true;
        }


        /// <summary>
        /// Save a DOCX - the default Open XML file format in Microsoft Office 2007.
        /// </summary>
        /// <param name="fileName"></param>
        private static void SaveDOCX(string fileName, string BodyText, bool IncludeHTML)
        {
            // Namespace URI
            string worddocuri = @"http://schemas.openxmlformats.org/wordprocessingml/2006/main";

            // Builds an Open XML package by hand. The document part's body holds either an
            // altChunk pointing at rId2 or a single text run. A package relationship rId1 points
            // to that part, and an HTML part is related to it as rId2. FileMode.Create replaces
            // any existing file.
            System.IO.Packaging.Package docxPackage = null;

            // Create the DOCX package file.
            docxPackage = System.IO.Packaging.Package.Open(fileName, FileMode.Create, FileAccess.ReadWrite);

            // XML document - contains the actual document content in Word markup.
            XmlDocument worddoc = new XmlDocument();

            XmlElement root = worddoc.CreateElement("w:document", worddocuri);
            worddoc.AppendChild(root);

            XmlElement docelement = worddoc.CreateElement("w:body", worddocuri);
            root.AppendChild(docelement);

            if (IncludeHTML)
            {
                string relationshipsons = @"http://schemas.openxmlformats.org/officeDocument/2006/relationships";

                XmlElement pref = worddoc.CreateElement("w:altChunk", worddocuri);
                XmlAttribute pid = (XmlAttribute)pref.Attributes.Append(worddoc.CreateAttribute("r:id", relationshipsons));
                // rId2 must match the relationship id created at the end for the HTML part, or the
                // altChunk has nothing to resolve to.
                pid.Value = "rId2";
                docelement.AppendChild(pref);
            }
            else
            {

                // Without HTML, BodyText goes in as one plain text run. The HTML part is still
                // added afterwards.
                XmlElement pref = worddoc.CreateElement("w:p", worddocuri);
                docelement.AppendChild(pref);

                XmlElement childref = worddoc.CreateElement("w:r", worddocuri);
                pref.AppendChild(childref);

                XmlElement textref = worddoc.CreateElement("w:t", worddocuri);
                childref.AppendChild(textref);

                XmlNode text = worddoc.CreateNode(XmlNodeType.Text, "w:t", worddocuri);
                text.Value = BodyText;
                textref.AppendChild(text);
            }
            // Create the main document part (word/document.xml) as specified in the package relations file. 
            // This part contains the actual contents of the document.

            Uri uriWordDocument = new Uri("/word/" + "document.xml", UriKind.Relative);
            System.IO.Packaging.PackagePart partWordDocument = docxPackage.CreatePart(uriWordDocument, "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml");
            StreamWriter streamWriterWordDocument = new StreamWriter(partWordDocument.GetStream(FileMode.Create, System.IO.FileAccess.Write));
            worddoc.Save(streamWriterWordDocument);
            streamWriterWordDocument.Close();
            docxPackage.Flush();
            // Package-level relationship that marks document.xml as the main document part.
            docxPackage.CreateRelationship(uriWordDocument, System.IO.Packaging.TargetMode.Internal, @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument", "rId1");
            docxPackage.Flush();

            Uri uriWordDocumentChunk2 = new Uri("/word/" + "document.xml", UriKind.Relative);
            // The same part is fetched back by URI so that the HTML chunk relationship can be
            // attached to it.
            System.IO.Packaging.PackagePart partWordDoc = docxPackage.GetPart(uriWordDocumentChunk2);
            Uri uriWordDocumentChunk = new Uri("/word/" + "websiteinput.html", UriKind.Relative);

            // Website code
            string websitehtml =
@"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.0 Transitional//EN""><html><head><title></title></head><body>" + BodyText + "</body></html>";

            // BodyText is wrapped in an HTML 4 page and stored as UTF-8 bytes in its own text/html
            // part.
            byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(websitehtml);
            using (Stream stream = docxPackage.CreatePart(uriWordDocumentChunk, "text/html").GetStream())
            {
                stream.Write(byteArray, 0, byteArray.Length);
            }

            //
            // A fragment represents the website portion of the altChunk element. 
            Uri uriWordDocumentFragment = System.IO.Packaging.PackUriHelper.GetRelativeUri(uriWordDocument, uriWordDocumentChunk);
            // The relationship from document.xml to the HTML part uses a URI relative to
            // document.xml, which resolves to websiteinput.html in the same folder.
            partWordDoc.CreateRelationship(uriWordDocumentFragment, System.IO.Packaging.TargetMode.Internal, @"http://schemas.openxmlformats.org/officeDocument/2006/relationships/aFChunk", "rId2");

            // Close the package.
            docxPackage.Close();
        }

        private string GetHeaderAndFooter(string filename)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<table id='hrdftrtbl'>");
            // Footer text: the file name, two tab stops, then the Word PAGE and NUMPAGES field
            // codes separated by '/', so page 2 of 5 reads 2/5.
            builder.Append(@"<div style=""mso-element:footer"" id=""f1""><p class=""MsoFooter"">" + Path.GetFileName(filename) + @" <span style='mso-tab-count:2'></span><span style='mso-field-code:"" PAGE ""'></span>/<span style='mso-field-code:"" NUMPAGES ""'></span></p></div>");


            // This div has the footer class but the id h1, which is the id the header rule names.
            // It holds the stretched logo on the left and today's date on the right.
            builder.Append(@"<div style=""mso-element:footer"" id=""h1""><p class=""MsoFooter"" >");
            builder.Append("<table><tr>");
            builder.Append("<td align=\"left\">");
            builder.Append(GetLogoAsString());
            builder.Append("</td>");
            builder.Append("<td align=\"right\">");
            builder.Append(string.Format("{0:yyyy-MM-dd}", DateTime.Now));
            builder.Append("</td>");
            builder.Append("</table>");
            builder.Append("</p></div>");


            builder.Append("</td></tr></table>");
            return builder.ToString();
        }


        /// <summary>
        /// Word export. Wraps the report HTML in a page with Office namespaces, a print-view
        /// directive, page size and margins from Settings.PaperSize, and the header and footer
        /// blocks, then packs it with SaveDOCX. If saving throws, it shows the error and returns
        /// false, so the caller does not open a file.
        /// </summary>
        private bool HTMLtoWordHardcoded(string filename)
        {
            
            StringBuilder stringBuilder = new StringBuilder();
            GenerateHTML(stringBuilder, false);
            string html = stringBuilder.ToString();

            StringBuilder stringBuilder_finaldoc = new StringBuilder();

            stringBuilder_finaldoc.Append("<html xmlns:o='urn:schemas-microsoft-com:office:office' xmlns:w='urn:schemas-microsoft-com:office:word'" +
                "xmlns='http://www.w3.org/TR/REC-html40'>" +
                "<head><title>" + Translate.T("BELRILIO Measurement Report") + "</title>");

            stringBuilder_finaldoc.Append(@"<meta http-equiv=Content-Type content=""text/html; charset=utf-8"">");

            // A conditional comment read by Word 9 and later that opens the document in Print view
            // at 90% zoom.
            stringBuilder_finaldoc.Append(@"<!--[if gte mso 9]><xml><w:WordDocument><w:View>Print</w:View><w:Zoom>90</w:Zoom><w:DoNotOptimizeForBrowser/></w:WordDocument></xml><![endif]-->");

            stringBuilder_finaldoc.Append(@"<style><!-- /* Style Definitions */@page Section1");
            PaperKind papersize = Settings.Settings.PaperSize;
            // Letter and Legal get their inch sizes. Every other PaperKind, A4 included, falls
            // back to 21 x 29.7 cm. The margins are the same in every case.
            switch (papersize)
            {
                case PaperKind.Letter:
                    stringBuilder_finaldoc.Append(@"{size:8.5in 11.0in; margin:1.0in 1.25in 1.0in 1.25in ; ");
                    break;
                case PaperKind.Legal:
                    stringBuilder_finaldoc.Append(@"{size:8.5in 14.0in; margin:1.0in 1.25in 1.0in 1.25in ; ");
                    break;
                default:
                    stringBuilder_finaldoc.Append(@"{size:21cm 29.7cm; margin:1.0in 1.25in 1.0in 1.25in ; ");
                    break;
            }

            // Links Section1 to header h1 and footer f1 and sets their half-inch distances from
            // the page edge. The footer paragraph style puts tab stops at 216pt and 432pt for the
            // centre and right positions.
            stringBuilder_finaldoc.Append(" mso-header-margin:.5in;    mso-footer-margin:.5in; mso-paper-source:0;} div.Section1   {page:Section1;}-->@page Section1 {mso-header:h1;} div.Section1{page:Section1;} }@page Section1 {mso-footer:f1;} div.Section1{page:Section1;} " +
                // CSS for Header & Footer
                "p.MsoFooter, li.MsoFooter, div.MsoFooter{mso-pagination:widow-orphan;tab-stops:center 216.0pt right 432.0pt;}" +
                "table#hrdftrtbl { margin:0in 0in 0in 9in; border-style: hidden;}div#hrdftrtbl { margin:0in 0in 0in 9in; border-style: hidden;}</style></head>");

            //Body of the Document.
            stringBuilder_finaldoc.Append("<body lang=EN-US style='tab-interval:.5in'><div class=Section1>");
            stringBuilder_finaldoc.Append(html);
            // The header and footer table follows the report body. It needs the target file name
            // for the footer text.
            stringBuilder_finaldoc.Append(GetHeaderAndFooter(filename));

            try
            {
                SaveDOCX(filename, stringBuilder_finaldoc.ToString(), true);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, Translate.T("Error"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Word export uses smaller graphs (550x400) than HTML and PDF (669x428). In this mode
        /// WriteITCGraph also lowers ITC graphs to 310 px high.
        /// </summary>
        private void btnGenerateWord_Click(object sender, EventArgs e)
        {
            if (!VerifyOK())
            {
                return;
            }

            exportFormat = ExportFormat.WORD;
            graphWidth = 550;
            graphHeight = 400;

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = Translate.T("MS Word file|*.doc");
            dialog.Title = Translate.T("MS Word Report");
            dialog.FileName = GenerateFilename("doc");
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (dialog.FileName == "")
            {
                return;
            }

            string saveptFileName = dialog.FileName;

            // The file is opened only if HTMLtoWordHardcoded reported success.
            if( HTMLtoWordHardcoded(saveptFileName))
            {
                 Helpers.OpenWithDesktop(saveptFileName);
            }
        }

        /// <summary>
        /// Opens the single-sweep report window for the browser's selected node. Any exception from
        /// creating or showing it is shown in a message box instead of propagating.
        /// </summary>
        private void btnOldReport_Click(object sender, EventArgs e)
        {
            try {
                ReportDialog reportDialog = new ReportDialog(browserController.SelectedNode.Sweep, iControlSkin);
                reportDialog.Show();
            } catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Translate.T("Error"));

            }
        }

        /// <summary>
        /// Counts checked child nodes across all roots; root check boxes are not counted. The casts
        /// expect roots whose children are all SweepTreeNode.
        /// </summary>
        int GetNumberOfSelectedSweeps()
        {
            int number = 0;
            foreach (var filenameTreeNode in treeView1.Nodes)
            {
                foreach (var sweepChildTreeNode in ((TreeNode)filenameTreeNode).Nodes)
                {
                    if (((SweepTreeNode)sweepChildTreeNode).Checked)
                    {
                        number++;
                    }
                }
            }
            return number;
        }

        bool VerifyOK()
        {
            // Warns when the checked count exceeds maxAllowedSweeps: 101 checked children trigger
            // the warning, 100 do not.
            if (GetNumberOfSelectedSweeps() > maxAllowedSweeps)
            {
                MessageBox.Show(Translate.T("Too many sweeps selected"),
            Translate.T("Warning"),
            MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return true;
        }

        /// <summary>
        /// HTML export puts the logo inside the body, because there is no separate header, and
        /// writes straight to the chosen file.
        /// </summary>
        private void btnGenerateHTML_Click(object sender, EventArgs e)
        {
            if (!VerifyOK())
            {
                return;
            }

            exportFormat = ExportFormat.HTML;
            graphWidth = 669;
            graphHeight = 428;

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = Translate.T("HTML file|*.html");
            dialog.Title = Translate.T("HTML Report");
            dialog.FileName = GenerateFilename("html");
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (dialog.FileName == "")
            {
                return;
            }

            string saveptFileName = dialog.FileName;

            GenerateHTML(saveptFileName, true);

            Helpers.OpenWithDesktop(saveptFileName);
        }

        /// <summary>
        /// Creates a tab-indented writer on the target file. The core overload closes it when done,
        /// so the returned writer is already closed.
        /// </summary>
        private System.Xml.XmlWriter GenerateHTML(string filename, bool includeLogo)
        {
            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = ("\t");

            System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(filename, settings);
            return GenerateHTML(writer, includeLogo);
        }

        /// <summary>
        /// Same as the file overload, but the markup is collected in builder, which the PDF and
        /// Word exports read afterwards.
        /// </summary>
        private System.Xml.XmlWriter GenerateHTML(StringBuilder builder, bool includeLogo)
        {
            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = ("\t");

            System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(builder, settings);
            return GenerateHTML(writer, includeLogo);
        }

        

        /// <summary>
        /// Generates the HTML report for the selected sweeps.
        /// </summary>
        /// <param name="xmlWriter"></param>
        /// <returns></returns>
        private System.Xml.XmlWriter GenerateHTML(System.Xml.XmlWriter xmlWriter, bool includeLogo)
        {
            // Writes the whole report. First come the head with title and stylesheet, an optional
            // logo and the heading. Then, for each root that is checked or has a checked child, it
            // writes nameplate tables from the first child, then bushing, notes, DC, DF/PF,
            // excitation, moisture, DFR, ITC1 and summary sections from the checked children. The
            // writer is flushed and closed at the end.
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteDocType("html", null, null, "");
            xmlWriter.WriteStartElement("html");

            // Head markup.
            xmlWriter.WriteStartElement("head");
            xmlWriter.WriteStartElement("meta");
            xmlWriter.WriteAttributeString("charset", "UTF-8");
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("title");
            xmlWriter.WriteString(Translate.T("BELRILIO Measurement Report"));
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("style");
            xmlWriter.WriteAttributeString("type", "text/css");

            // Section elements avoid page breaks inside, h2 headings get a grey band, and the
            // fixed table layout shares column width equally unless cells set their own widths.
            xmlWriter.WriteString(" body { font-family: sans-serif } table { width: 100%; table-layout: fixed; border-collapse: collapse; text-align: left; } table, tr, td, th, table * { text-align: left; } table,  h1 {font-family: Arial, sans-serif;} h2 { background-color: #D3D3D3; font-family: Arial, sans-serif; width: 100% } section { page-break-inside: avoid; }");


            xmlWriter.WriteEndElement(); // style
            xmlWriter.WriteEndElement(); // head

            xmlWriter.WriteStartElement("body");
                        
            // We need to put some unknown letters to make it work properly in Word
            xmlWriter.WriteStartElement("div");
            // Display none, zero font size and white colour keep this text out of view in the HTML
            // and PDF output.
            xmlWriter.WriteAttributeString("style", "display: none; font-size: 0px; color: white;");
            xmlWriter.WriteString("ᚻᛖ Καλημέρα κόσμε, コンニチハ");
            xmlWriter.WriteEndElement();

            if (includeLogo)
            {
                AddLogo(ref xmlWriter);
            }

            xmlWriter.WriteStartElement("div");
            // Add title.
            xmlWriter.WriteStartElement("h1");
            xmlWriter.WriteString(Translate.T("BELRILIO Measurement Report"));
            xmlWriter.WriteEndElement(); // h1

            // Iterate over all files in the browser control.
            foreach (TreeNode filenameTreeNode in treeView1.Nodes)
            {
                // A root whose own box is cleared still produces a section if any child is
                // checked. The builders below then use only the checked children.
                bool processFilename = filenameTreeNode.Checked;
                int numberOfSections = 0;

                if (!processFilename)
                {
                    foreach (SweepTreeNode sweepChildTreeNode in filenameTreeNode.Nodes)
                    {
                        if (sweepChildTreeNode.Checked)
                        {
                            processFilename = true;
                            break;
                        }
                    }
                }

                
                
                if (processFilename)
                {

                    // The general, test-condition, object and bushing nameplate tables come from
                    // the first child's sweep, even if that child is unchecked. Together they
                    // count as one section.
                    if (filenameTreeNode.Nodes.Count > 0 && filenameTreeNode.Nodes[0] is SweepTreeNode)
                    {
                       SweepTreeNode sweepTreeNode = (SweepTreeNode)filenameTreeNode.Nodes[0];
                        Belrilio300.DataTypes.Nameplate nameplate = sweepTreeNode.SweepChild.SweepData.Sweep.Sequence.TestObject.Nameplate;
                        BuildGeneralSection(ref xmlWriter, nameplate, sweepTreeNode.SweepChild.SweepData.Sweep);
                        BuildTestConditionsSection(ref xmlWriter, nameplate, sweepTreeNode.SweepChild.SweepData.Sweep);
                        BuildTestObjInformationSection(ref xmlWriter, nameplate, sweepTreeNode.SweepChild.SweepData.Sweep);
                        BuildBushingNameplateSection(ref xmlWriter, nameplate, sweepTreeNode.SweepChild.SweepData.Sweep);

                        numberOfSections++;
                    }
                    
                    // Each builder returns the number of sections it wrote. The sum decides below
                    // whether summaries and a trailing page break are added.
                    numberOfSections += BuildBushingSection(ref xmlWriter, filenameTreeNode.Nodes);

                    // Build notes.
                    if (filenameTreeNode.Nodes.Count > 0 && filenameTreeNode.Nodes[0] is SweepTreeNode)
                    {
                        SweepTreeNode sweepTreeNode = (SweepTreeNode)filenameTreeNode.Nodes[0];
                        Belrilio300.DataTypes.Nameplate nameplate = sweepTreeNode.SweepChild.SweepData.Sweep.Sequence.TestObject.Nameplate;
                        this.BuildNotesSection(ref xmlWriter, nameplate);
                    }

                    // Iterate over all sweeps.

                    // DC.
                    numberOfSections += BuildDCSection(ref xmlWriter, filenameTreeNode.Nodes);

                    // DF/PF.
                    numberOfSections += BuildDFPFExcitationSection(ref xmlWriter, filenameTreeNode.Nodes, false);

                    // Excitation DF/PF.
                    numberOfSections += BuildDFPFExcitationSection(ref xmlWriter, filenameTreeNode.Nodes, true);

                    // Moisture.
                    numberOfSections += this.BuildMoistureSection(ref xmlWriter, filenameTreeNode.Nodes);

                    // DFR FD.
                    numberOfSections += BuildDFRFDSeSection(ref xmlWriter, filenameTreeNode.Nodes) ;

                    // ITC1 FD.
                    numberOfSections += BuildITC1SeSection(ref xmlWriter, filenameTreeNode.Nodes);


                    // Summary graphs are added only when at least one section was written and the
                    // matching report setting is on.
                    if (numberOfSections > 0 && Settings.Settings.ReportGraphGeneral)
                    {
                        // Add summary section with graphs.
                        this.AddSummaryGraph(ref xmlWriter, filenameTreeNode.Nodes);
                    }

                    if (numberOfSections > 0 && Settings.Settings.ReportGraphItc1)
                    {
                        // Add ITC1 summary section with graphs.
                        this.AddITC1SummaryGraph(ref xmlWriter, filenameTreeNode.Nodes);
                    }

                    // A page break separates this file from the next. None follows the last root
                    // in the tree, but one is still added when every later root turns out to be
                    // skipped.
                    if (numberOfSections > 0 && treeView1.Nodes.IndexOf(filenameTreeNode) < treeView1.Nodes.Count - 1)
                    {
                        AddPageBreak(ref xmlWriter);
                    }
                }

            }
            xmlWriter.WriteEndElement(); // div
            xmlWriter.WriteEndDocument(); // html
            
            // Flush or close errors are shown in a message box instead of propagating. The writer
            // is returned in either case.
            try
            {
                xmlWriter.Flush();
                xmlWriter.Close();
            } catch (Exception ex)
            {
                MessageBox.Show("Write failed with: " + ex.Message);
                return xmlWriter;
            }
            return xmlWriter;
        }

        /// <summary>
        /// Writes one DFR page per checked DFRFDSE child: a heading, a table with the measurement
        /// name, RMS voltage, NetFreq, and the line-frequency capacitance and factor, then the
        /// curve graph. Returns 0 with no output when none is checked.
        /// </summary>
        private int BuildDFRFDSeSection(ref XmlWriter xmlWriter, TreeNodeCollection treeNodeCollection)
        {
            List<SweepChild> children = GetSweepChildsByType(treeNodeCollection, MeasurementType.DFRFDSE);

            if (children.Count < 1) { return 0; }

            int numberOfSections = 0;
            foreach (var child in children)
            {
                if (child.Type == MeasurementType.DFRFDSE)
                {
                    AddPageBreak(ref xmlWriter);

                    string lineFreqFactorText = "---";
                    string lineFreqCapText = "---";
                    // The texts stay '---' unless UpdateLineFreqResults replaces them.
                    FreqSweepChannelControl.UpdateLineFreqResults(child as DFRSweepChild, ref lineFreqFactorText, ref lineFreqCapText);

                    xmlWriter.WriteStartElement("h2"); //h2
                    xmlWriter.WriteString(Translate.T("DFR"));
                    xmlWriter.WriteEndElement(); // h2

                    xmlWriter.WriteStartElement("table");

                    xmlWriter.WriteStartElement("table");
                    xmlWriter.WriteStartElement("tr");
                    WriteTD(xmlWriter, Translate.T("Measurement"), 2, 1);
                    WriteTD(xmlWriter, child.Name, 2, 1);
                    xmlWriter.WriteEndElement();

                    xmlWriter.WriteStartElement("tr");
                    WriteTD(xmlWriter, Translate.T("Voltage (Vrms)"));
                    // The amplitude is divided by √2 and shown with up to two decimals, so an
                    // amplitude of 10 prints as 7.07.
                    string v = (child.SweepData.Sweep.MeasureSettings.MeasureTail.Amplitude / System.Math.Sqrt(2)).ToString("0.##");
                    WriteTD(xmlWriter, v);

                    WriteTD(xmlWriter, Translate.T("Freq (Hz)"));
                    WriteTD(xmlWriter, string.Format("{0}", Settings.Settings.NetFreq));
                    xmlWriter.WriteEndElement();


                    xmlWriter.WriteStartElement("tr");
                    WriteTD(xmlWriter, Translate.T(""));
                    WriteTD(xmlWriter, lineFreqCapText);

                    WriteTD(xmlWriter, Translate.T(Settings.Settings.TanDPFSel));
                    WriteTD(xmlWriter, lineFreqFactorText);
                    xmlWriter.WriteEndElement();


                    xmlWriter.WriteEndElement(); // table
                    xmlWriter.WriteEndElement(); // table

                    this.AddVerticalSpace(ref xmlWriter);

                    BuildDFRFDGraph(ref xmlWriter, child);
                    numberOfSections++;
                }
            }

            return numberOfSections;
        }

        /// <summary>
        /// Builds a fresh GraphControl and sets up its curve through FreqSweepControl. It fills the
        /// curve from the child's measured data against the left axis, then renders it as an
        /// embedded picture.
        /// </summary>
        private void BuildDFRFDGraph(ref XmlWriter xmlWriter, SweepChild child)
        {   
            GraphControl graphControl = new GraphControl();
            GraphCurve curve = null;
            FreqSweepControl.SetupCurve(graphControl, ref curve);
            GraphAxis axis = graphControl.Graph.GetAxis(GraphAxis.PositionEnum.Left);
            FreqSweepControl.GenerateMeasureCurve(child as DFRSweepChild, curve, axis);

            xmlWriter.WriteStartElement("div");
            xmlWriter.WriteAttributeString("id", "graph");

            this.AddPictureToXml(ref xmlWriter, graphWidth, graphHeight, 230,
                (System.Drawing.Graphics graphics, int width, int height, int index) =>
                {
                    // Drawing goes through a device context. ReleaseHdc must follow before the
                    // Graphics object is used again or disposed.
                    var hdc = graphics.GetHdc();
                    graphControl.Graph.Draw(hdc, width, height);
                    graphics.ReleaseHdc(hdc);
                });

            xmlWriter.WriteEndElement(); // div
        }
        /// <summary>
        /// Formats interpolated line-frequency results. NaN becomes '---'. Otherwise the factor is
        /// scaled by 100 with 3 digits and the capacitance by 1e12 with 4 digits, so 0.0045 and
        /// 1.2e-9 give 0.45 and 1200.
        /// </summary>
        private void UpdateLineFreqResults(double lineFreqFactor, double lineFreqCap, ref string lineFreqFactorText, ref string lineFreqCapText)
        {
            if (Number.CheckIfNaN(lineFreqFactor))
            {
                lineFreqFactorText = "---";
            }
            else
            {
                lineFreqFactorText = Number.ToString(lineFreqFactor * 100.0, 3, false, "", null);
            }

            if (Number.CheckIfNaN(lineFreqCap))
            {
                lineFreqCapText = "---";
            }
            else
            {
                lineFreqCapText = Number.ToString(lineFreqCap * 1e12, 4, false, "", null);
            }
        }
        /// <summary>
        /// Rebuilds the ITC1 curves for the child and reads the capacitance from them at
        /// Settings.ITCFreq.
        /// </summary>
        private double GetCapAt20C(DFRSweepChild child)
        {
            ITC1DiagramControl.SweepCurves curves = ITC1DiagramControl.CreateSweepCurves(null, child);
            ITC1DiagramControl.UpdateCurveData(curves, child);
            return ITC1DiagramControl.GetCapAt20C(curves, Settings.Settings.ITCFreq);
        }

        /// <summary>
        /// Writes one page per checked ITC1FDSE child. Each page has the measured results,
        /// corrected values with assessment limits, a nameplate comparison for bushing children,
        /// and a graph of the measured and ITC1 curves.
        /// </summary>
        private int BuildITC1SeSection(ref XmlWriter xmlWriter, TreeNodeCollection treeNodeCollection)
        {
            List<SweepChild> children = GetSweepChildsByType(treeNodeCollection, MeasurementType.ITC1FDSE);

            if (children.Count < 1) { return 0; }

            int numberOfSections = 0;
            foreach (var child in children)
            {
                if (child.Type == MeasurementType.ITC1FDSE)
                {
                    AddPageBreak(ref xmlWriter);

                    GraphControl graphControl = new GraphControl();
                    GraphCurve measureCurve = null;
                    GraphCurve itc1Curve = null;
                    ITC1Control.SetUpCurves(graphControl.Graph, ref measureCurve, ref itc1Curve);
                    Dictionary<double, double> itc1DataPoints = new Dictionary<double, double>();
                    // These start at the mInvalidValue sentinel. GenerateCurveData overwrites the
                    // values it can compute; any left unchanged print as '---' in
                    // WriteITCResultsAndAssesments.
                    double line50FreqValue = mInvalidValue;
                    double line15FreqValue = mInvalidValue;
                    double line1FreqValue = mInvalidValue;
                    measureCurve.Name = Translate.T("Measured") + " - " + Translate.T(Settings.Settings.TanDPFSel);
                    itc1Curve.Name = Translate.T("ITC1") + " - " + Translate.T(Settings.Settings.TanDPFSel);

                    DFRSweepChild dfrChildRef = child as DFRSweepChild;
                    // Fills both curves of graphControl and the corrected values in one pass. The
                    // graph written at the end shows what this call put there.
                    ITC1Control.GenerateCurveData(ref dfrChildRef, ref measureCurve, ref itc1Curve, ref line50FreqValue, ref line15FreqValue, ref line1FreqValue, ref itc1DataPoints);

                    string lineFreqFactorText = "---";
                    string lineFreqCapText = "---";
                    double cap20C = GetCapAt20C(dfrChildRef);
                    double lineFreqFactor = 0;
                    double lineFreqCap = 0;
                    string reportGeneratedText = "";
                    double tanDResult20C = 0;
                    ITC1Control.GetValuesAtFreq(ref lineFreqFactor, ref lineFreqCap, ref reportGeneratedText, ref tanDResult20C, Settings.Settings.ITCFreq, dfrChildRef);
                    UpdateLineFreqResults(lineFreqFactor, lineFreqCap, ref lineFreqFactorText, ref lineFreqCapText);
                    // Matching settings are read from the child's Generic store under "MODS", with
                    // a new MatchSettings as the default. Its Temperature appears in the results
                    // caption.
                    MatchSettings matchSettings = (MatchSettings)((child as DFRSweepChild).Generic.GetValue("MODS", new MatchSettings()));


                    xmlWriter.WriteStartElement("h2"); //h2
                    xmlWriter.WriteString(string.Format(Translate.T("Temperature corrected (ITC1) assessment {0}"), child.Name));
                    xmlWriter.WriteEndElement(); // h2


                    // Write results.
                    WriteITCResults(ref xmlWriter, child, matchSettings, lineFreqFactorText, lineFreqCapText);
                    this.AddVerticalSpace(ref xmlWriter);
                    WriteITCResultsAndAssesments(ref xmlWriter, child, line50FreqValue, line15FreqValue, line1FreqValue);
                    this.AddVerticalSpace(ref xmlWriter);
                    // The nameplate comparison is written only for children whose NameHandler is a
                    // BushingChildNameHandler. It receives the corrected line-frequency value and
                    // the 20 °C capacitance.
                    if (child != null && child.NameHandler is BushingChildNameHandler)
                    {
                        WriteITCResultsVsNameplate(ref xmlWriter, child, line50FreqValue, cap20C);
                    }

                    this.AddVerticalSpace(ref xmlWriter);
                    WriteITCGraph(ref xmlWriter, graphControl);

                    numberOfSections++;
                }
            }
            return numberOfSections;
        }

        /// <summary>
        /// First results table: a four-column caption with the match temperature and unit, then RMS
        /// voltage and NetFreq, then the factor and capacitance texts, four cells per row.
        /// </summary>
        private void WriteITCResults(ref XmlWriter xmlWriter, SweepChild child, MatchSettings matchSettings, string lineFreqFactorText, string lineFreqCapText)
        {
            xmlWriter.WriteStartElement("table");

            xmlWriter.WriteStartElement("tr");
            // The caption spans four columns so that it lines up with the four-cell rows below it.
            WriteTD(xmlWriter, string.Format(Translate.T("Results at measurement temperature {0} {1}:"), matchSettings.Temperature.ToString(), Settings.Settings.TempUnit), 4, 1);
            
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("tr");
            WriteTD(xmlWriter, Translate.T("Voltage (Vrms)"));
            string v = (child.SweepData.Sweep.MeasureSettings.MeasureTail.Amplitude / System.Math.Sqrt(2)).ToString("0.##");
            WriteTD(xmlWriter, v);
          
            WriteTD(xmlWriter, Translate.T("Freq (Hz)"));
            WriteTD(xmlWriter, string.Format("{0}", Settings.Settings.NetFreq));
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("tr");
            WriteTD(xmlWriter, Translate.T(Settings.Settings.TanDPFSel));
            WriteTD(xmlWriter, lineFreqFactorText);
            WriteTD(xmlWriter, Translate.T(""));
            WriteTD(xmlWriter, lineFreqCapText);
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Corrected-results table. Each row puts a label and a corrected value beside the four
        /// limit cells from WriteAnalysisLimitTable, giving six cells to match the caption row's 2
        /// + 4 spans.
        /// </summary>
        private void WriteITCResultsAndAssesments(ref XmlWriter xmlWriter, SweepChild child, double line50FreqValue, double line15FreqValue, double line1FreqValue)
        {
            xmlWriter.WriteStartElement("table");
            xmlWriter.WriteStartElement("tr");
            WriteTD(xmlWriter, Translate.T("Corrected results:"), 2, 1);
            WriteTD(xmlWriter, Translate.T("Assessment limits:"), 4, 1);
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("tr");
            WriteTD(xmlWriter, string.Format(Translate.T("{0} @ {1}Hz & 20°C:"), Translate.T(Settings.Settings.TanDPFSel), Settings.Settings.NetFreq));

            string notDefinedText = "---";
            // The sentinel test is an exact comparison, which works because an unchanged value is
            // the same constant. Other values get 3 significant and at most 3 decimal digits.
            string line50FreqValueText = (line50FreqValue == mInvalidValue) ? notDefinedText : Number.ToString(line50FreqValue, 3, 3, false, "", null);
            WriteTD(xmlWriter, line50FreqValueText);

            //
            // WriteTD analysis limit for 50 Hz
            //
            AnalyzingSettings.AnalyzingLevels analyzingLevels50Hz = ITC1Control.GetAnalyzingLevels(1, child, Settings.Settings.MonitorLevel[0]);
            // Level set 1 with the first monitor level supplies this row's limits. The unit label
            // comes from those levels and is translated.
            WriteAnalysisLimitTable(xmlWriter, analyzingLevels50Hz, Translate.T(analyzingLevels50Hz.Unit));
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("tr");
            WriteTD(xmlWriter, string.Format(Translate.T("{0} @ 1Hz & 20°C:"), Translate.T(Settings.Settings.TanDPFSel)));
            string line1FreqValueText = (line1FreqValue == mInvalidValue) ? notDefinedText : Number.ToString(line1FreqValue, 3, 3, false, "", null);
            WriteTD(xmlWriter, line1FreqValueText);

            // The 1 Hz row takes its limits from level set 3 with the oil-conductivity setting.
            AnalyzingSettings.AnalyzingLevels analyzingLevelsDC = ITC1Control.GetAnalyzingLevels(3, child, Settings.Settings.OilCondLevel);
            WriteAnalysisLimitTable(xmlWriter, analyzingLevelsDC, Translate.T(analyzingLevelsDC.Unit));


            xmlWriter.WriteEndElement();


            xmlWriter.WriteEndElement(); // table
        }

        /// <summary>
        /// Compares the corrected results with the bushing nameplate as percentage changes.
        /// Capacitance is scaled by 1e12 before the comparison, so the nameplate capacitance is
        /// taken in the units of that product.
        /// </summary>
        private void WriteITCResultsVsNameplate(ref XmlWriter xmlWriter, SweepChild child, double lineFreqFactor, double lineFreqCap)
        {
            double nameplateCap = double.NaN;
            double nameplateDF = double.NaN;
            ITC1Control.GetBushingsNameplateValues(child as DFRSweepChild, ref nameplateCap, ref nameplateDF);

            double fractionalCapChange = double.NaN;
            double fractionalDFChange = double.NaN;
            // A missing or non-positive nameplate value leaves the change as NaN, printed as
            // '---'. This also avoids dividing by zero.
            if (!double.IsNaN(lineFreqCap) && !double.IsNaN(nameplateCap) && nameplateCap > 0)
            {
                // Example: lineFreqCap 5.2e-10 and nameplateCap 500 give (520 - 500) / 500 * 100 =
                // 4%.
                fractionalCapChange = (lineFreqCap * 1e12 - nameplateCap) / nameplateCap * 100;
            }

            if (!double.IsNaN(lineFreqFactor) && !double.IsNaN(nameplateDF) && nameplateDF > 0)
            {
                // Example: lineFreqFactor 0.33 against nameplateDF 0.3 gives (0.33 - 0.3) / 0.3 *
                // 100 = 10%.
                fractionalDFChange = (lineFreqFactor - nameplateDF) / nameplateDF * 100;
            }

            xmlWriter.WriteStartElement("table");

            xmlWriter.WriteStartElement("tr");
            WriteTD(xmlWriter, Translate.T("Results vs nameplate:"), 2, 1);
            WriteTD(xmlWriter, Translate.T("Assessment limits:"), 4, 1);
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("tr");
            WriteTD(xmlWriter, Translate.T("Capacitance change (%)"));


            string fractionalCapChangeText = double.IsNaN(fractionalCapChange) ? "---" : string.Format("{0}%",Number.ToString(fractionalCapChange, 3, 1, false, "", null));
            WriteTD(xmlWriter, fractionalCapChangeText);

            // Capacitance change has two bands: at or below the limit is Good, above it is
            // Investigate. Each band cell spans two columns, so together they fill the four limit
            // columns.
            double minCap = ITC1Control.GetCapChangeLimit(child, Settings.Settings.OilCondLevel);
            WriteLineBreakCell(xmlWriter, Translate.T("<= {0}%", minCap), Translate.T("Good"), 2);
            WriteLineBreakCell(xmlWriter, Translate.T("> {0}%", minCap), Translate.T("Investigate"), 2);
           
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("tr");
            WriteTD(xmlWriter, Translate.T("%DF change (%)"));
            string fractionalDFChangeText = double.IsNaN(fractionalDFChange) ? "---" : string.Format("{0}%", Number.ToString(fractionalDFChange, 3, 1, false, "", null));
            WriteTD(xmlWriter, fractionalDFChangeText);

            AnalyzingSettings.AnalyzingLevels analyzingLevelsDC = ITC1Control.GetAnalyzingLevels(4, child, Settings.Settings.OilCondLevel);
            WriteAnalysisLimitTable(xmlWriter, analyzingLevelsDC, Translate.T(analyzingLevelsDC.Unit));

            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();
        }

        private void WriteITCGraph(ref XmlWriter xmlWriter, GraphControl gc)
        {
            
            xmlWriter.WriteStartElement("div");
            xmlWriter.WriteAttributeString("id", "graph");

            int pictureHeight = graphHeight;
            // Word pages get a 310 px tall ITC graph instead of graphHeight. The width still
            // follows graphWidth.
            if (exportFormat == ExportFormat.WORD)
            {
                pictureHeight = 310;

            }

            this.AddPictureToXml(ref xmlWriter, graphWidth, pictureHeight, 230,
                (System.Drawing.Graphics graphics, int width, int height, int index) =>
                {
                    var hdc = graphics.GetHdc();
                    gc.Graph.Draw(hdc, width, height);
                    graphics.ReleaseHdc(hdc);
                });

            xmlWriter.WriteEndElement(); // div
        }

        /// <summary>
        /// Collects checked children of one measurement type, in tree order. The foreach cast
        /// throws if the collection holds a node that is not a SweepTreeNode.
        /// </summary>
        private List<SweepChild> GetSweepChildsByType(TreeNodeCollection treeNodeCollection, MeasurementType measurementType)
        {
            List<SweepChild> listSelectedSweeps = new List<SweepChild>();

            foreach (SweepTreeNode tn in treeNodeCollection)
            {
                if ( tn.Checked && tn.SweepChild.Type == measurementType)
                {
                    listSelectedSweeps.Add(tn.SweepChild);
                }
            }

            return listSelectedSweeps;
        }

        /// <summary>
        /// Same as GetSweepChildsByType without the type filter. The summary graph uses it.
        /// </summary>
        private List<SweepChild> GetAllSweepChilds(TreeNodeCollection treeNodeCollection)
        {
            List<SweepChild> listSelectedSweeps = new List<SweepChild>();

            foreach (SweepTreeNode tn in treeNodeCollection)
            {
                if (tn.Checked)
                {
                    listSelectedSweeps.Add(tn.SweepChild);
                }
            }

            return listSelectedSweeps;
        }

        /// <summary>
        /// Adds a page with one graph of every checked child of this file, drawn by DiagramControl
        /// at the current graph size.
        /// </summary>
        private void AddSummaryGraph(ref XmlWriter xmlWriter, TreeNodeCollection treeNodeCollection)
        {
            AddPageBreak(ref xmlWriter);

            xmlWriter.WriteStartElement("h2"); // h2
            xmlWriter.WriteString(Translate.T("Summary graph (selected measurements)"));
            xmlWriter.WriteEndElement(); // h2

            List<SweepChild> children = GetAllSweepChilds(treeNodeCollection);
            xmlWriter.WriteStartElement("p");
            this.AddPictureToXml(ref xmlWriter, graphWidth, graphHeight, 231,
                (System.Drawing.Graphics graphics, int width, int height, int index) =>
                {
                    DiagramControl.GenerateGraph(graphics, children, width, height, index);
                });
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Like AddSummaryGraph, but only checked ITC1FDSE children are drawn, through
        /// ITC1DiagramControl.
        /// </summary>
        private void AddITC1SummaryGraph(ref XmlWriter xmlWriter, TreeNodeCollection treeNodeCollection)
        {
            AddPageBreak(ref xmlWriter);

            xmlWriter.WriteStartElement("h2"); // h2
            xmlWriter.WriteString(Translate.T("Temperature corrected (ITC1) measurements (selected)"));
            xmlWriter.WriteEndElement(); // h2

            List<SweepChild> children = GetSweepChildsByType(treeNodeCollection, MeasurementType.ITC1FDSE);
            xmlWriter.WriteStartElement("p");
            this.AddPictureToXml(ref xmlWriter, graphWidth, graphHeight, 232,
                (System.Drawing.Graphics graphics, int width, int height, int index) =>
                {
                    ITC1DiagramControl.GenerateFreqGraph(graphics, children, width, height, index);
                });
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes one insulation-assessment page per checked DFRFDOVS or DCMOIST child, DFRFDOVS
        /// children first. Each page pairs the results tables with a graph of the measured and
        /// model curves.
        /// </summary>
        private int BuildMoistureSection(ref XmlWriter xmlWriter, TreeNodeCollection treeNodeCollection)
        {
            List<SweepChild> children = GetSweepChildsByType(treeNodeCollection, MeasurementType.DFRFDOVS);
            children = children.Concat(GetSweepChildsByType(treeNodeCollection, MeasurementType.DCMOIST)).ToList();

            if ( children.Count < 1) { return 0; }

            int numberOfSections = 0;
            foreach (var child in children)
            {
                {
                    AddPageBreak(ref xmlWriter);
                    double lineFreqValue = 0;
                    double lineFreqCap = 0;
                    string resultsText = "";

                    GraphControl graphControl = new GraphControl();
                    GraphCurve curveMeasured = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.Red);
                    GraphCurve curveModel = GraphControl.CreateCurve(GraphAxis.PositionEnum.Bottom, GraphAxis.PositionEnum.Left, Color.Green);
                    curveMeasured.Shape = GraphCurve.ShapeEnum.Targets;
                    curveMeasured.Name = Translate.T("Measured") + " - %DF";

                    // The exact runtime type picks the path. A subclass of DFRSweepChild or
                    // DCSweepChild matches neither branch and gets no curve set-up.
                    if (child.GetType() == typeof(DFRSweepChild))
                    {
                        MoistureControl.SetUpCurve(ref graphControl, ref curveMeasured, ref curveModel);
                        GraphAxis axis = graphControl.Graph.GetAxis(GraphAxis.PositionEnum.Left);
                        // Fills the measured curve and returns the line-frequency value,
                        // capacitance and result text through the refs.
                        MoistureControl.GenerateMeasureCurve(curveMeasured, child.SweepData.Sweep, child as DFRSweepChild, axis, ref lineFreqValue, ref lineFreqCap, ref resultsText);
                    }
                    else if (child.GetType() == typeof(DCSweepChild))
                    {
                        DCMoistureControl.SetUpCurveDFR(ref graphControl, ref curveMeasured, ref curveModel);
                        GraphAxis axis = graphControl.Graph.GetAxis(GraphAxis.PositionEnum.Left);
                        DCMoistureControl.GenerateMeasureCurveDFR(curveMeasured, child.SweepData.Sweep, child as DCSweepChild, axis, ref lineFreqValue, ref lineFreqCap, ref resultsText);
                    }

                    xmlWriter.WriteStartElement("div");
                    // The assessment builder also generates the model curve into the same
                    // graphControl. It must therefore run before the graph section draws that
                    // control.
                    BuildInsulationAssesmentSection(xmlWriter, child, lineFreqValue, lineFreqCap, resultsText, curveModel, graphControl);
                    xmlWriter.WriteStartElement("p");
                    xmlWriter.WriteEndElement(); // p

                    BuildMoistureGraphSection(xmlWriter, child, lineFreqValue, lineFreqCap, resultsText, graphControl);


                    xmlWriter.WriteEndElement(); // div

                    numberOfSections++;
                }
            }

            return numberOfSections;
        }

        private void BuildMoistureGraphSection(System.Xml.XmlWriter xmlWriter, SweepChild child, double lineFreqValue, double lineFreqCap, string resultsLF, GraphControl gc)
        {
            xmlWriter.WriteStartElement("div");
            xmlWriter.WriteAttributeString("id", "graph");

            this.AddPictureToXml(ref xmlWriter, graphWidth, graphHeight, 230,
               (System.Drawing.Graphics graphics, int width, int height, int index) =>
               {
                   var hdc = graphics.GetHdc();
                   gc.Graph.Draw(hdc, width, height);
                   graphics.ReleaseHdc(hdc);
               });

            xmlWriter.WriteEndElement(); // div
        }

        /// <summary>
        /// Computes the moisture model for the child, then writes two tables. The first holds the
        /// measurement row; the second holds the moisture and oil-conductivity results with their
        /// limit bands. Model outputs come back through the ref locals.
        /// </summary>
        void BuildInsulationAssesmentSection(System.Xml.XmlWriter xmlWriter, SweepChild child, double lineFreqValue, double lineFreqCap, string resultsLF, GraphCurve curveModel, GraphControl gc)
        {
            double lineFreqFactor = 0;
            double lineFreqCapacitance = 0;
            double lineM = 0;
            double line20OilCond = 0;
            double line20OilCond2 = 0;
            string insulationVoltage = "";

            AnalyzingSettings.AnalyzingLevels analyzingLevelsOilCond = null;

            // The limits come from the global report settings, not from the child.
            AnalyzingSettings studyAnalyzingSettings = new AnalyzingSettings();
            studyAnalyzingSettings.Moisture = Settings.Settings.MoistureLevel;
            studyAnalyzingSettings.DFat20C = Settings.Settings.TanDLevel;
            studyAnalyzingSettings.OilCondat20C = Settings.Settings.OilCondLevel;

            if (child.GetType() == typeof(DFRSweepChild))
            {
               // DFR children take the voltage from MeasureTail.Amplitude, and DC children below
               // take it from Measurements[1]. Both are divided by √2 for the Vrms cell.
               double insulationVoltageValue = child.SweepData.Sweep.MeasureSettings.MeasureTail.Amplitude / System.Math.Sqrt(2);
               insulationVoltage = insulationVoltageValue.ToString("0.##");      
                // Oil-conductivity limits depend on the coolant found for the child.
                analyzingLevelsOilCond = MoistureControl.GetAnalyzingLevelsForCoolant(MoistureControl.GetCoolant(child as DFRSweepChild));
                MoistureControl.GenerateModelCurve(ref curveModel, ref gc,
                         child.SweepData.Sweep, child as DFRSweepChild,
                         studyAnalyzingSettings, lineFreqValue, ref lineFreqFactor, ref lineFreqCapacitance, ref lineM, ref line20OilCond, ref line20OilCond2);
            }
            else if (child.GetType() == typeof(DCSweepChild))
            {
                double insulationVoltageValue = child.SweepData.Sweep.MeasureSettings.Measurements[1].Amplitude / System.Math.Sqrt(2);
                insulationVoltage = insulationVoltageValue.ToString("0.##");   
                analyzingLevelsOilCond = DCMoistureControl.GetAnalyzingLevelsForCoolant(DCMoistureControl.GetCoolant(child as DCSweepChild));

                ModelData[] MODS = null;
                ModelTimeData[] MODSTime = null;
                MatchSettings.MatchRange MODSParameters = null;

                // The DC path first derives the model parameters, then draws the model curve from
                // them. The curve call needs the MODSParameters and MODS produced here.
                DCMoistureControl.UpdateModelParameters(child.SweepData.Sweep, child as DCSweepChild, studyAnalyzingSettings, lineFreqValue,
                    ref lineFreqFactor, ref lineFreqCapacitance, ref lineM, ref line20OilCond, ref line20OilCond2,
            ref MODS, ref MODSTime, ref MODSParameters);

                DCMoistureControl.GenerateModelCurveDFR(ref curveModel, ref gc, child.SweepData.Sweep, child as DCSweepChild, studyAnalyzingSettings, MODSParameters, lineFreqValue, MODS);
            }


            xmlWriter.WriteStartElement("h2"); // h2
            xmlWriter.WriteString(Translate.T("Insulation assessment"));
            xmlWriter.WriteEndElement(); // h2

            xmlWriter.WriteStartElement("table");

            #region MVWD Assessment
            xmlWriter.WriteStartElement("tbody");
            xmlWriter.WriteStartElement("tr");


            WriteCell(xmlWriter, Translate.T("Measurement"));
            WriteCell(xmlWriter, Translate.T("Voltage (Vrms)"));
            WriteCell(xmlWriter, Translate.T("Freq (Hz)"));
            WriteCell(xmlWriter, Translate.T(""));
            WriteCell(xmlWriter, string.Format(Translate.T("{0} meas"), Translate.T(Settings.Settings.TanDPFSel)));
            WriteCell(xmlWriter, string.Format(Translate.T("{0} @ 20°C"), Translate.T(Settings.Settings.TanDPFSel)));



            
            xmlWriter.WriteEndElement(); // row
            xmlWriter.WriteStartElement("tr");

            WriteCell(xmlWriter, child.Name);
         
            
            WriteCell(xmlWriter, insulationVoltage);
            WriteCell(xmlWriter, string.Format("{0}",Settings.Settings.NetFreq));
            // Measured capacitance is scaled by 1e12 with 4 digits, and the measured factor is
            // scaled by 100 with 3 digits.
            WriteCell(xmlWriter, MoistureControl.FormatValueText(lineFreqCap, 1e12, 4));
            WriteCell(xmlWriter, MoistureControl.FormatValueText(lineFreqValue, 100, 3));
            // For %DF or %TD the 20 °C cell shows lineFreqFactor. For %PF it shows
            // lineFreqCapacitance as the model returned it. Any other selection prints '???'.
            switch (Settings.Settings.TanDPFSel)
            {
                case "%DF":
                case "%TD":
                    WriteCell(xmlWriter, GetValueText(lineFreqFactor, 3, 3));
                    break;
                case "%PF":
                    WriteCell(xmlWriter, GetValueText(lineFreqCapacitance, 3, 3));
                    break;
                default:
                    WriteCell(xmlWriter, "???");
                    break;
            }
            xmlWriter.WriteEndElement(); // row
            
            xmlWriter.WriteEndElement(); // tbody
            xmlWriter.WriteEndElement(); // table

            AddVerticalSpace(ref xmlWriter);

            #endregion

            #region Results and Assesment
            xmlWriter.WriteStartElement("table");

            xmlWriter.WriteStartElement("tbody");

            xmlWriter.WriteStartElement("tr");
            WriteTD(xmlWriter, Translate.T("Results:"), 2 , 1);
            WriteTD(xmlWriter, Translate.T("Assessment limits:"), 4, 1);

            xmlWriter.WriteEndElement(); // row


            xmlWriter.WriteStartElement("tr");
            WriteTD(xmlWriter, Translate.T("Moisture (%)"));
            WriteTD(xmlWriter, GetValueText(lineM, 3, 1));
            // Moisture is judged against the configured moisture levels, and its unit comes from
            // those levels.
            WriteAnalysisLimitTable(xmlWriter, studyAnalyzingSettings.Moisture, Translate.T(studyAnalyzingSettings.Moisture.Unit));

            xmlWriter.WriteEndElement(); // row

            xmlWriter.WriteStartElement("tr");

            String strUnitOilCond = Translate.T(Settings.Settings.OilCondLevel.Unit);

            // The oil row's label uses the analysis selection and the unit of the global
            // oil-conductivity setting. Its limit bands come from the coolant-specific levels
            // found above.
            String strDotTextOilCond = String.Format(Translate.T("Oil {0}, @ 25°C, {1}"), Translate.T(Settings.Settings.TanDPFAnalysisSel), strUnitOilCond);

            WriteTD(xmlWriter, strDotTextOilCond);
            WriteTD(xmlWriter, GetValueText(line20OilCond, 3, 3));
            WriteAnalysisLimitTable(xmlWriter, analyzingLevelsOilCond,
                " " + strUnitOilCond);

            xmlWriter.WriteEndElement(); // row
            xmlWriter.WriteEndElement(); // tbody
            xmlWriter.WriteEndElement(); // table
            #endregion
        }

        /// <summary>
        /// Writes four limit cells, green to red, from three thresholds: below Green, Green to
        /// Yellow, Yellow to Orange, and above Orange. For example, Green 1, Yellow 2, Orange 3
        /// with unit '%' give texts like '&lt; 1%', '1-2%', '2-3%' and '&gt; 3%', each with its
        /// translated label under it.
        /// </summary>
        private void WriteAnalysisLimitTable(System.Xml.XmlWriter xmlWriter, AnalyzingSettings.AnalyzingLevels analyzingLevels, string unit)
        {

            String strGreenText = String.Format("< {0}{1}", Number.ToString(analyzingLevels.GreenValue, 2, false, "", null), unit);
            String strGreenText2 = Translate.T(analyzingLevels.GreenText);

            String strYellowText = String.Format("{0}-{1}{2}", Number.ToString(analyzingLevels.GreenValue, 2, false, "", null), Number.ToString(analyzingLevels.YellowValue, 2, false, "", null), unit);
            String strYellowText2 = Translate.T(analyzingLevels.YellowText);

            String strOrangeText = String.Format("{0}-{1}{2}", Number.ToString(analyzingLevels.YellowValue, 2, false, "", null), Number.ToString(analyzingLevels.OrangeValue, 2, false, "", null), unit);
            String strOrangeText2 = Translate.T(analyzingLevels.OrangeText);


            String strRedText = String.Format("> {0}{1}", Number.ToString(analyzingLevels.OrangeValue, 2, false, "", null), unit);
            String strRedText2 = Translate.T(analyzingLevels.RedText);

            InsertAnalysisCells(xmlWriter, strGreenText, strGreenText2, strYellowText, strYellowText2);
            InsertAnalysisCells(xmlWriter, strOrangeText, strOrangeText2, strRedText, strRedText2);

        }

        /// <summary>
        /// Each call writes two centred cells of 12.5% width, so the two calls from
        /// WriteAnalysisLimitTable fill half of a row.
        /// </summary>
        private void InsertAnalysisCells(System.Xml.XmlWriter xmlWriter, string s1, string s2, string s3, string s4)
        {
            xmlWriter.WriteStartElement("td");
            xmlWriter.WriteAttributeString("style", "text-align: center; border-style: solid; border-width: thin; width: 12.5%");
            xmlWriter.WriteString(s1);
            xmlWriter.WriteStartElement("br");
            xmlWriter.WriteEndElement();
            xmlWriter.WriteString(s2);
            xmlWriter.WriteEndElement(); // td


            xmlWriter.WriteStartElement("td");
            xmlWriter.WriteAttributeString("style", "text-align: center; border-style: solid; border-width: thin; width: 12.5%");
            xmlWriter.WriteString(s3);
            xmlWriter.WriteStartElement("br");
            xmlWriter.WriteEndElement();
            xmlWriter.WriteString(s4);
            xmlWriter.WriteEndElement(); // td

        }
        private void InsertDoubleCell(System.Xml.XmlWriter xmlWriter, string s1, string s2, string s3, string s4)
        {
            xmlWriter.WriteStartElement("td");
            xmlWriter.WriteAttributeString("style", "border-style: solid; border-width: thin; width: 25%");

            xmlWriter.WriteStartElement("div");
            xmlWriter.WriteAttributeString("style", "display: grid; grid-template-columns: auto auto;");
            xmlWriter.WriteStartElement("div");

            xmlWriter.WriteAttributeString("style", "text-align: center; border-style: solid;");
            xmlWriter.WriteString(s1);
            xmlWriter.WriteStartElement("br");
            xmlWriter.WriteEndElement();
            xmlWriter.WriteString(s2);
            xmlWriter.WriteEndElement(); // div

            xmlWriter.WriteStartElement("div");
            xmlWriter.WriteAttributeString("style", "text-align: center; border-style: solid;");
            xmlWriter.WriteString(s3);
            xmlWriter.WriteStartElement("br");
            xmlWriter.WriteEndElement();
            xmlWriter.WriteString(s4);
            xmlWriter.WriteEndElement(); // div

            xmlWriter.WriteEndElement(); // div
            xmlWriter.WriteEndElement(); // td
        }

        /// <summary>
        /// Turns a result into text, with '---' for the mInvalidValue sentinel or NaN. The separate
        /// NaN test is needed because NaN never compares equal to the sentinel.
        /// </summary>
        string GetValueText(double result, int significantDigits, int maxDecimalDigits)
        {
            String strResult = (result == mInvalidValue) ? "---" : Number.ToString(result, significantDigits, maxDecimalDigits, false, "", null);
            if (Number.CheckIfNaN(result))
            {
                strResult = "---";
            }
            return strResult;
        }

        /// <summary>
        /// Lists checked children whose measurement object type is "Bushings" or "Bushing", each
        /// with the nameplate capacitance and factor of the bushing its sweep points at. Returns
        /// the number of rows, or 0 with no output.
        /// </summary>
        private int BuildBushingSection(ref XmlWriter xmlWriter, System.Windows.Forms.TreeNodeCollection treeNodes)
        {
            // Get all bushing sweeps.
            List<SweepChild> children = new List<SweepChild>();

            foreach (SweepTreeNode tn in treeNodes)
            {
                if (tn.Checked)
                {
                    MeasurementObject measurementObject = MeasurementObject.ObjectFromId(tn.SweepChild.SweepData.Sweep.ObjectTypeId);
                    if (measurementObject != null)
                    {
                        if (measurementObject.Type == "Bushings" || measurementObject.Type == "Bushing")
                        {
                            children.Add(tn.SweepChild);
                        }

                    }
                }
            }

            if (children.Count < 1) { return 0; }

            AddPageBreak(ref xmlWriter);

            //
            // Build nameplate data.
            // 
            xmlWriter.WriteStartElement("div"); // body

            xmlWriter.WriteStartElement("h2"); // h2
            xmlWriter.WriteString(Translate.T("Bushings nameplate data"));
            xmlWriter.WriteEndElement(); // h2


            xmlWriter.WriteStartElement("table");
            xmlWriter.WriteStartElement("tbody");

  
            xmlWriter.WriteStartElement("tr");
            xmlWriter.WriteStartElement("th");
            xmlWriter.WriteAttributeString("rowspan", "2");
            xmlWriter.WriteAttributeString("style", "text-align: left; border-style: solid; border-width: thin;");
            xmlWriter.WriteString(Translate.T("Bushing"));
            xmlWriter.WriteEndElement(); // th
            xmlWriter.WriteStartElement("th");
            xmlWriter.WriteAttributeString("colspan", "2");
            xmlWriter.WriteAttributeString("style", "text-align: center; border-style: solid; border-width: thin;");
            xmlWriter.WriteString(Translate.T("Nameplate data"));
            xmlWriter.WriteEndElement(); // th
            xmlWriter.WriteEndElement(); // tr

            WriteTableHeader(xmlWriter, Translate.T("Capacitance"));
            WriteTableHeader(xmlWriter, Translate.T("%DF"));
            xmlWriter.WriteEndElement(); // tbody
                        
           
            int numberOfSections = 0;
            foreach (var child in children)
            {
                DFRSweepChild dChild = child as DFRSweepChild;
                string sDevice = "-";
                string sLineFreqFactor = "-";
                string sLineFreqCap = "-";
                string sFrequencyLine = "-";

                // Supplies the device-name cell: the child's name for DFR children, and '-' for
                // other children.
                ExportDFR(dChild, "{0}", ref sDevice, ref sLineFreqFactor, ref sLineFreqCap, ref sFrequencyLine);
                
                // The sweep's "Bushing" generic names the bushing by Id. That Id is looked up in
                // the test object's "Bushings" sub-nameplate.
                BushingSweepGeneric bushingSweepGeneric = child.SweepData.Sweep.GetGeneric("Bushing") as BushingSweepGeneric;
                var bushings = child.SweepData.Sweep.Sequence.TestObject.Nameplate.GetSubNameplate("Bushings") as Bushings;
                Bushing bsg = bushings.GetBushing(bushingSweepGeneric.BushingId);
                
                xmlWriter.WriteStartElement("tr");
                WriteCell(xmlWriter, sDevice);

                // The test mode id chooses the nameplate pair. The second listed id picks C2 and
                // PF2; the first listed id and any unlisted mode pick C1 and PF1.
                switch (child.SweepData.Sweep.Settings.TestModeId)
                {
                    case "dd840683-9c35-4faf-976a-340690741205":
                        WriteCell(xmlWriter, bsg.C1);
                        break;
                    case "c36d117b-7e78-4fc1-8e16-a4f1db541144":
                        WriteCell(xmlWriter, bsg.C2);
                        break;
                    default:
                        WriteCell(xmlWriter, bsg.C1);
                        break;
                }
                switch (child.SweepData.Sweep.Settings.TestModeId)
                {
                    case "dd840683-9c35-4faf-976a-340690741205":
                        WriteCell(xmlWriter, bsg.PF1);
                        break;
                    case "c36d117b-7e78-4fc1-8e16-a4f1db541144":
                        WriteCell(xmlWriter, bsg.PF2);
                        break;
                    default:
                        WriteCell(xmlWriter, bsg.PF1);
                        break;
                }

                xmlWriter.WriteEndElement();
                numberOfSections++;
            }
          
            xmlWriter.WriteEndElement(); // table
            xmlWriter.WriteEndElement(); // div
            return numberOfSections;
        }

        private void BuildNotesSection(ref XmlWriter xmlWriter, Belrilio300.DataTypes.Nameplate nameplate)
        {
            string notesText = Helpers.ConvertToText(nameplate.Notes);
            // A notes block is added only when the nameplate notes convert to non-empty text.
            if (notesText.Length > 0)
            {
                xmlWriter.WriteStartElement("div"); // body
                xmlWriter.WriteStartElement("h2"); // h2
                xmlWriter.WriteString(Translate.T("Notes"));
                xmlWriter.WriteEndElement(); // h2

                xmlWriter.WriteStartElement("div"); // body
                xmlWriter.WriteString(notesText);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement(); // div
            }
        }

        /// <summary>
        /// Returns the zero-based position of sweepChild among its SweepData's children, found by
        /// reference comparison, or -1 for null or not found.
        /// </summary>
        private static int getChannel(SweepChild sweepChild)
        {
            if (sweepChild == null)
            {
                return -1;
            }

            for (int i = 0; i < sweepChild.SweepData.Children.Count; i++)
            {
                if (sweepChild.SweepData.Children[i] == sweepChild)
                {
                    return (i);
                }
            }

            return -1;
        }


        /// <summary>
        /// Writes one DC page per checked DCSweepChild whose measurement object lists DC. Each page
        /// has a value table with line-frequency capacitance and factor, 60 s insulation
        /// resistance, DAR and PI, followed by the DC graph.
        /// </summary>
        private int BuildDCSection(ref XmlWriter xmlWriter, System.Windows.Forms.TreeNodeCollection treeNodes)
        {
            // Get all DC sweeps.
            List<SweepChild> children = new List<SweepChild>();

            foreach (SweepTreeNode tn in treeNodes)
            {
                if (tn.Checked)
                {
                    MeasurementObject measurementObject = MeasurementObject.ObjectFromId(tn.SweepChild.SweepData.Sweep.ObjectTypeId);
                    if (measurementObject != null)
                    {
                        if (measurementObject.MeasurementTypes.Contains(Belrilio300.DataTypes.MeasurementType.DC) && tn.SweepChild is DCSweepChild)
                        {                     
                            children.Add(tn.SweepChild);
                        }
                    }
                }
            }

            if (children.Count < 1) { return 0; }

            int numberOfSections = 0;
            foreach (var child in children)
            {

                //
                // HV/DC
                //

                DCSweepChild childDC = child as DCSweepChild;
                Belrilio300.DataTypes.DCSweepData childDCData = childDC.SweepData as Belrilio300.DataTypes.DCSweepData;

                AddPageBreak(ref xmlWriter);

                xmlWriter.WriteStartElement("div"); // body
                xmlWriter.WriteStartElement("h2"); // h2
                xmlWriter.WriteString(Translate.T("DC"));
                xmlWriter.WriteEndElement(); // h2

                
                xmlWriter.WriteStartElement("table");
                xmlWriter.WriteStartElement("tbody");

                string line1FreqCapText = "---";  //capacitiance
                string line1FreqFactorText = "---"; //factor
                string line1IR60sText = "---"; //60s                
                string line1DARText = "---"; //dar
                string line1PIText = "---"; //pi


                // Line-frequency and polarisation values are computed only when the net-frequency
                // point and both of its sub-points exist. Otherwise every value row prints '---'.
                if (childDCData.NetFreqPoint != null && childDCData.NetFreqPoint.Point1 != null && childDCData.NetFreqPoint.Point2 != null)
                {
                    int t = getChannel(childDC);

                    // getChannel yields a zero-based index while Calculate counts channels from 1,
                    // as the DF/PF loops do, hence t + 1. A child that is not found gives -1 and
                    // so channel 0.
                    PFSweepChild.PFPoint point = childDCData.NetFreqPoint.Calculate(t+1);
                    
                    if (point != null)
                    {
                        // The capacitance (pF) of the test object at the power frequency. 
                        line1FreqCapText = Number.ToString(point.Capacitance, 4, true, Translate.T("F"), null);

                        switch (Settings.Settings.TanDPFSel)
                        {
                            case "%DF":
                            case "%TD":
                                line1FreqFactorText = Number.ToString(point.DF * 100.0, 3, false, "", null);
                                break;
                            case "%PF":
                                line1FreqFactorText = Number.ToString(point.PF * 100.0, 3, false, "", null);
                                break;
                            default:
                                line1FreqFactorText = "---";
                                break;
                        }
                    } else
                    {
                        line1FreqCapText = "---";
                        line1FreqFactorText = "---";
                    }


                    // Points are looked up at 30, 60 and 600 seconds. The null checks below cover
                    // times for which no point is returned.
                    DCChannelPoint[] points = childDC.GetPolarisationPoints().ToArray();
                    DCChannelPoint point30 = DCSweepChild.GetPoint(points, 30.0);
                    DCChannelPoint point60 = DCSweepChild.GetPoint(points, 60.0);
                    DCChannelPoint point600 = DCSweepChild.GetPoint(points, 600.0);

                    // Insulation resistance is V/I at 60 s, and DAR is I(30 s) / I(60 s). Example:
                    // 1000 V and 1e-9 A at 60 s give 1e12 Ω, and 2e-9 A at 30 s gives a DAR of 2.
                    if (point30 == null || point60 == null)
                    {
                        line1IR60sText =  "---";
                        line1DARText = "---";
                        line1PIText = "---";
                    }
                    else
                    {
                        // Ohm, IRm, the insulation resistance
                        line1IR60sText = Number.ToString(point60.Voltage / point60.Current, 4, true, Translate.T("Ω"), null);


                        // DAR, the dielectric absorption ratio
                        line1DARText = Number.ToString(point30.Current / point60.Current, 4, false, "", null);

                        // PI, the polarization index
                        if (point600 == null)
                        {
                            line1PIText = "---";
                        }
                        else
                        {
                            // PI is I(60 s) / I(600 s), so 1e-9 A and 2.5e-10 A give 4. A missing
                            // 600 s point leaves only PI as '---'.
                            line1PIText = Number.ToString(point60.Current / point600.Current, 4, false, "", null);
                        }
                    }
                }

                // The rows are written whether or not the values were computed, so unavailable
                // values appear as '---'.
                this.WriteValue(xmlWriter, Translate.T("Measurement:"), this.getHookUpLabel(childDC.SweepData.Sweep));
                this.WriteValue(xmlWriter, Translate.T("Capacitance @ {0}Hz", Settings.Settings.NetFreq), line1FreqCapText);
                this.WriteValue(xmlWriter, Translate.T("{0} @ {1}Hz", Translate.T(Settings.Settings.TanDPFSel), Settings.Settings.NetFreq), line1FreqFactorText);
                this.WriteValue(xmlWriter, Translate.T("Insulation resistance (60s):"), line1IR60sText);
                this.WriteValue(xmlWriter, Translate.T("Dielectric Absorption Ratio (DAR):"), line1DARText);
                this.WriteValue(xmlWriter, Translate.T("Polarisation Index (PI):"), line1PIText);

                xmlWriter.WriteEndElement(); // tbody
                xmlWriter.WriteEndElement(); // table

                xmlWriter.WriteStartElement("p");
                xmlWriter.WriteEndElement();

                this.WriteDcGraph(ref xmlWriter, child);

                numberOfSections++;
            }

            return numberOfSections;
        }

        private void WriteDcGraph(ref XmlWriter xmlWriter, SweepChild child)
        {
            xmlWriter.WriteStartElement("div");
            xmlWriter.WriteAttributeString("id", "graph");

            this.AddPictureToXml(ref xmlWriter, graphWidth, graphHeight, 230,
                (System.Drawing.Graphics graphics, int width, int height, int index) =>
                {
                    DCControl.DrawExportGraphStat(graphics, child, width, height, index);
                });

            xmlWriter.WriteEndElement(); // div
        }

        /// <summary>
        /// Writes one table per checked PFSweepChild whose sweep's test mode matches the excitation
        /// flag. GenerateHTML calls it twice: once for test data and once for excitation.
        /// </summary>
        private int BuildDFPFExcitationSection(ref XmlWriter xmlWriter, TreeNodeCollection treeNodes, bool excitation)
        {
            // Get all PF sweeps.
            List<SweepChild> children = new List<SweepChild>();

            foreach (SweepTreeNode tn in treeNodes)
            {
                if (tn.Checked)
                {
                    MeasurementObject measurementObject = MeasurementObject.ObjectFromId(tn.SweepChild.SweepData.Sweep.ObjectTypeId);
                    if (measurementObject != null)
                    {
                        if (tn.SweepChild is PFSweepChild)
                        { 
                            children.Add(tn.SweepChild);
                         }
                    }
                }
            }

            if (children.Count < 1) { return 0; }

            int numberOfSections = 0;
            foreach (var child in children)
            {
                Sweep sweep = child.SweepData.Sweep;
                var sweepDataX = sweep.MeasureData;
                // Export excitation or test data.
                bool excitationTestMode = sweep.Settings.TestModeId.CompareTo("4a360213-902a-43fb-9d51-9b49831b1a40") == 0;
                // Sweeps whose TestModeId equals the literal above count as excitation. A call for
                // the other kind skips them.
                if (excitationTestMode != excitation)
                {
                    continue;
                }

                // The rows come from the first data-processor child of the sweep, not from the
                // checked child itself.
                PFSweepChild pfsweepChild = sweep.MeasureData.DataProcessor.Children[0] as PFSweepChild;
                PFSweepChild.PFPointGroup[] pointGroups = pfsweepChild.Points;
                // A sweep with no point groups yields no page and adds nothing to the section
                // count.
                if( pfsweepChild.Points.Length < 1) { continue; }

                AddPageBreak(ref xmlWriter);

                xmlWriter.WriteStartElement("div"); // body
                xmlWriter.WriteStartElement("h2"); // h2
                if( excitation) { xmlWriter.WriteString(Translate.T("Excitation current")); }
                else { xmlWriter.WriteString(Translate.T("Capacitance and DF")); }
                xmlWriter.WriteEndElement(); // h2

                xmlWriter.WriteStartElement("table");
                xmlWriter.WriteStartElement("tbody");

                xmlWriter.WriteStartElement("tr");

                // The two modes write different columns. Excitation shows winding, voltage,
                // inductance and current. Test data shows object, voltage, frequency, capacitance
                // under an empty header, the chosen factor, and current.
                if (excitation)
                {
                    
                    WriteTableHeader(xmlWriter, Translate.T("Transformer winding"));
                    WriteTableHeader(xmlWriter, Translate.T("Test voltage (V)"));
                    WriteTableHeader(xmlWriter, Translate.T("Inductance (H)"));
                    WriteTableHeader(xmlWriter, Translate.T("Excitation current (mA)"));
                }
                else
                {

                    WriteTableHeader(xmlWriter, Translate.T("Test object"));
                    WriteTableHeader(xmlWriter, Translate.T("Voltage (V)"));
                    WriteTableHeader(xmlWriter, Translate.T("Freq (Hz)"));
                    WriteTableHeader(xmlWriter, Translate.T(""));
                    WriteTableHeader(xmlWriter, Translate.T(Settings.Settings.TanDPFSel));
                    WriteTableHeader(xmlWriter, Translate.T("Current (mA)"));
                }
                xmlWriter.WriteEndElement(); // tr


                string sName = "";
                string sSweep = "";
                string sVoltage = "";
                string sFrequency = "";
                string sCapacitance = "";
                string sInductance = "";
                string sTanD = "";
                string sTanDAnalysis = "";
                string sPF = "";
                string sWatt = "";
                string sInductanceCurrent = "";
                int isweep = 1;
                foreach (PFSweepChild.PFPointGroup group in pointGroups)
                {

                    for (int channel = 1; channel <= group.Channels; channel++)
                    {

                        // Add to every Parameter list (line)
                        PFSweepChild.PFPoint point = group.Calculate(channel);
                        sName = sName + child.Name + "<br>";
                        sSweep = sSweep + isweep.ToString() + "\r\n";
                        // Voltage is divided by √2, and current is scaled to mA and divided by √2.
                        // A point with 14.14 V and 0.01414 A therefore shows about 10 V and 10 mA.
                        string sInstTest = Number.ToString(point.Voltage/ System.Math.Sqrt(2), 4, false, "", null);
                        sVoltage = sVoltage + sInstTest + "\r\n";
                        // The frequency cell shows Settings NetFreq rather than the point's own
                        // frequency.
                        double test = Settings.Settings.NetFreq;
                        string sFreq = test.ToString();
                        sFrequency = sFrequency + sFreq + "\r\n";
                        string Cap;
                        // A capacitance above 1000 pF gets 4 digits, a smaller non-negative one
                        // gets 6 digits, and a negative one prints '---'. Example: 2.5e-9 gives
                        // 2500 with 4 digits, and 4.7e-10 gives 470 with 6 digits.
                        if (point.Capacitance * 1e12 > 1000)
                            Cap = Number.ToString(point.Capacitance * 1e12, 4, false, "", null);
                        else if (point.Capacitance >= 0)
                            Cap = Number.ToString(point.Capacitance * 1e12, 6, false, "", null);
                        else
                            Cap = "---";
                        sCapacitance = sCapacitance + Cap + "\r\n";
                        string Ind;
                        // Inductance is printed only when the capacitance is zero or negative. A
                        // positive capacitance shows '---' in that column.
                        if (point.Capacitance > 0)
                            Ind = "---";
                        else
                            Ind = Number.ToString(point.Inductance, 6, false, "", null);
                        sInductance = sInductance + Ind + "\r\n";
                        string st = Number.ToString(point.DF * 100, 4, false, "", null);
                        sTanD = sTanD + st + "\r\n";

                        string pct = Number.ToString(point.PF * 100, 4, false, "", null);
                        sPF = sPF + pct + "\r\n";

                        string stAnalysis = "---";
                        switch (Settings.Settings.TanDPFSel)
                        {
                            case "%DF":
                            case "%TD":
                                stAnalysis = Number.ToString(point.DF * 100, 4, false, "", null);
                                break;
                            case "%PF":
                                stAnalysis = Number.ToString(point.PF * 100, 4, false, "", null);
                                break;
                            default:
                                stAnalysis = "---";
                                break;
                        }
                        sTanDAnalysis = sTanDAnalysis + stAnalysis + "\r\n";

                        // Row names come from the sweep's data-processor child at channel - 1, so
                        // channel numbers must stay within that child list.
                        String strPointText = sweepDataX.DataProcessor.Children[channel - 1].Name;
                        String strPointUserName = sweepDataX.DataProcessor.Children[channel - 1].Text;

                        string wa;
                        wa = Number.ToString(point.Watts * 1000.0, 4, false, "", null);
                        sWatt = sWatt + wa + "\r\n";

                        string cur;
                        cur = Number.ToString((point.Current * 1000.0) / System.Math.Sqrt(2), 4, false, "", null);
                        sInductanceCurrent = sInductanceCurrent + cur + "\r\n";

                        isweep = isweep + 1;

                        xmlWriter.WriteStartElement("tr");

                        if (excitation)
                        {
                            WriteCell(xmlWriter, strPointText);
                            WriteCell(xmlWriter, sInstTest);
                            WriteCell(xmlWriter, Ind);
                            WriteCell(xmlWriter, cur);
                        }
                        else
                        {
                            WriteCell(xmlWriter, strPointText);
                            WriteCell(xmlWriter, sInstTest);
                            WriteCell(xmlWriter, sFreq);
                            WriteCell(xmlWriter, Cap);
                            WriteCell(xmlWriter, stAnalysis);
                            WriteCell(xmlWriter, cur);
                        }


                        xmlWriter.WriteEndElement(); // tr
                    }
                }
                xmlWriter.WriteEndElement(); // tbody
                xmlWriter.WriteEndElement(); // table
                xmlWriter.WriteEndElement(); // div
                numberOfSections++;
            }
            return numberOfSections;
        }

        
        /// <summary>
        /// Writes one left-aligned, bordered header cell at the writer's current position.
        /// </summary>
        private void WriteTableHeader(System.Xml.XmlWriter xmlWriter, string p)
        {
            xmlWriter.WriteStartElement("th");
            xmlWriter.WriteAttributeString("style", "text-align: left; border-style: solid; border-width: thin;");

            xmlWriter.WriteString(p);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// The page-break markup depends on exportFormat. Word gets a clearing paragraph plus a br
        /// with page-break-before and the mso line-break marker. HTML and PDF get a paragraph with
        /// page-break-before: always.
        /// </summary>
        private void AddPageBreak(ref System.Xml.XmlWriter xmlWriter)
        {
            if( exportFormat == ExportFormat.WORD)
            {
                xmlWriter.WriteStartElement("p");
                xmlWriter.WriteAttributeString("clear", "all");
                // The single space keeps XmlWriter from writing a self-closing <p />, which HTML
                // parsers read as an opening tag.
                xmlWriter.WriteString(" ");
                xmlWriter.WriteEndElement();
         
                xmlWriter.WriteStartElement("br");
                xmlWriter.WriteAttributeString("clear", "all");
                xmlWriter.WriteAttributeString("style", "page-break-before:always; mso-special-character:line-break;");
                xmlWriter.WriteEndElement();
            }
            else
            {
                xmlWriter.WriteStartElement("p");
                xmlWriter.WriteAttributeString("clear", "all");
                xmlWriter.WriteAttributeString("style", "page-break-before: always");
                xmlWriter.WriteString(" ");
                xmlWriter.WriteEndElement(); // p
            }
        }

        private void AddVerticalSpace(ref System.Xml.XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("br");
            xmlWriter.WriteEndElement();
        } 

        /// <summary>
        /// Paints a bitmap of width x height through graphFunction, passing index along, and writes
        /// it as an img element with a base64 data URI, so the report needs no separate image
        /// files. The width and height attributes show the picture at the pixel size it was drawn
        /// at.
        /// </summary>
        private void AddPictureToXml(ref System.Xml.XmlWriter xmlWriter, int width, int height, int index, ReportGenerator.PicturePainter graphFunction)
        {
            var bitmap = new Bitmap(width, height);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphFunction(graphics, width, height, index);

            // A copy goes to bm.png in the temp folder and is overwritten by each picture. The
            // embedded data does not come from this file.
            bitmap.Save(Path.GetTempPath() + "bm.png", System.Drawing.Imaging.ImageFormat.Png);
            
            var data64 = AsBytes(bitmap);
            xmlWriter.WriteStartElement("img");
            xmlWriter.WriteAttributeString("width", width.ToString());
            xmlWriter.WriteAttributeString("height", height.ToString());
            xmlWriter.WriteAttributeString("alt", "");
            xmlWriter.WriteAttributeString("src", "data:image/png;base64," + Convert.ToBase64String(data64));
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Encodes the image as JPEG into memory and returns the bytes. The stream is disposed
        /// after ToArray has copied them out.
        /// </summary>
        private byte[] AsBytes(System.Drawing.Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Writes one label/value row: the label in a bordered th and the value in a bordered td,
        /// both left-aligned.
        /// </summary>
        private void WriteValue(System.Xml.XmlWriter xmlWriter,string label, string value)
        {
                xmlWriter.WriteStartElement("tr");

                xmlWriter.WriteStartElement("th");
                xmlWriter.WriteAttributeString("style", "text-align: left; border-style: solid; border-width: thin;");
                xmlWriter.WriteString(label);
                xmlWriter.WriteEndElement(); // th

                xmlWriter.WriteStartElement("td");
                xmlWriter.WriteAttributeString("style", "text-align: left; border-style: solid; border-width: thin;");
                xmlWriter.WriteString(value);
                xmlWriter.WriteEndElement(); // td

                xmlWriter.WriteEndElement(); // tr
        }

        /// <summary>
        /// Span attributes are written only when they differ from 1. WriteTD(w, text, 2, 1) gives
        /// colspan="2" and no rowspan.
        /// </summary>
        private void WriteTD(System.Xml.XmlWriter xmlWriter, string value, int colSpan = 1, int rowSpan = 1)
        {
            xmlWriter.WriteStartElement("td");
            xmlWriter.WriteAttributeString("style", "text-align: left; border-style: solid; border-width: thin;");
            if (rowSpan != 1)
            {
                xmlWriter.WriteAttributeString("rowspan", rowSpan.ToString());
            }
            if (colSpan != 1)
            {
                xmlWriter.WriteAttributeString("colspan", colSpan.ToString());
            }
            
            xmlWriter.WriteString(value);
            xmlWriter.WriteEndElement(); // td
        }

        /// <summary>
        /// A bordered td without span attributes. It produces the same output as WriteTD with its
        /// default spans.
        /// </summary>
        private void WriteCell(System.Xml.XmlWriter xmlWriter, string value)
        {
            xmlWriter.WriteStartElement("td");
            xmlWriter.WriteAttributeString("style", "text-align: left; border-style: solid; border-width: thin;");
            xmlWriter.WriteString(value);
            xmlWriter.WriteEndElement(); // td
        }

        /// <summary>
        /// Centred cell with two lines separated by a br, used for limit bands. colspan is written
        /// even when it is 1.
        /// </summary>
        private void WriteLineBreakCell(System.Xml.XmlWriter xmlWriter, string value1, string value2, int colspan)
        {
            xmlWriter.WriteStartElement("td");
            xmlWriter.WriteAttributeString("style", "text-align: center; border-style: solid; border-width: thin;");
            xmlWriter.WriteAttributeString("colspan", colspan.ToString());
            xmlWriter.WriteString(value1);
            xmlWriter.WriteStartElement("br");
            xmlWriter.WriteEndElement();
            xmlWriter.WriteString(value2);
            xmlWriter.WriteEndElement(); // td
        }


        /// <summary>
        /// Writes the general section with company, division, location and date.
        /// </summary>
        private void BuildGeneralSection(ref XmlWriter xmlWriter, Belrilio300.DataTypes.Nameplate nameplate, Sweep sweep)
        {
            Sequence sequence = sweep.Sequence;

            xmlWriter.WriteStartElement("div"); // body
            xmlWriter.WriteStartElement("h2"); // h2
            xmlWriter.WriteString(Translate.T("General"));
            xmlWriter.WriteEndElement(); // h2

            xmlWriter.WriteStartElement("table");
            xmlWriter.WriteStartElement("tbody");

            // Missing nameplate text becomes empty through SafeText. The date is the sweep's, in
            // the current culture's short date format.
            WriteValue(xmlWriter, Translate.T("Company:"), SafeText(nameplate.Company));
            WriteValue(xmlWriter, Translate.T("Division:"), SafeText(nameplate.Division));
            WriteValue(xmlWriter, Translate.T("Location:"), SafeText(nameplate.Location));
            WriteValue(xmlWriter, Translate.T("Date:"), sweep.DateTime.ToShortDateString());

            xmlWriter.WriteEndElement(); // tbody
            xmlWriter.WriteEndElement(); // table

            xmlWriter.WriteEndElement(); // div
        }

        private void BuildTestConditionsSection(ref XmlWriter xmlWriter, Belrilio300.DataTypes.Nameplate nameplate, Sweep sweep)
        {
            Sequence sequence = sweep.Sequence;

            xmlWriter.WriteStartElement("div"); // body
            xmlWriter.WriteStartElement("h2"); // h2
            xmlWriter.WriteString(Translate.T("Test conditions"));
            xmlWriter.WriteEndElement(); // h2

            xmlWriter.WriteStartElement("table");
            xmlWriter.WriteStartElement("tbody");

            // NaN readings print as empty cells rather than as NaN.
            WriteValue(xmlWriter, Translate.T("Ambient temperature, °C:"), Number.CheckIfNaN(sequence.TestConditions.AirTemp) ? "" : sequence.TestConditions.AirTemp.ToString());
            WriteValue(xmlWriter, Translate.T("Ambient %RH:"), Number.CheckIfNaN(sequence.TestConditions.RH) ? "" : sequence.TestConditions.RH.ToString());
            WriteValue(xmlWriter, Translate.T("Object temperature, °C:"), Number.CheckIfNaN(sequence.TestConditions.TopOilTemp) ? "" : sequence.TestConditions.TopOilTemp.ToString());
            WriteValue(xmlWriter, Translate.T("Weather:"), sequence.TestConditions.Weather);
            WriteValue(xmlWriter, Translate.T("Tester:"), sequence.TestConditions.Tester);

            xmlWriter.WriteEndElement(); // tbody
            xmlWriter.WriteEndElement(); // table

            xmlWriter.WriteEndElement(); // div
        }

        private void BuildBushingNameplateSection(ref XmlWriter xmlWriter, Belrilio300.DataTypes.Nameplate nameplate, Sweep sweep)
        {
            //
            // Build Bushing nameplate data.
            // 
            var bushings = sweep.Sequence.TestObject.Nameplate.GetSubNameplate("Bushings") as Bushings;
            // No section is written when the test object has no "Bushings" sub-nameplate or that
            // sub-nameplate has no items.
            if (bushings == null || bushings.Items.Count < 1) { return; }
            

            xmlWriter.WriteStartElement("div"); // body
            xmlWriter.WriteStartElement("h2"); // h2
            xmlWriter.WriteString(Translate.T("Bushing nameplate data"));
            xmlWriter.WriteEndElement(); // h2


            xmlWriter.WriteStartElement("table");
            xmlWriter.WriteAttributeString("style", "table-layout: auto;");

            xmlWriter.WriteStartElement("thead");
            WriteTableHeader(xmlWriter, Translate.T("DSG."));
            WriteTableHeader(xmlWriter, Translate.T("MFR."));
            WriteTableHeader(xmlWriter, Translate.T("Year"));
            WriteTableHeader(xmlWriter, Translate.T("Insulation Type"));
            WriteTableHeader(xmlWriter, Translate.T("Serial No."));
            WriteTableHeader(xmlWriter, Translate.T("Type"));
            WriteTableHeader(xmlWriter, Translate.T("Voltage (kV)"));
            WriteTableHeader(xmlWriter, Translate.T("Current (A)"));
            
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("tbody");
            for (int i = 0; i < bushings.Items.Count; i++)
            {
                Bushing busNameplate = bushings.Items.ElementAt(i);
                
                xmlWriter.WriteStartElement("tr");
                WriteCell(xmlWriter, busNameplate.Name);
                WriteCell(xmlWriter, busNameplate.Manufacturer);
                WriteCell(xmlWriter, busNameplate.Year);
                WriteCell(xmlWriter, busNameplate.InsulationTyp);
                WriteCell(xmlWriter, busNameplate.Serial);
                
                WriteCell(xmlWriter, busNameplate.Type);
                WriteCell(xmlWriter, busNameplate.KV);
                WriteCell(xmlWriter, busNameplate.Ampere);

                xmlWriter.WriteEndElement();
            }

            xmlWriter.WriteEndElement(); // tbody

            xmlWriter.WriteEndElement(); // table

            xmlWriter.WriteEndElement(); // div
        }

        private void BuildTestObjInformationSection(ref XmlWriter xmlWriter, Belrilio300.DataTypes.Nameplate nameplate, Sweep sweep)
        {
            //
            // Build Test Object nameplate data.
            // 
            xmlWriter.WriteStartElement("div"); // body
            xmlWriter.WriteStartElement("h2"); // h2
            xmlWriter.WriteString(Translate.T("Test object information"));
            xmlWriter.WriteEndElement(); // h2


            xmlWriter.WriteStartElement("table");
            xmlWriter.WriteStartElement("tbody");

            // An empty object name is written when the sweep's object type id is unknown.
            MeasurementObject measurementObject = MeasurementObject.ObjectFromId(sweep.ObjectTypeId);
            if (measurementObject != null)
            {
                WriteValue(xmlWriter, Translate.T("Test object:"), AppCore.application.GetObjectTypeFriendlyName(measurementObject.Type));
            }
            else
            {
                WriteValue(xmlWriter, Translate.T("Test object:"), "");
            }

            string m = "";
            string sn = "";
            string v = "";
            string vg = "";
            string mva = "";
            string t = "";
            string c = "";
            string cl = "";
            string cm = "";
            string des = "";
            string freq = "";

            // Walks the sub-nameplates. Each one with a registered skin is passed through that
            // skin's ExportNameplate and then read if it is an instrument transformer or a
            // transformer. Later matches overwrite earlier ones, so the last matching
            // sub-nameplate supplies the values.
            foreach (KeyValuePair<string, SubNameplate> s in nameplate.SubNameplates)
            {
                string key = s.Key;
                SubNameplate si = s.Value;
                Type value = null;
                
                if (AppCore.application.SubNameplateSkins.TryGetValue(s.Key, out value))
                {
                    // A new skin instance is created from the registered type for each matching
                    // sub-nameplate. ExportNameplate runs before the fields are read.
                    ISubNameplateSkin skin = (System.Activator.CreateInstance(value) as ISubNameplateSkin);
                    skin.ExportNameplate(si);

                    // InstrumentTransformer is tested before Transformer, so a sub-nameplate of
                    // both types takes this branch. This branch sets no vector group or MVA and
                    // clears the core type.
                    if(si is InstrumentTransformer)
                    {
                        var instrument = si as InstrumentTransformer;
                        m = SafeText(instrument.Manufacturer);
                        string y = SafeText(instrument.Year);
                        sn = SafeText(instrument.Serial);
                        v = SafeText(instrument.Voltage);
                        t = SafeText(instrument.Type);
                        if (instrument.Cooling != null)
                        {
                            c = SafeText(instrument.Cooling.Name);
                        }
                        else
                        {
                            c = "";
                        }

                        cl = SafeText(instrument.CoolingClass);
                        cm = "";
                        des = SafeText(instrument.Designation);
                        freq = SafeText(instrument.Frequency);
                        if (instrument.Material != null)
                        {
                            string mat = SafeText(instrument.Material.Name);
                        }

                    }
                    else if( si is Transformer)
                    {
                        var transformer = si as Transformer;
                        m = SafeText(transformer.Manufacturer);
                        string y = SafeText(transformer.Year);
                        sn = SafeText(transformer.Serial);
                        v = SafeText(transformer.Voltage);
                        vg = SafeText(transformer.VectorGroup);
                        mva = SafeText(transformer.MVA);
                        t = SafeText(transformer.Type);
                        if (transformer.Cooling != null)
                        {
                            c = SafeText(transformer.Cooling.Name);
                        }
                        else
                        {
                            c = "";
                        }

                        cl = SafeText(transformer.CoolingClass);

                        if (transformer.CoreType != null)
                        {
                            cm = SafeText(transformer.CoreType.Name);
                        }
                        else
                        {
                            cm = "";
                        }

                        des = SafeText(transformer.Designation);
                        freq = SafeText(transformer.Frequency);
                        if (transformer.Material != null) { 
                            string mat = SafeText(transformer.Material.Name);
                        }
                    }
                }
            }
            
            // The rows are written even when their values are empty. Core type and coolant names
            // pass through Translate.T; the other values are shown as stored.
            WriteValue(xmlWriter, Translate.T("Designation:"), des);
            WriteValue(xmlWriter, Translate.T("Manufacturer:"), m);
            WriteValue(xmlWriter, Translate.T("Type:"), t);
            WriteValue(xmlWriter, Translate.T("Core type:"), Translate.T(cm));

            WriteValue(xmlWriter, Translate.T("Serial no:"), sn);

            WriteValue(xmlWriter, Translate.T("Coolant:"), Translate.T(c));
            WriteValue(xmlWriter, Translate.T("Cooling class:"), cl);
            WriteValue(xmlWriter, Translate.T("Voltage (kV):"), v);
            WriteValue(xmlWriter, Translate.T("MVA:"), mva);
            WriteValue(xmlWriter, Translate.T("Vector group:"), vg);
            WriteValue(xmlWriter, Translate.T("Frequency:"), freq);

            xmlWriter.WriteEndElement(); // tbody
            xmlWriter.WriteEndElement(); // table

            xmlWriter.WriteEndElement(); // div
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            // The settings dialog is shown modeless. Settings are read while the report is
            // written, so changes apply to the next export.
            ReportSettingsDialog dlg = new ReportSettingsDialog();
            dlg.Show();
        }

        private void PDFHTMLReportDialog_Load(object sender, EventArgs e)
        {
            // The tree's handle exists by the time Load fires, and the double-click filter needs
            // that handle to attach.
            treeViewHelper = new TreeViewSuppressDoubleClick(treeView1);
        }

        Belrilio.Controls.BelrilioButton btnGenerateWord;
        Belrilio.Controls.BelrilioButton btnGenerateHTML;
        Belrilio.Controls.BelrilioButton btnGeneratePDF;

        /// <summary>
        /// Graph picture size in pixels. Each export button resets it before generation: 669x428
        /// for HTML and PDF, 550x400 for Word.
        /// </summary>
        private int graphWidth = 669;
        private int graphHeight = 428;

        private Belrilio.Controls.BelrilioSquare belrilioSquare2;
        /// <summary>
        /// Checked-child counts above this value make VerifyOK show its warning.
        /// </summary>
        public const int maxAllowedSweeps = 100;
        /// <summary>
        /// Sentinel for a value that was not computed, compared by exact equality in GetValueText
        /// and the ITC tables. It is a tiny negative number and is distinct from NaN.
        /// </summary>
        private const double mInvalidValue = -1e-100;

        private TreeView treeView1;
        private TestBrowser.BrowserController browserController;
        private Belrilio.Controls.BelrilioButton btnClose;
        private Belrilio.Controls.BelrilioButton btnSettings;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ControlSkins.IControlSkin iControlSkin;
        /// <summary>
        /// Set by each export button and read by AddPageBreak and WriteITCGraph while the report is
        /// written.
        /// </summary>
        private ExportFormat exportFormat;

        /// <summary>
        /// The controls must exist before translation and Populate, which fills treeView1. Window
        /// placement is saved and loaded under the key "PDFHTMLReportDialog".
        /// </summary>
        public PDFHTMLReportDialog(TestBrowser.BrowserController browserController, ControlSkins.IControlSkin iControlSkin)
        {
            this.browserController = browserController;
            this.iControlSkin = iControlSkin;
          
            InitializeComponent();
            Translate.TranslateControls(this);

            // Populate runs once, here, so files added to the browser later appear only in a new
            // dialog.
            Populate();

            Jalrera.Settings.SettingsManager.AutoSaveLoadPlacement("PDFHTMLReportDialog", this);
        }

        Belrilio.Controls.BelrilioButton btnOldReport;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.belrilioSquare2 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.btnOldReport = new Belrilio.Controls.BelrilioButton();
            this.btnSettings = new Belrilio.Controls.BelrilioButton();
            this.btnGenerateWord = new Belrilio.Controls.BelrilioButton();
            this.btnGenerateHTML = new Belrilio.Controls.BelrilioButton();
            this.btnSelectAll = new Belrilio.Controls.BelrilioButton();
            this.btnGeneratePDF = new Belrilio.Controls.BelrilioButton();
            this.btnClose = new Belrilio.Controls.BelrilioButton();
            this.belrilioSquare1.SuspendLayout();
            this.belrilioSquare2.SuspendLayout();
            this.SuspendLayout();
            // 
            // belrilioSquare1
            // 
            this.belrilioSquare1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.belrilioSquare1.AutoScroll = true;
            this.belrilioSquare1.BackColor = System.Drawing.SystemColors.Window;
            this.belrilioSquare1.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare1.Controls.Add(this.treeView1);
            this.belrilioSquare1.Location = new System.Drawing.Point(12, 12);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare1.RoundCorners = Belrilio.Controls.Corners.All;
            this.belrilioSquare1.Size = new System.Drawing.Size(378, 323);
            this.belrilioSquare1.TabIndex = 0;
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            this.treeView1.ShowLines = false;
            this.treeView1.Size = new System.Drawing.Size(372, 317);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.node_AfterCheck);
            // 
            // belrilioSquare2
            // 
            this.belrilioSquare2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.belrilioSquare2.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare2.Controls.Add(this.btnOldReport);
            this.belrilioSquare2.Controls.Add(this.btnSettings);
            this.belrilioSquare2.Controls.Add(this.btnGenerateWord);
            this.belrilioSquare2.Controls.Add(this.btnGenerateHTML);
            this.belrilioSquare2.Controls.Add(this.btnSelectAll);
            this.belrilioSquare2.Controls.Add(this.btnGeneratePDF);
            this.belrilioSquare2.Controls.Add(this.btnClose);
            this.belrilioSquare2.Location = new System.Drawing.Point(396, 12);
            this.belrilioSquare2.Name = "belrilioSquare2";
            this.belrilioSquare2.RoundCorners = Belrilio.Controls.Corners.All;
            this.belrilioSquare2.Size = new System.Drawing.Size(142, 323);
            this.belrilioSquare2.TabIndex = 1;
            // 
            // btnOldReport
            // 
            this.btnOldReport.AdjustColor = false;
            this.btnOldReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOldReport.BorderColor = System.Drawing.Color.Black;
            this.btnOldReport.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnOldReport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOldReport.Font2 = null;
            this.btnOldReport.Location = new System.Drawing.Point(3, 105);
            this.btnOldReport.Name = "btnOldReport";
            this.btnOldReport.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnOldReport.Size = new System.Drawing.Size(136, 38);
            this.btnOldReport.Split = false;
            this.btnOldReport.SplitFont = null;
            this.btnOldReport.SplitSize = 30;
            this.btnOldReport.SplitText = null;
            this.btnOldReport.TabIndex = 14;
            this.btnOldReport.Text = "Single Sweep";
            this.btnOldReport.Text2 = null;
            this.btnOldReport.TextFlashColor = System.Drawing.Color.Empty;
            this.btnOldReport.Click += new System.EventHandler(this.btnOldReport_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.AdjustColor = false;
            this.btnSettings.BorderColor = System.Drawing.Color.Black;
            this.btnSettings.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnSettings.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettings.Font2 = null;
            this.btnSettings.Location = new System.Drawing.Point(3, 61);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnSettings.Size = new System.Drawing.Size(136, 38);
            this.btnSettings.Split = false;
            this.btnSettings.SplitFont = null;
            this.btnSettings.SplitSize = 30;
            this.btnSettings.SplitText = null;
            this.btnSettings.TabIndex = 13;
            this.btnSettings.Text = "Settings";
            this.btnSettings.Text2 = null;
            this.btnSettings.TextFlashColor = System.Drawing.Color.Empty;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnGenerateWord
            // 
            this.btnGenerateWord.AdjustColor = false;
            this.btnGenerateWord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerateWord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(222)))), ((int)(((byte)(88)))));
            this.btnGenerateWord.BorderColor = System.Drawing.Color.Black;
            this.btnGenerateWord.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnGenerateWord.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerateWord.Font2 = null;
            this.btnGenerateWord.Location = new System.Drawing.Point(3, 238);
            this.btnGenerateWord.Name = "btnGenerateWord";
            this.btnGenerateWord.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnGenerateWord.Size = new System.Drawing.Size(136, 38);
            this.btnGenerateWord.Split = false;
            this.btnGenerateWord.SplitFont = null;
            this.btnGenerateWord.SplitSize = 30;
            this.btnGenerateWord.SplitText = null;
            this.btnGenerateWord.TabIndex = 12;
            this.btnGenerateWord.Text = "MS Word";
            this.btnGenerateWord.Text2 = null;
            this.btnGenerateWord.TextFlashColor = System.Drawing.Color.Empty;
            this.btnGenerateWord.Click += new System.EventHandler(this.btnGenerateWord_Click);
            // 
            // btnGenerateHTML
            // 
            this.btnGenerateHTML.AdjustColor = false;
            this.btnGenerateHTML.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerateHTML.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(222)))), ((int)(((byte)(88)))));
            this.btnGenerateHTML.BorderColor = System.Drawing.Color.Black;
            this.btnGenerateHTML.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnGenerateHTML.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerateHTML.Font2 = null;
            this.btnGenerateHTML.Location = new System.Drawing.Point(3, 150);
            this.btnGenerateHTML.Name = "btnGenerateHTML";
            this.btnGenerateHTML.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnGenerateHTML.Size = new System.Drawing.Size(136, 38);
            this.btnGenerateHTML.Split = false;
            this.btnGenerateHTML.SplitFont = null;
            this.btnGenerateHTML.SplitSize = 30;
            this.btnGenerateHTML.SplitText = null;
            this.btnGenerateHTML.TabIndex = 11;
            this.btnGenerateHTML.Text = "HTML";
            this.btnGenerateHTML.Text2 = null;
            this.btnGenerateHTML.TextFlashColor = System.Drawing.Color.Empty;
            this.btnGenerateHTML.Click += new System.EventHandler(this.btnGenerateHTML_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.AdjustColor = false;
            this.btnSelectAll.BorderColor = System.Drawing.Color.Black;
            this.btnSelectAll.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnSelectAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSelectAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectAll.Font2 = null;
            this.btnSelectAll.Location = new System.Drawing.Point(0, 0);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnSelectAll.Size = new System.Drawing.Size(142, 38);
            this.btnSelectAll.Split = false;
            this.btnSelectAll.SplitFont = null;
            this.btnSelectAll.SplitSize = 30;
            this.btnSelectAll.SplitText = null;
            this.btnSelectAll.TabIndex = 10;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.Text2 = null;
            this.btnSelectAll.TextFlashColor = System.Drawing.Color.Empty;
            this.btnSelectAll.Click += new System.EventHandler(this.belrilioButtonSelectAll_Click);
            // 
            // btnGeneratePDF
            // 
            this.btnGeneratePDF.AdjustColor = false;
            this.btnGeneratePDF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGeneratePDF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(222)))), ((int)(((byte)(88)))));
            this.btnGeneratePDF.BorderColor = System.Drawing.Color.Black;
            this.btnGeneratePDF.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnGeneratePDF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGeneratePDF.Font2 = null;
            this.btnGeneratePDF.Location = new System.Drawing.Point(3, 194);
            this.btnGeneratePDF.Name = "btnGeneratePDF";
            this.btnGeneratePDF.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnGeneratePDF.Size = new System.Drawing.Size(136, 38);
            this.btnGeneratePDF.Split = false;
            this.btnGeneratePDF.SplitFont = null;
            this.btnGeneratePDF.SplitSize = 30;
            this.btnGeneratePDF.SplitText = null;
            this.btnGeneratePDF.TabIndex = 9;
            this.btnGeneratePDF.Text = "PDF";
            this.btnGeneratePDF.Text2 = null;
            this.btnGeneratePDF.TextFlashColor = System.Drawing.Color.Empty;
            this.btnGeneratePDF.Click += new System.EventHandler(this.btnGeneratePDF_Click);
            // 
            // btnClose
            // 
            this.btnClose.AdjustColor = false;
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(111)))), ((int)(((byte)(111)))));
            this.btnClose.BorderColor = System.Drawing.Color.Black;
            this.btnClose.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnClose.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Font2 = null;
            this.btnClose.Location = new System.Drawing.Point(3, 282);
            this.btnClose.Name = "btnClose";
            this.btnClose.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnClose.Size = new System.Drawing.Size(136, 38);
            this.btnClose.Split = false;
            this.btnClose.SplitFont = null;
            this.btnClose.SplitSize = 30;
            this.btnClose.SplitText = null;
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.Text2 = null;
            this.btnClose.TextFlashColor = System.Drawing.Color.Empty;
            this.btnClose.Click += new System.EventHandler(this.belrilioButtonClose_Click);
            // 
            // PDFHTMLReportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 347);
            this.Controls.Add(this.belrilioSquare2);
            this.Controls.Add(this.belrilioSquare1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 310);
            this.Name = "PDFHTMLReportDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report Generator";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReportDialog_FormClosed);
            this.Load += new System.EventHandler(this.PDFHTMLReportDialog_Load);
            this.belrilioSquare1.ResumeLayout(false);
            this.belrilioSquare2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
