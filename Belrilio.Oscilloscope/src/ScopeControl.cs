/*
 * Hosts a single Scope that fills a user control and is anchored to all four edges, so it resizes
 * with the control. The Scope is exposed for setting gains or the zero line. It belongs to the
 * components container, so disposing the control disposes the Scope too.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.Oscilloscope
{
	public class ScopeControl : UserControl
	{
        private System.ComponentModel.IContainer components;
        private Scope scope1;

        /// <summary>
        /// Returns the inner Scope created during InitializeComponent; gains and ShowZero are set
        /// through it.
        /// </summary>
        public Scope Scope
        {
            get { return scope1 ; }
        }

        System.Drawing.Brush background = System.Drawing.Brushes.Aqua;

        public ScopeControl()
        {
            InitializeComponent();
        }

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
            this.components = new System.ComponentModel.Container();
            this.scope1 = new Belrilio.Oscilloscope.Scope(this.components);
            this.SuspendLayout();
            // 
            // scope1
            // 
            this.scope1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.scope1.Location = new System.Drawing.Point(0, 0);
            this.scope1.Name = "scope1";
            this.scope1.Size = new System.Drawing.Size(150, 150);
            this.scope1.TabIndex = 0;
            this.scope1.Text = "";
            // 
            // ScopeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scope1);
            this.Name = "ScopeControl";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
