using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Two number boxes (minute and second) around a separator. UserControlText is the total in
    /// seconds, as the callers convert it with HDLPF.GetStringFromTime / GetTimeFromString.
    /// </summary>
    public partial class TimeText : UserControl
    {
        public delegate void TextChangedEventHandler(object sender, EventArgs e);
        public event TextChangedEventHandler UserControlTextChanged;

        /// <summary>When true the first box holds hours and the second minutes (total in minutes).</summary>
        private bool isHourMinute = false;
        private bool isLoading = false;

        public TimeText() : this(":") { }

        public TimeText(string strSeparator) : this(strSeparator, false, 0) { }

        public TimeText(string strSeparator, bool blnHourMinute, int intValue)
        {
            InitializeComponent();
            lbSeparator.Text = strSeparator;
            isHourMinute = blnHourMinute;
            minute.KeyPress += NumberOnly_KeyPress;
            sencond.KeyPress += NumberOnly_KeyPress;
            minute.TextChanged += Box_TextChanged;
            sencond.TextChanged += Box_TextChanged;
            UserControlText = intValue.ToString();
        }

        public string UserControlText
        {
            get
            {
                int a = 0, b = 0;
                int.TryParse(minute.Text, out a);
                int.TryParse(sencond.Text, out b);
                return (a * 60 + b).ToString();
            }
            set
            {
                int total = 0;
                int.TryParse(value, out total);
                if (total < 0) total = 0;
                isLoading = true;
                minute.Text = (total / 60).ToString();
                sencond.Text = (total % 60).ToString();
                isLoading = false;
                if (UserControlTextChanged != null) UserControlTextChanged(this, EventArgs.Empty);
            }
        }

        private void NumberOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8) e.Handled = true;
        }

        private void Box_TextChanged(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            int v = 0;
            int.TryParse(box.Text, out v);
            // The second box (seconds, or minutes when isHourMinute) stays below 60.
            if (box == sencond && v > 59) { box.Text = "59"; return; }
            if (isLoading) return;
            if (UserControlTextChanged != null) UserControlTextChanged(this, EventArgs.Empty);
        }
    }
}
