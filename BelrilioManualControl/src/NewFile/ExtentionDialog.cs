using System.Drawing;
using System.Windows.Forms;
using Belrilio300.DataTypes;

namespace Belrilio.ManualControl.NewFile
{
    /// <summary>
    /// Asks for the extensions of a new file's test objects; OK saves them into the file once
    /// every mandatory field is filled.
    /// </summary>
    public class ExtentionDialog : OkCancelForm
    {
        private readonly BelrilioFile file;
        internal readonly ExtentionsControl extentionsControl;

        public ExtentionDialog(BelrilioFile file) : this(file, new ExtentionsControl { Dock = DockStyle.Top })
        {
        }

        private ExtentionDialog(BelrilioFile file, ExtentionsControl extentionsControl) : base("Test object information", extentionsControl)
        {
            this.file = file;
            this.extentionsControl = extentionsControl;
            extentionsControl.LoadExtentions(file);
            ClientSize = new Size(500, System.Math.Min(600, extentionsControl.Height + 80));
            Translate.TranslateControls(this);
        }

        public int RequiredFields
        {
            get { return extentionsControl.RequiredFields; }
        }

        protected override bool Accept()
        {
            return extentionsControl.SaveExtentions(file, true);
        }

        /// <summary>
        /// Null once the dialog was cancelled.
        /// </summary>
        public ExtentionExport[] GetExtentionExports()
        {
            return DialogResult == DialogResult.Cancel ? null : extentionsControl.GetExtentionExports();
        }
    }
}
