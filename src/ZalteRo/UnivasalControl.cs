/*
 * Edits a pair of byte values in two boxes joined by a fixed separator. Text joins them and reads
 * an empty box as "0". The setter splits on the separator, clamps each part to 0..255 and raises
 * UserControlValueChanged once. Typing is limited to digits and backspace, and each box rewrites
 * itself to its clamped form before any event goes out.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Two number boxes 0..255 shown as "a/b" (or "a:b" when built with blnColon true). Text gets
    /// and sets the pair.
    /// </summary>
    public partial class UnivasalControl : UserControl
    {
        public class TextChangeEventArgs : EventArgs
        {
            public string Text;
            public TextChangeEventArgs(string text) { Text = text; }
        }
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);
        public event TextBoxChangedHandle UserControlValueChanged;

        private char chrSeparator = '/';
        private bool isLoading = false;

        public UnivasalControl(string strValue, bool blnColon)
        {
            InitializeComponent();
            // The separator must be set before Text is assigned below, since the setter splits on
            // it.
            if (blnColon) chrSeparator = ':';
            lbSeparator.Text = chrSeparator.ToString();
            txt1.KeyPress += Box_KeyPress;
            txt2.KeyPress += Box_KeyPress;
            txt1.TextChanged += Box_TextChanged;
            txt2.TextChanged += Box_TextChanged;
            Text = strValue;
        }

        public override string Text
        {
            get { return Part(txt1) + chrSeparator + Part(txt2); }
            set
            {
                if (txt1 == null) return;
                string[] parts = (value ?? "").Split(chrSeparator);
                isLoading = true;
                // A missing or non-numeric part becomes "0": "12/300" gives 12 and 255, and "5:7"
                // in slash mode gives 0 and 0.
                txt1.Text = Clamp(parts.Length > 0 ? parts[0] : "0");
                txt2.Text = Clamp(parts.Length > 1 ? parts[1] : "0");
                isLoading = false;
                RaiseChanged();
            }
        }

        private static string Part(TextBox box) { return box.Text == "" ? "0" : box.Text; }

        private static string Clamp(string s)
        {
            int v;
            if (!int.TryParse(s.Trim(), out v)) v = 0;
            return Math.Max(0, Math.Min(255, v)).ToString();
        }

        private void Box_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8) e.Handled = true;
        }

        private void Box_TextChanged(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            // Text such as "300" or "007" is rewritten to "255" or "7". That assignment runs this
            // handler again with the clamped text, which raises the event, so the return avoids a
            // second one. An empty box is left as it is so it can be cleared.
            if (box.Text != "" && box.Text != Clamp(box.Text)) { box.Text = Clamp(box.Text); return; }
            if (!isLoading) RaiseChanged();
        }

        private void RaiseChanged()
        {
            if (UserControlValueChanged != null) UserControlValueChanged(this, new TextChangeEventArgs(Text));
        }
    }
}
