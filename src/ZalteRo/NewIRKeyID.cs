/*
 * Offers IR key numbers 0..255 in a drop-down and exposes the chosen number as Text, raising
 * UserControlValueChanged whenever the selection changes.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// IR key number 0..255, picked from a drop-down in a tool strip. Text is the key number.
    /// </summary>
    public partial class NewIRKeyID : UserControl
    {
        public class TextChangeEventArgs : EventArgs
        {
            public string Text;
            public TextChangeEventArgs(string text) { Text = text; }
        }
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);
        public event TextBoxChangedHandle UserControlValueChanged;

        public NewIRKeyID(string strKey)
        {
            InitializeComponent();
            // Item i holds the text of i, so the selected index is the key number itself.
            for (int i = 0; i <= 255; i++) cbKey.Items.Add(i.ToString());
            cbKey.SelectedIndexChanged += cbKey_SelectedIndexChanged;
            Text = strKey;
        }

        public override string Text
        {
            // Before the combo box exists, or when nothing is selected, the value reads as "0".
            get { return cbKey == null || cbKey.SelectedIndex < 0 ? "0" : cbKey.SelectedIndex.ToString(); }
            set
            {
                if (cbKey == null) return;
                int v;
                // Input that does not parse or lies outside 0..255, e.g. "300" or "abc", selects
                // key 0.
                if (!int.TryParse(value, out v) || v < 0 || v > 255) v = 0;
                cbKey.SelectedIndex = v;
            }
        }

        private void cbKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UserControlValueChanged != null) UserControlValueChanged(this, new TextChangeEventArgs(Text));
        }
    }
}
