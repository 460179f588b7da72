using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// A DataGridView that draws runs of equal values in the columns named in MergeColumnNames as
    /// one merged cell: the text is drawn once, centred over the run, and the borders inside the
    /// run are left out. Headers are painted with MergeColumnHeaderBackColor.
    /// </summary>
    public class RowMergeView : DataGridView
    {
        private List<string> _mergeColumnNames = new List<string>();

        public List<string> MergeColumnNames
        {
            get { return _mergeColumnNames; }
            set { _mergeColumnNames = value ?? new List<string>(); }
        }

        public Color MergeColumnHeaderBackColor { get; set; } = SystemColors.Control;

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.ColumnIndex < 0) return;
            if (e.RowIndex < 0)
            {
                using (Brush back = new SolidBrush(MergeColumnHeaderBackColor))
                    e.Graphics.FillRectangle(back, e.CellBounds);
                e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.Background);
                e.Handled = true;
                return;
            }
            if (!_mergeColumnNames.Contains(Columns[e.ColumnIndex].Name)) return;

            // The run of rows holding the same value as this cell.
            int first = e.RowIndex, last = e.RowIndex;
            while (first > 0 && SameValue(e.ColumnIndex, first - 1, e.RowIndex)) first--;
            while (last < Rows.Count - 1 && SameValue(e.ColumnIndex, last + 1, e.RowIndex)) last++;

            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            using (Brush back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
                e.Graphics.FillRectangle(back, e.CellBounds);
            using (Pen grid = new Pen(GridColor))
            {
                e.Graphics.DrawLine(grid, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                if (e.RowIndex == last)
                    e.Graphics.DrawLine(grid, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
            }

            // The text is centred over the whole run; each cell draws the slice that falls in it.
            int height = 0, offset = 0;
            for (int i = first; i <= last; i++)
            {
                if (!Rows[i].Visible) continue;
                if (i < e.RowIndex) offset += Rows[i].Height;
                height += Rows[i].Height;
            }
            Rectangle whole = new Rectangle(e.CellBounds.Left, e.CellBounds.Top - offset, e.CellBounds.Width, height);
            Region old = e.Graphics.Clip;
            e.Graphics.SetClip(e.CellBounds);
            TextRenderer.DrawText(e.Graphics, e.FormattedValue == null ? "" : e.FormattedValue.ToString(), e.CellStyle.Font, whole,
                selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            e.Graphics.Clip = old;
            e.Handled = true;
        }

        private bool SameValue(int col, int rowA, int rowB)
        {
            object a = this[col, rowA].Value, b = this[col, rowB].Value;
            if (a == null || b == null) return false;
            return a.ToString() == b.ToString();
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            // Merged text spans several rows, so a scroll has to repaint them all.
            if (_mergeColumnNames.Count > 0) Invalidate();
        }
    }
}
