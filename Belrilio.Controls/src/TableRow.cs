/*
 * Holds one row's cell texts by column index; a column never set reads as an empty string.
 */
using System.Collections.Generic;

namespace Belrilio.Controls
{
    /// <summary>A row of a TableControl: its cell texts by column index.</summary>
    public class TableRow
    {
        private readonly Dictionary<int, string> mCells = new Dictionary<int, string>();
        private readonly TableControl mTable;

        internal TableRow(TableControl table)
        {
            mTable = table;
        }

        public string this[int column]
        {
            get
            {
                string s;
                return mCells.TryGetValue(column, out s) ? s : "";
            }
            set
            {
                mCells[column] = value;
                // Setting a cell repaints the owning table without changing its height.
                mTable.Invalidate();
            }
        }
    }
}
