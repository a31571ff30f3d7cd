using System.Windows.Forms;
using Belrilio.Controls;
namespace Belrilio.ManualControl.Keypads
{
	partial class NumpadFineCoarse : UserControl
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumpadFineCoarse));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.panel = new System.Windows.Forms.Panel();
			this.belrilioButtonCoarseDown = new Belrilio.Controls.BelrilioButton();
			this.belrilioButtonCoarseUp = new Belrilio.Controls.BelrilioButton();
			this.belrilioButtonFineDown = new Belrilio.Controls.BelrilioButton();
			this.belrilioButtonFineUp = new Belrilio.Controls.BelrilioButton();
			this.belrilioButton1 = new Belrilio.Controls.BelrilioButton();
			this.belrilioButton0 = new Belrilio.Controls.BelrilioButton();
			this.belrilioButton2 = new Belrilio.Controls.BelrilioButton();
			this.belrilioButtonOK = new Belrilio.Controls.BelrilioButton();
			this.belrilioButton3 = new Belrilio.Controls.BelrilioButton();
			this.belrilioButtonBack = new Belrilio.Controls.BelrilioButton();
			this.belrilioButton4 = new Belrilio.Controls.BelrilioButton();
			this.belrilioButtonC = new Belrilio.Controls.BelrilioButton();
			this.belrilioButton5 = new Belrilio.Controls.BelrilioButton();
			this.belrilioButtonPoint = new Belrilio.Controls.BelrilioButton();
			this.belrilioButton6 = new Belrilio.Controls.BelrilioButton();
			this.belrilioButton9 = new Belrilio.Controls.BelrilioButton();
			this.belrilioButton7 = new Belrilio.Controls.BelrilioButton();
			this.belrilioButton8 = new Belrilio.Controls.BelrilioButton();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "CorseDown.png");
			this.imageList.Images.SetKeyName(1, "CorseUp.png");
			this.imageList.Images.SetKeyName(2, "FineUp.png");
			this.imageList.Images.SetKeyName(3, "FineDown.png");
			this.imageList.Images.SetKeyName(4, "Back.png");
			// 
			// panel
			// 
			this.panel.BackColor = System.Drawing.Color.LightGray;
			this.panel.Controls.Add(this.belrilioButtonCoarseDown);
			this.panel.Controls.Add(this.belrilioButtonCoarseUp);
			this.panel.Controls.Add(this.belrilioButtonFineDown);
			this.panel.Controls.Add(this.belrilioButtonFineUp);
			this.panel.Controls.Add(this.belrilioButton1);
			this.panel.Controls.Add(this.belrilioButton0);
			this.panel.Controls.Add(this.belrilioButton2);
			this.panel.Controls.Add(this.belrilioButtonOK);
			this.panel.Controls.Add(this.belrilioButton3);
			this.panel.Controls.Add(this.belrilioButtonBack);
			this.panel.Controls.Add(this.belrilioButton4);
			this.panel.Controls.Add(this.belrilioButtonC);
			this.panel.Controls.Add(this.belrilioButton5);
			this.panel.Controls.Add(this.belrilioButtonPoint);
			this.panel.Controls.Add(this.belrilioButton6);
			this.panel.Controls.Add(this.belrilioButton9);
			this.panel.Controls.Add(this.belrilioButton7);
			this.panel.Controls.Add(this.belrilioButton8);
			this.panel.Location = new System.Drawing.Point(2, 2);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(212, 230);
			this.panel.TabIndex = 14;
			// 
			// belrilioButtonCoarseDown
			// 
			this.belrilioButtonCoarseDown.AdjustColor = false;
			this.belrilioButtonCoarseDown.BorderColor = System.Drawing.Color.Gray;
			this.belrilioButtonCoarseDown.BorderFlashColor = System.Drawing.Color.Empty;
			this.belrilioButtonCoarseDown.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButtonCoarseDown.Font2 = null;
			this.belrilioButtonCoarseDown.ImageIndex = 0;
			this.belrilioButtonCoarseDown.ImageList = this.imageList;
			this.belrilioButtonCoarseDown.Location = new System.Drawing.Point(162, 141);
			this.belrilioButtonCoarseDown.Name = "belrilioButtonCoarseDown";
			this.belrilioButtonCoarseDown.RoundCorners = ((Corners)((((Corners.TopLeft | Corners.TopRight) 
            | Corners.BottomLeft) 
            | Corners.BottomRight)));
			this.belrilioButtonCoarseDown.Size = new System.Drawing.Size(47, 40);
			this.belrilioButtonCoarseDown.Split = false;
			this.belrilioButtonCoarseDown.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButtonCoarseDown.SplitSize = 30;
			this.belrilioButtonCoarseDown.SplitText = null;
			this.belrilioButtonCoarseDown.TabIndex = 17;
			this.belrilioButtonCoarseDown.TabStop = false;
			this.belrilioButtonCoarseDown.Text2 = null;
			this.belrilioButtonCoarseDown.TextFlashColor = System.Drawing.Color.Empty;
			this.belrilioButtonCoarseDown.Click += new System.EventHandler(this.CoarseFine_Click);
			// 
			// belrilioButtonCoarseUp
			// 
			this.belrilioButtonCoarseUp.AdjustColor = false;
			this.belrilioButtonCoarseUp.BorderColor = System.Drawing.Color.Gray;
			this.belrilioButtonCoarseUp.BorderFlashColor = System.Drawing.Color.Empty;
			this.belrilioButtonCoarseUp.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButtonCoarseUp.Font2 = null;
			this.belrilioButtonCoarseUp.ImageIndex = 1;
			this.belrilioButtonCoarseUp.ImageList = this.imageList;
			this.belrilioButtonCoarseUp.Location = new System.Drawing.Point(162, 3);
			this.belrilioButtonCoarseUp.Name = "belrilioButtonCoarseUp";
			this.belrilioButtonCoarseUp.RoundCorners = ((Corners)((((Corners.TopLeft | Corners.TopRight) 
            | Corners.BottomLeft) 
            | Corners.BottomRight)));
			this.belrilioButtonCoarseUp.Size = new System.Drawing.Size(47, 40);
			this.belrilioButtonCoarseUp.Split = false;
			this.belrilioButtonCoarseUp.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButtonCoarseUp.SplitSize = 30;
			this.belrilioButtonCoarseUp.SplitText = null;
			this.belrilioButtonCoarseUp.TabIndex = 16;
			this.belrilioButtonCoarseUp.TabStop = false;
			this.belrilioButtonCoarseUp.Text2 = null;
			this.belrilioButtonCoarseUp.TextFlashColor = System.Drawing.Color.Empty;
			this.belrilioButtonCoarseUp.Click += new System.EventHandler(this.CoarseFine_Click);
			// 
			// belrilioButtonFineDown
			// 
			this.belrilioButtonFineDown.AdjustColor = false;
			this.belrilioButtonFineDown.BorderColor = System.Drawing.Color.Gray;
			this.belrilioButtonFineDown.BorderFlashColor = System.Drawing.Color.Empty;
			this.belrilioButtonFineDown.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButtonFineDown.Font2 = null;
			this.belrilioButtonFineDown.ImageIndex = 3;
			this.belrilioButtonFineDown.ImageList = this.imageList;
			this.belrilioButtonFineDown.Location = new System.Drawing.Point(162, 95);
			this.belrilioButtonFineDown.Name = "belrilioButtonFineDown";
			this.belrilioButtonFineDown.RoundCorners = ((Corners)((((Corners.TopLeft | Corners.TopRight) 
            | Corners.BottomLeft) 
            | Corners.BottomRight)));
			this.belrilioButtonFineDown.Size = new System.Drawing.Size(47, 40);
			this.belrilioButtonFineDown.Split = false;
			this.belrilioButtonFineDown.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButtonFineDown.SplitSize = 30;
			this.belrilioButtonFineDown.SplitText = null;
			this.belrilioButtonFineDown.TabIndex = 15;
			this.belrilioButtonFineDown.TabStop = false;
			this.belrilioButtonFineDown.Text2 = null;
			this.belrilioButtonFineDown.TextFlashColor = System.Drawing.Color.Empty;
			this.belrilioButtonFineDown.Click += new System.EventHandler(this.CoarseFine_Click);
			// 
			// belrilioButtonFineUp
			// 
			this.belrilioButtonFineUp.AdjustColor = false;
			this.belrilioButtonFineUp.BorderColor = System.Drawing.Color.Gray;
			this.belrilioButtonFineUp.BorderFlashColor = System.Drawing.Color.Empty;
			this.belrilioButtonFineUp.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButtonFineUp.Font2 = null;
			this.belrilioButtonFineUp.ImageIndex = 2;
			this.belrilioButtonFineUp.ImageList = this.imageList;
			this.belrilioButtonFineUp.Location = new System.Drawing.Point(162, 49);
			this.belrilioButtonFineUp.Name = "belrilioButtonFineUp";
			this.belrilioButtonFineUp.RoundCorners = ((Corners)((((Corners.TopLeft | Corners.TopRight) 
            | Corners.BottomLeft) 
            | Corners.BottomRight)));
			this.belrilioButtonFineUp.Size = new System.Drawing.Size(47, 40);
			this.belrilioButtonFineUp.Split = false;
			this.belrilioButtonFineUp.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButtonFineUp.SplitSize = 30;
			this.belrilioButtonFineUp.SplitText = null;
			this.belrilioButtonFineUp.TabIndex = 14;
			this.belrilioButtonFineUp.TabStop = false;
			this.belrilioButtonFineUp.Text2 = null;
			this.belrilioButtonFineUp.TextFlashColor = System.Drawing.Color.Empty;
			this.belrilioButtonFineUp.Click += new System.EventHandler(this.CoarseFine_Click);
			// 
			// belrilioButton1
			// 
			this.belrilioButton1.AdjustColor = false;
			this.belrilioButton1.BorderColor = System.Drawing.Color.Gray;
			this.belrilioButton1.BorderFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButton1.Font2 = null;
			this.belrilioButton1.Location = new System.Drawing.Point(3, 3);
			this.belrilioButton1.Name = "belrilioButton1";
			this.belrilioButton1.RoundCorners = ((Corners)((((Corners.TopLeft | Corners.TopRight) 
            | Corners.BottomLeft) 
            | Corners.BottomRight)));
			this.belrilioButton1.Size = new System.Drawing.Size(47, 40);
			this.belrilioButton1.Split = false;
			this.belrilioButton1.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButton1.SplitSize = 30;
			this.belrilioButton1.SplitText = null;
			this.belrilioButton1.TabIndex = 0;
			this.belrilioButton1.TabStop = false;
			this.belrilioButton1.Text = "1";
			this.belrilioButton1.Text2 = null;
			this.belrilioButton1.TextFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton1.Enter += new System.EventHandler(this.belrilioButton_Enter);
			// 
			// belrilioButton0
			// 
			this.belrilioButton0.AdjustColor = false;
			this.belrilioButton0.BorderColor = System.Drawing.Color.Gray;
			this.belrilioButton0.BorderFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton0.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButton0.Font2 = null;
			this.belrilioButton0.Location = new System.Drawing.Point(3, 141);
			this.belrilioButton0.Name = "belrilioButton0";
			this.belrilioButton0.RoundCorners = ((Corners)((((Corners.TopLeft | Corners.TopRight) 
            | Corners.BottomLeft) 
            | Corners.BottomRight)));
			this.belrilioButton0.Size = new System.Drawing.Size(100, 40);
			this.belrilioButton0.Split = false;
			this.belrilioButton0.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButton0.SplitSize = 30;
			this.belrilioButton0.SplitText = null;
			this.belrilioButton0.TabIndex = 13;
			this.belrilioButton0.TabStop = false;
			this.belrilioButton0.Text = "0";
			this.belrilioButton0.Text2 = null;
			this.belrilioButton0.TextFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton0.Enter += new System.EventHandler(this.belrilioButton_Enter);
			// 
			// belrilioButton2
			// 
			this.belrilioButton2.AdjustColor = false;
			this.belrilioButton2.BorderColor = System.Drawing.Color.Gray;
			this.belrilioButton2.BorderFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButton2.Font2 = null;
			this.belrilioButton2.Location = new System.Drawing.Point(56, 3);
			this.belrilioButton2.Name = "belrilioButton2";
			this.belrilioButton2.RoundCorners = ((Corners)((((Corners.TopLeft | Corners.TopRight) 
            | Corners.BottomLeft) 
            | Corners.BottomRight)));
			this.belrilioButton2.Size = new System.Drawing.Size(47, 40);
			this.belrilioButton2.Split = false;
			this.belrilioButton2.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButton2.SplitSize = 30;
			this.belrilioButton2.SplitText = null;
			this.belrilioButton2.TabIndex = 1;
			this.belrilioButton2.TabStop = false;
			this.belrilioButton2.Text = "2";
			this.belrilioButton2.Text2 = null;
			this.belrilioButton2.TextFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton2.Enter += new System.EventHandler(this.belrilioButton_Enter);
			// 
			// belrilioButtonOK
			// 
			this.belrilioButtonOK.AdjustColor = false;
			this.belrilioButtonOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(216)))), ((int)(((byte)(182)))));
			this.belrilioButtonOK.BorderColor = System.Drawing.Color.Gray;
			this.belrilioButtonOK.BorderFlashColor = System.Drawing.Color.Empty;
			this.belrilioButtonOK.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButtonOK.Font2 = null;
			this.belrilioButtonOK.Location = new System.Drawing.Point(3, 187);
			this.belrilioButtonOK.Name = "belrilioButtonOK";
			this.belrilioButtonOK.RoundCorners = ((Corners)((((Corners.TopLeft | Corners.TopRight) 
            | Corners.BottomLeft) 
            | Corners.BottomRight)));
			this.belrilioButtonOK.Size = new System.Drawing.Size(47, 40);
			this.belrilioButtonOK.Split = false;
			this.belrilioButtonOK.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButtonOK.SplitSize = 30;
			this.belrilioButtonOK.SplitText = null;
			this.belrilioButtonOK.TabIndex = 12;
			this.belrilioButtonOK.Text = "OK";
			this.belrilioButtonOK.Text2 = null;
			this.belrilioButtonOK.TextFlashColor = System.Drawing.Color.Empty;
			// 
			// belrilioButton3
			// 
			this.belrilioButton3.AdjustColor = false;
			this.belrilioButton3.BorderColor = System.Drawing.Color.Gray;
			this.belrilioButton3.BorderFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButton3.Font2 = null;
			this.belrilioButton3.Location = new System.Drawing.Point(109, 3);
			this.belrilioButton3.Name = "belrilioButton3";
			this.belrilioButton3.RoundCorners = ((Corners)((((Corners.TopLeft | Corners.TopRight) 
            | Corners.BottomLeft) 
            | Corners.BottomRight)));
			this.belrilioButton3.Size = new System.Drawing.Size(47, 40);
			this.belrilioButton3.Split = false;
			this.belrilioButton3.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButton3.SplitSize = 30;
			this.belrilioButton3.SplitText = null;
			this.belrilioButton3.TabIndex = 2;
			this.belrilioButton3.TabStop = false;
			this.belrilioButton3.Text = "3";
			this.belrilioButton3.Text2 = null;
			this.belrilioButton3.TextFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton3.Enter += new System.EventHandler(this.belrilioButton_Enter);
			// 
			// belrilioButtonBack
			// 
			this.belrilioButtonBack.AdjustColor = false;
			this.belrilioButtonBack.BorderColor = System.Drawing.Color.Gray;
			this.belrilioButtonBack.BorderFlashColor = System.Drawing.Color.Empty;
			this.belrilioButtonBack.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButtonBack.Font2 = null;
			this.belrilioButtonBack.ImageIndex = 4;
			this.belrilioButtonBack.ImageList = this.imageList;
			this.belrilioButtonBack.Location = new System.Drawing.Point(56, 187);
			this.belrilioButtonBack.Name = "belrilioButtonBack";
			this.belrilioButtonBack.RoundCorners = ((Corners)((((Corners.TopLeft | Corners.TopRight) 
            | Corners.BottomLeft) 
            | Corners.BottomRight)));
			this.belrilioButtonBack.Size = new System.Drawing.Size(47, 40);
			this.belrilioButtonBack.Split = false;
			this.belrilioButtonBack.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButtonBack.SplitSize = 30;
			this.belrilioButtonBack.SplitText = null;
			this.belrilioButtonBack.TabIndex = 11;
			this.belrilioButtonBack.TabStop = false;
			this.belrilioButtonBack.Text2 = null;
			this.belrilioButtonBack.TextFlashColor = System.Drawing.Color.Empty;
			this.belrilioButtonBack.Enter += new System.EventHandler(this.belrilioButton_Enter);
			// 
			// belrilioButton4
			// 
			this.belrilioButton4.AdjustColor = false;
			this.belrilioButton4.BorderColor = System.Drawing.Color.Gray;
			this.belrilioButton4.BorderFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton4.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButton4.Font2 = null;
			this.belrilioButton4.Location = new System.Drawing.Point(3, 49);
			this.belrilioButton4.Name = "belrilioButton4";
			this.belrilioButton4.RoundCorners = ((Corners)((((Corners.TopLeft | Corners.TopRight) 
            | Corners.BottomLeft) 
            | Corners.BottomRight)));
			this.belrilioButton4.Size = new System.Drawing.Size(47, 40);
			this.belrilioButton4.Split = false;
			this.belrilioButton4.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButton4.SplitSize = 30;
			this.belrilioButton4.SplitText = null;
			this.belrilioButton4.TabIndex = 3;
			this.belrilioButton4.TabStop = false;
			this.belrilioButton4.Text = "4";
			this.belrilioButton4.Text2 = null;
			this.belrilioButton4.TextFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton4.Enter += new System.EventHandler(this.belrilioButton_Enter);
			// 
			// belrilioButtonC
			// 
			this.belrilioButtonC.AdjustColor = false;
			this.belrilioButtonC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(185)))), ((int)(((byte)(175)))));
			this.belrilioButtonC.BorderColor = System.Drawing.Color.Gray;
			this.belrilioButtonC.BorderFlashColor = System.Drawing.Color.Empty;
			this.belrilioButtonC.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButtonC.Font2 = null;
			this.belrilioButtonC.Location = new System.Drawing.Point(109, 187);
			this.belrilioButtonC.Name = "belrilioButtonC";
			this.belrilioButtonC.RoundCorners = ((Corners)((((Corners.TopLeft | Corners.TopRight) 
            | Corners.BottomLeft) 
            | Corners.BottomRight)));
			this.belrilioButtonC.Size = new System.Drawing.Size(47, 40);
			this.belrilioButtonC.Split = false;
			this.belrilioButtonC.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButtonC.SplitSize = 30;
			this.belrilioButtonC.SplitText = null;
			this.belrilioButtonC.TabIndex = 10;
			this.belrilioButtonC.TabStop = false;
			this.belrilioButtonC.Text = "C";
			this.belrilioButtonC.Text2 = null;
			this.belrilioButtonC.TextFlashColor = System.Drawing.Color.Empty;
			this.belrilioButtonC.Enter += new System.EventHandler(this.belrilioButton_Enter);
			// 
			// belrilioButton5
			// 
			this.belrilioButton5.AdjustColor = false;
			this.belrilioButton5.BorderColor = System.Drawing.Color.Gray;
			this.belrilioButton5.BorderFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton5.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButton5.Font2 = null;
			this.belrilioButton5.Location = new System.Drawing.Point(56, 49);
			this.belrilioButton5.Name = "belrilioButton5";
			this.belrilioButton5.RoundCorners = ((Corners)((((Corners.TopLeft | Corners.TopRight) 
            | Corners.BottomLeft) 
            | Corners.BottomRight)));
			this.belrilioButton5.Size = new System.Drawing.Size(47, 40);
			this.belrilioButton5.Split = false;
			this.belrilioButton5.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButton5.SplitSize = 30;
			this.belrilioButton5.SplitText = null;
			this.belrilioButton5.TabIndex = 4;
			this.belrilioButton5.TabStop = false;
			this.belrilioButton5.Text = "5";
			this.belrilioButton5.Text2 = null;
			this.belrilioButton5.TextFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton5.Enter += new System.EventHandler(this.belrilioButton_Enter);
			// 
			// belrilioButtonPoint
			// 
			this.belrilioButtonPoint.AdjustColor = false;
			this.belrilioButtonPoint.BorderColor = System.Drawing.Color.Gray;
			this.belrilioButtonPoint.BorderFlashColor = System.Drawing.Color.Empty;
			this.belrilioButtonPoint.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButtonPoint.Font2 = null;
			this.belrilioButtonPoint.Location = new System.Drawing.Point(109, 141);
			this.belrilioButtonPoint.Name = "belrilioButtonPoint";
			this.belrilioButtonPoint.RoundCorners = ((Corners)((((Corners.TopLeft | Corners.TopRight) 
            | Corners.BottomLeft) 
            | Corners.BottomRight)));
			this.belrilioButtonPoint.Size = new System.Drawing.Size(47, 40);
			this.belrilioButtonPoint.Split = false;
			this.belrilioButtonPoint.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButtonPoint.SplitSize = 30;
			this.belrilioButtonPoint.SplitText = null;
			this.belrilioButtonPoint.TabIndex = 9;
			this.belrilioButtonPoint.TabStop = false;
			this.belrilioButtonPoint.Text = ".";
			this.belrilioButtonPoint.Text2 = null;
			this.belrilioButtonPoint.TextFlashColor = System.Drawing.Color.Empty;
			this.belrilioButtonPoint.Enter += new System.EventHandler(this.belrilioButton_Enter);
			// 
			// belrilioButton6
			// 
			this.belrilioButton6.AdjustColor = false;
			this.belrilioButton6.BorderColor = System.Drawing.Color.Gray;
			this.belrilioButton6.BorderFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton6.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButton6.Font2 = null;
			this.belrilioButton6.Location = new System.Drawing.Point(109, 49);
			this.belrilioButton6.Name = "belrilioButton6";
			this.belrilioButton6.RoundCorners = ((Corners)((((Corners.TopLeft | Corners.TopRight) 
            | Corners.BottomLeft) 
            | Corners.BottomRight)));
			this.belrilioButton6.Size = new System.Drawing.Size(47, 40);
			this.belrilioButton6.Split = false;
			this.belrilioButton6.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButton6.SplitSize = 30;
			this.belrilioButton6.SplitText = null;
			this.belrilioButton6.TabIndex = 5;
			this.belrilioButton6.TabStop = false;
			this.belrilioButton6.Text = "6";
			this.belrilioButton6.Text2 = null;
			this.belrilioButton6.TextFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton6.Enter += new System.EventHandler(this.belrilioButton_Enter);
			// 
			// belrilioButton9
			// 
			this.belrilioButton9.AdjustColor = false;
			this.belrilioButton9.BorderColor = System.Drawing.Color.Gray;
			this.belrilioButton9.BorderFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton9.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButton9.Font2 = null;
			this.belrilioButton9.Location = new System.Drawing.Point(109, 95);
			this.belrilioButton9.Name = "belrilioButton9";
			this.belrilioButton9.RoundCorners = ((Corners)((((Corners.TopLeft | Corners.TopRight) 
            | Corners.BottomLeft) 
            | Corners.BottomRight)));
			this.belrilioButton9.Size = new System.Drawing.Size(47, 40);
			this.belrilioButton9.Split = false;
			this.belrilioButton9.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButton9.SplitSize = 30;
			this.belrilioButton9.SplitText = null;
			this.belrilioButton9.TabIndex = 8;
			this.belrilioButton9.TabStop = false;
			this.belrilioButton9.Text = "9";
			this.belrilioButton9.Text2 = null;
			this.belrilioButton9.TextFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton9.Enter += new System.EventHandler(this.belrilioButton_Enter);
			// 
			// belrilioButton7
			// 
			this.belrilioButton7.AdjustColor = false;
			this.belrilioButton7.BorderColor = System.Drawing.Color.Gray;
			this.belrilioButton7.BorderFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton7.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButton7.Font2 = null;
			this.belrilioButton7.Location = new System.Drawing.Point(3, 95);
			this.belrilioButton7.Name = "belrilioButton7";
			this.belrilioButton7.RoundCorners = ((Corners)((((Corners.TopLeft | Corners.TopRight) 
            | Corners.BottomLeft) 
            | Corners.BottomRight)));
			this.belrilioButton7.Size = new System.Drawing.Size(47, 40);
			this.belrilioButton7.Split = false;
			this.belrilioButton7.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButton7.SplitSize = 30;
			this.belrilioButton7.SplitText = null;
			this.belrilioButton7.TabIndex = 6;
			this.belrilioButton7.TabStop = false;
			this.belrilioButton7.Text = "7";
			this.belrilioButton7.Text2 = null;
			this.belrilioButton7.TextFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton7.Enter += new System.EventHandler(this.belrilioButton_Enter);
			// 
			// belrilioButton8
			// 
			this.belrilioButton8.AdjustColor = false;
			this.belrilioButton8.BorderColor = System.Drawing.Color.Gray;
			this.belrilioButton8.BorderFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton8.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.belrilioButton8.Font2 = null;
			this.belrilioButton8.Location = new System.Drawing.Point(56, 95);
			this.belrilioButton8.Name = "belrilioButton8";
			this.belrilioButton8.RoundCorners = ((Corners)((((Corners.TopLeft | Corners.TopRight) 
            | Corners.BottomLeft) 
            | Corners.BottomRight)));
			this.belrilioButton8.Size = new System.Drawing.Size(47, 40);
			this.belrilioButton8.Split = false;
			this.belrilioButton8.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.belrilioButton8.SplitSize = 30;
			this.belrilioButton8.SplitText = null;
			this.belrilioButton8.TabIndex = 7;
			this.belrilioButton8.TabStop = false;
			this.belrilioButton8.Text = "8";
			this.belrilioButton8.Text2 = null;
			this.belrilioButton8.TextFlashColor = System.Drawing.Color.Empty;
			this.belrilioButton8.Enter += new System.EventHandler(this.belrilioButton_Enter);
			// 
			// NumpadFineCoarse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.panel);
			this.Name = "NumpadFineCoarse";
			this.Size = new System.Drawing.Size(216, 234);
			this.Leave += new System.EventHandler(this.Numpad_Leave);
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private BelrilioButton belrilioButton1;
		private BelrilioButton belrilioButton2;
		private BelrilioButton belrilioButton3;
		private BelrilioButton belrilioButton4;
		private BelrilioButton belrilioButton5;
		private BelrilioButton belrilioButton6;
		private BelrilioButton belrilioButton7;
		private BelrilioButton belrilioButton8;
		private BelrilioButton belrilioButton9;
		private BelrilioButton belrilioButtonPoint;
		private BelrilioButton belrilioButtonC;
		private BelrilioButton belrilioButtonBack;
		private BelrilioButton belrilioButtonOK;
		private BelrilioButton belrilioButton0;
		private ImageList imageList;
		private Panel panel;
		private BelrilioButton belrilioButtonCoarseDown;
		private BelrilioButton belrilioButtonCoarseUp;
		private BelrilioButton belrilioButtonFineDown;
		private BelrilioButton belrilioButtonFineUp;
	}
}
