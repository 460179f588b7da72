/*
 * Wraps a DateTimePicker as a time-of-day string. Text reads the picker as "HH:mm:ss" and writes a
 * value back as today's date plus the parsed time. Every picker change raises
 * UserControlValueChanged carrying that string.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// A time of day editor. Text gets and sets "HH:mm:ss".
    /// </summary>
    public partial class TimeHourMinuteSecond : UserControl
    {
        public class TextChangeEventArgs : EventArgs
        {
            public string Text;
            public TextChangeEventArgs(string text) { Text = text; }
        }
        public delegate void TextBoxChangedHandle(object sender, TextChangeEventArgs e);
        public event TextBoxChangedHandle UserControlValueChanged;

        public TimeHourMinuteSecond()
        {
            InitializeComponent();
        }

        public override string Text
        {
            get { return dtpTime == null ? "" : dtpTime.Value.ToString("HH:mm:ss"); }
            set
            {
                if (dtpTime == null) return;
                TimeSpan ts;
                // Unparsable, negative or day-long-or-longer values become midnight: "1.02:00:00"
                // gives "00:00:00", while "07:30:15" is kept.
                if (!TimeSpan.TryParse(value, out ts) || ts.TotalDays >= 1 || ts.Ticks < 0) ts = TimeSpan.Zero;
                dtpTime.Value = DateTime.Today.Add(ts);
            }
        }

        private void dtpTime_ValueChanged(object sender, EventArgs e)
        {
            if (UserControlValueChanged != null) UserControlValueChanged(this, new TextChangeEventArgs(Text));
        }
    }
}
