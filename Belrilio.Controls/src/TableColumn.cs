using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.Controls
{
    /// <summary>
    /// A column of a TableControl. Name is its header; an Indexed column shows the row number
    /// (from 1); an AutoSize column is as wide as its widest cell, otherwise Width; Greedy columns
    /// share the width left over; a Divider column has a heavier line on its right.
    /// </summary>
    public class TableColumn
    {
        public TableColumn()
        {
            Visible = true;
        }

        public string Name { get; set; }
        public int Width { get; set; }
        public bool AutoSize { get; set; }
        public bool Greedy { get; set; }
        public bool Indexed { get; set; }
        public bool Divider { get; set; }
        public bool Visible { get; set; }

        /// <summary>Marks the column's cells as editable; the table has no in-place editor.</summary>
        public bool Editable { get; set; }

        public ContentAlignment HeaderAlignment { get; set; }
        public HorizontalAlignment RowAlignment { get; set; }
    }
}
