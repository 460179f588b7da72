using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The look the expandable grids (UserDatagridview and the grids of its UseChildView) share:
    /// the theme, the row header and the row numbers drawn in it.
    /// </summary>
    public static class userDataGridViewStyle
    {
        /// <summary>Plain read-only grid with whole-row selection and alternating row colour.</summary>
        public static void applyGridTheme(DataGridView grid)
        {
            grid.BackgroundColor = Color.White;
            grid.BorderStyle = BorderStyle.FixedSingle;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            grid.EnableHeadersVisualStyles = false;
            grid.ColumnHeadersDefaultCellStyle.BackColor = Color.LightSteelBlue;
            grid.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
        }

        /// <summary>
        /// Shows the row header (where the expand box and the row number go); with isSizeable the
        /// user may widen it, otherwise it keeps its width.
        /// </summary>
        public static void setGridRowHeader(DataGridView grid, bool isSizeable)
        {
            grid.RowHeadersVisible = true;
            grid.RowHeadersWidthSizeMode = isSizeable ? DataGridViewRowHeadersWidthSizeMode.EnableResizing
                                                      : DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            grid.RowHeadersWidth = 50;
        }

        /// <summary>RowPostPaint handler: writes the row number (from 1) at the right of the row header.</summary>
        public static void rowPostPaint_HeaderCount(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            if (grid == null || !grid.RowHeadersVisible) return;
            string strNo = (e.RowIndex + 1).ToString();
            Rectangle header = new Rectangle(e.RowBounds.Left + 18, e.RowBounds.Top, grid.RowHeadersWidth - 20, grid.Rows[e.RowIndex].Height);
            TextRenderer.DrawText(e.Graphics, strNo, grid.RowHeadersDefaultCellStyle.Font ?? grid.Font, header,
                grid.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
    }
}
