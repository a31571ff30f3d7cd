using System.Windows.Forms;

namespace Belrilio.Controls
{
    /// <summary>
    /// A panel holding MultiPanelPage children of which only the SelectedPage is shown.
    /// </summary>
    public class MultiPanel : Panel
    {
        private MultiPanelPage mSelectedPage;

        public MultiPanelPage SelectedPage
        {
            get { return mSelectedPage; }
            set
            {
                // One page is always shown: a null page leaves the shown one.
                if (value == null)
                    return;
                mSelectedPage = value;
                foreach (Control c in Controls)
                {
                    if (c is MultiPanelPage)
                        c.Visible = c == value;
                }
                if (value != null)
                    value.BringToFront();
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is MultiPanelPage)
                e.Control.Visible = e.Control == mSelectedPage;
        }
    }
}
