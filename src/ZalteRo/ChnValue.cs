/*
 * A numeric box limited to 0..100 whose Text reads and writes the number as a string. Every
 * change, whether typed, set through Text or clamped, is passed on as UserControlValueChanged with
 * the new value as text.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// A channel value 0..100 (dimming curve point). Text is the value.
    /// </summary>
    public partial class ChnValue : UserControl
    {
        public class TextChangeEventArgs : EventArgs
        {
            public string Text;
            public TextChangeEventArgs(string text) { Text = text; }
        }
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);
        public event TextBoxChangedHandle UserControlValueChanged;

        public ChnValue(string strValue)
        {
            InitializeComponent();
            // This runs before any handler can subscribe, so the starting value raises no event.
            SetValue(strValue);
        }

        private void SetValue(string strValue)
        {
            decimal v;
            // Text that is not a number falls back to Minimum (0); then the value is clamped, so
            // "150" becomes 100 and "-5" becomes 0.
            if (!decimal.TryParse(strValue, out v)) v = nudValue.Minimum;
            nudValue.Value = Math.Max(nudValue.Minimum, Math.Min(nudValue.Maximum, v));
        }

        /// <summary>Takes a value still being typed (raising UserControlValueChanged for it).</summary>
        public void TakeTypedValue()
        {
            // Reading Value makes the NumericUpDown parse text still being typed, which raises
            // ValueChanged and so UserControlValueChanged when the number changed.
            decimal v = nudValue.Value;
        }

        private void nudValue_ValueChanged(object sender, EventArgs e)
        {
            if (UserControlValueChanged != null)
                UserControlValueChanged(this, new TextChangeEventArgs(nudValue.Value.ToString()));
        }

        public override string Text
        {
            // The null checks cover calls made before InitializeComponent has created nudValue.
            get { return nudValue == null ? "" : nudValue.Value.ToString(); }
            set { if (nudValue != null) SetValue(value); }
        }
    }
}
