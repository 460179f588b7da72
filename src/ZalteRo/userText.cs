/*
 * A label showing the hint and a digits-only TextBox make one cell editor, and UserControlText
 * reads and writes the box text directly without validating it. Every text change made by the user
 * is checked: text that does not parse or exceeds 255 is replaced by "255" with the caret at the
 * end. That replacement raises TextChanged again, so listeners see only valid, non-empty values.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Cell editor of the advanced gateway's scene table for a plain number (0-255) with the
    /// property's hint in front of it.
    /// </summary>
    public class userText : UserControl
    {
        public delegate void TextChangedEventHandler(object sender, System.EventArgs e);
        /// <summary>Raised when the user changes the value; not while UserControlText is assigned.</summary>
        public event TextChangedEventHandler UserControlTextChanged;
        public int RowIndex = 0;
        private Label lbHead = new Label();
        private TextBox txtValue = new TextBox();
        private bool isSet = false;

        public userText(int rowindex, string strHead)
        {
            RowIndex = rowindex;
            lbHead.Text = strHead;
            lbHead.AutoSize = true;
            lbHead.Dock = DockStyle.Left;
            lbHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            txtValue.Dock = DockStyle.Fill;
            txtValue.KeyPress += new KeyPressEventHandler(txtValue_KeyPress);
            txtValue.TextChanged += new EventHandler(txtValue_TextChanged);
            this.Controls.Add(txtValue);
            // WinForms docks the last-added control first, so the label takes the left edge and
            // the box fills what remains.
            this.Controls.Add(lbHead);
            this.Height = txtValue.Height;
        }

        public string UserControlText
        {
            get { return txtValue.Text; }
            set
            {
                isSet = true;
                txtValue.Text = value;
                isSet = false;
            }
        }

        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is Backspace. Pasted text bypasses KeyPress, so the TextChanged check is
            // what actually bounds the value.
            if (e.KeyChar != 8 && !char.IsDigit(e.KeyChar)) e.Handled = true;
        }

        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            if (isSet || txtValue.Text == "") return;
            int v;
            // Text too long for an int also fails TryParse, so a pasted "99999999999" or "abc"
            // becomes "255".
            if (!int.TryParse(txtValue.Text, out v) || v > 255)
            {
                txtValue.Text = "255";
                txtValue.SelectionStart = txtValue.Text.Length;
                return;
            }
            if (UserControlTextChanged != null) UserControlTextChanged(this, e);
        }
    }
}
