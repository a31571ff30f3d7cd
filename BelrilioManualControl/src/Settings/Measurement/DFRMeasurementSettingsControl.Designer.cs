namespace Belrilio.ManualControl.Settings.Measurement
{
    partial class DFRMeasurementSettingsControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.generatorSettings1 = new Belrilio.ManualControl.InstrumentSettings();
            this.initMeasurementSettings1 = new Belrilio.ManualControl.Settings.InitMeasurementSettings();
            this.dfrFrequencySettings1 = new Belrilio.ManualControl.Settings.Measurement.DFRFrequencySettings();
            this.SuspendLayout();
            // 
            // generatorSettings1
            // 
            this.generatorSettings1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.generatorSettings1.Location = new System.Drawing.Point(0, 220);
            this.generatorSettings1.Name = "generatorSettings1";
            this.generatorSettings1.Size = new System.Drawing.Size(762, 75);
            this.generatorSettings1.TabIndex = 2;
            // 
            // initMeasurementSettings1
            // 
            this.initMeasurementSettings1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.initMeasurementSettings1.Location = new System.Drawing.Point(0, 0);
            this.initMeasurementSettings1.MinimumSize = new System.Drawing.Size(0, 75);
            this.initMeasurementSettings1.Name = "initMeasurementSettings1";
            this.initMeasurementSettings1.Size = new System.Drawing.Size(762, 75);
            this.initMeasurementSettings1.TabIndex = 1;
            // 
            // dfrFrequencySettings1
            // 
            this.dfrFrequencySettings1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dfrFrequencySettings1.Location = new System.Drawing.Point(0, 81);
            this.dfrFrequencySettings1.MinimumSize = new System.Drawing.Size(0, 133);
            this.dfrFrequencySettings1.Name = "dfrFrequencySettings1";
            this.dfrFrequencySettings1.Size = new System.Drawing.Size(762, 133);
            this.dfrFrequencySettings1.TabIndex = 0;
            // 
            // DFRMeasurementSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.generatorSettings1);
            this.Controls.Add(this.initMeasurementSettings1);
            this.Controls.Add(this.dfrFrequencySettings1);
            this.Name = "DFRMeasurementSettingsControl";
            this.Size = new System.Drawing.Size(762, 294);
            this.ResumeLayout(false);

        }

        #endregion

        private DFRFrequencySettings dfrFrequencySettings1;
        private Belrilio.ManualControl.Settings.InitMeasurementSettings initMeasurementSettings1;
        private InstrumentSettings generatorSettings1;
    }
}
