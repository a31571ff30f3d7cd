/*
 * Hosts one UserControl in a borderless popup form and wraps base Show and Hide in cancellable
 * PopupShowing and PopupHiding events. The mCancelling flag separates deliberate hides from focus
 * loss: a Deactivate or Leave while it is set raises PopupCancel and hides the form directly.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Belrilio.Popup
{
	public partial class PopupForm : Form
	{
		public event CancelEventHandler PopupHiding;
		public event CancelEventHandler PopupShowing;
		public event EventHandler PopupHidden;
		public event EventHandler PopupShown;
		public event EventHandler PopupCancel;

		private UserControl mUserControl;
		/// <summary>
		/// A non-null value resizes the form to the control and replaces all existing child
		/// controls; null only clears the field.
		/// </summary>
		public UserControl Contents
		{
			get { return mUserControl; }
			set
			{
				mUserControl = value;
				if (mUserControl != null)
				{
					this.Width = mUserControl.Width;
					this.Height = mUserControl.Height;
					this.Controls.Clear();
					Controls.Add(mUserControl);
				}
			}
		}

		public void Show()
		{
			OnPopupShowing(new CancelEventArgs());
		}

		public void Hide()
		{
			OnPopupHiding(new CancelEventArgs());
		}

		public void Cancel()
		{
			if (PopupCancel != null)
			{
				PopupCancel.Invoke(this, EventArgs.Empty);
			}
			this.Hide();
		}

		private Boolean mCancelling = true;
		
		public void ForceShow()
		{
			forceActivate.Enabled = true;
		}

		public PopupForm()
		{
			InitializeComponent();
		}

		protected void OnPopupHiding(CancelEventArgs e)
		{
			// Cleared first so that a Deactivate or Leave raised while hiding is not reported as a
			// cancel.
			mCancelling = false;
			if (PopupHiding != null)
			{
				PopupHiding.Invoke(this, e);
			}
			if (!e.Cancel)
			{
				base.Hide();
				OnPopupHidden(new EventArgs());
				if (Owner != null)
				{
					Owner.BringToFront();
				}
			}
			else
			{
				// A vetoed hide reactivates the form on the next timer tick, which also re-arms
				// cancel detection.
				forceActivate.Enabled = true;
			}
		}

		protected void OnPopupShowing(CancelEventArgs e)
		{
			if (PopupShowing != null)
			{
				PopupShowing.Invoke(this, e);
			}
			if (!e.Cancel)
			{
				base.Show();
				OnPopupShown(new EventArgs());
			}
		}

		protected void OnPopupHidden(EventArgs e)
		{
			if (PopupHidden != null)
			{
				PopupHidden.Invoke(this, e);
			}
		}

		protected void OnPopupShown(EventArgs e)
		{
			if (PopupShown != null)
			{
				PopupShown.Invoke(this, e);
			}
			mCancelling = true;
		}

		private void OnHide(object sender, EventArgs e)
		{
			if (mCancelling)
			{
				if (PopupCancel != null)
				{
					PopupCancel.Invoke(this, e);
				}
				base.Hide();
				OnPopupHidden(new EventArgs());
				if (Owner != null)
				{
					Owner.BringToFront();
				}
			}
		}

		/// <summary>
		/// Disabled first so that each arming produces only one tick.
		/// </summary>
		private void forceActivate_Tick(object sender, EventArgs e)
		{
			forceActivate.Enabled = false;
			this.Activate();
			mCancelling = true;
		}
	}
}
