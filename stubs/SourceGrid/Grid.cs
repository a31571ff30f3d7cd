// Stand-in for SourceGrid.Grid (SourceGrid library): a table of cells addressed [row, column],
// with fixed header rows, sizing of its columns, row/column selection, copy to the clipboard,
// sorting by a header click and in-place editing of cells that have an editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SourceGrid.Cells;

namespace SourceGrid
{
    public enum GridSelectionMode { Cell, Row, Column }
    public enum AutoSizeMode { None, EnableAutoSize, EnableStretch, Default = EnableAutoSize | EnableStretch }
    public enum CellOptimizeMode { None, ForRows, ForColumns }
    public enum ClipboardMode { None, Copy }
    [Flags] public enum EditableMode { None = 0, Focus = 1, DoubleClick = 2, SingleClick = 4, AnyKey = 8, Default = DoubleClick | AnyKey }

    /// <summary>
    /// What a view is prepared for: the grid and the position of the cell being drawn.
    /// </summary>
    public class CellContext
    {
        public CellContext(Grid grid, Position position, Cell cell)
        {
            Grid = grid;
            Position = position;
            Cell = cell;
        }

        public Grid Grid { get; private set; }
        public Position Position { get; private set; }
        public Cell Cell { get; private set; }
    }

    public struct Position
    {
        public Position(int row, int column) { Row = row; Column = column; }
        public int Row { get; }
        public int Column { get; }
    }

    public class GridRow
    {
        internal List<Cell> Cells = new List<Cell>();
        internal GridRow(Grid grid) { Grid = grid; }
        public Grid Grid { get; private set; }
        public object Tag { get; set; }
        public int Index => Grid.RowList.IndexOf(this);
        public int Height { get; set; } = 24;
    }

    public class GridColumn
    {
        public int Width { get; set; } = 80;
        public AutoSizeMode AutoSizeMode { get; set; } = AutoSizeMode.Default;
    }

    public class RowInfoCollection : IEnumerable<GridRow>
    {
        private Grid grid;
        internal RowInfoCollection(Grid grid) { this.grid = grid; }
        public GridRow this[int index] => grid.RowList[index];
        public int Count => grid.RowList.Count;
        public IEnumerator<GridRow> GetEnumerator() => grid.RowList.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ColumnInfoCollection : IEnumerable<GridColumn>
    {
        private Grid grid;
        internal List<GridColumn> List = new List<GridColumn>();
        internal ColumnInfoCollection(Grid grid) { this.grid = grid; }
        public GridColumn this[int index] => List[index];
        public int Count => List.Count;
        public IEnumerator<GridColumn> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// Sizes each auto-sized column to its widest text.
        /// </summary>
        public void AutoSize(bool useAll)
        {
            using (Graphics g = grid.CreateGraphics())
            {
                for (int c = 0; c < List.Count; c++)
                {
                    if ((List[c].AutoSizeMode & AutoSizeMode.EnableAutoSize) == 0)
                        continue;
                    int width = 20;
                    foreach (GridRow row in grid.RowList)
                    {
                        Cell cell = row.Cells[c];
                        if (cell != null && cell.Value != null)
                            width = System.Math.Max(width, (int)g.MeasureString(cell.Value.ToString(), grid.Font).Width + 8);
                    }
                    List[c].Width = width;
                }
            }
            grid.UpdateScroll();
        }

        /// <summary>
        /// Shares the space left in the grid's width among the stretchable columns.
        /// </summary>
        public void StretchToFit()
        {
            List<GridColumn> stretch = List.Where(c => (c.AutoSizeMode & AutoSizeMode.EnableStretch) != 0).ToList();
            int extra = grid.ClientSize.Width - List.Sum(c => c.Width);
            if (stretch.Count == 0 || extra <= 0)
                return;
            foreach (GridColumn column in stretch)
                column.Width += extra / stretch.Count;
            grid.UpdateScroll();
        }
    }

    public class Grid : UserControl
    {
        internal List<GridRow> RowList = new List<GridRow>();
        private int selectedRow = -1, selectedColumn = -1;
        private Cell editing;

