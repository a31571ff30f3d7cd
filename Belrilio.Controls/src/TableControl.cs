/*
 * Keeps columns and rows in two lists and paints them itself: each paint first works out column
 * widths from the current texts, then draws the header and cells column by column. Adding a row
 * resizes the control, and changing a cell repaints it through the row's owning table.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Belrilio.Controls
{
    /// <summary>
    /// A read-only table drawn as a header line and one line per row, with vertical lines between
    /// the columns in VerticalLinesColor. The control grows in height to show every row.
    /// </summary>
    public class TableControl : Control
    {
        private readonly List<TableColumn> mColumns = new List<TableColumn>();
        private readonly List<TableRow> mRows = new List<TableRow>();

        public TableControl()
        {
            // UserPaint with double buffering means OnPaint draws everything, and ResizeRedraw
            // repaints on resize so greedy widths follow the new width.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            VerticalLinesColor = Color.Silver;
        }

        public TableControl(IContainer container) : this()
        {
            container.Add(this);
        }

        public List<TableColumn> Columns
        {
            get { return mColumns; }
        }

        public Color VerticalLinesColor { get; set; }

        public TableRow AddRow()
        {
            TableRow row = new TableRow(this);
            mRows.Add(row);
            // One line for the header and one per row, plus a pixel at the bottom; a 13 px font
            // gives LineHeight 17, so three rows give 17 * 4 + 1 = 69.
            Height = LineHeight * (mRows.Count + 1) + 1;
            Invalidate();
            return row;
        }

        private int LineHeight
        {
            get { return Font.Height + 4; }
        }

        private string Cell(int row, int column)
        {
            // Indexed columns ignore the row's texts and number the rows from 1.
            return mColumns[column].Indexed ? (row + 1).ToString() : mRows[row][column];
        }

        private int[] ColumnWidths(Graphics g)
        {
            int[] widths = new int[mColumns.Count];
            int used = 0, greedy = 0;
            for (int c = 0; c < mColumns.Count; c++)
            {
                TableColumn col = mColumns[c];
                // Hidden columns keep width 0 and count toward neither used nor greedy.
                if (!col.Visible)
                    continue;
                int w = col.Width;
                if (col.AutoSize)
                {
                    w = TextRenderer.MeasureText(g, col.Name ?? "", Font).Width;
                    for (int r = 0; r < mRows.Count; r++)
                        w = System.Math.Max(w, TextRenderer.MeasureText(g, Cell(r, c), Font).Width);
                    // The width is the widest of the header and the cells, plus 6 px so the text
                    // clears the 2 px insets used when drawing.
                    w += 6;
                }
                widths[c] = w;
                used += w;
                if (col.Greedy)
                    greedy++;
            }
            int left = ClientSize.Width - used;
            // Leftover width is split evenly with integer division: a 300 px client width with 200
            // used and 3 greedy columns gives each 33 more and leaves 1 px unused. With no space
            // left, greedy columns keep their own width.
            for (int c = 0; c < mColumns.Count && left > 0 && greedy > 0; c++)
            {
                if (mColumns[c].Visible && mColumns[c].Greedy)
                    widths[c] += left / greedy;
            }
            return widths;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            int[] widths = ColumnWidths(g);
            int h = LineHeight;
            int x = 0;
            using (Pen lines = new Pen(VerticalLinesColor))
            using (Pen divider = new Pen(VerticalLinesColor, 2))
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                for (int c = 0; c < mColumns.Count; c++)
                {
                    TableColumn col = mColumns[c];
                    if (!col.Visible)
                        continue;
                    Rectangle header = new Rectangle(x + 2, 0, widths[c] - 4, h);
                    // Header text is bold and inset 2 px on each side, and word breaking is
                    // removed so it does not wrap.
                    TextRenderer.DrawText(g, col.Name, bold, header, ForeColor, Alignment.TextFlags(col.HeaderAlignment) & ~TextFormatFlags.WordBreak);
                    TextFormatFlags rowFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
                        | (col.RowAlignment == HorizontalAlignment.Right ? TextFormatFlags.Right
                        : col.RowAlignment == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
                    for (int r = 0; r < mRows.Count; r++)
                        TextRenderer.DrawText(g, Cell(r, c), Font, new Rectangle(x + 2, h * (r + 1), widths[c] - 4, h), ForeColor, rowFlags);
                    x += widths[c];
                    // The line sits on the column's last pixel and runs the full height; Divider
                    // columns get the 2 px pen.
                    g.DrawLine(col.Divider ? divider : lines, x - 1, 0, x - 1, ClientSize.Height);
                }
                g.DrawLine(lines, 0, h - 1, ClientSize.Width, h - 1);
            }
        }
    }
}
