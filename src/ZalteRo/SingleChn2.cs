/*
 * Keeps a slider and a number box showing the same level, clamped to MinValue..MaxValue, for one
 * grid row. Every change, whether from the slider, from typing or from UserControlText, runs
 * through SetLevel. SetLevel clamps the value and updates both parts with isLoading set, so their
 * own change handlers return early. It then raises UserControlTextChanged. Clicks on the label,
 * box or slider all raise UserControlClick with the control itself as sender.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// A channel level editor hosted in a grid row: a head label (lb1), a slider and a number box
    /// kept within MinValue..MaxValue. RowIndex is the grid row it edits.
    /// </summary>
    public partial class SingleChn2 : UserControl
    {
        public delegate void TextChangedEventHandler(object sender, EventArgs e);
        public event TextChangedEventHandler UserControlTextChanged;
        public event EventHandler UserControlClick;

        public int RowIndex;
        public int MinValue = 0;
        public int MaxValue = 100;
        private bool isLoading = false;

        public SingleChn2(int rowIndex)
        {
            InitializeComponent();
            RowIndex = rowIndex;
            tbLevel.Minimum = MinValue;
            tbLevel.Maximum = MaxValue;
            txtLevel.KeyPress += Level_KeyPress;
            txtLevel.TextChanged += txtLevel_TextChanged;
            tbLevel.ValueChanged += tbLevel_ValueChanged;
            lb1.Click += Part_Click;
            txtLevel.Click += Part_Click;
            // MouseDown has a MouseEventHandler signature, so a lambda adapts it to Part_Click.
            tbLevel.MouseDown += (s, e) => Part_Click(s, e);
        }

        public void setHeadText(string strText)
        {
            lb1.Text = strText;
        }

        public string UserControlText
        {
            get { return tbLevel.Value.ToString(); }
            set
            {
                int v;
                // Text that is not an integer sets the level to MinValue; SetLevel clamps numbers
                // out of range, so "250" shows 100.
                if (!int.TryParse(value, out v)) v = MinValue;
                SetLevel(v, false);
            }
        }

        private void SetLevel(int v, bool fromBox)
        {
            if (v < MinValue) v = MinValue;
            if (v > MaxValue) v = MaxValue;
            isLoading = true;
            tbLevel.Value = v;
            // When the value came from the box and the box already reads the same, the box is not
            // rewritten; typing "150" is rewritten to "100".
            if (!fromBox || txtLevel.Text != v.ToString()) txtLevel.Text = v.ToString();
            isLoading = false;
            if (UserControlTextChanged != null) UserControlTextChanged(this, EventArgs.Empty);
        }

        private void Level_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8) e.Handled = true;
        }

        private void txtLevel_TextChanged(object sender, EventArgs e)
        {
            // An empty box is ignored, so the user can clear it before typing; text the parser
            // rejects becomes 0 and is clamped up to MinValue.
            if (isLoading || txtLevel.Text == "") return;
            int v;
            int.TryParse(txtLevel.Text, out v);
            SetLevel(v, true);
        }

        private void tbLevel_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading) return;
            SetLevel(tbLevel.Value, false);
        }

        private void Part_Click(object sender, EventArgs e)
        {
            if (UserControlClick != null) UserControlClick(this, EventArgs.Empty);
        }
    }
}
