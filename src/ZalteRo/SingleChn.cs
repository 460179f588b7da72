/*
 * Keeps a 0 to 100 slider and a text box in step. Every change from either control, or from
 * UserControlText, goes through SetLevel, which clamps the value, updates both controls under the
 * isLoading guard and then raises UserControlTextChanged.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// One channel level 0..100: a slider and a number box that follow each other.
    /// UserControlText is the level as text.
    /// </summary>
    public partial class SingleChn : UserControl
    {
        public delegate void TextChangedEventHandler(object sender, EventArgs e);
        public event TextChangedEventHandler UserControlTextChanged;

        private bool isLoading = false;

        public SingleChn()
        {
            InitializeComponent();
            // The designer code sets no range, and the TrackBar default maximum is 10.
            tbLevel.Minimum = 0;
            tbLevel.Maximum = 100;
            txtLevel.KeyPress += Level_KeyPress;
            txtLevel.TextChanged += txtLevel_TextChanged;
            tbLevel.ValueChanged += tbLevel_ValueChanged;
        }

        public string UserControlText
        {
            get { return tbLevel.Value.ToString(); }
            set
            {
                int v;
                // Text that is not an integer sets the level to 0.
                if (!int.TryParse(value, out v)) v = 0;
                SetLevel(v, false);
            }
        }

        private void SetLevel(int v, bool fromBox)
        {
            if (v < tbLevel.Minimum) v = tbLevel.Minimum;
            if (v > tbLevel.Maximum) v = tbLevel.Maximum;
            isLoading = true;
            tbLevel.Value = v;
            // When the user types, the box is rewritten only if it differs from the clamped value,
            // so 150 becomes 100 while 42 stays as typed.
            if (!fromBox || txtLevel.Text != v.ToString()) txtLevel.Text = v.ToString();
            isLoading = false;
            // The event is raised on every call, including programmatic sets and unchanged values.
            if (UserControlTextChanged != null) UserControlTextChanged(this, EventArgs.Empty);
        }

        private void Level_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8) e.Handled = true;
        }

        private void txtLevel_TextChanged(object sender, EventArgs e)
        {
            // An empty box is ignored, so clearing it leaves the slider where it was.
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
    }
}
