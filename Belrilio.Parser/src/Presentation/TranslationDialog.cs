/*
 * Builds a two-column dialog that lists each key of mTranslation beside its value, with an OK
 * button that closes it with DialogResult.OK. The caller fills mTranslation before showing the
 * form.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Belrilio.Parser.Presentation
{
	/// <summary>
	/// Shows the texts of a form with their translations.
	/// </summary>
	public class TranslationDialog : Form
	{
		/// <summary>
		/// Read only in OnLoad, so entries added after the form has loaded do not appear.
		/// </summary>
		public Dictionary<string, string> mTranslation = new Dictionary<string, string>();

		private ListView listTranslation;
		private Button btnOk;

		public TranslationDialog()
		{
			this.listTranslation = new ListView();
			this.btnOk = new Button();
			this.SuspendLayout();
			this.listTranslation.Dock = DockStyle.Fill;
			this.listTranslation.View = View.Details;
			this.listTranslation.FullRowSelect = true;
			this.listTranslation.Columns.Add("Text", 150);
			this.listTranslation.Columns.Add("Translation", 200);
			this.btnOk.Dock = DockStyle.Bottom;
			this.btnOk.Text = "OK";
			this.btnOk.DialogResult = DialogResult.OK;
			this.AcceptButton = this.btnOk;
			this.ClientSize = new System.Drawing.Size(370, 240);
			this.Controls.Add(this.listTranslation);
			// Docking runs in reverse order of adding, so the button takes the bottom strip first
			// and the list fills what remains.
			this.Controls.Add(this.btnOk);
			this.Text = "Translation";
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			foreach (KeyValuePair<string, string> entry in mTranslation)
			{
				this.listTranslation.Items.Add(new ListViewItem(new string[] { entry.Key, entry.Value }));
			}
		}
	}
}
