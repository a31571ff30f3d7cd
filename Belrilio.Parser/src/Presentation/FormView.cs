/*
 * Turns a form-definition string into controls on the scrolling panel and keeps that string in
 * sync with edits made through those controls. LoadForm runs FileParser over the text, and a
 * PresentationHandler builds controls into panel1, sharing this control's VariableHandler and
 * LanguageParser. When a variable is edited, VariableHandler reports the position and length of
 * its source span, and OnVariableChange splices the new value into mContents. When a translation
 * is clicked, OnTranslationClick reads the span and opens a TranslationDialog. Both handlers index
 * into mContents, so the spans must come from the last successfully loaded form.
 */
using System.Windows.Forms;
using System;
using System.Runtime.InteropServices;
using System.Collections;
using Belrilio.Parser;
using Belrilio.Controls;

namespace Belrilio.Parser.Presentation
{
	public partial class FormView : UserControl
	{
		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);
		private const int WM_SETREDRAW = 11;

		#region Members

		private bool silent = false;
		public bool Silent
		{
			get { return silent; }
			set { silent = value; }
		}

		private bool mReadOnly = false;
		public bool ReadOnly
		{
			get { return mReadOnly; }
			set { mReadOnly = value; }
		}

		private string mContents = "";
		public string Contents
		{
			get { return mContents; }
		}

		private string mBELRILIOInstallationPath = "";
		public string BELRILIOInstallPath
		{
			get { return mBELRILIOInstallationPath; }
			set { mBELRILIOInstallationPath = value; }
		}

		private LanguageParser mLanguage = new LanguageParser();
		private VariableHandler mVariables = new VariableHandler();

		#endregion

		#region Construction

		public FormView()
		{
			InitializeComponent();
			mVariables.VariableChange += OnVariableChange;
			mVariables.TranslationClick += OnTranslationClick;
		}

		#endregion

		#region Event Handling

		private void OnTranslationClick(System.Windows.Forms.Control c, string text, int pos, int len)
		{
			// The span is scanned for a quoted name followed by a value, so the quotes stay in the
			// name. For example, "'hello' world" gives name "'hello'" and value "world". Spaces
			// outside quotes are skipped.
			string contents = mContents.Substring(pos, len);
			TranslationDialog dlg = new TranslationDialog();
			string name = "";
			string value = "";
			bool nameCaptured = false;
			bool nameInProgress = false;
			bool valueCaptured = false;
			for (int i = 0; i < contents.Length; ++i)
			{
				char C = contents[i];

				if (C == '\'')
				{
					if (nameInProgress)
					{
						name += C.ToString();
						nameInProgress = false;
						valueCaptured = true;
					}
					else
					{
						valueCaptured = false;
						nameInProgress = true;
					}
				}
				else if (C == ' ' && !nameInProgress)
				{
					continue;
				}
				else if (!nameInProgress && valueCaptured)
				{
					nameCaptured = true;
				}
				else if (nameCaptured)
				{
					nameCaptured = false;
				}

				if (nameInProgress)
				{
					name += C.ToString();
				}
				else if (nameCaptured)
				{
					value += C.ToString();
				}
			}

			// Only the single name/value pair found in the span is put into the dialog's
			// translation table before it is shown modally.
			dlg.mTranslation[name] = value;
			dlg.ShowDialog(this);
		}

		private void OnVariableChange(System.Windows.Forms.Control c, int pos, int len, string value)
		{
			// The span is replaced in place. For example, "a=1;" with pos 2, len 1 and value "42"
			// becomes "a=42;".
			string old = mContents.Substring(pos, len);
			mContents = mContents.Remove(pos, len);
			mContents = mContents.Insert(pos, value);
		}

		#endregion

		#region Form Loading

		public void LoadForm(string form, bool enableChanges)
		{
			PresentationHandler form_generator = new PresentationHandler(this.panel1, mVariables, mLanguage);
			form_generator.EnableChanges = enableChanges;
			FileParser f = new FileParser();
			// The controls are copied first, because disposing a child removes it from
			// panel1.Controls while the loop runs.
			foreach (Control C in new ArrayList(this.panel1.Controls))
			{
				C.Dispose();
			}
			this.panel1.Controls.Clear();
			// Redraw is switched off while many controls are added, and switched back on after the
			// try block, whether or not parsing succeeds.
			SendMessage(this.Handle, WM_SETREDRAW, false, 0);
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				f.ParseList(form, form_generator);
				// Set only after a parse that does not throw, so a failed load keeps the previous
				// text.
				mContents = form;
			}
			catch (Exception e)
			{
				// Controls built before the error are removed, so a failed load leaves an empty
				// panel.
				foreach (Control C in new ArrayList(this.panel1.Controls))
				{
					C.Dispose();
				}
				this.panel1.Controls.Clear();
				string token = "";
				foreach (String s in f.Tokens)
					token += " " + s;
				// The error text shows the parser's line and position and its current tokens.
				// Silent suppresses only this dialog.
				if (!Silent)
					MessageBox.Show(this, e.Message + " @ " + f.Line + ":" + f.Pos + "\n\"" + token.Trim() + "\"", "Syntax Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
			SendMessage(this.Handle, WM_SETREDRAW, true, 0);
			this.Refresh();
		}

		#endregion

		private void translateBtn_Click(object sender, EventArgs e)
		{
			mVariables.Translation = true;
		}
	}
}
