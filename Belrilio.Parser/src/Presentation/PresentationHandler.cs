using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Belrilio.Parser.Data;

namespace Belrilio.Parser.Presentation
{
	/// <summary>
	/// Builds a form from the statements of a description, one row each, top to bottom: "[name]"
	/// gives a heading, "name = value" a labelled field, "label 'key' translation" a text. Other
	/// statements (directives and data lines) show nothing. A field edit is passed on as the new
	/// value at the assigned value's place in the text.
	/// </summary>
	public class PresentationHandler : FileParserHandler
	{
		private const int RowHeight = 24;
		private const int LabelWidth = 150;

		private Panel mPanel;
		private VariableHandler mVariables;
		private LanguageParser mLanguage;
		private int mTop = 3;

		/// <summary>
		/// Where each field's value stands in the text: [pos, len], shifted as earlier values change.
		/// </summary>
		private List<int[]> mFields = new List<int[]>();

		public bool EnableChanges { get; set; }

		public PresentationHandler(Panel panel, VariableHandler variables, LanguageParser language)
		{
			mPanel = panel;
			mVariables = variables;
			mLanguage = language;
		}

		public override void Execute(string[] tokens)
		{
			if (tokens[0] == "$")
			{
				return;
			}
			if (tokens.Length == 1 && tokens[0].StartsWith("["))
			{
				Label heading = AddLabel(DataHandler.RemoveQuotes(tokens[0]), mPanel.Width - 6);
				heading.Font = new Font(mPanel.Font, FontStyle.Bold);
			}
			else if (tokens.Length > 2 && tokens[1] == "=")
			{
				AddField(tokens[0], tokens[2]);
			}
			else if (tokens[0].Equals("label", StringComparison.CurrentCultureIgnoreCase))
			{
				int pos = mExtractPos - mExtractLen;
				int len = mExtractLen;
				Label label = AddLabel(mLanguage.GetText(tokens, 1), mPanel.Width - 6);
				label.Click += delegate { mVariables.OnTranslationClick(label, label.Text, pos, len); };
			}
		}

		private Label AddLabel(string text, int width)
		{
			Label label = new Label();
			label.Text = text;
			label.AutoEllipsis = true;
			label.Location = new Point(3, mTop + 3);
			// At least a line of the panel's font: Mono draws no text in a shorter label.
			label.Size = new Size(width, System.Math.Max(RowHeight - 6, mPanel.Font.Height + 2));
			mPanel.Controls.Add(label);
			mTop += label.Height + 6;
			return label;
		}

		private void AddField(string name, string value)
		{
			bool quoted = DataHandler.HasQuotes(value);
			int[] field = new int[] { mAssignPos, mAssignLen };
			mFields.Add(field);

			Label label = AddLabel(name, LabelWidth);
			TextBox box = new TextBox();
			box.Text = DataHandler.RemoveQuotes(value);
			box.ReadOnly = !EnableChanges;
			box.Location = new Point(LabelWidth + 6, label.Top - 3);
			box.Width = System.Math.Max(mPanel.Width - LabelWidth - 12, 50);
			box.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			box.TextChanged += delegate
			{
				string text = quoted ? "'" + box.Text.Replace("'", "''") + "'" : box.Text;
				mVariables.OnVariableChange(box, field[0], field[1], text);
				int shift = text.Length - field[1];
				field[1] = text.Length;
				foreach (int[] other in mFields)
				{
					if (other[0] > field[0])
					{
						other[0] += shift;
					}
				}
			};
			mPanel.Controls.Add(box);
		}
	}
}
