using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// One channel given to a room (FrmallocateChannel): its remark in lbHint and a remove
    /// button that raises UserControlRemove; RowIndex is the channel number.
    /// </summary>
    public class UseLable : UserControl
    {
        public int RowIndex;
        public Label lbHint;
        private Button btnRemove;
        public event EventHandler UserControlRemove;

        public UseLable(int rowIndex)
        {
            RowIndex = rowIndex;
            lbHint = new Label();
            btnRemove = new Button();
            lbHint.Dock = DockStyle.Fill;
            lbHint.TextAlign = ContentAlignment.MiddleLeft;
            lbHint.Name = "lbHint";
            btnRemove.Dock = DockStyle.Right;
            btnRemove.Width = 30;
            btnRemove.Text = "X";
            btnRemove.Name = "btnRemove";
            btnRemove.Click += btnRemove_Click;
            Controls.Add(lbHint);
            Controls.Add(btnRemove);
            Name = "UseLable";
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (UserControlRemove != null) UserControlRemove(this, EventArgs.Empty);
        }
    }
}
