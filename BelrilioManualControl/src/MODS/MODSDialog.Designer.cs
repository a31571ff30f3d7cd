using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GraphClr;
using Belrilio.Controls;
using Belrilio.Math;
using Belrilio.Parser;
using Belrilio.Popup;

namespace Belrilio.ManualControl.MODS
{
    public partial class MODSDialog : Form
	{
		/// <summary>
		/// Layout stays suspended until every control is configured, and Enter triggers Analyze as
		/// the accept button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MODSDialog));
			this.splitter = new System.Windows.Forms.SplitContainer();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabFreq = new System.Windows.Forms.TabPage();
			this.graphControl1 = new GraphClr.GraphControl();
			this.graphControl4 = new GraphClr.GraphControl();
			this.belrilioLayoutPanel2 = new Belrilio.Controls.BelrilioLayoutPanel();
			this.checkCprim = new Belrilio.Controls.BelrilioCheckBox();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.checkCbis = new Belrilio.Controls.BelrilioCheckBox();
			this.checkDF = new Belrilio.Controls.BelrilioCheckBox();
			this.checkPF = new Belrilio.Controls.BelrilioCheckBox();
			this.tabTemp = new System.Windows.Forms.TabPage();
			this.graphControl2 = new GraphClr.GraphControl();
			this.belrilioLayoutPanel3 = new Belrilio.Controls.BelrilioLayoutPanel();
			this.checkCprimT = new Belrilio.Controls.BelrilioCheckBox();
			this.checkCbisT = new Belrilio.Controls.BelrilioCheckBox();
			this.checkDFT = new Belrilio.Controls.BelrilioCheckBox();
			this.checkPFT = new Belrilio.Controls.BelrilioCheckBox();
			this.tabTime = new System.Windows.Forms.TabPage();
			this.graphControl3 = new GraphClr.GraphControl();
			this.tabSettings = new System.Windows.Forms.TabPage();
			this.belrilioSquare3 = new Belrilio.Controls.BelrilioSquare(this.components);
			this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
			this.belrilioLabelMat2 = new Belrilio.Controls.BelrilioLabel();
			this.labelMat2Temp = new Belrilio.Controls.BelrilioLabel();
			this.textMat2Temp = new Belrilio.Controls.FineCourseEdit();
			this.labelMat2Name = new Belrilio.Controls.BelrilioLabel();
			this.labelMat2ActEv = new Belrilio.Controls.BelrilioLabel();
			this.textMat2ActEv = new Belrilio.Controls.FineCourseEdit();
			this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
			this.textMat2CondMin = new Belrilio.Controls.FineCourseEdit();
			this.labelMat2CondMin = new Belrilio.Controls.BelrilioLabel();
			this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
			this.textMat2CondMax = new Belrilio.Controls.FineCourseEdit();
			this.labelMat2CondMax = new Belrilio.Controls.BelrilioLabel();
			this.labelMat2Perm = new Belrilio.Controls.BelrilioLabel();
			this.labelMat2Cond = new Belrilio.Controls.BelrilioLabel();
			this.textMat2Perm = new Belrilio.Controls.FineCourseEdit();
			this.textMat2Cond = new Belrilio.Controls.FineCourseEdit();
			this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.belrilioLabelMat1 = new Belrilio.Controls.BelrilioLabel();
			this.labelMat1Temp = new Belrilio.Controls.BelrilioLabel();
			this.textMat1Temp = new Belrilio.Controls.FineCourseEdit();
			this.labelMat1Name = new Belrilio.Controls.BelrilioLabel();
			this.labelMat1ActEv = new Belrilio.Controls.BelrilioLabel();
			this.textMat1ActEv = new Belrilio.Controls.FineCourseEdit();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.labelMat1TempMin = new Belrilio.Controls.BelrilioLabel();
			this.textMat1MoistMin = new Belrilio.Controls.FineCourseEdit();
			this.labelMat1MoistMin = new Belrilio.Controls.BelrilioLabel();
			this.textMat1TempMin = new Belrilio.Controls.FineCourseEdit();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.textMat1MoistMax = new Belrilio.Controls.FineCourseEdit();
			this.labelMat1MoistMax = new Belrilio.Controls.BelrilioLabel();
			this.labelMat1TempMax = new Belrilio.Controls.BelrilioLabel();
			this.textMat1TempMax = new Belrilio.Controls.FineCourseEdit();
			this.belrilioSquare2 = new Belrilio.Controls.BelrilioSquare(this.components);
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.belrilioLabel1 = new Belrilio.Controls.BelrilioLabel();
			this.labelMinY = new Belrilio.Controls.BelrilioLabel();
			this.labelMinX = new Belrilio.Controls.BelrilioLabel();
			this.textMinX = new Belrilio.Controls.FineCourseEdit();
			this.textMaxX = new Belrilio.Controls.FineCourseEdit();
			this.textMinY = new Belrilio.Controls.FineCourseEdit();
			this.textMaxY = new Belrilio.Controls.FineCourseEdit();
			this.labelMaxX = new Belrilio.Controls.BelrilioLabel();
			this.labelMaxY = new Belrilio.Controls.BelrilioLabel();
			this.checkGeoOverride = new Belrilio.Controls.BelrilioCheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.belrilioLayoutPanel1 = new Belrilio.Controls.BelrilioLayoutPanel();
			this.groupBoxGeo = new System.Windows.Forms.GroupBox();
			this.checkCap = new Belrilio.Controls.BelrilioCheckBox();
			this.checkY = new Belrilio.Controls.BelrilioCheckBox();
			this.checkX = new Belrilio.Controls.BelrilioCheckBox();
			this.labelCap = new Belrilio.Controls.BelrilioLabel();
			this.textCap = new Belrilio.Controls.FineCourseEdit();
			this.labelY = new Belrilio.Controls.BelrilioLabel();
			this.textY = new Belrilio.Controls.FineCourseEdit();
			this.textX = new Belrilio.Controls.FineCourseEdit();
			this.labelX = new Belrilio.Controls.BelrilioLabel();
			this.groupBoxMaterial1 = new System.Windows.Forms.GroupBox();
			this.checkMoist = new Belrilio.Controls.BelrilioCheckBox();
			this.labelTemp = new Belrilio.Controls.BelrilioLabel();
			this.textTemp = new Belrilio.Controls.FineCourseEdit();
			this.textMoist = new Belrilio.Controls.FineCourseEdit();
			this.labelMoist = new Belrilio.Controls.BelrilioLabel();
			this.labelMaterial1 = new Belrilio.Controls.BelrilioLabel();
			this.comboMaterial1 = new System.Windows.Forms.ComboBox();
			this.groupBoxMaterial2 = new System.Windows.Forms.GroupBox();
			this.textCondDFPF = new Belrilio.Controls.FineCourseEdit();
			this.checkCond = new Belrilio.Controls.BelrilioCheckBox();
			this.labelCond = new Belrilio.Controls.BelrilioLabel();
			this.textCond = new Belrilio.Controls.FineCourseEdit();
			this.labelMaterial2 = new Belrilio.Controls.BelrilioLabel();
			this.comboMaterial2 = new System.Windows.Forms.ComboBox();
			this.groupExtra = new System.Windows.Forms.GroupBox();
			this.checkRange = new Belrilio.Controls.BelrilioCheckBox();
			this.labelStopFreq = new Belrilio.Controls.BelrilioLabel();
			this.textStopF = new Belrilio.Controls.FineCourseEdit();
			this.textStartF = new Belrilio.Controls.FineCourseEdit();
			this.labelStartFreq = new Belrilio.Controls.BelrilioLabel();
			this.groupBoxMatch = new System.Windows.Forms.GroupBox();
			this.buttonMatch = new Belrilio.Controls.BelrilioButton();
			this.comboMethod = new System.Windows.Forms.ComboBox();
			this.labelMethod = new Belrilio.Controls.BelrilioLabel();
			this.labelMinFound = new Belrilio.Controls.BelrilioLabel();
			this.textMinFound = new System.Windows.Forms.TextBox();
			this.textTime = new System.Windows.Forms.TextBox();
			this.labelTime = new Belrilio.Controls.BelrilioLabel();
			this.textError = new System.Windows.Forms.TextBox();
			this.labelError = new Belrilio.Controls.BelrilioLabel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.btnOK = new Belrilio.Controls.BelrilioButton();
			this.btnCancel = new Belrilio.Controls.BelrilioButton();
			this.buttonColor = new Belrilio.Controls.BelrilioButton();
			((System.ComponentModel.ISupportInitialize)(this.splitter)).BeginInit();
			this.splitter.Panel1.SuspendLayout();
			this.splitter.Panel2.SuspendLayout();
			this.splitter.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabFreq.SuspendLayout();
			this.belrilioLayoutPanel2.SuspendLayout();
			this.tabTemp.SuspendLayout();
			this.belrilioLayoutPanel3.SuspendLayout();
			this.tabTime.SuspendLayout();
			this.tabSettings.SuspendLayout();
			this.belrilioSquare3.SuspendLayout();
			this.tableLayoutPanel6.SuspendLayout();
			this.tableLayoutPanel7.SuspendLayout();
			this.tableLayoutPanel8.SuspendLayout();
			this.belrilioSquare1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			this.belrilioSquare2.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.belrilioLayoutPanel1.SuspendLayout();
			this.groupBoxGeo.SuspendLayout();
			this.groupBoxMaterial1.SuspendLayout();
			this.groupBoxMaterial2.SuspendLayout();
			this.groupExtra.SuspendLayout();
			this.groupBoxMatch.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitter
			// 
			this.splitter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitter.Location = new System.Drawing.Point(0, 0);
			this.splitter.Name = "splitter";
			this.splitter.Panel1.Controls.Add(this.tabControl1);
			this.splitter.Panel2.Controls.Add(this.panel1);
			this.splitter.Panel2MinSize = 200;
			this.splitter.Size = new System.Drawing.Size(880, 712);
			this.splitter.SplitterDistance = 547;
			this.splitter.TabIndex = 2;
			this.splitter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseDown);
			this.splitter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseMove);
			this.splitter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitter_MouseUp);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabFreq);
			this.tabControl1.Controls.Add(this.tabTemp);
			this.tabControl1.Controls.Add(this.tabTime);
			this.tabControl1.Controls.Add(this.tabSettings);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.tabControl1.ItemSize = new System.Drawing.Size(100, 30);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Padding = new System.Drawing.Point(10, 3);
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(547, 712);
			this.tabControl1.TabIndex = 1;
			// 
			// tabFreq
			// 
			this.tabFreq.Controls.Add(this.graphControl1);
			this.tabFreq.Controls.Add(this.graphControl4);
			this.tabFreq.Controls.Add(this.belrilioLayoutPanel2);
			this.tabFreq.Location = new System.Drawing.Point(4, 34);
			this.tabFreq.Margin = new System.Windows.Forms.Padding(0);
			this.tabFreq.Name = "tabFreq";
			this.tabFreq.Size = new System.Drawing.Size(533, 567);
			this.tabFreq.TabIndex = 0;
			this.tabFreq.Text = "Frequency";
			this.tabFreq.UseVisualStyleBackColor = true;
			// 
			// graphControl1
			// 
			this.graphControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.graphControl1.Location = new System.Drawing.Point(0, 0);
			this.graphControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.graphControl1.Name = "graphControl1";
			this.graphControl1.Size = new System.Drawing.Size(533, 533);
			this.graphControl1.TabIndex = 0;
			// 
			// graphControl4
			// 
			this.graphControl4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.graphControl4.Location = new System.Drawing.Point(0, 0);
			this.graphControl4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.graphControl4.Name = "graphControl4";
			this.graphControl4.Size = new System.Drawing.Size(533, 533);
			this.graphControl4.TabIndex = 0;
			// 
			// belrilioLayoutPanel2
			// 
			this.belrilioLayoutPanel2.BackColor = System.Drawing.SystemColors.Control;
			this.belrilioLayoutPanel2.Controls.Add(this.checkCprim);
			this.belrilioLayoutPanel2.Controls.Add(this.checkCbis);
			this.belrilioLayoutPanel2.Controls.Add(this.checkDF);
			this.belrilioLayoutPanel2.Controls.Add(this.checkPF);
			this.belrilioLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.belrilioLayoutPanel2.LayoutOrientation = System.Windows.Forms.Orientation.Horizontal;
			this.belrilioLayoutPanel2.Location = new System.Drawing.Point(0, 533);
			this.belrilioLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.belrilioLayoutPanel2.Name = "belrilioLayoutPanel2";
			this.belrilioLayoutPanel2.Scrollable = true;
			this.belrilioLayoutPanel2.Size = new System.Drawing.Size(533, 34);
			this.belrilioLayoutPanel2.TabIndex = 1;
			// 
			// checkCprim
			// 
			this.checkCprim.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkCprim.ImageIndex = 1;
			this.checkCprim.ImageList = this.imageList;
			this.checkCprim.ImageMargin = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.checkCprim.ImageOverlay = false;
			this.checkCprim.Location = new System.Drawing.Point(3, 3);
			this.checkCprim.Name = "checkCprim";
			this.checkCprim.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.checkCprim.RoundedCorners = true;
			this.checkCprim.Size = new System.Drawing.Size(80, 28);
			this.checkCprim.TabIndex = 3;
			this.checkCprim.Text = "C";
			this.checkCprim.CheckedChanged += new System.EventHandler(this.OnModelClick);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "Circle.png");
			this.imageList.Images.SetKeyName(1, "SolidCircle.png");
			this.imageList.Images.SetKeyName(2, "Triangle.png");
			this.imageList.Images.SetKeyName(3, "SolidTriangle.png");
			this.imageList.Images.SetKeyName(4, "Square.png");
			this.imageList.Images.SetKeyName(5, "SolidSquare.png");
			// 
			// checkCbis
			// 
			this.checkCbis.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkCbis.ImageIndex = 4;
			this.checkCbis.ImageList = this.imageList;
			this.checkCbis.ImageMargin = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.checkCbis.ImageOverlay = false;
			this.checkCbis.Location = new System.Drawing.Point(89, 3);
			this.checkCbis.Name = "checkCbis";
			this.checkCbis.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.checkCbis.RoundedCorners = true;
			this.checkCbis.Size = new System.Drawing.Size(80, 28);
			this.checkCbis.TabIndex = 2;
			this.checkCbis.Text = "C''";
			this.checkCbis.CheckedChanged += new System.EventHandler(this.OnModelClick);
			// 
			// checkDF
			// 
			this.checkDF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkDF.ImageIndex = 0;
			this.checkDF.ImageList = this.imageList;
			this.checkDF.ImageMargin = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.checkDF.ImageOverlay = false;
			this.checkDF.Location = new System.Drawing.Point(175, 3);
			this.checkDF.Name = "checkDF";
			this.checkDF.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.checkDF.RoundedCorners = true;
			this.checkDF.Size = new System.Drawing.Size(95, 28);
			this.checkDF.TabIndex = 1;
			this.checkDF.Text = "%DF";
			this.checkDF.CheckedChanged += new System.EventHandler(this.OnModelClick);
			// 
			// checkPF
			// 
			this.checkPF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkPF.ImageIndex = 2;
			this.checkPF.ImageList = this.imageList;
			this.checkPF.ImageMargin = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.checkPF.ImageOverlay = false;
			this.checkPF.Location = new System.Drawing.Point(276, 3);
			this.checkPF.Name = "checkPF";
			this.checkPF.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.checkPF.RoundedCorners = true;
			this.checkPF.Size = new System.Drawing.Size(95, 28);
			this.checkPF.TabIndex = 0;
			this.checkPF.Text = "%PF";
			this.checkPF.CheckedChanged += new System.EventHandler(this.OnModelClick);
			// 
			// tabTemp
			// 
			this.tabTemp.Controls.Add(this.graphControl2);
			this.tabTemp.Controls.Add(this.belrilioLayoutPanel3);
			this.tabTemp.Location = new System.Drawing.Point(4, 34);
			this.tabTemp.Margin = new System.Windows.Forms.Padding(0);
			this.tabTemp.Name = "tabTemp";
			this.tabTemp.Size = new System.Drawing.Size(533, 567);
			this.tabTemp.TabIndex = 1;
			this.tabTemp.Text = "Temperature";
			this.tabTemp.UseVisualStyleBackColor = true;
			// 
			// graphControl2
			// 
			this.graphControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.graphControl2.Location = new System.Drawing.Point(0, 0);
			this.graphControl2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.graphControl2.Name = "graphControl2";
			this.graphControl2.Size = new System.Drawing.Size(533, 533);
			this.graphControl2.TabIndex = 0;
			// 
			// belrilioLayoutPanel3
			// 
			this.belrilioLayoutPanel3.BackColor = System.Drawing.SystemColors.Control;
			this.belrilioLayoutPanel3.Controls.Add(this.checkCprimT);
			this.belrilioLayoutPanel3.Controls.Add(this.checkCbisT);
			this.belrilioLayoutPanel3.Controls.Add(this.checkDFT);
			this.belrilioLayoutPanel3.Controls.Add(this.checkPFT);
			this.belrilioLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.belrilioLayoutPanel3.LayoutOrientation = System.Windows.Forms.Orientation.Horizontal;
			this.belrilioLayoutPanel3.Location = new System.Drawing.Point(0, 533);
			this.belrilioLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
			this.belrilioLayoutPanel3.Name = "belrilioLayoutPanel3";
			this.belrilioLayoutPanel3.Scrollable = true;
			this.belrilioLayoutPanel3.Size = new System.Drawing.Size(533, 34);
			this.belrilioLayoutPanel3.TabIndex = 2;
			// 
			// checkCprimT
			// 
			this.checkCprimT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkCprimT.ImageIndex = 1;
			this.checkCprimT.ImageList = this.imageList;
			this.checkCprimT.ImageMargin = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.checkCprimT.ImageOverlay = false;
			this.checkCprimT.Location = new System.Drawing.Point(3, 3);
			this.checkCprimT.Name = "checkCprimT";
			this.checkCprimT.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.checkCprimT.RoundedCorners = true;
			this.checkCprimT.Size = new System.Drawing.Size(80, 28);
			this.checkCprimT.TabIndex = 3;
			this.checkCprimT.Text = "C";
			this.checkCprimT.CheckedChanged += new System.EventHandler(this.OnModelClick);
			// 
			// checkCbisT
			// 
			this.checkCbisT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkCbisT.ImageIndex = 4;
			this.checkCbisT.ImageList = this.imageList;
			this.checkCbisT.ImageMargin = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.checkCbisT.ImageOverlay = false;
			this.checkCbisT.Location = new System.Drawing.Point(89, 3);
			this.checkCbisT.Name = "checkCbisT";
			this.checkCbisT.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.checkCbisT.RoundedCorners = true;
			this.checkCbisT.Size = new System.Drawing.Size(80, 28);
			this.checkCbisT.TabIndex = 2;
			this.checkCbisT.Text = "C''";
			this.checkCbisT.CheckedChanged += new System.EventHandler(this.OnModelClick);
			// 
			// checkDFT
			// 
			this.checkDFT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkDFT.ImageIndex = 0;
			this.checkDFT.ImageList = this.imageList;
			this.checkDFT.ImageMargin = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.checkDFT.ImageOverlay = false;
			this.checkDFT.Location = new System.Drawing.Point(175, 3);
			this.checkDFT.Name = "checkDFT";
			this.checkDFT.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.checkDFT.RoundedCorners = true;
			this.checkDFT.Size = new System.Drawing.Size(95, 28);
			this.checkDFT.TabIndex = 1;
			this.checkDFT.Text = "%DF";
			this.checkDFT.CheckedChanged += new System.EventHandler(this.OnModelClick);
			// 
			// checkPFT
			// 
			this.checkPFT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.checkPFT.ImageIndex = 2;
			this.checkPFT.ImageList = this.imageList;
			this.checkPFT.ImageMargin = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.checkPFT.ImageOverlay = false;
			this.checkPFT.Location = new System.Drawing.Point(276, 3);
			this.checkPFT.Name = "checkPFT";
			this.checkPFT.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.checkPFT.RoundedCorners = true;
			this.checkPFT.Size = new System.Drawing.Size(95, 28);
			this.checkPFT.TabIndex = 0;
			this.checkPFT.Text = "%PF";
			this.checkPFT.CheckedChanged += new System.EventHandler(this.OnModelClick);
			// 
			// tabTime
			// 
			this.tabTime.Controls.Add(this.graphControl3);
			this.tabTime.Location = new System.Drawing.Point(4, 34);
			this.tabTime.Name = "tabTime";
			this.tabTime.Padding = new System.Windows.Forms.Padding(3);
			this.tabTime.Size = new System.Drawing.Size(533, 567);
			this.tabTime.TabIndex = 2;
			this.tabTime.Text = "Time";
			this.tabTime.UseVisualStyleBackColor = true;
			// 
			// graphControl3
			// 
			this.graphControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.graphControl3.Location = new System.Drawing.Point(3, 3);
			this.graphControl3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.graphControl3.Name = "graphControl3";
			this.graphControl3.Size = new System.Drawing.Size(527, 561);
			this.graphControl3.TabIndex = 0;
			// 
			// tabSettings
			// 
			this.tabSettings.BackColor = System.Drawing.SystemColors.Control;
			this.tabSettings.Controls.Add(this.belrilioSquare3);
			this.tabSettings.Controls.Add(this.belrilioSquare1);
			this.tabSettings.Controls.Add(this.belrilioSquare2);
			this.tabSettings.Location = new System.Drawing.Point(4, 34);
			this.tabSettings.Name = "tabSettings";
			this.tabSettings.Padding = new System.Windows.Forms.Padding(3);
			this.tabSettings.Size = new System.Drawing.Size(539, 674);
			this.tabSettings.TabIndex = 3;
			this.tabSettings.Text = "Settings";
			// 
			// belrilioSquare3
			// 
			this.belrilioSquare3.BorderColor = System.Drawing.Color.Black;
			this.belrilioSquare3.Controls.Add(this.tableLayoutPanel6);
			this.belrilioSquare3.Dock = System.Windows.Forms.DockStyle.Top;
			this.belrilioSquare3.Location = new System.Drawing.Point(3, 291);
			this.belrilioSquare3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.belrilioSquare3.Name = "belrilioSquare3";
			this.belrilioSquare3.Padding = new System.Windows.Forms.Padding(3);
			this.belrilioSquare3.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight) | Belrilio.Controls.Corners.BottomLeft) | Belrilio.Controls.Corners.BottomRight)));
			this.belrilioSquare3.Size = new System.Drawing.Size(533, 193);
			this.belrilioSquare3.TabIndex = 4;
			// 
			// tableLayoutPanel6
			// 
			this.tableLayoutPanel6.ColumnCount = 2;
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel6.Controls.Add(this.belrilioLabelMat2, 0, 0);
			this.tableLayoutPanel6.Controls.Add(this.labelMat2Temp, 0, 1);
			this.tableLayoutPanel6.Controls.Add(this.textMat2Temp, 1, 1);
			this.tableLayoutPanel6.Controls.Add(this.labelMat2Name, 1, 0);
			this.tableLayoutPanel6.Controls.Add(this.labelMat2ActEv, 0, 2);
			this.tableLayoutPanel6.Controls.Add(this.textMat2ActEv, 1, 2);
			this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel7, 0, 5);
			this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel8, 1, 5);
			this.tableLayoutPanel6.Controls.Add(this.labelMat2Perm, 0, 3);
			this.tableLayoutPanel6.Controls.Add(this.labelMat2Cond, 0, 4);
			this.tableLayoutPanel6.Controls.Add(this.textMat2Perm, 1, 3);
			this.tableLayoutPanel6.Controls.Add(this.textMat2Cond, 1, 4);
			this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			this.tableLayoutPanel6.RowCount = 6;
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel6.Size = new System.Drawing.Size(527, 187);
			this.tableLayoutPanel6.TabIndex = 0;
			// 
			// belrilioLabelMat2
			// 
			this.belrilioLabelMat2.AutoSize = true;
			this.belrilioLabelMat2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.belrilioLabelMat2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.91842F, System.Drawing.FontStyle.Bold);
			this.belrilioLabelMat2.Location = new System.Drawing.Point(3, 0);
			this.belrilioLabelMat2.MaxFontScaleSize = 15.75F;
			this.belrilioLabelMat2.MinFontScaleSize = 0F;
			this.belrilioLabelMat2.Name = "belrilioLabelMat2";
			this.belrilioLabelMat2.OptimalFontSize = 15.75F;
			this.belrilioLabelMat2.Size = new System.Drawing.Size(257, 25);
			this.belrilioLabelMat2.TabIndex = 33;
			this.belrilioLabelMat2.Text = "Material 2";
			this.belrilioLabelMat2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelMat2Temp
			// 
			this.labelMat2Temp.AutoSize = true;
			this.labelMat2Temp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMat2Temp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMat2Temp.Location = new System.Drawing.Point(3, 25);
			this.labelMat2Temp.MaxFontScaleSize = 10F;
			this.labelMat2Temp.MinFontScaleSize = 8F;
			this.labelMat2Temp.Name = "labelMat2Temp";
			this.labelMat2Temp.OptimalFontSize = 10F;
			this.labelMat2Temp.Size = new System.Drawing.Size(257, 32);
			this.labelMat2Temp.TabIndex = 35;
			this.labelMat2Temp.Text = "Base Temp. (°C):";
			this.labelMat2Temp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textMat2Temp
			// 
			this.textMat2Temp.AcceptsReturn = true;
			this.textMat2Temp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textMat2Temp.Location = new System.Drawing.Point(266, 28);
			this.textMat2Temp.MaxValue = 1E+100D;
			this.textMat2Temp.MinValue = -1E+100D;
			this.textMat2Temp.Name = "textMat2Temp";
			this.textMat2Temp.NeverAllowOverflow = false;
			this.textMat2Temp.ReadOnly = true;
			this.textMat2Temp.ShowMinMax = false;
			this.textMat2Temp.Size = new System.Drawing.Size(258, 26);
			this.textMat2Temp.TabIndex = 38;
			this.textMat2Temp.Text = "0";
			this.textMat2Temp.Value = 0D;
			// 
			// labelMat2Name
			// 
			this.labelMat2Name.AutoSize = true;
			this.labelMat2Name.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMat2Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.91842F, System.Drawing.FontStyle.Bold);
			this.labelMat2Name.Location = new System.Drawing.Point(266, 0);
			this.labelMat2Name.MaxFontScaleSize = 15.75F;
			this.labelMat2Name.MinFontScaleSize = 0F;
			this.labelMat2Name.Name = "labelMat2Name";
			this.labelMat2Name.OptimalFontSize = 15.75F;
			this.labelMat2Name.Size = new System.Drawing.Size(258, 25);
			this.labelMat2Name.TabIndex = 39;
			this.labelMat2Name.Text = "Mineral oil";
			this.labelMat2Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelMat2ActEv
			// 
			this.labelMat2ActEv.AutoSize = true;
			this.labelMat2ActEv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMat2ActEv.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMat2ActEv.Location = new System.Drawing.Point(3, 57);
			this.labelMat2ActEv.MaxFontScaleSize = 10F;
			this.labelMat2ActEv.MinFontScaleSize = 8F;
			this.labelMat2ActEv.Name = "labelMat2ActEv";
			this.labelMat2ActEv.OptimalFontSize = 10F;
			this.labelMat2ActEv.Size = new System.Drawing.Size(257, 32);
			this.labelMat2ActEv.TabIndex = 35;
			this.labelMat2ActEv.Text = "Activation Energy (eV):";
			this.labelMat2ActEv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textMat2ActEv
			// 
			this.textMat2ActEv.AcceptsReturn = true;
			this.textMat2ActEv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textMat2ActEv.Location = new System.Drawing.Point(266, 60);
			this.textMat2ActEv.MaxValue = 1E+100D;
			this.textMat2ActEv.MinValue = -1E+100D;
			this.textMat2ActEv.Name = "textMat2ActEv";
			this.textMat2ActEv.NeverAllowOverflow = false;
			this.textMat2ActEv.ReadOnly = true;
			this.textMat2ActEv.ShowMinMax = false;
			this.textMat2ActEv.Size = new System.Drawing.Size(258, 26);
			this.textMat2ActEv.TabIndex = 38;
			this.textMat2ActEv.Text = "0";
			this.textMat2ActEv.Value = 0D;
			// 
			// tableLayoutPanel7
			// 
			this.tableLayoutPanel7.ColumnCount = 2;
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel7.Controls.Add(this.textMat2CondMin, 1, 0);
			this.tableLayoutPanel7.Controls.Add(this.labelMat2CondMin, 0, 0);
			this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 153);
			this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			this.tableLayoutPanel7.RowCount = 1;
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel7.Size = new System.Drawing.Size(263, 32);
			this.tableLayoutPanel7.TabIndex = 40;
			// 
			// textMat2CondMin
			// 
			this.textMat2CondMin.AcceptsReturn = true;
			this.textMat2CondMin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textMat2CondMin.Location = new System.Drawing.Point(121, 3);
			this.textMat2CondMin.MaxValue = 1E+100D;
			this.textMat2CondMin.MinValue = -1E+100D;
			this.textMat2CondMin.Name = "textMat2CondMin";
			this.textMat2CondMin.NeverAllowOverflow = false;
			this.textMat2CondMin.ReadOnly = true;
			this.textMat2CondMin.ShowMinMax = false;
			this.textMat2CondMin.Size = new System.Drawing.Size(139, 26);
			this.textMat2CondMin.TabIndex = 37;
			this.textMat2CondMin.Text = "0";
			this.textMat2CondMin.Value = 0D;
			// 
			// labelMat2CondMin
			// 
			this.labelMat2CondMin.AutoSize = true;
			this.labelMat2CondMin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMat2CondMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMat2CondMin.Location = new System.Drawing.Point(3, 0);
			this.labelMat2CondMin.MaxFontScaleSize = 10F;
			this.labelMat2CondMin.MinFontScaleSize = 8F;
			this.labelMat2CondMin.Name = "labelMat2CondMin";
			this.labelMat2CondMin.OptimalFontSize = 10F;
			this.labelMat2CondMin.Size = new System.Drawing.Size(112, 32);
			this.labelMat2CondMin.TabIndex = 35;
			this.labelMat2CondMin.Text = "Cond. Min (pS/m)";
			this.labelMat2CondMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tableLayoutPanel8
			// 
			this.tableLayoutPanel8.ColumnCount = 2;
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel8.Controls.Add(this.textMat2CondMax, 1, 0);
			this.tableLayoutPanel8.Controls.Add(this.labelMat2CondMax, 0, 0);
			this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel8.Location = new System.Drawing.Point(263, 153);
			this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel8.Name = "tableLayoutPanel8";
			this.tableLayoutPanel8.RowCount = 1;
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel8.Size = new System.Drawing.Size(264, 32);
			this.tableLayoutPanel8.TabIndex = 41;
			// 
			// textMat2CondMax
			// 
			this.textMat2CondMax.AcceptsReturn = true;
			this.textMat2CondMax.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textMat2CondMax.Location = new System.Drawing.Point(125, 3);
			this.textMat2CondMax.MaxValue = 1E+100D;
			this.textMat2CondMax.MinValue = -1E+100D;
			this.textMat2CondMax.Name = "textMat2CondMax";
			this.textMat2CondMax.NeverAllowOverflow = false;
			this.textMat2CondMax.ReadOnly = true;
			this.textMat2CondMax.ShowMinMax = false;
			this.textMat2CondMax.Size = new System.Drawing.Size(136, 26);
			this.textMat2CondMax.TabIndex = 37;
			this.textMat2CondMax.Text = "0";
			this.textMat2CondMax.Value = 0D;
			// 
			// labelMat2CondMax
			// 
			this.labelMat2CondMax.AutoSize = true;
			this.labelMat2CondMax.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMat2CondMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMat2CondMax.Location = new System.Drawing.Point(3, 0);
			this.labelMat2CondMax.MaxFontScaleSize = 10F;
			this.labelMat2CondMax.MinFontScaleSize = 8F;
			this.labelMat2CondMax.Name = "labelMat2CondMax";
			this.labelMat2CondMax.OptimalFontSize = 10F;
			this.labelMat2CondMax.Size = new System.Drawing.Size(116, 32);
			this.labelMat2CondMax.TabIndex = 35;
			this.labelMat2CondMax.Text = "Cond. Max (pS/m)";
			this.labelMat2CondMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelMat2Perm
			// 
			this.labelMat2Perm.AutoSize = true;
			this.labelMat2Perm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMat2Perm.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMat2Perm.Location = new System.Drawing.Point(3, 89);
			this.labelMat2Perm.MaxFontScaleSize = 10F;
			this.labelMat2Perm.MinFontScaleSize = 8F;
			this.labelMat2Perm.Name = "labelMat2Perm";
			this.labelMat2Perm.OptimalFontSize = 10F;
			this.labelMat2Perm.Size = new System.Drawing.Size(257, 32);
			this.labelMat2Perm.TabIndex = 35;
			this.labelMat2Perm.Text = "Relative Permittivity:";
			this.labelMat2Perm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelMat2Cond
			// 
			this.labelMat2Cond.AutoSize = true;
			this.labelMat2Cond.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMat2Cond.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMat2Cond.Location = new System.Drawing.Point(3, 121);
			this.labelMat2Cond.MaxFontScaleSize = 10F;
			this.labelMat2Cond.MinFontScaleSize = 8F;
			this.labelMat2Cond.Name = "labelMat2Cond";
			this.labelMat2Cond.OptimalFontSize = 10F;
			this.labelMat2Cond.Size = new System.Drawing.Size(257, 32);
			this.labelMat2Cond.TabIndex = 35;
			this.labelMat2Cond.Text = "Default Cond. (pS/m):";
			this.labelMat2Cond.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textMat2Perm
			// 
			this.textMat2Perm.AcceptsReturn = true;
			this.textMat2Perm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textMat2Perm.Location = new System.Drawing.Point(266, 92);
			this.textMat2Perm.MaxValue = 1E+100D;
			this.textMat2Perm.MinValue = -1E+100D;
			this.textMat2Perm.Name = "textMat2Perm";
			this.textMat2Perm.NeverAllowOverflow = false;
			this.textMat2Perm.ReadOnly = true;
			this.textMat2Perm.ShowMinMax = false;
			this.textMat2Perm.Size = new System.Drawing.Size(258, 26);
			this.textMat2Perm.TabIndex = 38;
			this.textMat2Perm.Text = "0";
			this.textMat2Perm.Value = 0D;
			// 
			// textMat2Cond
			// 
			this.textMat2Cond.AcceptsReturn = true;
			this.textMat2Cond.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textMat2Cond.Location = new System.Drawing.Point(266, 124);
			this.textMat2Cond.MaxValue = 1E+100D;
			this.textMat2Cond.MinValue = -1E+100D;
			this.textMat2Cond.Name = "textMat2Cond";
			this.textMat2Cond.NeverAllowOverflow = false;
			this.textMat2Cond.ReadOnly = true;
			this.textMat2Cond.ShowMinMax = false;
			this.textMat2Cond.Size = new System.Drawing.Size(258, 26);
			this.textMat2Cond.TabIndex = 38;
			this.textMat2Cond.Text = "0";
			this.textMat2Cond.Value = 0D;
			// 
			// belrilioSquare1
			// 
			this.belrilioSquare1.BorderColor = System.Drawing.Color.Black;
			this.belrilioSquare1.Controls.Add(this.tableLayoutPanel2);
			this.belrilioSquare1.Dock = System.Windows.Forms.DockStyle.Top;
			this.belrilioSquare1.Location = new System.Drawing.Point(3, 133);
			this.belrilioSquare1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.belrilioSquare1.Name = "belrilioSquare1";
			this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(3);
			this.belrilioSquare1.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight) | Belrilio.Controls.Corners.BottomLeft) | Belrilio.Controls.Corners.BottomRight)));
			this.belrilioSquare1.Size = new System.Drawing.Size(533, 158);
			this.belrilioSquare1.TabIndex = 3;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Controls.Add(this.belrilioLabelMat1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.labelMat1Temp, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.textMat1Temp, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.labelMat1Name, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.labelMat1ActEv, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.textMat1ActEv, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 1, 3);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 4;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.Size = new System.Drawing.Size(527, 152);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// belrilioLabelMat1
			// 
			this.belrilioLabelMat1.AutoSize = true;
			this.belrilioLabelMat1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.belrilioLabelMat1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.91842F, System.Drawing.FontStyle.Bold);
			this.belrilioLabelMat1.Location = new System.Drawing.Point(3, 0);
			this.belrilioLabelMat1.MaxFontScaleSize = 15.75F;
			this.belrilioLabelMat1.MinFontScaleSize = 0F;
			this.belrilioLabelMat1.Name = "belrilioLabelMat1";
			this.belrilioLabelMat1.OptimalFontSize = 15.75F;
			this.belrilioLabelMat1.Size = new System.Drawing.Size(257, 25);
			this.belrilioLabelMat1.TabIndex = 33;
			this.belrilioLabelMat1.Text = "Material 1";
			this.belrilioLabelMat1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelMat1Temp
			// 
			this.labelMat1Temp.AutoSize = true;
			this.labelMat1Temp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMat1Temp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMat1Temp.Location = new System.Drawing.Point(3, 25);
			this.labelMat1Temp.MaxFontScaleSize = 10F;
			this.labelMat1Temp.MinFontScaleSize = 8F;
			this.labelMat1Temp.Name = "labelMat1Temp";
			this.labelMat1Temp.OptimalFontSize = 10F;
			this.labelMat1Temp.Size = new System.Drawing.Size(257, 32);
			this.labelMat1Temp.TabIndex = 35;
			this.labelMat1Temp.Text = "Base Temp. (°C):";
			this.labelMat1Temp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textMat1Temp
			// 
			this.textMat1Temp.AcceptsReturn = true;
			this.textMat1Temp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textMat1Temp.Location = new System.Drawing.Point(266, 28);
			this.textMat1Temp.MaxValue = 1E+100D;
			this.textMat1Temp.MinValue = -1E+100D;
			this.textMat1Temp.Name = "textMat1Temp";
			this.textMat1Temp.NeverAllowOverflow = false;
			this.textMat1Temp.ReadOnly = true;
			this.textMat1Temp.ShowMinMax = false;
			this.textMat1Temp.Size = new System.Drawing.Size(258, 26);
			this.textMat1Temp.TabIndex = 38;
			this.textMat1Temp.Text = "0";
			this.textMat1Temp.Value = 0D;
			// 
			// labelMat1Name
			// 
			this.labelMat1Name.AutoSize = true;
			this.labelMat1Name.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMat1Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.91842F, System.Drawing.FontStyle.Bold);
			this.labelMat1Name.Location = new System.Drawing.Point(266, 0);
			this.labelMat1Name.MaxFontScaleSize = 15.75F;
			this.labelMat1Name.MinFontScaleSize = 0F;
			this.labelMat1Name.Name = "labelMat1Name";
			this.labelMat1Name.OptimalFontSize = 15.75F;
			this.labelMat1Name.Size = new System.Drawing.Size(258, 25);
			this.labelMat1Name.TabIndex = 39;
			this.labelMat1Name.Text = "Cellulose";
			this.labelMat1Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelMat1ActEv
			// 
			this.labelMat1ActEv.AutoSize = true;
			this.labelMat1ActEv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMat1ActEv.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMat1ActEv.Location = new System.Drawing.Point(3, 57);
			this.labelMat1ActEv.MaxFontScaleSize = 10F;
			this.labelMat1ActEv.MinFontScaleSize = 8F;
			this.labelMat1ActEv.Name = "labelMat1ActEv";
			this.labelMat1ActEv.OptimalFontSize = 10F;
			this.labelMat1ActEv.Size = new System.Drawing.Size(257, 32);
			this.labelMat1ActEv.TabIndex = 35;
			this.labelMat1ActEv.Text = "Activation Energy (eV):";
			this.labelMat1ActEv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textMat1ActEv
			// 
			this.textMat1ActEv.AcceptsReturn = true;
			this.textMat1ActEv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textMat1ActEv.Location = new System.Drawing.Point(266, 60);
			this.textMat1ActEv.MaxValue = 1E+100D;
			this.textMat1ActEv.MinValue = -1E+100D;
			this.textMat1ActEv.Name = "textMat1ActEv";
			this.textMat1ActEv.NeverAllowOverflow = false;
			this.textMat1ActEv.ReadOnly = true;
			this.textMat1ActEv.ShowMinMax = false;
			this.textMat1ActEv.Size = new System.Drawing.Size(258, 26);
			this.textMat1ActEv.TabIndex = 38;
			this.textMat1ActEv.Text = "0";
			this.textMat1ActEv.Value = 0D;
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.ColumnCount = 2;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel4.Controls.Add(this.labelMat1TempMin, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.textMat1MoistMin, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.labelMat1MoistMin, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.textMat1TempMin, 1, 1);
			this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 89);
			this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 2;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(263, 71);
			this.tableLayoutPanel4.TabIndex = 40;
			// 
			// labelMat1TempMin
			// 
			this.labelMat1TempMin.AutoSize = true;
			this.labelMat1TempMin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMat1TempMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMat1TempMin.Location = new System.Drawing.Point(3, 35);
			this.labelMat1TempMin.MaxFontScaleSize = 10F;
			this.labelMat1TempMin.MinFontScaleSize = 8F;
			this.labelMat1TempMin.Name = "labelMat1TempMin";
			this.labelMat1TempMin.OptimalFontSize = 10F;
			this.labelMat1TempMin.Size = new System.Drawing.Size(109, 36);
			this.labelMat1TempMin.TabIndex = 38;
			this.labelMat1TempMin.Text = "Temp. Min (°C)";
			this.labelMat1TempMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textMat1MoistMin
			// 
			this.textMat1MoistMin.AcceptsReturn = true;
			this.textMat1MoistMin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textMat1MoistMin.Location = new System.Drawing.Point(118, 3);
			this.textMat1MoistMin.MaxValue = 1E+100D;
			this.textMat1MoistMin.MinValue = -1E+100D;
			this.textMat1MoistMin.Name = "textMat1MoistMin";
			this.textMat1MoistMin.NeverAllowOverflow = false;
			this.textMat1MoistMin.ReadOnly = true;
			this.textMat1MoistMin.ShowMinMax = false;
			this.textMat1MoistMin.Size = new System.Drawing.Size(142, 26);
			this.textMat1MoistMin.TabIndex = 37;
			this.textMat1MoistMin.Text = "0";
			this.textMat1MoistMin.Value = 0D;
			// 
			// labelMat1MoistMin
			// 
			this.labelMat1MoistMin.AutoSize = true;
			this.labelMat1MoistMin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMat1MoistMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMat1MoistMin.Location = new System.Drawing.Point(3, 0);
			this.labelMat1MoistMin.MaxFontScaleSize = 10F;
			this.labelMat1MoistMin.MinFontScaleSize = 8F;
			this.labelMat1MoistMin.Name = "labelMat1MoistMin";
			this.labelMat1MoistMin.OptimalFontSize = 10F;
			this.labelMat1MoistMin.Size = new System.Drawing.Size(109, 35);
			this.labelMat1MoistMin.TabIndex = 35;
			this.labelMat1MoistMin.Text = "Moisture Min (%)";
			this.labelMat1MoistMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textMat1TempMin
			// 
			this.textMat1TempMin.AcceptsReturn = true;
			this.textMat1TempMin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textMat1TempMin.Location = new System.Drawing.Point(118, 38);
			this.textMat1TempMin.MaxValue = 1E+100D;
			this.textMat1TempMin.MinValue = -1E+100D;
			this.textMat1TempMin.Name = "textMat1TempMin";
			this.textMat1TempMin.NeverAllowOverflow = false;
			this.textMat1TempMin.ReadOnly = true;
			this.textMat1TempMin.ShowMinMax = false;
			this.textMat1TempMin.Size = new System.Drawing.Size(142, 26);
			this.textMat1TempMin.TabIndex = 37;
			this.textMat1TempMin.Text = "0";
			this.textMat1TempMin.Value = 0D;
			// 
			// tableLayoutPanel5
			// 
			this.tableLayoutPanel5.ColumnCount = 2;
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel5.Controls.Add(this.textMat1MoistMax, 1, 0);
			this.tableLayoutPanel5.Controls.Add(this.labelMat1MoistMax, 0, 0);
			this.tableLayoutPanel5.Controls.Add(this.labelMat1TempMax, 0, 1);
			this.tableLayoutPanel5.Controls.Add(this.textMat1TempMax, 1, 1);
			this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel5.Location = new System.Drawing.Point(263, 89);
			this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 2;
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel5.Size = new System.Drawing.Size(264, 71);
			this.tableLayoutPanel5.TabIndex = 41;
			// 
			// textMat1MoistMax
			// 
			this.textMat1MoistMax.AcceptsReturn = true;
			this.textMat1MoistMax.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textMat1MoistMax.Location = new System.Drawing.Point(121, 3);
			this.textMat1MoistMax.MaxValue = 1E+100D;
			this.textMat1MoistMax.MinValue = -1E+100D;
			this.textMat1MoistMax.Name = "textMat1MoistMax";
			this.textMat1MoistMax.NeverAllowOverflow = false;
			this.textMat1MoistMax.ReadOnly = true;
			this.textMat1MoistMax.ShowMinMax = false;
			this.textMat1MoistMax.Size = new System.Drawing.Size(140, 26);
			this.textMat1MoistMax.TabIndex = 37;
			this.textMat1MoistMax.Text = "0";
			this.textMat1MoistMax.Value = 0D;
			// 
			// labelMat1MoistMax
			// 
			this.labelMat1MoistMax.AutoSize = true;
			this.labelMat1MoistMax.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMat1MoistMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMat1MoistMax.Location = new System.Drawing.Point(3, 0);
			this.labelMat1MoistMax.MaxFontScaleSize = 10F;
			this.labelMat1MoistMax.MinFontScaleSize = 8F;
			this.labelMat1MoistMax.Name = "labelMat1MoistMax";
			this.labelMat1MoistMax.OptimalFontSize = 10F;
			this.labelMat1MoistMax.Size = new System.Drawing.Size(112, 35);
			this.labelMat1MoistMax.TabIndex = 35;
			this.labelMat1MoistMax.Text = "Moisture Max (%)";
			this.labelMat1MoistMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelMat1TempMax
			// 
			this.labelMat1TempMax.AutoSize = true;
			this.labelMat1TempMax.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMat1TempMax.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMat1TempMax.Location = new System.Drawing.Point(3, 35);
			this.labelMat1TempMax.MaxFontScaleSize = 10F;
			this.labelMat1TempMax.MinFontScaleSize = 8F;
			this.labelMat1TempMax.Name = "labelMat1TempMax";
			this.labelMat1TempMax.OptimalFontSize = 10F;
			this.labelMat1TempMax.Size = new System.Drawing.Size(112, 36);
			this.labelMat1TempMax.TabIndex = 35;
			this.labelMat1TempMax.Text = "Temp. Max (°C)";
			this.labelMat1TempMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textMat1TempMax
			// 
			this.textMat1TempMax.AcceptsReturn = true;
			this.textMat1TempMax.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textMat1TempMax.Location = new System.Drawing.Point(121, 38);
			this.textMat1TempMax.MaxValue = 1E+100D;
			this.textMat1TempMax.MinValue = -1E+100D;
			this.textMat1TempMax.Name = "textMat1TempMax";
			this.textMat1TempMax.NeverAllowOverflow = false;
			this.textMat1TempMax.ReadOnly = true;
			this.textMat1TempMax.ShowMinMax = false;
			this.textMat1TempMax.Size = new System.Drawing.Size(140, 26);
			this.textMat1TempMax.TabIndex = 37;
			this.textMat1TempMax.Text = "0";
			this.textMat1TempMax.Value = 0D;
			// 
			// belrilioSquare2
			// 
			this.belrilioSquare2.BorderColor = System.Drawing.Color.Black;
			this.belrilioSquare2.Controls.Add(this.tableLayoutPanel3);
			this.belrilioSquare2.Dock = System.Windows.Forms.DockStyle.Top;
			this.belrilioSquare2.Location = new System.Drawing.Point(3, 3);
			this.belrilioSquare2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.belrilioSquare2.Name = "belrilioSquare2";
			this.belrilioSquare2.Padding = new System.Windows.Forms.Padding(3);
			this.belrilioSquare2.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight) | Belrilio.Controls.Corners.BottomLeft) | Belrilio.Controls.Corners.BottomRight)));
			this.belrilioSquare2.Size = new System.Drawing.Size(533, 130);
			this.belrilioSquare2.TabIndex = 2;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 5;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.Controls.Add(this.belrilioLabel1, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.labelMinY, 1, 3);
			this.tableLayoutPanel3.Controls.Add(this.labelMinX, 1, 2);
			this.tableLayoutPanel3.Controls.Add(this.textMinX, 2, 2);
			this.tableLayoutPanel3.Controls.Add(this.textMaxX, 4, 2);
			this.tableLayoutPanel3.Controls.Add(this.textMinY, 2, 3);
			this.tableLayoutPanel3.Controls.Add(this.textMaxY, 4, 3);
			this.tableLayoutPanel3.Controls.Add(this.labelMaxX, 3, 2);
			this.tableLayoutPanel3.Controls.Add(this.labelMaxY, 3, 3);
			this.tableLayoutPanel3.Controls.Add(this.checkGeoOverride, 0, 1);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 4;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(527, 124);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// belrilioLabel1
			// 
			this.belrilioLabel1.AutoSize = true;
			this.tableLayoutPanel3.SetColumnSpan(this.belrilioLabel1, 5);
			this.belrilioLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.belrilioLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.91842F, System.Drawing.FontStyle.Bold);
			this.belrilioLabel1.Location = new System.Drawing.Point(3, 0);
			this.belrilioLabel1.MaxFontScaleSize = 15.75F;
			this.belrilioLabel1.MinFontScaleSize = 0F;
			this.belrilioLabel1.Name = "belrilioLabel1";
			this.belrilioLabel1.OptimalFontSize = 15.75F;
			this.belrilioLabel1.Size = new System.Drawing.Size(521, 25);
			this.belrilioLabel1.TabIndex = 33;
			this.belrilioLabel1.Text = "Geometrical";
			this.belrilioLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelMinY
			// 
			this.labelMinY.AutoSize = true;
			this.labelMinY.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMinY.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMinY.Location = new System.Drawing.Point(23, 92);
			this.labelMinY.MaxFontScaleSize = 10F;
			this.labelMinY.MinFontScaleSize = 8F;
			this.labelMinY.Name = "labelMinY";
			this.labelMinY.OptimalFontSize = 10F;
			this.labelMinY.Size = new System.Drawing.Size(61, 32);
			this.labelMinY.TabIndex = 35;
			this.labelMinY.Text = "Min (Y%)";
			this.labelMinY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelMinX
			// 
			this.labelMinX.AutoSize = true;
			this.labelMinX.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMinX.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMinX.Location = new System.Drawing.Point(23, 60);
			this.labelMinX.MaxFontScaleSize = 10F;
			this.labelMinX.MinFontScaleSize = 8F;
			this.labelMinX.Name = "labelMinX";
			this.labelMinX.OptimalFontSize = 10F;
			this.labelMinX.Size = new System.Drawing.Size(61, 32);
			this.labelMinX.TabIndex = 34;
			this.labelMinX.Text = "Min (X%)";
			this.labelMinX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textMinX
			// 
			this.textMinX.AcceptsReturn = true;
			this.textMinX.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textMinX.Location = new System.Drawing.Point(90, 63);
			this.textMinX.MaxValue = 100D;
			this.textMinX.MinValue = 0D;
			this.textMinX.Name = "textMinX";
			this.textMinX.NeverAllowOverflow = false;
			this.textMinX.ShowMinMax = false;
			this.textMinX.Size = new System.Drawing.Size(178, 26);
			this.textMinX.TabIndex = 36;
			this.textMinX.Text = "0";
			this.textMinX.Value = 0D;
			// 
			// textMaxX
			// 
			this.textMaxX.AcceptsReturn = true;
			this.textMaxX.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textMaxX.Location = new System.Drawing.Point(345, 63);
			this.textMaxX.MaxValue = 100D;
			this.textMaxX.MinValue = 0D;
			this.textMaxX.Name = "textMaxX";
			this.textMaxX.NeverAllowOverflow = false;
			this.textMaxX.ShowMinMax = false;
			this.textMaxX.Size = new System.Drawing.Size(179, 26);
			this.textMaxX.TabIndex = 37;
			this.textMaxX.Text = "0";
			this.textMaxX.Value = 0D;
			// 
			// textMinY
			// 
			this.textMinY.AcceptsReturn = true;
			this.textMinY.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textMinY.Location = new System.Drawing.Point(90, 95);
			this.textMinY.MaxValue = 100D;
			this.textMinY.MinValue = 0D;
			this.textMinY.Name = "textMinY";
			this.textMinY.NeverAllowOverflow = false;
			this.textMinY.ShowMinMax = false;
			this.textMinY.Size = new System.Drawing.Size(178, 26);
			this.textMinY.TabIndex = 38;
			this.textMinY.Text = "0";
			this.textMinY.Value = 0D;
			// 
			// textMaxY
			// 
			this.textMaxY.AcceptsReturn = true;
			this.textMaxY.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textMaxY.Location = new System.Drawing.Point(345, 95);
			this.textMaxY.MaxValue = 100D;
			this.textMaxY.MinValue = 0D;
			this.textMaxY.Name = "textMaxY";
			this.textMaxY.NeverAllowOverflow = false;
			this.textMaxY.ShowMinMax = false;
			this.textMaxY.Size = new System.Drawing.Size(179, 26);
			this.textMaxY.TabIndex = 39;
			this.textMaxY.Text = "0";
			this.textMaxY.Value = 0D;
			// 
			// labelMaxX
			// 
			this.labelMaxX.AutoSize = true;
			this.labelMaxX.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMaxX.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMaxX.Location = new System.Drawing.Point(274, 60);
			this.labelMaxX.MaxFontScaleSize = 10F;
			this.labelMaxX.MinFontScaleSize = 8F;
			this.labelMaxX.Name = "labelMaxX";
			this.labelMaxX.OptimalFontSize = 10F;
			this.labelMaxX.Size = new System.Drawing.Size(65, 32);
			this.labelMaxX.TabIndex = 34;
			this.labelMaxX.Text = "Max (X%)";
			this.labelMaxX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelMaxY
			// 
			this.labelMaxY.AutoSize = true;
			this.labelMaxY.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMaxY.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.06993F);
			this.labelMaxY.Location = new System.Drawing.Point(274, 92);
			this.labelMaxY.MaxFontScaleSize = 100F;
			this.labelMaxY.MinFontScaleSize = 0F;
			this.labelMaxY.Name = "labelMaxY";
			this.labelMaxY.OptimalFontSize = 10F;
			this.labelMaxY.Size = new System.Drawing.Size(65, 32);
			this.labelMaxY.TabIndex = 35;
			this.labelMaxY.Text = "Max (Y%)";
			this.labelMaxY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkGeoOverride
			// 
			this.tableLayoutPanel3.SetColumnSpan(this.checkGeoOverride, 5);
			this.checkGeoOverride.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.checkGeoOverride.ImageMargin = new System.Windows.Forms.Padding(0);
			this.checkGeoOverride.Location = new System.Drawing.Point(3, 34);
			this.checkGeoOverride.Name = "checkGeoOverride";
			this.checkGeoOverride.RoundedCorners = true;
			this.checkGeoOverride.Size = new System.Drawing.Size(521, 23);
			this.checkGeoOverride.TabIndex = 40;
			this.checkGeoOverride.Text = "Change limits";
			this.checkGeoOverride.CheckedChanged += new System.EventHandler(this.checkGeoOverride_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.belrilioLayoutPanel1);
			this.panel1.Controls.Add(this.tableLayoutPanel1);
			this.panel1.Controls.Add(this.buttonColor);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(329, 712);
			this.panel1.TabIndex = 16;
			// 
			// belrilioLayoutPanel1
			// 
			this.belrilioLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.belrilioLayoutPanel1.Controls.Add(this.groupBoxGeo);
			this.belrilioLayoutPanel1.Controls.Add(this.groupBoxMaterial1);
			this.belrilioLayoutPanel1.Controls.Add(this.groupBoxMaterial2);
			this.belrilioLayoutPanel1.Controls.Add(this.groupExtra);
			this.belrilioLayoutPanel1.Controls.Add(this.groupBoxMatch);
			this.belrilioLayoutPanel1.Location = new System.Drawing.Point(0, 28);
			this.belrilioLayoutPanel1.Name = "belrilioLayoutPanel1";
			this.belrilioLayoutPanel1.Scrollable = true;
			this.belrilioLayoutPanel1.Size = new System.Drawing.Size(329, 637);
			this.belrilioLayoutPanel1.TabIndex = 26;
			// 
			// groupBoxGeo
			// 
			this.groupBoxGeo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxGeo.Controls.Add(this.checkCap);
			this.groupBoxGeo.Controls.Add(this.checkY);
			this.groupBoxGeo.Controls.Add(this.checkX);
			this.groupBoxGeo.Controls.Add(this.labelCap);
			this.groupBoxGeo.Controls.Add(this.textCap);
			this.groupBoxGeo.Controls.Add(this.labelY);
			this.groupBoxGeo.Controls.Add(this.textY);
			this.groupBoxGeo.Controls.Add(this.textX);
			this.groupBoxGeo.Controls.Add(this.labelX);
			this.groupBoxGeo.Location = new System.Drawing.Point(3, 3);
			this.groupBoxGeo.Name = "groupBoxGeo";
			this.groupBoxGeo.Size = new System.Drawing.Size(323, 101);
			this.groupBoxGeo.TabIndex = 9;
			this.groupBoxGeo.TabStop = false;
			this.groupBoxGeo.Text = "Geometrical";
			// 
			// checkCap
			// 
			this.checkCap.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.checkCap.Checked = true;
			this.checkCap.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkCap.ImageMargin = new System.Windows.Forms.Padding(0);
			this.checkCap.Location = new System.Drawing.Point(301, 73);
			this.checkCap.Name = "checkCap";
			this.checkCap.RoundedCorners = true;
			this.checkCap.Size = new System.Drawing.Size(16, 16);
			this.checkCap.TabIndex = 11;
			// 
			// checkY
			// 
			this.checkY.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.checkY.Checked = true;
			this.checkY.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkY.ImageMargin = new System.Windows.Forms.Padding(0);
			this.checkY.Location = new System.Drawing.Point(301, 47);
			this.checkY.Name = "checkY";
			this.checkY.RoundedCorners = true;
			this.checkY.Size = new System.Drawing.Size(16, 16);
			this.checkY.TabIndex = 10;
			// 
			// checkX
			// 
			this.checkX.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.checkX.Checked = true;
			this.checkX.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkX.ImageMargin = new System.Windows.Forms.Padding(0);
			this.checkX.Location = new System.Drawing.Point(301, 21);
			this.checkX.Name = "checkX";
			this.checkX.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight) | Belrilio.Controls.Corners.BottomLeft) | Belrilio.Controls.Corners.BottomRight)));
			this.checkX.RoundedCorners = true;
			this.checkX.Size = new System.Drawing.Size(16, 16);
			this.checkX.TabIndex = 9;
			// 
			// labelCap
			// 
			this.labelCap.AutoSize = true;
			this.labelCap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelCap.Location = new System.Drawing.Point(6, 74);
			this.labelCap.MaxFontScaleSize = 10F;
			this.labelCap.MinFontScaleSize = 8F;
			this.labelCap.Name = "labelCap";
			this.labelCap.OptimalFontSize = 10F;
			this.labelCap.Size = new System.Drawing.Size(44, 17);
			this.labelCap.TabIndex = 8;
			this.labelCap.Text = "C0 (F)";
			// 
			// textCap
			// 
			this.textCap.AcceptsReturn = true;
			this.textCap.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textCap.Location = new System.Drawing.Point(140, 71);
			this.textCap.MaxValue = 100D;
			this.textCap.MinValue = 0D;
			this.textCap.Name = "textCap";
			this.textCap.NeverAllowOverflow = false;
			this.textCap.ShowMinMax = true;
			this.textCap.Size = new System.Drawing.Size(157, 20);
			this.textCap.TabIndex = 6;
			this.textCap.Text = "0=MIN";
			this.textCap.Value = 0D;
			// 
			// labelY
			// 
			this.labelY.AutoSize = true;
			this.labelY.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelY.Location = new System.Drawing.Point(6, 48);
			this.labelY.MaxFontScaleSize = 10F;
			this.labelY.MinFontScaleSize = 8F;
			this.labelY.Name = "labelY";
			this.labelY.OptimalFontSize = 10F;
			this.labelY.Size = new System.Drawing.Size(76, 17);
			this.labelY.TabIndex = 3;
			this.labelY.Text = "Sticks (Y%)";
			// 
			// textY
			// 
			this.textY.AcceptsReturn = true;
			this.textY.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textY.Location = new System.Drawing.Point(140, 45);
			this.textY.MaxValue = 100D;
			this.textY.MinValue = 0D;
			this.textY.Name = "textY";
			this.textY.NeverAllowOverflow = false;
			this.textY.ShowMinMax = true;
			this.textY.Size = new System.Drawing.Size(157, 20);
			this.textY.TabIndex = 2;
			this.textY.Text = "20";
			this.textY.Value = 20D;
			// 
			// textX
			// 
			this.textX.AcceptsReturn = true;
			this.textX.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textX.Location = new System.Drawing.Point(140, 19);
			this.textX.MaxValue = 100D;
			this.textX.MinValue = 0D;
			this.textX.Name = "textX";
			this.textX.NeverAllowOverflow = false;
			this.textX.ShowMinMax = true;
			this.textX.Size = new System.Drawing.Size(157, 20);
			this.textX.TabIndex = 1;
			this.textX.Text = "20";
			this.textX.Value = 20D;
			// 
			// labelX
			// 
			this.labelX.AutoSize = true;
			this.labelX.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelX.Location = new System.Drawing.Point(6, 22);
			this.labelX.MaxFontScaleSize = 10F;
			this.labelX.MinFontScaleSize = 8F;
			this.labelX.Name = "labelX";
			this.labelX.OptimalFontSize = 10F;
			this.labelX.Size = new System.Drawing.Size(87, 17);
			this.labelX.TabIndex = 0;
			this.labelX.Text = "Barriers (X%)";
			// 
			// groupBoxMaterial1
			// 
			this.groupBoxMaterial1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxMaterial1.Controls.Add(this.checkMoist);
			this.groupBoxMaterial1.Controls.Add(this.labelTemp);
			this.groupBoxMaterial1.Controls.Add(this.textTemp);
			this.groupBoxMaterial1.Controls.Add(this.textMoist);
			this.groupBoxMaterial1.Controls.Add(this.labelMoist);
			this.groupBoxMaterial1.Controls.Add(this.labelMaterial1);
			this.groupBoxMaterial1.Controls.Add(this.comboMaterial1);
			this.groupBoxMaterial1.Location = new System.Drawing.Point(3, 110);
			this.groupBoxMaterial1.Name = "groupBoxMaterial1";
			this.groupBoxMaterial1.Size = new System.Drawing.Size(323, 97);
			this.groupBoxMaterial1.TabIndex = 10;
			this.groupBoxMaterial1.TabStop = false;
			this.groupBoxMaterial1.Text = "Material 1";
			// 
			// checkMoist
			// 
			this.checkMoist.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.checkMoist.Checked = true;
			this.checkMoist.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkMoist.ImageMargin = new System.Windows.Forms.Padding(0);
			this.checkMoist.Location = new System.Drawing.Point(301, 45);
			this.checkMoist.Name = "checkMoist";
			this.checkMoist.RoundedCorners = true;
			this.checkMoist.Size = new System.Drawing.Size(16, 16);
			this.checkMoist.TabIndex = 12;
			// 
			// labelTemp
			// 
			this.labelTemp.AutoSize = true;
			this.labelTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelTemp.Location = new System.Drawing.Point(6, 72);
			this.labelTemp.MaxFontScaleSize = 10F;
			this.labelTemp.MinFontScaleSize = 8F;
			this.labelTemp.Name = "labelTemp";
			this.labelTemp.OptimalFontSize = 10F;
			this.labelTemp.Size = new System.Drawing.Size(68, 17);
			this.labelTemp.TabIndex = 8;
			this.labelTemp.Text = "Temp (°C)";
			// 
			// textTemp
			// 
			this.textTemp.AcceptsReturn = true;
			this.textTemp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textTemp.Location = new System.Drawing.Point(140, 69);
			this.textTemp.MaxValue = 200D;
			this.textTemp.MinValue = -200D;
			this.textTemp.Name = "textTemp";
			this.textTemp.NeverAllowOverflow = false;
			this.textTemp.ShowMinMax = true;
			this.textTemp.Size = new System.Drawing.Size(157, 20);
			this.textTemp.TabIndex = 7;
			this.textTemp.Text = "20";
			this.textTemp.Value = 20D;
			// 
			// textMoist
			// 
			this.textMoist.AcceptsReturn = true;
			this.textMoist.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textMoist.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textMoist.Location = new System.Drawing.Point(140, 43);
			this.textMoist.MaxValue = 100D;
			this.textMoist.MinValue = 0D;
			this.textMoist.Name = "textMoist";
			this.textMoist.NeverAllowOverflow = false;
			this.textMoist.ShowMinMax = true;
			this.textMoist.Size = new System.Drawing.Size(157, 20);
			this.textMoist.TabIndex = 3;
			this.textMoist.Text = "1";
			this.textMoist.Value = 1D;
			// 
			// labelMoist
			// 
			this.labelMoist.AutoSize = true;
			this.labelMoist.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.labelMoist.Location = new System.Drawing.Point(6, 46);
			this.labelMoist.MaxFontScaleSize = 10F;
			this.labelMoist.MinFontScaleSize = 8F;
			this.labelMoist.Name = "labelMoist";
			this.labelMoist.OptimalFontSize = 10F;
			this.labelMoist.Size = new System.Drawing.Size(86, 17);
			this.labelMoist.TabIndex = 2;
			this.labelMoist.Text = "Moisture (%)";
			// 
			// labelMaterial1
			// 
			this.labelMaterial1.AutoSize = true;
			this.labelMaterial1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMaterial1.Location = new System.Drawing.Point(6, 19);
			this.labelMaterial1.MaxFontScaleSize = 10F;
			this.labelMaterial1.MinFontScaleSize = 8F;
			this.labelMaterial1.Name = "labelMaterial1";
			this.labelMaterial1.OptimalFontSize = 10F;
			this.labelMaterial1.Size = new System.Drawing.Size(54, 17);
			this.labelMaterial1.TabIndex = 1;
			this.labelMaterial1.Text = "Material";
			// 
			// comboMaterial1
			// 
			this.comboMaterial1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.comboMaterial1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMaterial1.FormattingEnabled = true;
			this.comboMaterial1.Location = new System.Drawing.Point(140, 16);
			this.comboMaterial1.Name = "comboMaterial1";
			this.comboMaterial1.Size = new System.Drawing.Size(177, 21);
			this.comboMaterial1.TabIndex = 0;
			this.comboMaterial1.SelectedIndexChanged += new System.EventHandler(this.comboMaterial1_SelectedIndexChanged);
			// 
			// groupBoxMaterial2
			// 
			this.groupBoxMaterial2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxMaterial2.Controls.Add(this.textCondDFPF);
			this.groupBoxMaterial2.Controls.Add(this.checkCond);
			this.groupBoxMaterial2.Controls.Add(this.labelCond);
			this.groupBoxMaterial2.Controls.Add(this.textCond);
			this.groupBoxMaterial2.Controls.Add(this.labelMaterial2);
			this.groupBoxMaterial2.Controls.Add(this.comboMaterial2);
			this.groupBoxMaterial2.Location = new System.Drawing.Point(3, 213);
			this.groupBoxMaterial2.Name = "groupBoxMaterial2";
			this.groupBoxMaterial2.Size = new System.Drawing.Size(323, 74);
			this.groupBoxMaterial2.TabIndex = 11;
			this.groupBoxMaterial2.TabStop = false;
			this.groupBoxMaterial2.Text = "Material 2";
			// 
			// textCondDFPF
			// 
			this.textCondDFPF.AcceptsReturn = true;
			this.textCondDFPF.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textCondDFPF.Location = new System.Drawing.Point(140, 46);
			this.textCondDFPF.MaxValue = 100D;
			this.textCondDFPF.MinValue = 0D;
			this.textCondDFPF.Name = "textCondDFPF";
			this.textCondDFPF.NeverAllowOverflow = false;
			this.textCondDFPF.ShowMinMax = true;
			this.textCondDFPF.Size = new System.Drawing.Size(157, 20);
			this.textCondDFPF.TabIndex = 14;
			this.textCondDFPF.Text = "1e-12";
			this.textCondDFPF.Value = 1E-12D;
			this.textCondDFPF.CoarseUpChange += new Belrilio.Controls.Cancelable(this.textCondDFPF_CoarseUpChange);
			this.textCondDFPF.CoarseDownChange += new Belrilio.Controls.Cancelable(this.textCondDFPF_CoarseDownChange);
			this.textCondDFPF.FineUpChange += new Belrilio.Controls.Cancelable(this.textCondDFPF_FineUpChange);
			this.textCondDFPF.FineDownChange += new Belrilio.Controls.Cancelable(this.textCondDFPF_FineDownChange);
			this.textCondDFPF.LeaveUpdate += new Belrilio.Controls.Cancelable(this.textCondDFPF_Update);
			this.textCondDFPF.EnterPressed += new Belrilio.Controls.Cancelable(this.textCondDFPF_Update);
			this.textCondDFPF.TextUpdate += new Belrilio.Controls.TextUpdate(this.textCondDFPF_TextUpdate);
			// 
			// checkCond
			// 
			this.checkCond.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.checkCond.Checked = true;
			this.checkCond.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkCond.ImageMargin = new System.Windows.Forms.Padding(0);
			this.checkCond.Location = new System.Drawing.Point(301, 48);
			this.checkCond.Name = "checkCond";
			this.checkCond.RoundedCorners = true;
			this.checkCond.Size = new System.Drawing.Size(16, 16);
			this.checkCond.TabIndex = 13;
			// 
			// labelCond
			// 
			this.labelCond.AutoSize = true;
			this.labelCond.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelCond.Location = new System.Drawing.Point(6, 49);
			this.labelCond.MaxFontScaleSize = 10F;
			this.labelCond.MinFontScaleSize = 8F;
			this.labelCond.Name = "labelCond";
			this.labelCond.OptimalFontSize = 10F;
			this.labelCond.Size = new System.Drawing.Size(117, 17);
			this.labelCond.TabIndex = 9;
			this.labelCond.Text = "Conductivity (S/m)";
			// 
			// textCond
			// 
			this.textCond.AcceptsReturn = true;
			this.textCond.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textCond.Location = new System.Drawing.Point(87, 46);
			this.textCond.MaxValue = 100D;
			this.textCond.MinValue = 0D;
			this.textCond.Name = "textCond";
			this.textCond.NeverAllowOverflow = false;
			this.textCond.ShowMinMax = true;
			this.textCond.Size = new System.Drawing.Size(114, 20);
			this.textCond.TabIndex = 4;
			this.textCond.Text = "1e-12";
			this.textCond.Value = 1E-12D;
			this.textCond.Visible = false;
			// 
			// labelMaterial2
			// 
			this.labelMaterial2.AutoSize = true;
			this.labelMaterial2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMaterial2.Location = new System.Drawing.Point(6, 22);
			this.labelMaterial2.MaxFontScaleSize = 10F;
			this.labelMaterial2.MinFontScaleSize = 8F;
			this.labelMaterial2.Name = "labelMaterial2";
			this.labelMaterial2.OptimalFontSize = 10F;
			this.labelMaterial2.Size = new System.Drawing.Size(54, 17);
			this.labelMaterial2.TabIndex = 2;
			this.labelMaterial2.Text = "Material";
			// 
			// comboMaterial2
			// 
			this.comboMaterial2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.comboMaterial2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMaterial2.FormattingEnabled = true;
			this.comboMaterial2.Location = new System.Drawing.Point(140, 19);
			this.comboMaterial2.Name = "comboMaterial2";
			this.comboMaterial2.Size = new System.Drawing.Size(177, 21);
			this.comboMaterial2.TabIndex = 0;
			this.comboMaterial2.SelectedIndexChanged += new System.EventHandler(this.comboMaterial2_SelectedIndexChanged);
			// 
			// groupExtra
			// 
			this.groupExtra.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupExtra.Controls.Add(this.checkRange);
			this.groupExtra.Controls.Add(this.labelStopFreq);
			this.groupExtra.Controls.Add(this.textStopF);
			this.groupExtra.Controls.Add(this.textStartF);
			this.groupExtra.Controls.Add(this.labelStartFreq);
			this.groupExtra.Location = new System.Drawing.Point(3, 293);
			this.groupExtra.Name = "groupExtra";
			this.groupExtra.Size = new System.Drawing.Size(323, 71);
			this.groupExtra.TabIndex = 14;
			this.groupExtra.TabStop = false;
			this.groupExtra.Text = "Frequency Range";
			// 
			// checkRange
			// 
			this.checkRange.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.checkRange.ImageMargin = new System.Windows.Forms.Padding(0);
			this.checkRange.Location = new System.Drawing.Point(301, 21);
			this.checkRange.Name = "checkRange";
			this.checkRange.RoundedCorners = true;
			this.checkRange.Size = new System.Drawing.Size(16, 16);
			this.checkRange.TabIndex = 14;
			this.checkRange.CheckedChanged += new System.EventHandler(this.OnFreqRangeCheck);
			// 
			// labelStopFreq
			// 
			this.labelStopFreq.AutoSize = true;
			this.labelStopFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelStopFreq.Location = new System.Drawing.Point(6, 48);
			this.labelStopFreq.MaxFontScaleSize = 10F;
			this.labelStopFreq.MinFontScaleSize = 8F;
			this.labelStopFreq.Name = "labelStopFreq";
			this.labelStopFreq.OptimalFontSize = 10F;
			this.labelStopFreq.Size = new System.Drawing.Size(67, 17);
			this.labelStopFreq.TabIndex = 7;
			this.labelStopFreq.Text = "Max Freq.";
			// 
			// textStopF
			// 
			this.textStopF.AcceptsReturn = true;
			this.textStopF.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textStopF.Location = new System.Drawing.Point(140, 45);
			this.textStopF.MaxValue = 10000D;
			this.textStopF.MinValue = 1E-05D;
			this.textStopF.Name = "textStopF";
			this.textStopF.NeverAllowOverflow = false;
			this.textStopF.ShowMinMax = true;
			this.textStopF.Size = new System.Drawing.Size(157, 20);
			this.textStopF.TabIndex = 6;
			this.textStopF.Text = "1000";
			this.textStopF.Value = 1000D;
			// 
			// textStartF
			// 
			this.textStartF.AcceptsReturn = true;
			this.textStartF.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textStartF.Location = new System.Drawing.Point(140, 19);
			this.textStartF.MaxValue = 10000D;
			this.textStartF.MinValue = 1E-05D;
			this.textStartF.Name = "textStartF";
			this.textStartF.NeverAllowOverflow = false;
			this.textStartF.ShowMinMax = true;
			this.textStartF.Size = new System.Drawing.Size(157, 20);
			this.textStartF.TabIndex = 5;
			this.textStartF.Text = "0,0001";
			this.textStartF.Value = 0.0001D;
			// 
			// labelStartFreq
			// 
			this.labelStartFreq.AutoSize = true;
			this.labelStartFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelStartFreq.Location = new System.Drawing.Point(6, 22);
			this.labelStartFreq.MaxFontScaleSize = 10F;
			this.labelStartFreq.MinFontScaleSize = 8F;
			this.labelStartFreq.Name = "labelStartFreq";
			this.labelStartFreq.OptimalFontSize = 10F;
			this.labelStartFreq.Size = new System.Drawing.Size(63, 17);
			this.labelStartFreq.TabIndex = 4;
			this.labelStartFreq.Text = "Min Freq.";
			// 
			// groupBoxMatch
			// 
			this.groupBoxMatch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxMatch.Controls.Add(this.buttonMatch);
			this.groupBoxMatch.Controls.Add(this.comboMethod);
			this.groupBoxMatch.Controls.Add(this.labelMethod);
			this.groupBoxMatch.Controls.Add(this.labelMinFound);
			this.groupBoxMatch.Controls.Add(this.textMinFound);
			this.groupBoxMatch.Controls.Add(this.textTime);
			this.groupBoxMatch.Controls.Add(this.labelTime);
			this.groupBoxMatch.Controls.Add(this.textError);
			this.groupBoxMatch.Controls.Add(this.labelError);
			this.groupBoxMatch.Location = new System.Drawing.Point(3, 370);
			this.groupBoxMatch.Name = "groupBoxMatch";
			this.groupBoxMatch.Size = new System.Drawing.Size(323, 264);
			this.groupBoxMatch.TabIndex = 13;
			this.groupBoxMatch.TabStop = false;
			this.groupBoxMatch.Text = "Match";
			// 
			// buttonMatch
			// 
			this.buttonMatch.AdjustColor = false;
			this.buttonMatch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.buttonMatch.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.buttonMatch.BorderColor = System.Drawing.Color.Black;
			this.buttonMatch.BorderFlashColor = System.Drawing.Color.Empty;
			this.buttonMatch.Focusable = false;
			this.buttonMatch.Font2 = null;
			this.buttonMatch.Location = new System.Drawing.Point(6, 209);
			this.buttonMatch.Name = "buttonMatch";
			this.buttonMatch.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight) | Belrilio.Controls.Corners.BottomLeft) | Belrilio.Controls.Corners.BottomRight)));
			this.buttonMatch.Size = new System.Drawing.Size(312, 47);
			this.buttonMatch.Split = false;
			this.buttonMatch.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.buttonMatch.SplitSize = 30;
			this.buttonMatch.SplitText = null;
			this.buttonMatch.TabIndex = 8;
			this.buttonMatch.Text = "Analyze";
			this.buttonMatch.Text2 = null;
			this.buttonMatch.TextFlashColor = System.Drawing.Color.Empty;
			this.buttonMatch.Click += new System.EventHandler(this.buttonMatch_Click);
			// 
			// comboMethod
			// 
			this.comboMethod.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.comboMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMethod.FormattingEnabled = true;
			this.comboMethod.Items.AddRange(new object[] {
			"%DF",
			"C & C''",
			"C",
			"C''",
			"Combined"});
			this.comboMethod.Location = new System.Drawing.Point(140, 45);
			this.comboMethod.Name = "comboMethod";
			this.comboMethod.Size = new System.Drawing.Size(177, 21);
			this.comboMethod.TabIndex = 7;
			this.comboMethod.SelectedIndexChanged += new System.EventHandler(this.comboMethod_SelectedIndexChanged);
			// 
			// labelMethod
			// 
			this.labelMethod.AutoSize = true;
			this.labelMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMethod.Location = new System.Drawing.Point(6, 48);
			this.labelMethod.MaxFontScaleSize = 10F;
			this.labelMethod.MinFontScaleSize = 8F;
			this.labelMethod.Name = "labelMethod";
			this.labelMethod.OptimalFontSize = 10F;
			this.labelMethod.Size = new System.Drawing.Size(51, 17);
			this.labelMethod.TabIndex = 6;
			this.labelMethod.Text = "Method";
			// 
			// labelMinFound
			// 
			this.labelMinFound.AutoSize = true;
			this.labelMinFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelMinFound.Location = new System.Drawing.Point(6, 98);
			this.labelMinFound.MaxFontScaleSize = 10F;
			this.labelMinFound.MinFontScaleSize = 8F;
			this.labelMinFound.Name = "labelMinFound";
			this.labelMinFound.OptimalFontSize = 10F;
			this.labelMinFound.Size = new System.Drawing.Size(70, 17);
			this.labelMinFound.TabIndex = 5;
			this.labelMinFound.Text = "Min Found";
			// 
			// textMinFound
			// 
			this.textMinFound.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textMinFound.Location = new System.Drawing.Point(140, 95);
			this.textMinFound.Name = "textMinFound";
			this.textMinFound.ReadOnly = true;
			this.textMinFound.Size = new System.Drawing.Size(177, 20);
			this.textMinFound.TabIndex = 4;
			this.textMinFound.Text = "Not Available";
			// 
			// textTime
			// 
			this.textTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textTime.Location = new System.Drawing.Point(140, 72);
			this.textTime.Name = "textTime";
			this.textTime.ReadOnly = true;
			this.textTime.Size = new System.Drawing.Size(177, 20);
			this.textTime.TabIndex = 3;
			this.textTime.Text = "Not Available";
			// 
			// labelTime
			// 
			this.labelTime.AutoSize = true;
			this.labelTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelTime.Location = new System.Drawing.Point(6, 75);
			this.labelTime.MaxFontScaleSize = 10F;
			this.labelTime.MinFontScaleSize = 8F;
			this.labelTime.Name = "labelTime";
			this.labelTime.OptimalFontSize = 10F;
			this.labelTime.Size = new System.Drawing.Size(67, 17);
			this.labelTime.TabIndex = 2;
			this.labelTime.Text = "Time (ms)";
			// 
			// textError
			// 
			this.textError.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textError.Location = new System.Drawing.Point(140, 19);
			this.textError.Name = "textError";
			this.textError.ReadOnly = true;
			this.textError.Size = new System.Drawing.Size(177, 20);
			this.textError.TabIndex = 1;
			this.textError.Text = "Not Available";
			// 
			// labelError
			// 
			this.labelError.AutoSize = true;
			this.labelError.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.labelError.Location = new System.Drawing.Point(6, 22);
			this.labelError.MaxFontScaleSize = 10F;
			this.labelError.MinFontScaleSize = 8F;
			this.labelError.Name = "labelError";
			this.labelError.OptimalFontSize = 10F;
			this.labelError.Size = new System.Drawing.Size(62, 17);
			this.labelError.TabIndex = 0;
			this.labelError.Text = "Deviation";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.btnOK, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnCancel, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 668);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(329, 44);
			this.tableLayoutPanel1.TabIndex = 25;
			// 
			// btnOK
			// 
			this.btnOK.AdjustColor = false;
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(157, 222, 88);
			this.btnOK.BorderColor = System.Drawing.Color.Empty;
			this.btnOK.BorderFlashColor = System.Drawing.Color.Empty;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnOK.Font2 = null;
			this.btnOK.Location = new System.Drawing.Point(3, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight) | Belrilio.Controls.Corners.BottomLeft) | Belrilio.Controls.Corners.BottomRight)));
			this.btnOK.Size = new System.Drawing.Size(158, 38);
			this.btnOK.Split = false;
			this.btnOK.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnOK.SplitSize = 30;
			this.btnOK.SplitText = null;
			this.btnOK.TabIndex = 24;
			this.btnOK.Text = "Save";
			this.btnOK.Text2 = null;
			this.btnOK.TextFlashColor = System.Drawing.Color.Empty;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AdjustColor = false;
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(255, 111, 111);
			this.btnCancel.BorderColor = System.Drawing.Color.Empty;
			this.btnCancel.BorderFlashColor = System.Drawing.Color.Empty;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnCancel.Font2 = null;
			this.btnCancel.Location = new System.Drawing.Point(167, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight) | Belrilio.Controls.Corners.BottomLeft) | Belrilio.Controls.Corners.BottomRight)));
			this.btnCancel.Size = new System.Drawing.Size(159, 38);
			this.btnCancel.Split = false;
			this.btnCancel.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnCancel.SplitSize = 30;
			this.btnCancel.SplitText = null;
			this.btnCancel.TabIndex = 23;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Text2 = null;
			this.btnCancel.TextFlashColor = System.Drawing.Color.Empty;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// buttonColor
			// 
			this.buttonColor.AdjustColor = false;
			this.buttonColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.buttonColor.BackColor = System.Drawing.Color.Red;
			this.buttonColor.BorderColor = System.Drawing.Color.Black;
			this.buttonColor.BorderFlashColor = System.Drawing.Color.Empty;
			this.buttonColor.Font2 = null;
			this.buttonColor.Location = new System.Drawing.Point(3, 3);
			this.buttonColor.Name = "buttonColor";
			this.buttonColor.RoundCorners = ((Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight) | Belrilio.Controls.Corners.BottomLeft) | Belrilio.Controls.Corners.BottomRight)));
			this.buttonColor.Size = new System.Drawing.Size(323, 23);
			this.buttonColor.Split = false;
			this.buttonColor.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.buttonColor.SplitSize = 30;
			this.buttonColor.SplitText = null;
			this.buttonColor.TabIndex = 15;
			this.buttonColor.Text = "Change Color";
			this.buttonColor.Text2 = null;
			this.buttonColor.TextFlashColor = System.Drawing.Color.Empty;
			this.buttonColor.Visible = false;
			// 
			// MODSDialog
			// 
			this.AcceptButton = this.buttonMatch;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(880, 712);
			this.Controls.Add(this.splitter);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(654, 642);
			this.Name = "MODSDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Moisture Analysis";
			this.Shown += new System.EventHandler(this.MODSDialog_Shown);
			this.splitter.Panel1.ResumeLayout(false);
			this.splitter.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitter)).EndInit();
			this.splitter.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabFreq.ResumeLayout(false);
			this.belrilioLayoutPanel2.ResumeLayout(false);
			this.tabTemp.ResumeLayout(false);
			this.belrilioLayoutPanel3.ResumeLayout(false);
			this.tabTime.ResumeLayout(false);
			this.tabSettings.ResumeLayout(false);
			this.belrilioSquare3.ResumeLayout(false);
			this.tableLayoutPanel6.ResumeLayout(false);
			this.tableLayoutPanel6.PerformLayout();
			this.tableLayoutPanel7.ResumeLayout(false);
			this.tableLayoutPanel7.PerformLayout();
			this.tableLayoutPanel8.ResumeLayout(false);
			this.tableLayoutPanel8.PerformLayout();
			this.belrilioSquare1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			this.belrilioSquare2.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.belrilioLayoutPanel1.ResumeLayout(false);
			this.groupBoxGeo.ResumeLayout(false);
			this.groupBoxGeo.PerformLayout();
			this.groupBoxMaterial1.ResumeLayout(false);
			this.groupBoxMaterial1.PerformLayout();
			this.groupBoxMaterial2.ResumeLayout(false);
			this.groupBoxMaterial2.PerformLayout();
			this.groupExtra.ResumeLayout(false);
			this.groupExtra.PerformLayout();
			this.groupBoxMatch.ResumeLayout(false);
			this.groupBoxMatch.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
