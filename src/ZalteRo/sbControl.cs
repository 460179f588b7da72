/*
 * Wraps a NumericUpDown as a UserControl whose Text reads and writes the number as a string. The
 * constructor narrows the designer's -255..255 range to the given bounds before it sets the start
 * value. Every change of value is passed on as UserControlValueChanged with the new value's text,
 * whether the user made it or Text did.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// A signed number box (temperature offset) within the range given to the constructor. Text is the value.
    /// </summary>
    public partial class sbControl : UserControl
    {
        public class TextChangeEventArgs : EventArgs
        {
            public string Text;
            public TextChangeEventArgs(string text) { Text = text; }
        }
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);
        public event TextBoxChangedHandle UserControlValueChanged;

        public sbControl(int intMin, int intMax, string strValue)
        {
            InitializeComponent();
            nudValue.Minimum = intMin;
            nudValue.Maximum = intMax;
            SetValue(strValue);
        }

        private void SetValue(string strValue)
        {
            decimal v;
            // Unparsable text, an empty string included, gives the minimum, and a number outside
            // the range is clamped: "300" with bounds 0..100 becomes 100, so assigning Value never
            // throws.
            if (!decimal.TryParse(strValue, out v)) v = nudValue.Minimum;
            nudValue.Value = Math.Max(nudValue.Minimum, Math.Min(nudValue.Maximum, v));
        }

        private void nudValue_ValueChanged(object sender, EventArgs e)
        {
            if (UserControlValueChanged != null)
                UserControlValueChanged(this, new TextChangeEventArgs(nudValue.Value.ToString()));
        }

        public override string Text
        {
            get { return nudValue == null ? "" : nudValue.Value.ToString(); }
            set { if (nudValue != null) SetValue(value); }
        }
    }
}
