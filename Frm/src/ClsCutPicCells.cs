using System;
using System.Windows.Forms;

namespace Frm
{
    /// <summary>
    /// Selection helper over the wall grid: each cell of dgv is one screen of the wall.
    /// </summary>
    class ClsCutPicCells
    {
        public DataGridView dgv = new DataGridView();

        /// <summary>
        /// First row, first column, last row and last column of the selected cells, counted from 1.
        /// With nothing selected all four are 0, which addresses every screen.
        /// </summary>
        public int[] SelectedAreaRowsColumnsPlusOne()
        {
            int[] area = new int[4] { 0, 0, 0, 0 };
            if (dgv.SelectedCells.Count == 0)
                return area;
            area[0] = area[1] = int.MaxValue;
            foreach (DataGridViewCell cell in dgv.SelectedCells)
            {
                area[0] = Math.Min(area[0], cell.RowIndex + 1);
                area[1] = Math.Min(area[1], cell.ColumnIndex + 1);
                area[2] = Math.Max(area[2], cell.RowIndex + 1);
                area[3] = Math.Max(area[3], cell.ColumnIndex + 1);
            }
            return area;
        }

        /// <summary>
        /// First and last selected screen numbers (row * column count + column + 1) as two-digit
        /// decimal strings; "00", "00" with nothing selected.
        /// </summary>
        public string[] CheckedCells()
        {
            int first = 0;
            int last = 0;
            foreach (DataGridViewCell cell in dgv.SelectedCells)
            {
                int screen = cell.RowIndex * dgv.ColumnCount + cell.ColumnIndex + 1;
                first = first == 0 ? screen : Math.Min(first, screen);
                last = Math.Max(last, screen);
            }
            return new string[2] { first.ToString("D2"), last.ToString("D2") };
        }
    }
}
