/*
 * Keeps an IPv4 address in four digit-only boxes and reports it as one dotted string. Keystrokes
 * are filtered in Box_KeyPress, each box's text is pinned to 0..255 in Box_TextChanged, and every
 * accepted change raises UserControlValueChanged with the whole address. The UserControlText
 * setter fills all four boxes under the isLoading flag, so the per-box events stay quiet and one
 * change event is raised at the end.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// IPv4 address box: four number boxes 0..255. UserControlText is "a.b.c.d".
    /// </summary>
    public partial class IPAddressNew : UserControl
    {
        public class TextChangeEventArgs : EventArgs
        {
            public string Text;
            public TextChangeEventArgs(string text) { Text = text; }
        }
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);
        public event TextBoxChangedHandle UserControlValueChanged;

        /// <summary>
        /// True only while the UserControlText setter writes the boxes, so Box_TextChanged does not
        /// raise the event for each of them.
        /// </summary>
        private bool isLoading = false;

        public IPAddressNew()
        {
            InitializeComponent();
            foreach (TextBox box in new TextBox[] { txt1, txt2, txt3, txt4 })
            {
                box.KeyPress += Box_KeyPress;
                box.TextChanged += Box_TextChanged;
            }
        }

        public string UserControlText
        {
            get { return Part(txt1) + "." + Part(txt2) + "." + Part(txt3) + "." + Part(txt4); }
            set
            {
                // Missing parts become "0" and parts after the fourth are ignored, so "10.1" loads
                // as 10.1.0.0.
                string[] parts = (value ?? "").Split('.');
                TextBox[] boxes = { txt1, txt2, txt3, txt4 };
                isLoading = true;
                for (int i = 0; i < 4; i++)
                    boxes[i].Text = i < parts.Length ? Clamp(parts[i]) : "0";
                isLoading = false;
                RaiseChanged();
            }
        }

        private static string Part(TextBox box)
        {
            // An erased box counts as 0, so the getter always gives four numbers.
            return box.Text == "" ? "0" : box.Text;
        }

        private static string Clamp(string s)
        {
            int v;
            // Non-numbers become 0 and values are pinned to 0..255, e.g. "300" gives "255" and
            // "007" gives "7".
            if (!int.TryParse(s.Trim(), out v)) v = 0;
            if (v < 0) v = 0;
            if (v > 255) v = 255;
            return v.ToString();
        }

        private void Box_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox box = sender as TextBox;
            // "." moves on to the next box.
            if (e.KeyChar == '.')
            {
                e.Handled = true;
                this.SelectNextControl(box, true, true, false, true);
                return;
            }
            // Only digits and backspace (8) get through; every other key is swallowed.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8) e.Handled = true;
        }

        private void Box_TextChanged(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            // Writing the clamped text fires this handler again, and that second pass raises the
            // event. Returning here keeps it from being raised twice. E.g. typing 9 after the
            // initial "0" gives "09", which is rewritten to "9".
            if (box.Text != "" && box.Text != Clamp(box.Text))
            {
                box.Text = Clamp(box.Text);
                return;
            }
            if (!isLoading) RaiseChanged();
        }

        private void RaiseChanged()
        {
            if (UserControlValueChanged != null)
                UserControlValueChanged(this, new TextChangeEventArgs(UserControlText));
        }
    }
}
