namespace Belrilio.ManualControl.Keypads
{
    partial class Numpad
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
            if ( disposing && ( components != null ) )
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Numpad ) );
            this.imageList = new System.Windows.Forms.ImageList( this.components );
            this.panel = new System.Windows.Forms.Panel();
            this.belrilioButton1 = new Belrilio.Controls.BelrilioButton();
            this.belrilioButton14 = new Belrilio.Controls.BelrilioButton();
            this.belrilioButton2 = new Belrilio.Controls.BelrilioButton();
            this.belrilioButton13 = new Belrilio.Controls.BelrilioButton();
            this.belrilioButton3 = new Belrilio.Controls.BelrilioButton();
            this.belrilioButton12 = new Belrilio.Controls.BelrilioButton();
            this.belrilioButton4 = new Belrilio.Controls.BelrilioButton();
            this.belrilioButton11 = new Belrilio.Controls.BelrilioButton();
            this.belrilioButton5 = new Belrilio.Controls.BelrilioButton();
            this.belrilioButton10 = new Belrilio.Controls.BelrilioButton();
            this.belrilioButton6 = new Belrilio.Controls.BelrilioButton();
            this.belrilioButton9 = new Belrilio.Controls.BelrilioButton();
            this.belrilioButton7 = new Belrilio.Controls.BelrilioButton();
            this.belrilioButton8 = new Belrilio.Controls.BelrilioButton();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageList.ImageStream" ) ) );
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName( 0, "Back.png" );
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.LightGray;
            this.panel.Controls.Add( this.belrilioButton1 );
            this.panel.Controls.Add( this.belrilioButton14 );
            this.panel.Controls.Add( this.belrilioButton2 );
            this.panel.Controls.Add( this.belrilioButton13 );
            this.panel.Controls.Add( this.belrilioButton3 );
            this.panel.Controls.Add( this.belrilioButton12 );
            this.panel.Controls.Add( this.belrilioButton4 );
            this.panel.Controls.Add( this.belrilioButton11 );
            this.panel.Controls.Add( this.belrilioButton5 );
            this.panel.Controls.Add( this.belrilioButton10 );
            this.panel.Controls.Add( this.belrilioButton6 );
            this.panel.Controls.Add( this.belrilioButton9 );
            this.panel.Controls.Add( this.belrilioButton7 );
            this.panel.Controls.Add( this.belrilioButton8 );
            this.panel.Location = new System.Drawing.Point( 2, 2 );
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size( 160, 230 );
            this.panel.TabIndex = 14;
            // 
            // belrilioButton1
            // 
            this.belrilioButton1.AdjustColor = false;
            this.belrilioButton1.BorderColor = System.Drawing.Color.Gray;
            this.belrilioButton1.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton1.Font = new System.Drawing.Font( "Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.belrilioButton1.Font2 = null;
            this.belrilioButton1.Location = new System.Drawing.Point( 3, 3 );
            this.belrilioButton1.Name = "belrilioButton1";
            this.belrilioButton1.RoundCorners = ( (Belrilio.Controls.Corners)( ( ( ( Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight ) | Belrilio.Controls.Corners.BottomLeft ) | Belrilio.Controls.Corners.BottomRight ) ) );
            this.belrilioButton1.Size = new System.Drawing.Size( 47, 40 );
            this.belrilioButton1.Split = false;
            this.belrilioButton1.SplitFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
            this.belrilioButton1.SplitSize = 30;
            this.belrilioButton1.SplitText = null;
            this.belrilioButton1.TabIndex = 0;
            this.belrilioButton1.TabStop = false;
            this.belrilioButton1.Text = "1";
            this.belrilioButton1.Text2 = null;
            this.belrilioButton1.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton1.Enter += new System.EventHandler( this.belrilioButton_Enter );
            // 
            // belrilioButton14
            // 
            this.belrilioButton14.AdjustColor = false;
            this.belrilioButton14.BorderColor = System.Drawing.Color.Gray;
            this.belrilioButton14.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton14.Font = new System.Drawing.Font( "Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.belrilioButton14.Font2 = null;
            this.belrilioButton14.Location = new System.Drawing.Point( 3, 141 );
            this.belrilioButton14.Name = "belrilioButton14";
            this.belrilioButton14.RoundCorners = ( (Belrilio.Controls.Corners)( ( ( ( Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight ) | Belrilio.Controls.Corners.BottomLeft ) | Belrilio.Controls.Corners.BottomRight ) ) );
            this.belrilioButton14.Size = new System.Drawing.Size( 100, 40 );
            this.belrilioButton14.Split = false;
            this.belrilioButton14.SplitFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
            this.belrilioButton14.SplitSize = 30;
            this.belrilioButton14.SplitText = null;
            this.belrilioButton14.TabIndex = 13;
            this.belrilioButton14.TabStop = false;
            this.belrilioButton14.Text = "0";
            this.belrilioButton14.Text2 = null;
            this.belrilioButton14.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton14.Enter += new System.EventHandler( this.belrilioButton_Enter );
            // 
            // belrilioButton2
            // 
            this.belrilioButton2.AdjustColor = false;
            this.belrilioButton2.BorderColor = System.Drawing.Color.Gray;
            this.belrilioButton2.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton2.Font = new System.Drawing.Font( "Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.belrilioButton2.Font2 = null;
            this.belrilioButton2.Location = new System.Drawing.Point( 56, 3 );
            this.belrilioButton2.Name = "belrilioButton2";
            this.belrilioButton2.RoundCorners = ( (Belrilio.Controls.Corners)( ( ( ( Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight ) | Belrilio.Controls.Corners.BottomLeft ) | Belrilio.Controls.Corners.BottomRight ) ) );
            this.belrilioButton2.Size = new System.Drawing.Size( 47, 40 );
            this.belrilioButton2.Split = false;
            this.belrilioButton2.SplitFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
            this.belrilioButton2.SplitSize = 30;
            this.belrilioButton2.SplitText = null;
            this.belrilioButton2.TabIndex = 1;
            this.belrilioButton2.TabStop = false;
            this.belrilioButton2.Text = "2";
            this.belrilioButton2.Text2 = null;
            this.belrilioButton2.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton2.Enter += new System.EventHandler( this.belrilioButton_Enter );
            // 
            // belrilioButton13
            // 
            this.belrilioButton13.AdjustColor = false;
            this.belrilioButton13.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 200 ) ) ) ), ( (int)( ( (byte)( 216 ) ) ) ), ( (int)( ( (byte)( 182 ) ) ) ) );
            this.belrilioButton13.BorderColor = System.Drawing.Color.Gray;
            this.belrilioButton13.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton13.Font = new System.Drawing.Font( "Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.belrilioButton13.Font2 = null;
            this.belrilioButton13.Location = new System.Drawing.Point( 3, 187 );
            this.belrilioButton13.Name = "belrilioButton13";
            this.belrilioButton13.RoundCorners = ( (Belrilio.Controls.Corners)( ( ( ( Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight ) | Belrilio.Controls.Corners.BottomLeft ) | Belrilio.Controls.Corners.BottomRight ) ) );
            this.belrilioButton13.Size = new System.Drawing.Size( 47, 40 );
            this.belrilioButton13.Split = false;
            this.belrilioButton13.SplitFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
            this.belrilioButton13.SplitSize = 30;
            this.belrilioButton13.SplitText = null;
            this.belrilioButton13.TabIndex = 12;
            this.belrilioButton13.Text = "OK";
            this.belrilioButton13.Text2 = null;
            this.belrilioButton13.TextFlashColor = System.Drawing.Color.Empty;
            // 
            // belrilioButton3
            // 
            this.belrilioButton3.AdjustColor = false;
            this.belrilioButton3.BorderColor = System.Drawing.Color.Gray;
            this.belrilioButton3.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton3.Font = new System.Drawing.Font( "Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.belrilioButton3.Font2 = null;
            this.belrilioButton3.Location = new System.Drawing.Point( 109, 3 );
            this.belrilioButton3.Name = "belrilioButton3";
            this.belrilioButton3.RoundCorners = ( (Belrilio.Controls.Corners)( ( ( ( Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight ) | Belrilio.Controls.Corners.BottomLeft ) | Belrilio.Controls.Corners.BottomRight ) ) );
            this.belrilioButton3.Size = new System.Drawing.Size( 47, 40 );
            this.belrilioButton3.Split = false;
            this.belrilioButton3.SplitFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
            this.belrilioButton3.SplitSize = 30;
            this.belrilioButton3.SplitText = null;
            this.belrilioButton3.TabIndex = 2;
            this.belrilioButton3.TabStop = false;
            this.belrilioButton3.Text = "3";
            this.belrilioButton3.Text2 = null;
            this.belrilioButton3.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton3.Enter += new System.EventHandler( this.belrilioButton_Enter );
            // 
            // belrilioButton12
            // 
            this.belrilioButton12.AdjustColor = false;
            this.belrilioButton12.BorderColor = System.Drawing.Color.Gray;
            this.belrilioButton12.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton12.Font = new System.Drawing.Font( "Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.belrilioButton12.Font2 = null;
            this.belrilioButton12.ImageIndex = 0;
            this.belrilioButton12.ImageList = this.imageList;
            this.belrilioButton12.Location = new System.Drawing.Point( 56, 187 );
            this.belrilioButton12.Name = "belrilioButton12";
            this.belrilioButton12.RoundCorners = ( (Belrilio.Controls.Corners)( ( ( ( Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight ) | Belrilio.Controls.Corners.BottomLeft ) | Belrilio.Controls.Corners.BottomRight ) ) );
            this.belrilioButton12.Size = new System.Drawing.Size( 47, 40 );
            this.belrilioButton12.Split = false;
            this.belrilioButton12.SplitFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
            this.belrilioButton12.SplitSize = 30;
            this.belrilioButton12.SplitText = null;
            this.belrilioButton12.TabIndex = 11;
            this.belrilioButton12.TabStop = false;
            this.belrilioButton12.Text2 = null;
            this.belrilioButton12.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton12.Enter += new System.EventHandler( this.belrilioButton_Enter );
            // 
            // belrilioButton4
            // 
            this.belrilioButton4.AdjustColor = false;
            this.belrilioButton4.BorderColor = System.Drawing.Color.Gray;
            this.belrilioButton4.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton4.Font = new System.Drawing.Font( "Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.belrilioButton4.Font2 = null;
            this.belrilioButton4.Location = new System.Drawing.Point( 3, 49 );
            this.belrilioButton4.Name = "belrilioButton4";
            this.belrilioButton4.RoundCorners = ( (Belrilio.Controls.Corners)( ( ( ( Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight ) | Belrilio.Controls.Corners.BottomLeft ) | Belrilio.Controls.Corners.BottomRight ) ) );
            this.belrilioButton4.Size = new System.Drawing.Size( 47, 40 );
            this.belrilioButton4.Split = false;
            this.belrilioButton4.SplitFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
            this.belrilioButton4.SplitSize = 30;
            this.belrilioButton4.SplitText = null;
            this.belrilioButton4.TabIndex = 3;
            this.belrilioButton4.TabStop = false;
            this.belrilioButton4.Text = "4";
            this.belrilioButton4.Text2 = null;
            this.belrilioButton4.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton4.Enter += new System.EventHandler( this.belrilioButton_Enter );
            // 
            // belrilioButton11
            // 
            this.belrilioButton11.AdjustColor = false;
            this.belrilioButton11.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 218 ) ) ) ), ( (int)( ( (byte)( 185 ) ) ) ), ( (int)( ( (byte)( 175 ) ) ) ) );
            this.belrilioButton11.BorderColor = System.Drawing.Color.Gray;
            this.belrilioButton11.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton11.Font = new System.Drawing.Font( "Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.belrilioButton11.Font2 = null;
            this.belrilioButton11.Location = new System.Drawing.Point( 109, 187 );
            this.belrilioButton11.Name = "belrilioButton11";
            this.belrilioButton11.RoundCorners = ( (Belrilio.Controls.Corners)( ( ( ( Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight ) | Belrilio.Controls.Corners.BottomLeft ) | Belrilio.Controls.Corners.BottomRight ) ) );
            this.belrilioButton11.Size = new System.Drawing.Size( 47, 40 );
            this.belrilioButton11.Split = false;
            this.belrilioButton11.SplitFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
            this.belrilioButton11.SplitSize = 30;
            this.belrilioButton11.SplitText = null;
            this.belrilioButton11.TabIndex = 10;
            this.belrilioButton11.TabStop = false;
            this.belrilioButton11.Text = "C";
            this.belrilioButton11.Text2 = null;
            this.belrilioButton11.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton11.Enter += new System.EventHandler( this.belrilioButton_Enter );
            // 
            // belrilioButton5
            // 
            this.belrilioButton5.AdjustColor = false;
            this.belrilioButton5.BorderColor = System.Drawing.Color.Gray;
            this.belrilioButton5.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton5.Font = new System.Drawing.Font( "Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.belrilioButton5.Font2 = null;
            this.belrilioButton5.Location = new System.Drawing.Point( 56, 49 );
            this.belrilioButton5.Name = "belrilioButton5";
            this.belrilioButton5.RoundCorners = ( (Belrilio.Controls.Corners)( ( ( ( Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight ) | Belrilio.Controls.Corners.BottomLeft ) | Belrilio.Controls.Corners.BottomRight ) ) );
            this.belrilioButton5.Size = new System.Drawing.Size( 47, 40 );
            this.belrilioButton5.Split = false;
            this.belrilioButton5.SplitFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
            this.belrilioButton5.SplitSize = 30;
            this.belrilioButton5.SplitText = null;
            this.belrilioButton5.TabIndex = 4;
            this.belrilioButton5.TabStop = false;
            this.belrilioButton5.Text = "5";
            this.belrilioButton5.Text2 = null;
            this.belrilioButton5.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton5.Enter += new System.EventHandler( this.belrilioButton_Enter );
            // 
            // belrilioButton10
            // 
            this.belrilioButton10.AdjustColor = false;
            this.belrilioButton10.BorderColor = System.Drawing.Color.Gray;
            this.belrilioButton10.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton10.Font = new System.Drawing.Font( "Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.belrilioButton10.Font2 = null;
            this.belrilioButton10.Location = new System.Drawing.Point( 109, 141 );
            this.belrilioButton10.Name = "belrilioButton10";
            this.belrilioButton10.RoundCorners = ( (Belrilio.Controls.Corners)( ( ( ( Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight ) | Belrilio.Controls.Corners.BottomLeft ) | Belrilio.Controls.Corners.BottomRight ) ) );
            this.belrilioButton10.Size = new System.Drawing.Size( 47, 40 );
            this.belrilioButton10.Split = false;
            this.belrilioButton10.SplitFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
            this.belrilioButton10.SplitSize = 30;
            this.belrilioButton10.SplitText = null;
            this.belrilioButton10.TabIndex = 9;
            this.belrilioButton10.TabStop = false;
            this.belrilioButton10.Text = ".";
            this.belrilioButton10.Text2 = null;
            this.belrilioButton10.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton10.Enter += new System.EventHandler( this.belrilioButton_Enter );
            // 
            // belrilioButton6
            // 
            this.belrilioButton6.AdjustColor = false;
            this.belrilioButton6.BorderColor = System.Drawing.Color.Gray;
            this.belrilioButton6.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton6.Font = new System.Drawing.Font( "Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.belrilioButton6.Font2 = null;
            this.belrilioButton6.Location = new System.Drawing.Point( 109, 49 );
            this.belrilioButton6.Name = "belrilioButton6";
            this.belrilioButton6.RoundCorners = ( (Belrilio.Controls.Corners)( ( ( ( Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight ) | Belrilio.Controls.Corners.BottomLeft ) | Belrilio.Controls.Corners.BottomRight ) ) );
            this.belrilioButton6.Size = new System.Drawing.Size( 47, 40 );
            this.belrilioButton6.Split = false;
            this.belrilioButton6.SplitFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
            this.belrilioButton6.SplitSize = 30;
            this.belrilioButton6.SplitText = null;
            this.belrilioButton6.TabIndex = 5;
            this.belrilioButton6.TabStop = false;
            this.belrilioButton6.Text = "6";
            this.belrilioButton6.Text2 = null;
            this.belrilioButton6.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton6.Enter += new System.EventHandler( this.belrilioButton_Enter );
            // 
            // belrilioButton9
            // 
            this.belrilioButton9.AdjustColor = false;
            this.belrilioButton9.BorderColor = System.Drawing.Color.Gray;
            this.belrilioButton9.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton9.Font = new System.Drawing.Font( "Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.belrilioButton9.Font2 = null;
            this.belrilioButton9.Location = new System.Drawing.Point( 109, 95 );
            this.belrilioButton9.Name = "belrilioButton9";
            this.belrilioButton9.RoundCorners = ( (Belrilio.Controls.Corners)( ( ( ( Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight ) | Belrilio.Controls.Corners.BottomLeft ) | Belrilio.Controls.Corners.BottomRight ) ) );
            this.belrilioButton9.Size = new System.Drawing.Size( 47, 40 );
            this.belrilioButton9.Split = false;
            this.belrilioButton9.SplitFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
            this.belrilioButton9.SplitSize = 30;
            this.belrilioButton9.SplitText = null;
            this.belrilioButton9.TabIndex = 8;
            this.belrilioButton9.TabStop = false;
            this.belrilioButton9.Text = "9";
            this.belrilioButton9.Text2 = null;
            this.belrilioButton9.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton9.Enter += new System.EventHandler( this.belrilioButton_Enter );
            // 
            // belrilioButton7
            // 
            this.belrilioButton7.AdjustColor = false;
            this.belrilioButton7.BorderColor = System.Drawing.Color.Gray;
            this.belrilioButton7.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton7.Font = new System.Drawing.Font( "Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.belrilioButton7.Font2 = null;
            this.belrilioButton7.Location = new System.Drawing.Point( 3, 95 );
            this.belrilioButton7.Name = "belrilioButton7";
            this.belrilioButton7.RoundCorners = ( (Belrilio.Controls.Corners)( ( ( ( Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight ) | Belrilio.Controls.Corners.BottomLeft ) | Belrilio.Controls.Corners.BottomRight ) ) );
            this.belrilioButton7.Size = new System.Drawing.Size( 47, 40 );
            this.belrilioButton7.Split = false;
            this.belrilioButton7.SplitFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
            this.belrilioButton7.SplitSize = 30;
            this.belrilioButton7.SplitText = null;
            this.belrilioButton7.TabIndex = 6;
            this.belrilioButton7.TabStop = false;
            this.belrilioButton7.Text = "7";
            this.belrilioButton7.Text2 = null;
            this.belrilioButton7.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton7.Enter += new System.EventHandler( this.belrilioButton_Enter );
            // 
            // belrilioButton8
            // 
            this.belrilioButton8.AdjustColor = false;
            this.belrilioButton8.BorderColor = System.Drawing.Color.Gray;
            this.belrilioButton8.BorderFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton8.Font = new System.Drawing.Font( "Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.belrilioButton8.Font2 = null;
            this.belrilioButton8.Location = new System.Drawing.Point( 56, 95 );
            this.belrilioButton8.Name = "belrilioButton8";
            this.belrilioButton8.RoundCorners = ( (Belrilio.Controls.Corners)( ( ( ( Belrilio.Controls.Corners.TopLeft | Belrilio.Controls.Corners.TopRight ) | Belrilio.Controls.Corners.BottomLeft ) | Belrilio.Controls.Corners.BottomRight ) ) );
            this.belrilioButton8.Size = new System.Drawing.Size( 47, 40 );
            this.belrilioButton8.Split = false;
            this.belrilioButton8.SplitFont = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F );
            this.belrilioButton8.SplitSize = 30;
            this.belrilioButton8.SplitText = null;
            this.belrilioButton8.TabIndex = 7;
            this.belrilioButton8.TabStop = false;
            this.belrilioButton8.Text = "8";
            this.belrilioButton8.Text2 = null;
            this.belrilioButton8.TextFlashColor = System.Drawing.Color.Empty;
            this.belrilioButton8.Enter += new System.EventHandler( this.belrilioButton_Enter );
            // 
            // Numpad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add( this.panel );
            this.Name = "Numpad";
            this.Size = new System.Drawing.Size( 164, 234 );
            this.Leave += new System.EventHandler( this.Numpad_Leave );
            this.panel.ResumeLayout( false );
            this.ResumeLayout( false );
        }
        private Belrilio.Controls.BelrilioButton belrilioButton1;
        private Belrilio.Controls.BelrilioButton belrilioButton2;
        private Belrilio.Controls.BelrilioButton belrilioButton3;
        private Belrilio.Controls.BelrilioButton belrilioButton4;
        private Belrilio.Controls.BelrilioButton belrilioButton5;
        private Belrilio.Controls.BelrilioButton belrilioButton6;
        private Belrilio.Controls.BelrilioButton belrilioButton7;
        private Belrilio.Controls.BelrilioButton belrilioButton8;
        private Belrilio.Controls.BelrilioButton belrilioButton9;
        private Belrilio.Controls.BelrilioButton belrilioButton10;
        private Belrilio.Controls.BelrilioButton belrilioButton11;
        private Belrilio.Controls.BelrilioButton belrilioButton12;
        private Belrilio.Controls.BelrilioButton belrilioButton13;
        private Belrilio.Controls.BelrilioButton belrilioButton14;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Panel panel;

        #endregion

    }
}