        public Grid()
        {
            Columns = new ColumnInfoCollection(this);
            Rows = new RowInfoCollection(this);
            AutoScroll = true;
            DoubleBuffered = true;
            BackColor = SystemColors.Window;
        }

        public int FixedRows { get; set; }
        public GridSelectionMode SelectionMode { get; set; }
        public CellOptimizeMode OptimizeMode { get; set; }
        public ClipboardMode ClipboardMode { get; set; }
        public bool EnableSort { get; set; }
        public string ToolTipText { get; set; }
        public RowInfoCollection Rows { get; private set; }
        public ColumnInfoCollection Columns { get; private set; }

        public int RowsCount
        {
            get { return RowList.Count; }
            set
            {
                while (RowList.Count > value) RowList.RemoveAt(RowList.Count - 1);
                while (RowList.Count < value)
                {
                    GridRow row = new GridRow(this);
                    row.Cells.AddRange(new Cell[ColumnsCount]);
                    RowList.Add(row);
                }
                UpdateScroll();
            }
        }

        public int ColumnsCount
        {
            get { return Columns.List.Count; }
            set
            {
                while (Columns.List.Count > value) Columns.List.RemoveAt(Columns.List.Count - 1);
                while (Columns.List.Count < value) Columns.List.Add(new GridColumn());
                foreach (GridRow row in RowList)
                {
                    while (row.Cells.Count > value) row.Cells.RemoveAt(row.Cells.Count - 1);
                    while (row.Cells.Count < value) row.Cells.Add(null);
                }
                UpdateScroll();
            }
        }

        public Cell this[int row, int column]
        {
            get { return RowList[row].Cells[column]; }
            set { RowList[row].Cells[column] = value; Invalidate(); }
        }

        internal void UpdateScroll()
        {
            AutoScrollMinSize = new Size(Columns.List.Sum(c => c.Width), RowList.Sum(r => r.Height));
            Invalidate();
        }

        private Rectangle CellBounds(int row, int column)
        {
            // All rows, fixed ones included, are shifted by the scroll position, so header rows
            // scroll out of view here. SourceGrid keeps its fixed rows in place while the body
            // scrolls.
            int x = AutoScrollPosition.X, y = AutoScrollPosition.Y;
            for (int c = 0; c < column; c++) x += Columns.List[c].Width;
            for (int r = 0; r < row; r++) y += RowList[r].Height;
            return new Rectangle(x, y, Columns.List[column].Width, RowList[row].Height);
        }

        private bool HitTest(Point point, out int row, out int column)
        {
            row = column = -1;
            for (int r = 0; r < RowList.Count && row < 0; r++)
                for (int c = 0; c < Columns.Count; c++)
                    if (CellBounds(r, c).Contains(point)) { row = r; column = c; break; }
            return row >= 0;
        }

        private bool IsSelected(int row, int column)
        {
            if (row < FixedRows) return false;
            switch (SelectionMode)
            {
                case GridSelectionMode.Row: return row == selectedRow;
                case GridSelectionMode.Column: return column == selectedColumn;
                default: return row == selectedRow && column == selectedColumn;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int r = 0; r < RowList.Count; r++)
            {
                for (int c = 0; c < Columns.Count; c++)
                {
                    Rectangle bounds = CellBounds(r, c);
                    if (!bounds.IntersectsWith(e.ClipRectangle)) continue;
                    Cell cell = RowList[r].Cells[c];
                    Cells.Views.Cell view = cell != null ? cell.View : Cells.Views.Cell.Default;
                    view.Prepare(new CellContext(this, new Position(r, c), cell));
                    if (r < FixedRows) e.Graphics.FillRectangle(SystemBrushes.Control, bounds);
                    else if (IsSelected(r, c)) e.Graphics.FillRectangle(SystemBrushes.Highlight, bounds);
                    else if (view.Background != null) view.Background.Draw(e.Graphics, bounds);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds);
                    if (cell != null && cell.Value != null)
                        TextRenderer.DrawText(e.Graphics, cell.Value.ToString(), Font, bounds,
                            IsSelected(r, c) ? SystemColors.HighlightText : ForeColor, TextFlags(view.TextAlignment));
                }
            }
        }

