using System.Windows.Forms;
using System;
using GraphClr;

namespace Belrilio.ManualControl.ControlSkins
{

    internal partial class ITC1Control : System.Windows.Forms.UserControl, IControlSkin
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textOilDummy = new System.Windows.Forms.TextBox();
            this.graphControl2 = new GraphClr.GraphControl();
            this.tableLayoutPanelBushingsNameplateAnalysis = new Belrilio.ManualControl.ControlSkins.BushingsNameplateAnalysisTable();
            this.belrilioSquare2 = new Belrilio.Controls.BelrilioSquare(this.components);
            this.belrilioSquare2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textOilDummy
            // 
            this.textOilDummy.Location = new System.Drawing.Point(0, 0);
            this.textOilDummy.Name = "textOilDummy";
            this.textOilDummy.Size = new System.Drawing.Size(100, 20);
            this.textOilDummy.TabIndex = 0;
            // 
            // graphControl2
            // 
            this.graphControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphControl2.Location = new System.Drawing.Point(0, 0);
            this.graphControl2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.graphControl2.Name = "graphControl2";
            this.graphControl2.Size = new System.Drawing.Size(483, 182);
            this.graphControl2.TabIndex = 6;
            // 
            // tableLayoutPanelBushingsNameplateAnalysis
            // 
            this.tableLayoutPanelBushingsNameplateAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelBushingsNameplateAnalysis.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelBushingsNameplateAnalysis.Name = "tableLayoutPanelBushingsNameplateAnalysis";
            this.tableLayoutPanelBushingsNameplateAnalysis.Size = new System.Drawing.Size(483, 235);
            this.tableLayoutPanelBushingsNameplateAnalysis.TabIndex = 14;

            // 
            // belrilioSquare2
            // 
            this.belrilioSquare2.BorderColor = System.Drawing.Color.Black;
            this.belrilioSquare2.Controls.Add(this.tableLayoutPanelBushingsNameplateAnalysis);
            this.belrilioSquare2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.belrilioSquare2.Location = new System.Drawing.Point(0, 182);
            this.belrilioSquare2.Name = "belrilioSquare2";
            this.belrilioSquare2.RoundCorners = (Belrilio.Controls.Corners)((((Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.BottomLeft | Belrilio.Controls.Corners.BottomRight) 
                            | Belrilio.Controls.Corners.TopRight)));
            this.belrilioSquare2.Size = new System.Drawing.Size(483, 235);
            this.belrilioSquare2.TabIndex = 37;
            // 
            // ITC1Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.graphControl2);
            this.Controls.Add(this.belrilioSquare2);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Name = "ITC1Control";
            this.Size = new System.Drawing.Size(483, 417);
            this.Load += new System.EventHandler(this.ITC1Control_Load);
            this.belrilioSquare2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox textOilDummy;
        private GraphClr.GraphControl graphControl2;
        private BushingsNameplateAnalysisTable tableLayoutPanelBushingsNameplateAnalysis;
        private Belrilio.Controls.BelrilioSquare belrilioSquare2;

    }

}
