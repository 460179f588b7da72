using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Delay entry of the advanced gateway's logic page: a whole number of seconds (0-65535).
    /// UserControlTextChanged is raised when the user changes the number, not while
    /// UserControlText is assigned.
    /// </summary>
    public class UserTime1 : UserControl
    {
        public delegate void TextChangedEventHandler(object sender, System.EventArgs e);
        public event TextChangedEventHandler UserControlTextChanged;
        private NumericUpDown numDelay = new NumericUpDown();
        private bool isSet = false;

        public UserTime1()
        {
            numDelay.Minimum = 0;
            numDelay.Maximum = 65535;
            numDelay.Dock = DockStyle.Fill;
            numDelay.ValueChanged += new EventHandler(numDelay_ValueChanged);
            this.Controls.Add(numDelay);
            this.Height = numDelay.Height;
        }

        public string UserControlText
        {
            get { return ((int)numDelay.Value).ToString(); }
            set
            {
                int v;
                if (!int.TryParse(value, out v)) v = 0;
                isSet = true;
                numDelay.Value = Math.Max(numDelay.Minimum, Math.Min(numDelay.Maximum, v));
                isSet = false;
            }
        }

        private void numDelay_ValueChanged(object sender, EventArgs e)
        {
            if (isSet) return;
            if (UserControlTextChanged != null) UserControlTextChanged(this, e);
        }
    }
}