        private static TextFormatFlags TextFlags(DevAge.Drawing.ContentAlignment alignment)
        {
            string name = alignment.ToString();
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            flags |= name.StartsWith("Top") ? TextFormatFlags.Top : name.StartsWith("Bottom") ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            flags |= name.EndsWith("Left") ? TextFormatFlags.Left : name.EndsWith("Right") ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter;
            return flags;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Focus();
            int row, column;
            if (!HitTest(e.Location, out row, out column)) return;
            if (row < FixedRows)
            {
                if (EnableSort) Sort(column);
                return;
            }
            selectedRow = row;
            selectedColumn = column;
            Invalidate();
            Cell cell = RowList[row].Cells[column];
            if (cell != null && cell.Editor != null && (cell.Editor.EditableMode & (EditableMode.SingleClick | EditableMode.Focus)) != 0)
                BeginEdit(row, column);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int row, column;
            // A double-click starts editing whatever the editor's EditableMode says, and no key
            // press ever starts an edit. So AnyKey in EditableMode.Default has no effect here,
            // unlike in SourceGrid.
            if (HitTest(e.Location, out row, out column) && row >= FixedRows)
                BeginEdit(row, column);
        }

        private void Sort(int column)
        {
            EndEdit();
            List<GridRow> body = RowList.Skip(FixedRows).ToList();
            // Values are compared as text, so "10" comes before "9", unlike SourceGrid, which
            // compares the cell values themselves. A click on a column that is already in order
            // reverses it, which is the only way the direction toggles here.
            List<GridRow> sorted = body.OrderBy(r => r.Cells[column] == null || r.Cells[column].Value == null ? "" : r.Cells[column].Value.ToString()).ToList();
            if (sorted.SequenceEqual(body)) sorted.Reverse();
            RowList.RemoveRange(FixedRows, body.Count);
            RowList.AddRange(sorted);
            Invalidate();
        }

        private void BeginEdit(int row, int column)
        {
            EndEdit();
            Cell cell = RowList[row].Cells[column];
            if (cell == null || cell.Editor == null || !cell.Editor.EnableEdit) return;
            editing = cell;
            Control control = cell.Editor.Control;
            control.Text = cell.Value == null ? "" : cell.Value.ToString();
            control.Bounds = CellBounds(row, column);
            control.Leave += Editor_Leave;
            control.KeyDown += Editor_KeyDown;
            Controls.Add(control);
            control.Focus();
        }

        private void EndEdit()
        {
            if (editing == null) return;
            Control control = editing.Editor.Control;
            control.Leave -= Editor_Leave;
            control.KeyDown -= Editor_KeyDown;
            // The edited text is stored as a string whatever the editor's ValueType, whereas
            // SourceGrid's editors convert it to that type. Enter or leaving the control commits
            // the edit, and Escape, which cancels an edit in SourceGrid, is not handled here.
            editing.Value = control.Text;
            editing = null;
            Controls.Remove(control);
            Invalidate();
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            EndEdit();
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) EndEdit();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Only Ctrl+C is handled here, so arrow and tab keys do not move the selection as they
            // do in SourceGrid. Only a click selects, and it selects one row, column or cell at a
            // time.
            if (e.Control && e.KeyCode == Keys.C && ClipboardMode == ClipboardMode.Copy)
                Clipboard.SetText(SelectionText());
        }

        /// <summary>
        /// The selected cells as text, tab between columns and a line per row.
        /// </summary>
        private string SelectionText()
        {
            List<string> lines = new List<string>();
            for (int r = FixedRows; r < RowList.Count; r++)
            {
                List<string> fields = new List<string>();
                for (int c = 0; c < Columns.Count; c++)
                {
                    Cell cell = RowList[r].Cells[c];
                    if (IsSelected(r, c)) fields.Add(cell == null || cell.Value == null ? "" : cell.Value.ToString());
                }
                if (fields.Count > 0) lines.Add(string.Join("\t", fields));
            }
            return string.Join(Environment.NewLine, lines);
        }
    }
}
