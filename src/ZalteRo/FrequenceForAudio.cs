/*
 * Wraps a numeric up-down box whose range comes from the constructor and exposes its value as
 * text. Text written through UserControlText is parsed and clamped by SetValue. Every change of
 * the box's value, whether typed or set in code, raises UserControlValueChanged with the new value
 * as a string.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// A number box kept within the range given to the constructor (first argument the lowest value, second the highest). UserControlText is the value.
    /// </summary>
    public partial class FrequenceForAudio : UserControl
    {
        public class TextChangeEventArgs : EventArgs
        {
            public string Text;
            public TextChangeEventArgs(string text) { Text = text; }
        }
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);
        public event TextBoxChangedHandle UserControlValueChanged;

        public FrequenceForAudio(int intMin, int intMax)
        {
            InitializeComponent();
            nudValue.Maximum = intMax;
            nudValue.Minimum = intMin;
            SetValue(intMin.ToString());
        }

        private void SetValue(string strValue)
        {
            decimal v;
            // Text that is not a number falls back to the lowest value, and a parsed number is
            // clamped, so with range 20 to 20000 the text 30000 becomes 20000.
            if (!decimal.TryParse(strValue, out v)) v = nudValue.Minimum;
            nudValue.Value = Math.Max(nudValue.Minimum, Math.Min(nudValue.Maximum, v));
        }

        private void nudValue_ValueChanged(object sender, EventArgs e)
        {
            if (UserControlValueChanged != null)
                UserControlValueChanged(this, new TextChangeEventArgs(nudValue.Value.ToString()));
        }

        public string UserControlText
        {
            get { return nudValue == null ? "" : nudValue.Value.ToString(); }
            set { if (nudValue != null) SetValue(value); }
        }
    }
}
