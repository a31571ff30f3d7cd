/*
 * Builds an excitation test screen as a WinForms control that the host treats as an IControlSkin.
 * InitializeComponent first creates the components container and the controls: a settings group,
 * scope, graph and results table. The constructor then fills the table with fixed rows, attaches
 * numeric keypad popups to three text boxes and translates the controls. Most interface members
 * either do nothing or return null. VerifyStartable throws for every child, so no measurement can
 * begin from this skin.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using Gettext.Cs;
using Belrilio.Communication;
using Belrilio.Controls;
using Belrilio.Math;
using Belrilio.Parser;
using Belrilio.Popup;
using Belrilio300.DataTypes;
using SoltaVia;
using Belrilio.ManualControl.ControlSkins;
using Belrilio.Oscilloscope;
using ReportGenerator;

namespace Belrilio.ManualControl.ControlSkins
{
    /// <summary>
    /// Excitation test screen with a settings panel, scope, graph and results table. The
    /// constructor fills the table with two sample rows.
    /// </summary>
    class ExcitationControl : UserControl, IControlSkin
	{
		private System.ComponentModel.IContainer components = null;
		private GroupBox groupBox1;
		private TextBox textTemp;
		private TextBox textStopFreq;
		private TextBox textVoltage;
		private BelrilioButton comboMode;
		private ComboBox comboObject;
		private Label label36;
		private Label label35;
		private Label label3;
		private Label label2;
		private Label labelInsulTemp;
		private Scope scope1;
		private GraphClr.GraphControl graphControl2;
		private TableControl tableControl1;
		private BelrilioSquare belrilioSquare1;
		private Panel panel1;

		public ExcitationControl()
		{
			InitializeComponent();

			// Layout is suspended while rows are added, so the table lays out once at ResumeLayout
			// rather than after every row.
			tableControl1.SuspendLayout();
			TableRow row; 
			row = tableControl1.AddRow();
			// Cell 0 belongs to the "No." column, which is marked Indexed, so values start at 1.
			// They follow column order: tap position, voltage, current, %PF, Lp, Cp, comments.
			row[1] = "35";
			row[2] = "140";
			row[3] = "12.3";
			row[4] = "23";
			row[5] = "23";
			row[6] = "---";
			row[7] = "Normalt, OK";
		
			row = tableControl1.AddRow();
			row[1] = "34";
			row[2] = "130";
			row[3] = "12.8";
			row[4] = "23";
			row[5] = "---";
			row[6] = "123.7";
			row[7] = "Oj, kapacitivt!";

			tableControl1.ResumeLayout();
			// Inject popup for numeric entry widgets
			PopupInjector.InjectNumpad(textTemp, "", ContentAlignment.MiddleRight);
			PopupInjector.InjectNumpad(textStopFreq, "", ContentAlignment.MiddleRight);
			PopupInjector.InjectNumpad(textVoltage, "", ContentAlignment.MiddleRight);
			
            // Runs after InitializeComponent so the translation reaches every control it created.
            Translate.TranslateControls(this);
		}

		#region IControlSkin implementation
		public IControlSettingsSkin SettingsSkin
		{
			// Callers get null here, so they must not expect a separate settings skin from this
			// control.
			get { return null; }
		}

		public string Caption
		{
			// The caption is translated on each read, so it follows the current language rather
			// than the one active at construction.
			get { return Translate.T("Excitation"); }
		}

		public bool Measured { get; set; }

		/// <summary>
		/// Assigned values are dropped and never stored.
		/// </summary>
		public SweepChild SelectedChild
		{
			set
			{
			}
		}

		public SweepChild MeasuringChild
		{
			set
			{
			}
		}

		public MeasureSettings MeasureSettings
		{
			get
			{
				return null;
			}
		}

		public void DrawExportGraph(Graphics graphics, SweepChild child, int width, int height, int index)
		{
		}

		public void ExportReport(Generator generator)
		{
		}

		public void VerifyStartable(SweepChild child)
		{
			// The exception is thrown whatever the child is, null included, so any start path that
			// calls this stops here.
			throw new Exception("This skin has not yet been implemented");
		}

		public void RefreshSettings()
		{
		}

		public void PopulateMeasureSettings(MeasCapabilities capabilities)
		{
		}

		public void RegisterEvents()
		{
		}

		public void UnregisterEvents()
		{
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				// This is the container that scope1, tableControl1 and belrilioSquare1 were given at
				// construction.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The container is created before the controls because scope1, tableControl1 and
		/// belrilioSquare1 take it in their constructors. Only the Comments column is editable. The
		/// table sits in an auto-scrolling panel that fills the bottom-docked square, so extra rows
		/// scroll.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			TableColumn tableColumn1 = new TableColumn();
			TableColumn tableColumn2 = new TableColumn();
			TableColumn tableColumn3 = new TableColumn();
			TableColumn tableColumn4 = new TableColumn();
			TableColumn tableColumn5 = new TableColumn();
			TableColumn tableColumn6 = new TableColumn();
			TableColumn tableColumn7 = new TableColumn();
			TableColumn tableColumn8 = new TableColumn();
			this.groupBox1 = new GroupBox();
			this.textTemp = new TextBox();
			this.textStopFreq = new TextBox();
			this.textVoltage = new TextBox();
			this.comboMode = new BelrilioButton();
			this.comboObject = new ComboBox();
			this.label36 = new Label();
			this.label35 = new Label();
			this.label3 = new Label();
			this.label2 = new Label();
			this.labelInsulTemp = new Label();
			this.scope1 = new Scope(this.components);
			this.graphControl2 = new GraphClr.GraphControl();
			this.tableControl1 = new TableControl(this.components);
			this.belrilioSquare1 = new BelrilioSquare(this.components);
			this.panel1 = new Panel();
			this.groupBox1.SuspendLayout();
			this.belrilioSquare1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.textTemp);
			this.groupBox1.Controls.Add(this.textStopFreq);
			this.groupBox1.Controls.Add(this.textVoltage);
			this.groupBox1.Controls.Add(this.comboMode);
			this.groupBox1.Controls.Add(this.comboObject);
			this.groupBox1.Controls.Add(this.label36);
			this.groupBox1.Controls.Add(this.label35);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.labelInsulTemp);
			this.groupBox1.Font = new Font("Microsoft Sans Serif", 12F);
			this.groupBox1.Location = new Point(0, 115);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(232, 221);
			this.groupBox1.TabIndex = 46;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Settings";
			// 
			// textTemp
			// 
			this.textTemp.Location = new Point(126, 59);
			this.textTemp.Name = "textTemp";
			this.textTemp.Size = new Size(100, 26);
			this.textTemp.TabIndex = 41;
			this.textTemp.TextAlign = HorizontalAlignment.Center;
			// 
			// textStopFreq
			// 
			this.textStopFreq.Location = new Point(126, 91);
			this.textStopFreq.Name = "textStopFreq";
			this.textStopFreq.Size = new Size(100, 26);
			this.textStopFreq.TabIndex = 40;
			this.textStopFreq.Text = "50";
			this.textStopFreq.TextAlign = HorizontalAlignment.Center;
			// 
			// textVoltage
			// 
			this.textVoltage.Location = new Point(126, 157);
			this.textVoltage.Name = "textVoltage";
			this.textVoltage.Size = new Size(100, 26);
			this.textVoltage.TabIndex = 39;
			this.textVoltage.Text = "198";
			this.textVoltage.TextAlign = HorizontalAlignment.Center;
			// 
			// comboMode
			// 
			this.comboMode.AdjustColor = false;
			this.comboMode.BorderColor = Color.Black;
			this.comboMode.BorderFlashColor = Color.Empty;
			this.comboMode.Font2 = new Font("Microsoft Sans Serif", 12F);
			this.comboMode.Location = new Point(126, 123);
			this.comboMode.Name = "comboMode";
			this.comboMode.RoundCorners = Corners.All;
			this.comboMode.Size = new Size(100, 28);
			this.comboMode.Split = false;
			this.comboMode.SplitFont = new Font("Microsoft Sans Serif", 8.25F);
			this.comboMode.SplitSize = 30;
			this.comboMode.SplitText = null;
			this.comboMode.TabIndex = 38;
			this.comboMode.Text2 = "...";
			this.comboMode.TextAlign2 = ContentAlignment.MiddleRight;
			// 
			// comboObject
			// 
			this.comboObject.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboObject.Font = new Font("Microsoft Sans Serif", 12F);
			this.comboObject.FormattingEnabled = true;
			this.comboObject.Location = new Point(126, 25);
			this.comboObject.Name = "comboObject";
			this.comboObject.Size = new Size(100, 28);
			this.comboObject.TabIndex = 9;
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Font = new Font("Microsoft Sans Serif", 12F);
			this.label36.Location = new Point(6, 28);
			this.label36.Name = "label36";
			this.label36.Size = new Size(87, 20);
			this.label36.TabIndex = 8;
			this.label36.Text = "Test object";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Font = new Font("Microsoft Sans Serif", 12F);
			this.label35.Location = new Point(6, 94);
			this.label35.Name = "label35";
			this.label35.Size = new Size(84, 20);
			this.label35.TabIndex = 6;
			this.label35.Text = "Frequency";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new Font("Microsoft Sans Serif", 12F);
			this.label3.Location = new Point(6, 126);
			this.label3.Name = "label3";
			this.label3.Size = new Size(84, 20);
			this.label3.TabIndex = 3;
			this.label3.Text = "Test mode";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new Font("Microsoft Sans Serif", 12F);
			this.label2.Location = new Point(6, 160);
			this.label2.Name = "label2";
			this.label2.Size = new Size(115, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Voltage (Vrms)";
			// 
			// labelInsulTemp
			// 
			this.labelInsulTemp.AutoSize = true;
			this.labelInsulTemp.Font = new Font("Microsoft Sans Serif", 12F);
			this.labelInsulTemp.Location = new Point(6, 62);
			this.labelInsulTemp.Name = "labelInsulTemp";
			this.labelInsulTemp.Size = new Size(95, 20);
			this.labelInsulTemp.TabIndex = 0;
			this.labelInsulTemp.Text = "Insul. Temp.";
			// 
			// scope1
			// 
			this.scope1.Location = new Point(0, 0);
			this.scope1.Name = "scope1";
			this.scope1.Size = new Size(232, 109);
			this.scope1.TabIndex = 47;
			this.scope1.Text = "";
			this.scope1.Trace0Gain = 1D;
			this.scope1.Trace1Gain = 1D;
			this.scope1.Trace2Gain = 1D;
			// 
			// graphControl2
			// 
			this.graphControl2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.graphControl2.Location = new Point(238, 0);
			this.graphControl2.Name = "graphControl2";
			this.graphControl2.Size = new Size(683, 526);
			this.graphControl2.TabIndex = 49;
			// 
			// tableControl1
			// 
			tableColumn1.AutoSize = false;
			tableColumn1.Divider = false;
			tableColumn1.Editable = false;
			tableColumn1.Greedy = true;
			tableColumn1.HeaderAlignment = ContentAlignment.MiddleLeft;
			tableColumn1.Indexed = true;
			tableColumn1.Name = "No.";
			tableColumn1.RowAlignment = HorizontalAlignment.Left;
			tableColumn1.Visible = true;
			tableColumn1.Width = 40;
			tableColumn2.AutoSize = true;
			tableColumn2.Divider = false;
			tableColumn2.Editable = false;
			tableColumn2.Greedy = true;
			tableColumn2.HeaderAlignment = ContentAlignment.MiddleCenter;
			tableColumn2.Indexed = false;
			tableColumn2.Name = "Tap Pos.";
			tableColumn2.RowAlignment = HorizontalAlignment.Left;
			tableColumn2.Visible = true;
			tableColumn2.Width = 0;
			tableColumn3.AutoSize = true;
			tableColumn3.Divider = false;
			tableColumn3.Editable = false;
			tableColumn3.Greedy = true;
			tableColumn3.HeaderAlignment = ContentAlignment.MiddleCenter;
			tableColumn3.Indexed = false;
			tableColumn3.Name = "Voltage (V)";
			tableColumn3.RowAlignment = HorizontalAlignment.Left;
			tableColumn3.Visible = true;
			tableColumn3.Width = 0;
			tableColumn4.AutoSize = true;
			tableColumn4.Divider = false;
			tableColumn4.Editable = false;
			tableColumn4.Greedy = true;
			tableColumn4.HeaderAlignment = ContentAlignment.MiddleCenter;
			tableColumn4.Indexed = false;
			tableColumn4.Name = "Current (mA)";
			tableColumn4.RowAlignment = HorizontalAlignment.Left;
			tableColumn4.Visible = true;
			tableColumn4.Width = 0;
			tableColumn5.AutoSize = true;
			tableColumn5.Divider = false;
			tableColumn5.Editable = false;
			tableColumn5.Greedy = true;
			tableColumn5.HeaderAlignment = ContentAlignment.MiddleCenter;
			tableColumn5.Indexed = false;
			tableColumn5.Name = "%PF";
			tableColumn5.RowAlignment = HorizontalAlignment.Left;
			tableColumn5.Visible = true;
			tableColumn5.Width = 0;
			tableColumn6.AutoSize = true;
			tableColumn6.Divider = false;
			tableColumn6.Editable = false;
			tableColumn6.Greedy = true;
			tableColumn6.HeaderAlignment = ContentAlignment.MiddleCenter;
			tableColumn6.Indexed = false;
			tableColumn6.Name = "Lp (H)";
			tableColumn6.RowAlignment = HorizontalAlignment.Left;
			tableColumn6.Visible = true;
			tableColumn6.Width = 0;
			tableColumn7.AutoSize = true;
			tableColumn7.Divider = false;
			tableColumn7.Editable = false;
			tableColumn7.Greedy = true;
			tableColumn7.HeaderAlignment = ContentAlignment.MiddleCenter;
			tableColumn7.Indexed = false;
			tableColumn7.Name = "Cp (pF)";
			tableColumn7.RowAlignment = HorizontalAlignment.Left;
			tableColumn7.Visible = true;
			tableColumn7.Width = 0;
			tableColumn8.AutoSize = true;
			tableColumn8.Divider = false;
			tableColumn8.Editable = true;
			tableColumn8.Greedy = true;
			tableColumn8.HeaderAlignment = ContentAlignment.MiddleCenter;
			tableColumn8.Indexed = false;
			tableColumn8.Name = "Comments";
			tableColumn8.RowAlignment = HorizontalAlignment.Left;
			tableColumn8.Visible = true;
			tableColumn8.Width = 0;
			this.tableControl1.Columns.Add(tableColumn1);
			this.tableControl1.Columns.Add(tableColumn2);
			this.tableControl1.Columns.Add(tableColumn3);
			this.tableControl1.Columns.Add(tableColumn4);
			this.tableControl1.Columns.Add(tableColumn5);
			this.tableControl1.Columns.Add(tableColumn6);
			this.tableControl1.Columns.Add(tableColumn7);
			this.tableControl1.Columns.Add(tableColumn8);
			this.tableControl1.Font = new Font("Courier New", 9.75F);
			this.tableControl1.Location = new Point(0, 0);
			this.tableControl1.Name = "tableControl1";
			this.tableControl1.Size = new Size(824, 21);
			this.tableControl1.TabIndex = 50;
			this.tableControl1.Text = "";
			this.tableControl1.VerticalLinesColor = Color.Silver;
			// 
			// belrilioSquare1
			// 
			this.belrilioSquare1.BorderColor = Color.Black;
			this.belrilioSquare1.Controls.Add(this.panel1);
			this.belrilioSquare1.Dock = DockStyle.Bottom;
			this.belrilioSquare1.Location = new Point(0, 532);
			this.belrilioSquare1.Name = "belrilioSquare1";
			this.belrilioSquare1.Padding = new Padding(3);
			this.belrilioSquare1.RoundCorners = Corners.All;
			this.belrilioSquare1.Size = new Size(921, 153);
			this.belrilioSquare1.TabIndex = 51;
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.tableControl1);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(915, 147);
			this.panel1.TabIndex = 0;
			// 
			// ExcitationControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.belrilioSquare1);
			this.Controls.Add(this.graphControl2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.scope1);
			this.Name = "ExcitationControl";
			this.Size = new Size(921, 685);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.belrilioSquare1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
