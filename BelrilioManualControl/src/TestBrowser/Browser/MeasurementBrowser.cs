/*
 * A WinForms user control that draws one test as a rounded panel holding a vertical stack of
 * channel rows, each made of a marking square, a check button and a self-painted label, with a
 * settings button in the first row. The Channels setter creates or removes rows, and Arrange lays
 * them out top to bottom and sets the control's height to fit them. The SelectedChannel and
 * Selected setters call each other to stay in step and recolour the rows, while the Measuring and
 * Measured setters restyle the border and the settings button. User actions leave the control as
 * events: clicking a label selects its channel, clicking a check toggles it, right-clicking a
 * check picks a colour, and double-clicking a label opens an in-place text box whose committed
 * text raises SweepTextChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Belrilio.Math;
using Belrilio.Oscilloscope;
using Jalrera;
using Jalrera.Settings;
using Belrilio;
using Belrilio.Controls;


namespace Belrilio.ManualControl.TestBrowser.Browser
{
	#region Event arg classes

	/// <summary>
	/// Carries a file path; ClickFailed starts false and is writable, so a handler can set it for
	/// the raiser to read after the event returns.
	/// </summary>
	public class RecentFileEventArgs : EventArgs
	{
		public string FilePath { get; private set; }

		public RecentFileEventArgs(string filePath)
		{
			FilePath = filePath;
			ClickFailed = false;
		}

		public bool ClickFailed { get; set; }
	}


	#endregion

	public class TestNode : UserControl
	{
		#region Fields

		private bool mReadOnly;
		private bool mMeasuring;
		private bool mMeasured;

		private List<Channel> mChannels = new List<Channel>();

		private Color selectColor = Color.AliceBlue;

		private ToolTip mToolTip = new ToolTip();

		/// <summary>
		/// -1 means no channel is selected; the SelectedChannel and Selected setters keep this
		/// field and mSelected consistent.
		/// </summary>
		private int mSelectedChannel = -1;
		private bool mCheckable = true;
		private bool mSelected;

		#endregion

		#region Events

		public event EventHandler<SweepSelectedEventArgs> SweepSelectedEvent;

		#endregion

		#region Constructor

		public TestNode()
		{
			InitializeComponent();

			// The settings button follows the application's service mode here and again in
			// application_ServiceModeChanged, so it also tracks changes made after construction.
			measured.Clickable = AppCore.application.ServiceMode;
			measured.Text = AppCore.application.ServiceMode ? "..." : "";
			measured.ImageAlign = AppCore.application.ServiceMode ? ContentAlignment.TopCenter : ContentAlignment.MiddleCenter;
			measured.Cursor = AppCore.application.ServiceMode ? Cursors.Hand : Cursors.Default;

			AppCore.application.ServiceModeChanged += application_ServiceModeChanged;

			mToolTip.SetToolTip(measured, Translate.T("Measurement Settings"));

			// The selection colour is stored by colour name under TestBrowser/SelectColor, with
			// AliceBlue's name as the default.
			selectColor = Color.FromName(SettingsManager.UserSettings.Get("TestBrowser", "SelectColor", selectColor.Name));

			PopupInjector.InjectKeyboard(textInplace, ContentAlignment.BottomCenter, true);
		}

		private void application_ServiceModeChanged(object sender, EventArgs e)
		{
			measured.Clickable = AppCore.application.ServiceMode;
			measured.Text = AppCore.application.ServiceMode ? "..." : "";
			measured.ImageAlign = AppCore.application.ServiceMode ? ContentAlignment.TopCenter : ContentAlignment.MiddleCenter;
			measured.Cursor = AppCore.application.ServiceMode ? Cursors.Hand : Cursors.Default;
		}

		#endregion

		#region Properties

		[Category("Sweep")]
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return mReadOnly; }
			set 
			{ 
				mReadOnly = value;
				// A read-only node hides the settings button.
				measured.Visible = !value;
			}
		}

		[Category("Sweep")]
		[DefaultValue(0)]
		public int Channels
		{
			get { return mChannels.Count; }
			set
			{
				// Shrinking drops rows from the end and growing appends new ones; ChannelsChanged
				// is raised only when the count actually changes, while an equal count just
				// re-runs Arrange.
				if (value < mChannels.Count)
				{
					while (mChannels.Count > value)
					{
						// Clearing the marking's parent takes the row's check and label off the
						// panel with it.
						mChannels[mChannels.Count - 1].marking.Parent = null;
						mChannels.RemoveAt(mChannels.Count - 1);
					}

					Arrange();

					if (ChannelsChanged != null)
						ChannelsChanged(this, new EventArgs());

				}
				else if (value > mChannels.Count)
				{
					for (int i = mChannels.Count; i < value; i++)
					{
						var channel = new Channel();
						channel.index = i;

						channel.marking.Parent = back;
						channel.marking.BackColor = Parent == null ? Color.Empty : Parent.BackColor;
						channel.marking.BorderColor = Color.Transparent;
						channel.marking.CornerRadius = 4;
						// Corners are chosen only when a row is created: growing from 0 to 3 gives
						// Left, None, Right, and a single row gets All.
						channel.marking.RoundCorners =
						   (i == 0 && i == value - 1) ? Corners.All :
							i == 0 ? Corners.Left :
							i == value - 1 ? Corners.Right :
							Corners.None;
						channel.marking.BorderWidth = 2;
						channel.marking.Height = 10;

						channel.check.AdjustColor = true;
						channel.check.BorderColor = Color.Empty;
						channel.check.BorderFlashColor = Color.Empty;
						channel.check.Cursor = Cursors.Hand;
						channel.check.ImageIndex = 0;
						channel.check.ImageList = images;
						channel.check.RoundCorners = Corners.All;
						channel.check.Size = new Size(30, 30);
						channel.check.Parent = channel.marking;
						// The check's Tag holds the row index, which CheckChanged and
						// check_MouseClick read back; the label's Tag holds the Channel itself.
						channel.check.Tag = i;
						channel.check.Click += CheckChanged;
						channel.check.MouseUp += check_MouseClick;

						channel.label.AutoSize = false;
						channel.label.BackColor = Color.Transparent;
						channel.label.Font = new Font("Microsoft Sans Serif", 14.25f);
						channel.label.ForeColor = Color.Black;
						channel.label.Size = new Size(138, 30);
						channel.label.Text = "channel 1";
						channel.label.TextAlign = TextFormatFlags.VerticalCenter;
						channel.label.Parent = channel.marking;
						channel.label.Click += sweep_Click;
						channel.label.DoubleClick += sweep_DoubleClick;
						channel.label.MouseDown += sweep_MouseDown;
						channel.label.MouseUp += sweep_MouseUp;
						channel.label.MouseMove += sweep_MouseMove;
						channel.label.Tag = channel;

						channel.tooltip = new ToolTip(components);
						// The tooltip title is copied once from the label's starting text "channel
						// 1", so later Text changes do not update it.
						channel.tooltip.ToolTipTitle = channel.label.Text;
						channel.tooltip.SetToolTip(channel.label, channel.Tooltip);

						mChannels.Add(channel);
					}

					Arrange();

					if (ChannelsChanged != null)
						ChannelsChanged(this, new EventArgs());
				}
				else
				{
					Arrange();
				}
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Ctrl+C outside a text box copies the in-place editor's text, even while the box is
			// hidden, and consumes the key even when there is nothing to copy.
			if(keyData == (Keys.Control | Keys.C))
			{
				if(!(ActiveControl is TextBoxBase))
				{
					if(!string.IsNullOrEmpty(textInplace.Text))
						Clipboard.SetText(textInplace.Text);
					return true;
				}

			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Label mouse events are re-raised as the node's own, using the label's MouseEventArgs, so
		/// their coordinates are relative to the label.
		/// </summary>
		private void sweep_MouseDown(object sender, MouseEventArgs e)
		{
			OnMouseDown(e);
		}
		private void sweep_MouseUp(object sender, MouseEventArgs e)
		{
			OnMouseUp(e);
		}

		private void sweep_MouseMove(object sender, MouseEventArgs e)
		{
			OnMouseMove(e);
		}

		private void sweep_DoubleClick(object sender, EventArgs e)
		{
			var label = (TestNodeLabel)sender;
			var channel = (Channel)label.Tag;

			// The editor is laid over the label inside the row and starts from extraText, not from
			// the label's Text.
			textInplace.Parent = channel.marking;
			textInplace.Tag = label;
			textInplace.Text = channel.extraText;
			textInplace.Left = label.Left;
			textInplace.Top = label.Top;
			// This works out to measured.Right - label.Left; for example 253 - 38 gives a width of
			// 215.
			textInplace.Width = back.Width - label.Left - (back.Width - measured.Right);
			textInplace.BringToFront();
			textInplace.Visible = true;
			textInplace.Focus();
			textInplace.SelectAll();


			PopupInjector.Activate(textInplace);
		}


		public Channel this[int index] { get { return mChannels[index]; } }

		[Category("Sweep")]
		[DefaultValue(false)]
		public bool Measuring
		{
			get { return mMeasuring; }
			set
			{
				mMeasuring = value;

				// While measuring, the border flashes between green and red at width 2; Arrange
				// runs afterwards because the rows are inset by BorderWidth.
				back.BorderColor = mMeasuring ? Color.Green : Color.Black;
				back.BorderFlashColor = mMeasuring ? Color.Red : Color.Black;
				back.BorderWidth = mMeasuring ? 2 : 1;
				back.BorderFlashing = mMeasuring;

				Arrange();
			}
		}

		[Category("Sweep")]
		[DefaultValue(false)]
		public bool Measured
		{
			get { return mMeasured; }
			set
			{
				mMeasured = value;

				// Image 1 of imageSmall marks a measured node; -1 shows no image.
				measured.ImageIndex = mMeasured ? 1 : -1;

				Arrange();
			}
		}


		[Category("Sweep")]
		[DefaultValue(0)]
		public int SelectedChannel
		{
			get { return mSelectedChannel; }
			set
			{
				bool selectedChanged = false;

				// Events are raised only on a real change of index.
				if (mSelectedChannel != value)
				{
					selectedChanged = true;
				}

				mSelectedChannel = value;

				// Assigning Selected calls back into this setter with the same index, so the inner
				// call only recolours and raises nothing; for example, setting 2 on an unselected
				// node sets Selected, and this outer call then raises the events.
				if (mSelectedChannel >= 0 && !Selected)
				{
					Selected = true;
				}
				else if (mSelectedChannel == -1 && Selected)
				{
					Selected = false;
				}

				// Rows take the parent's background, except the selected row, which gets
				// selectColor on its marking, border and label.
				if (Parent != null)
				{
					back.BackColor = Parent.BackColor;

					for (int i = 0; i < mChannels.Count; i++)
					{
						Channel channel = mChannels[i];

						channel.marking.BackColor = i == mSelectedChannel ? selectColor : back.BackColor;
						channel.marking.BorderColor = channel.marking.BackColor;
						channel.label.BackColor = channel.marking.BackColor;
					}
				}


				// The node must also be selected, so moving to -1 raises nothing; a label click
				// that changes the index raises Click here and again in sweep_Click.
				if (selectedChanged && mSelected)
				{
					OnClick(new EventArgs());

					var handler = SweepSelectedEvent;
					if (handler != null)
						handler(this, new SweepSelectedEventArgs());
				}
			}
		}

		[Category("Sweep")]
		[DefaultValue(false)]
		public bool Selected
		{
			get { return mSelected; }
			set
			{
				mSelected = value;

				// Selecting keeps a positive index and otherwise falls back to 0, so -1 becomes 0;
				// deselecting always sets -1.
				SelectedChannel = mSelected ? (SelectedChannel > 0 ? SelectedChannel : 0) : -1;
			}
		}

		[Category("Sweep")]
		public bool Checkable
		{
			get { return mCheckable; }
			set 
			{
				// Check visibility and the label offset it controls are applied only in Arrange.
				mCheckable = value;
				PerformLayout();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Rows are stacked from BorderWidth + 2, inset by that amount on both sides, each label
		/// height + 8 tall. With BorderWidth 1 and 30-pixel labels, two rows sit at y = 3 and 41,
		/// the last ends at 79, and Height becomes 82; with no rows Height is BorderWidth + 2.
		/// </summary>
		public void Arrange()
		{
			this.UIThread((MethodInvoker)(() =>
			{
			int space = 2;
			int yPoint = back.BorderWidth + space;

			int maxY = 0;

			bool first = true;
			foreach (var channel in mChannels)
			{
				channel.marking.SendToBack();
				channel.marking.Location = new Point(back.BorderWidth + space, yPoint);
				channel.marking.Width = back.Width - (back.BorderWidth + space) * 2;
				channel.marking.Height = channel.label.Height + 8;
				channel.marking.BorderWidth = 1;

				if (first)
				{
					// The settings button moves into the first row, 3 pixels from its top-right
					// corner, and matches the label's height.
					measured.Parent = channel.marking;
					measured.Top = 3;
					measured.Left = channel.marking.Width - measured.Width - 3;
					measured.Anchor = AnchorStyles.Top | AnchorStyles.Right;
					measured.Height = channel.label.Height;
				}

				channel.check.Visible = Checkable;

				channel.check.Location = new Point(4, 4);
				channel.label.Location = new Point(4 + (Checkable ? channel.check.Right : 0), 4);
				// The first row's label stops at the settings button, while the others leave 6
				// pixels; for a 251-wide row, label left 38 and button left 218, the width is 180.
				channel.label.Width = channel.marking.Width - channel.label.Left - (first ? channel.marking.Width - measured.Left : 6);
				channel.label.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

				maxY = channel.marking.Bottom;

				first = false;

				yPoint += channel.marking.Height;
			}

			// Setting Height raises SizeChanged, which calls Arrange again; row heights do not
			// depend on the control's height, so the second pass sets the same value and stops.
			Height = maxY + back.BorderWidth + space;
			}));

		}

		#endregion

		#region Event Handlers

		private void TestNode_SizeChanged(object sender, EventArgs e)
		{
			Arrange();
		}

		/// <summary>
		/// This handler is also wired to the back panel's Click; that sender matches no label, so
		/// the selection stays as it is and only Click is raised.
		/// </summary>
		private void sweep_Click(object sender, EventArgs e)
		{
			// update the test looks
			foreach(var channel in mChannels)
			{
				if(channel.label == sender)
				{
					SelectedChannel = channel.index;
				}
			}

			EventArgs args = new EventArgs();
			OnClick(args);
		}

		[Browsable(true)]
		public event EventHandler<SweepChannelEventArgs> ChannelCheckedEvent;

		private void CheckChanged(object sender, EventArgs e)
		{
			var button = sender as BelrilioButton;
			// Toggles between image 0, which means checked, and image 1, which means unchecked.
			button.ImageIndex = button.ImageIndex == 0 ? 1 : 0;
			ChannelChecked((int)(button.Tag), button.ImageIndex == 0, ChannelCheckedEvent);
		}

		private void check_MouseClick(object sender, MouseEventArgs e)
		{
			// On a right-button release the application's colour picker opens, and only a
			// different colour is stored and reported through SweepColorChanged.
			if (e.Button == MouseButtons.Right)
			{
				var button = sender as BelrilioButton;
				var color = AppCore.application.BrowseForColor(button.BackColor);
				if (color != button.BackColor)
				{
					var channelIndex = (int)button.Tag;
					mChannels[channelIndex].Color = color;
					var args = new SweepChannelEventArgs()
					           	{
					           		Checked = mChannels[channelIndex].Checked,
					           		Channel = channelIndex,
					           	};

					var handler = SweepColorChanged;
					if (handler != null)
						handler(this, args);
				}
			}
		}

		private void ChannelChecked(int channel, bool check, EventHandler<SweepChannelEventArgs> func)
		{
			var args = new SweepChannelEventArgs()
						   {
						   	Checked = check,
						   	Channel = channel
						   };

			var handler = func;
			if (handler != null)
				handler(this, args);
		}

		public void Publish()
		{

		}

		public event EventHandler<EventArgs> SweepInfoClick;

		private void btnInfo_Click(object sender, EventArgs e)
		{
			if (SweepInfoClick != null)
				SweepInfoClick(this, e);
		}

		public event EventHandler<EventArgs> SweepCloseClick;

		/// <summary>
		/// Only raises SweepCloseClick; the node does nothing else here.
		/// </summary>
		public void Delete()
		{
			if (SweepCloseClick != null)
				SweepCloseClick(this, new EventArgs());
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
		}

		public event EventHandler<EventArgs> ChannelsChanged;
		public event EventHandler<SweepChannelEventArgs> SweepTextChanged;
		public event EventHandler<SweepChannelEventArgs> SweepColorChanged;
		public event EventHandler<SweepSettingsEventArgs> SweepSettingsClick;

		private void CloseInplaceEdit(bool cancel)
		{
			// The editor's Tag holds the label that is being edited, as set in sweep_DoubleClick.
			var label = (TestNodeLabel)textInplace.Tag;
			var channel = (Channel)label.Tag;

			// Cancelling restores the old text, so the comparison below finds no change and no
			// event is raised.
			if(cancel)
			{
				textInplace.Text = channel.extraText;
			}

			if(channel.extraText != textInplace.Text)
			{
				// Only extraText is updated; the label's Text stays as it was.
				channel.extraText = textInplace.Text;
				if(SweepTextChanged != null)
					SweepTextChanged(this, new SweepChannelEventArgs() { Channel = channel.index, Checked = channel.Checked });
			}
			
			textInplace.Visible = false;
		}

		private void textInplace_Leave(object sender, EventArgs e)
		{
			CloseInplaceEdit(false);
		}

		private void textInplace_Enter(object sender, EventArgs e)
		{

		}

		private void textInplace_KeyDown(object sender, KeyEventArgs e)
		{
			// Return commits and Escape cancels; leaving the box also commits, through
			// textInplace_Leave.
			if(e.KeyCode == Keys.Return)
			{
				CloseInplaceEdit(false);
				
				// Stops the key from being passed on to the text box as a character.
				e.SuppressKeyPress = true;

			}
			else if(e.KeyCode == Keys.Escape)
			{
				CloseInplaceEdit(true);
				e.SuppressKeyPress = true;
			}
		}

		private void TestNode_ParentChanged(object sender, EventArgs e)
		{
			foreach (Channel channel in mChannels)
			{
				// With no parent, rows get Color.Empty.
				channel.marking.BackColor = Parent == null ? Color.Empty : Parent.BackColor;
			}
		}

		private void btnMeasured_Click(object sender, EventArgs e)
		{
			if (SweepSettingsClick != null)
			{
				SweepSettingsClick(this, new SweepSettingsEventArgs());
			}
		}
		#endregion

		#region Nested type: Channel

		/// <summary>
		/// Holds the controls of one row; its state lives in those controls: Checked is read from
		/// the check's image and Color is the check's background.
		/// </summary>
		public class Channel
		{
			internal int index;
			private string toolTipText = "";
			internal string extraText = "";

			internal ToolTip tooltip = new ToolTip();
			internal BelrilioButton check = new BelrilioButton();
			internal TestNodeLabel label = new TestNodeLabel();
			internal BelrilioSquare marking = new BelrilioSquare();

			#region Properties

			public bool Checked
			{
				// Only image 0 counts as checked; the setter uses -1 for unchecked, while
				// CheckChanged uses 1, and both read as false.
				get { return check.ImageIndex == 0; }

				set { check.ImageIndex = value ? 0 : -1; }
			}

			public Color Color
			{
				get { return check.BackColor; }
				set { check.BackColor = value; }
			}

			public string Text
			{
				get { return label.Text; }
				set { label.Text = value; }
			}

			/// <summary>
			/// Separate from the label's Text; this is the value the in-place editor shows and
			/// writes back.
			/// </summary>
			public string ExtraText
			{
				get { return extraText; }
				set { extraText = value; }
			}

			public string Tooltip
			{
				get { return toolTipText; }
				set
				{
					// Unlike the title, the tooltip body is updated as soon as it is assigned.
					toolTipText = value;
					tooltip.SetToolTip(label, toolTipText);
				}
			}

			#endregion
		}

		#endregion

		/// <summary>
		/// A self-painted label that shortens its text with a trailing ellipsis to fit its width,
		/// and draws it with the TextAlign flags.
		/// </summary>
		public class TestNodeLabel : Control
		{
			public TextFormatFlags TextAlign;

			public TestNodeLabel()
			{
				this.SetStyle(
					ControlStyles.UserPaint |
					ControlStyles.ResizeRedraw |
					ControlStyles.StandardClick |
					ControlStyles.Selectable |
					ControlStyles.SupportsTransparentBackColor |
					ControlStyles.StandardDoubleClick |
					ControlStyles.AllPaintingInWmPaint |
					ControlStyles.DoubleBuffer,
					true
				);
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

				SolidBrush b = new SolidBrush(this.ForeColor);

				var txt = Belrilio.Controls.Ellipsis.Compact(this.Text, this, EllipsisFormat.End);

				TextRenderer.DrawText(e.Graphics, txt, this.Font, this.ClientRectangle, this.ForeColor, this.TextAlign);
			}
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// Image 0 of images is the check glyph used by each channel check and by btnInfo.
		/// </summary>
		private ImageList images;	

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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestNode));
			this.images = new System.Windows.Forms.ImageList(this.components);
			this.imageSmall = new System.Windows.Forms.ImageList(this.components);
			this.back = new Belrilio.Controls.BelrilioSquare(this.components);
			this.textInplace = new System.Windows.Forms.TextBox();
			this.btnInfo = new Belrilio.Controls.BelrilioButton();
			this.measured = new Belrilio.Controls.BelrilioButton();
			this.back.SuspendLayout();
			this.SuspendLayout();
			// 
			// images
			// 
			this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
			this.images.TransparentColor = System.Drawing.Color.Transparent;
			this.images.Images.SetKeyName(0, "Check_20x20.png");
			// 
			// imageSmall
			// 
			this.imageSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageSmall.ImageStream")));
			this.imageSmall.TransparentColor = System.Drawing.Color.Transparent;
			this.imageSmall.Images.SetKeyName(0, "Delete.png");
			this.imageSmall.Images.SetKeyName(1, "Checked.png");
			// 
			// back
			// 
			this.back.BorderColor = System.Drawing.Color.Black;
			this.back.Controls.Add(this.textInplace);
			this.back.Controls.Add(this.btnInfo);
			this.back.Controls.Add(this.measured);
			this.back.Dock = System.Windows.Forms.DockStyle.Fill;
			this.back.Location = new System.Drawing.Point(0, 0);
			this.back.Name = "back";
			this.back.RoundCorners = Belrilio.Controls.Corners.All;
			this.back.Size = new System.Drawing.Size(259, 77);
			this.back.TabIndex = 6;
			this.back.Click += new System.EventHandler(this.sweep_Click);
			// 
			// textInplace
			// 
			this.textInplace.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textInplace.Location = new System.Drawing.Point(38, 10);
			this.textInplace.Name = "textInplace";
			this.textInplace.Size = new System.Drawing.Size(100, 29);
			this.textInplace.TabIndex = 7;
			this.textInplace.Visible = false;
			this.textInplace.Enter += new System.EventHandler(this.textInplace_Enter);
			this.textInplace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textInplace_KeyDown);
			this.textInplace.Leave += new System.EventHandler(this.textInplace_Leave);
			// 
			// btnInfo
			// 
			this.btnInfo.AdjustColor = false;
			this.btnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnInfo.BorderColor = System.Drawing.Color.Empty;
			this.btnInfo.BorderFlashColor = System.Drawing.Color.Empty;
			this.btnInfo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnInfo.Font2 = null;
			this.btnInfo.ImageList = this.images;
			this.btnInfo.Location = new System.Drawing.Point(192, 9);
			this.btnInfo.Name = "btnInfo";
			this.btnInfo.RoundCorners = Belrilio.Controls.Corners.All;
			this.btnInfo.Size = new System.Drawing.Size(25, 30);
			this.btnInfo.Split = false;
			this.btnInfo.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.btnInfo.SplitSize = 30;
			this.btnInfo.SplitText = null;
			this.btnInfo.TabIndex = 6;
			this.btnInfo.Text = "...";
			this.btnInfo.Text2 = null;
			this.btnInfo.TextFlashColor = System.Drawing.Color.Empty;
			this.btnInfo.Visible = false;
			this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
			// 
			// measured
			// 
			this.measured.AdjustColor = false;
			this.measured.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.measured.BackColor = System.Drawing.Color.White;
			this.measured.BorderColor = System.Drawing.Color.Black;
			this.measured.BorderFlashColor = System.Drawing.Color.Empty;
			this.measured.Cursor = System.Windows.Forms.Cursors.Hand;
			this.measured.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.measured.Font2 = null;
			this.measured.ForeColor = System.Drawing.Color.Black;
			this.measured.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.measured.ImageList = this.imageSmall;
			this.measured.Location = new System.Drawing.Point(223, 9);
			this.measured.Name = "measured";
			this.measured.RoundCorners = Belrilio.Controls.Corners.All;
			this.measured.Size = new System.Drawing.Size(30, 30);
			this.measured.Split = false;
			this.measured.SplitFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.measured.SplitSize = 30;
			this.measured.SplitText = null;
			this.measured.TabIndex = 5;
			this.measured.Text = "...";
			this.measured.Text2 = null;
			this.measured.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.measured.TextFlashColor = System.Drawing.Color.Empty;
			this.measured.Click += new System.EventHandler(this.btnMeasured_Click);
			// 
			// TestNode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.back);
			this.MinimumSize = new System.Drawing.Size(54, 0);
			this.Name = "TestNode";
			this.Size = new System.Drawing.Size(259, 77);
			this.SizeChanged += new System.EventHandler(this.TestNode_SizeChanged);
			this.ParentChanged += new System.EventHandler(this.TestNode_ParentChanged);
			this.back.ResumeLayout(false);
			this.back.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// back fills the whole control; the rows, the in-place editor and the settings button are
		/// all placed inside it.
		/// </summary>
		private BelrilioSquare back;
		private BelrilioButton btnInfo;
		private BelrilioButton measured;
		/// <summary>
		/// imageSmall supplies the settings button's images; index 1 is shown when Measured is
		/// true.
		/// </summary>
		private ImageList imageSmall;
		private TextBox textInplace;
	}
}
