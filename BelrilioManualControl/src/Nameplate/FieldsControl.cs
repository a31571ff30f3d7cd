/*
 * Builds a two-column table of label and text box rows, and copies values between those boxes and
 * an object's public properties by reflection. AddField appends a row and grows the control by one
 * RowHeight. LoadFields reads every bound property into its box through GetText, and SaveFields
 * writes each box back through SetText. Rows keep the order in which they were added, because each
 * one goes into the table row given by the current field count.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace Belrilio.ManualControl.Nameplate
{
    /// <summary>
    /// A column of labelled text boxes, each bound by its name to the property of that name
    /// (any case) of the object it loads from and saves to. Text and number properties are
    /// handled; an empty box saves a number as NaN.
    /// </summary>
    public class FieldsControl : UserControl
    {
        private const int RowHeight = 26;
        private readonly TableLayoutPanel table = new TableLayoutPanel();
        /// <summary>
        /// Names match without regard to case, here and in the property lookup alike.
        /// </summary>
        protected readonly Dictionary<string, TextBox> fields = new Dictionary<string, TextBox>(StringComparer.InvariantCultureIgnoreCase);

        public FieldsControl()
        {
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.Dock = DockStyle.Fill;
            Controls.Add(table);
            // The control starts with no height; AddField sets it from the row count.
            Height = 0;
        }

        public void AddField(string name, string label, bool bold)
        {
            Label l = new Label { Text = label, AutoSize = false, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            if (bold)
                l.Font = new Font(Font, FontStyle.Bold);
            TextBox tb = new TextBox { Name = "text" + name, Dock = DockStyle.Fill };
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, RowHeight));
            table.Controls.Add(l, 0, fields.Count);
            table.Controls.Add(tb, 1, fields.Count);
            fields[name] = tb;
            PopupInjector.InjectKeyboard(tb, ContentAlignment.BottomCenter, false);
            // Example: three rows with no padding give 3 × 26 = 78 pixels.
            Height = fields.Count * RowHeight + Padding.Vertical;
        }

        public virtual bool ReadOnly
        {
            // Reports the state of the first box, or false when there are no fields.
            get { foreach (TextBox tb in fields.Values) return tb.ReadOnly; return false; }
            set { foreach (TextBox tb in fields.Values) tb.ReadOnly = value; }
        }

        private static PropertyInfo Property(object target, string name)
        {
            // IgnoreCase lets a field named "airtemp" bind to a property named AirTemp.
            return target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }

        public static string GetText(object target, string name)
        {
            PropertyInfo p = target == null ? null : Property(target, name);
            object value = p == null ? null : p.GetValue(target, null);
            // Doubles are formatted with the invariant culture, so they parse back the same in any
            // locale, and NaN shows as an empty box.
            if (value is double)
                return double.IsNaN((double)value) ? "" : ((double)value).ToString(CultureInfo.InvariantCulture);
            // A null target, an unknown property or a null value all show as an empty box.
            return value == null ? "" : value.ToString();
        }

        public static void SetText(object target, string name, string text)
        {
            PropertyInfo p = target == null ? null : Property(target, name);
            // An unknown or read-only property is skipped without any message.
            if (p == null || !p.CanWrite)
                return;
            // Only string and double properties are written, and any other type is left as it was.
            // A blank box such as "  " stores NaN in a double.
            if (p.PropertyType == typeof(string))
                p.SetValue(target, text, null);
            else if (p.PropertyType == typeof(double))
                p.SetValue(target, text.Trim().Length == 0 ? double.NaN : Helpers.ParseDouble(text.Trim()), null);
        }

        public void LoadFields(object target)
        {
            foreach (KeyValuePair<string, TextBox> f in fields)
                f.Value.Text = GetText(target, f.Key);
        }

        public void SaveFields(object target)
        {
            foreach (KeyValuePair<string, TextBox> f in fields)
                SetText(target, f.Key, f.Value.Text);
        }
    }
}
