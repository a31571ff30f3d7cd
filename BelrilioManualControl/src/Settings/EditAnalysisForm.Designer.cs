using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Belrilio.ManualControl.Settings
{
    partial class EditAnalysisForm : System.Windows.Forms.Form
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditAnalysisForm));
            this.btnOK = new Belrilio.Controls.BelrilioButton();
            this.btnCancel = new Belrilio.Controls.BelrilioButton();
            this.belrilioLayoutPanel1 = new Belrilio.Controls.BelrilioLayoutPanel();
            this.settingMoisture = new Belrilio.ManualControl.Settings.AnalysingSettingsControl();
            this.belrilioSquare2 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.settingPFDF = new Belrilio.ManualControl.Settings.AnalysingSettingsControl();
            this.belrilioSquare4 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.settingCond = new Belrilio.ManualControl.Settings.AnalysingSettingsControl();
            this.belrilioSquare1 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.belrilioSquare3 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.belrilioLayoutPanel1.SuspendLayout();
            this.settingMoisture.SuspendLayout();
            this.settingPFDF.SuspendLayout();
            this.settingCond.SuspendLayout();
            this.belrilioSquare3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AdjustColor = false;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(157, 222, 88);
            this.btnOK.BorderColor = System.Drawing.Color.Empty;
            this.btnOK.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnOK.Font2 = null;
            this.btnOK.Location = new System.Drawing.Point(379, 668);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnOK.Size = new System.Drawing.Size(100, 47);
            this.btnOK.Split = false;
            this.btnOK.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.SplitSize = 30;
            this.btnOK.SplitText = null;
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Text2 = null;
            this.btnOK.TextFlashColor = System.Drawing.Color.Empty;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AdjustColor = false;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(255, 111, 111);
            this.btnCancel.BorderColor = System.Drawing.Color.Empty;
            this.btnCancel.BorderFlashColor = System.Drawing.Color.Empty;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Font2 = null;
            this.btnCancel.Location = new System.Drawing.Point(487, 668);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundCorners = Belrilio.Controls.Corners.All;
            this.btnCancel.Size = new System.Drawing.Size(100, 47);
            this.btnCancel.Split = false;
            this.btnCancel.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.SplitSize = 30;
            this.btnCancel.SplitText = null;
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Text2 = null;
            this.btnCancel.TextFlashColor = System.Drawing.Color.Empty;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // belrilioLayoutPanel1
            // 
            this.belrilioLayoutPanel1.Controls.Add(this.settingMoisture);
            this.belrilioLayoutPanel1.Controls.Add(this.settingPFDF);
            this.belrilioLayoutPanel1.Controls.Add(this.settingCond);
            this.belrilioLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioLayoutPanel1.Location = new System.Drawing.Point(4, 4);
            this.belrilioLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.belrilioLayoutPanel1.Name = "belrilioLayoutPanel1";
            this.belrilioLayoutPanel1.Scrollable = true;
            this.belrilioLayoutPanel1.Size = new System.Drawing.Size(563, 638);
            this.belrilioLayoutPanel1.TabIndex = 8;
            // 
            // settingMoisture
            // 
            this.settingMoisture.AnalysisText = "Text";
            this.settingMoisture.Controls.Add(this.belrilioSquare2);
            this.settingMoisture.Levels = null;
            this.settingMoisture.Location = new System.Drawing.Point(5, 5);
            this.settingMoisture.Margin = new System.Windows.Forms.Padding(5);
            this.settingMoisture.Max = 0D;
            this.settingMoisture.Min = 0D;
            this.settingMoisture.MinimumSize = new System.Drawing.Size(0, 206);
            this.settingMoisture.Name = "settingMoisture";
            this.settingMoisture.Size = new System.Drawing.Size(532, 206);
            this.settingMoisture.TabIndex = 11;
            this.settingMoisture.ValueFactor = 0D;
            // 
            // belrilioSquare2
            // 
            this.belrilioSquare2.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioSquare2.Location = new System.Drawing.Point(0, 0);
            this.belrilioSquare2.Name = "belrilioSquare2";
            this.belrilioSquare2.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare2.RoundCorners = Belrilio.Controls.Corners.All;
            this.belrilioSquare2.Size = new System.Drawing.Size(532, 206);
            this.belrilioSquare2.TabIndex = 24;
            // 
            // settingPFDF
            // 
            this.settingPFDF.AnalysisText = "Text";
            this.settingPFDF.Controls.Add(this.belrilioSquare4);
            this.settingPFDF.Levels = null;
            this.settingPFDF.Location = new System.Drawing.Point(5, 221);
            this.settingPFDF.Margin = new System.Windows.Forms.Padding(5);
            this.settingPFDF.Max = 0D;
            this.settingPFDF.Min = 0D;
            this.settingPFDF.MinimumSize = new System.Drawing.Size(0, 206);
            this.settingPFDF.Name = "settingPFDF";
            this.settingPFDF.Size = new System.Drawing.Size(532, 206);
            this.settingPFDF.TabIndex = 10;
            this.settingPFDF.ValueFactor = 0D;
            // 
            // belrilioSquare4
            // 
            this.belrilioSquare4.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioSquare4.Location = new System.Drawing.Point(0, 0);
            this.belrilioSquare4.Name = "object_a95a21e5_d142_4371_abcb_ae72837709ae";
            this.belrilioSquare4.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare4.RoundCorners = Belrilio.Controls.Corners.All;
            this.belrilioSquare4.Size = new System.Drawing.Size(532, 206);
            this.belrilioSquare4.TabIndex = 24;
            // 
            // settingCond
            // 
            this.settingCond.AnalysisText = "Text";
            this.settingCond.Controls.Add(this.belrilioSquare1);
            this.settingCond.Levels = null;
            this.settingCond.Location = new System.Drawing.Point(5, 437);
            this.settingCond.Margin = new System.Windows.Forms.Padding(5);
            this.settingCond.Max = 0D;
            this.settingCond.Min = 0D;
            this.settingCond.MinimumSize = new System.Drawing.Size(0, 206);
            this.settingCond.Name = "settingCond";
            this.settingCond.Size = new System.Drawing.Size(532, 206);
            this.settingCond.TabIndex = 9;
            this.settingCond.ValueFactor = 0D;
            // 
            // belrilioSquare1
            // 
            this.belrilioSquare1.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.belrilioSquare1.Location = new System.Drawing.Point(0, 0);
            this.belrilioSquare1.Name = "belrilioSquare1";
            this.belrilioSquare1.Padding = new System.Windows.Forms.Padding(3);
            this.belrilioSquare1.RoundCorners = Belrilio.Controls.Corners.All;
            this.belrilioSquare1.Size = new System.Drawing.Size(532, 206);
            this.belrilioSquare1.TabIndex = 24;
            // 
            // belrilioSquare3
            // 
            this.belrilioSquare3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.belrilioSquare3.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare3.Controls.Add(this.belrilioLayoutPanel1);
            this.belrilioSquare3.Location = new System.Drawing.Point(16, 15);
            this.belrilioSquare3.Margin = new System.Windows.Forms.Padding(4);
            this.belrilioSquare3.Name = "belrilioSquare3";
            this.belrilioSquare3.Padding = new System.Windows.Forms.Padding(4);
            this.belrilioSquare3.RoundCorners = Belrilio.Controls.Corners.All;
            this.belrilioSquare3.Size = new System.Drawing.Size(571, 646);
            this.belrilioSquare3.TabIndex = 9;
            // 
            // EditAnalysisForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 732);
            this.Controls.Add(this.belrilioSquare3);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(621, 770);
            this.Name = "EditAnalysisForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Assessment Limits";
            this.belrilioLayoutPanel1.ResumeLayout(false);
            this.settingMoisture.ResumeLayout(false);
            this.settingPFDF.ResumeLayout(false);
            this.settingCond.ResumeLayout(false);
            this.belrilioSquare3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Belrilio.Controls.BelrilioButton btnOK;
        private Belrilio.Controls.BelrilioButton btnCancel;
        private Belrilio.Controls.BelrilioLayoutPanel belrilioLayoutPanel1;
        private AnalysingSettingsControl settingMoisture;
        private Belrilio.Controls.BelrilioSquare belrilioSquare2;
        private AnalysingSettingsControl settingPFDF;
        private Belrilio.Controls.BelrilioSquare belrilioSquare4;
        private AnalysingSettingsControl settingCond;
        private Belrilio.Controls.BelrilioSquare belrilioSquare1;
        private Belrilio.Controls.BelrilioSquare belrilioSquare3;
    }
}
