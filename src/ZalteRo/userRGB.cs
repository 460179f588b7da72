/*
 * Four 0-255 NumericUpDown boxes side by side in a FlowLayoutPanel edit one comma-separated colour
 * value. UserControlText joins the boxes when read, and when written it splits, clamps and fills
 * them. A write sets isSet while it runs, so the boxes' ValueChanged events are not passed on, and
 * only the user's own edits reach UserControlTextChanged. RowIndex is only stored here.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Cell editor of the advanced gateway's scene table for a colour value. UserControlText is
    /// "slot0,slot1,slot2,slot3", each 0-255: "W,R,G,B" for a four-channel colour, or
    /// "0,R,G,B" when isJustRGB (slot 0 then stays 0 and its box is hidden).
    /// </summary>
    public class userRGB : UserControl
    {
        public delegate void TextChangedEventHandler(object sender, System.EventArgs e);
        /// <summary>Raised when the user changes a value; not while UserControlText is assigned.</summary>
        public event TextChangedEventHandler UserControlTextChanged;
        public int RowIndex = 0;
        public bool isJustRGB = false;
        private NumericUpDown[] nuds = new NumericUpDown[4];
        private bool isSet = false;

        public userRGB(int rowindex) : this(rowindex, false)
        {
        }

        public userRGB(int rowindex, bool isjustrgb)
        {
            RowIndex = rowindex;
            isJustRGB = isjustrgb;
            FlowLayoutPanel pnl = new FlowLayoutPanel();
            pnl.Dock = DockStyle.Fill;
            pnl.Margin = new Padding(0);
            pnl.WrapContents = false;
            for (int i = 0; i < 4; i++)
            {
                nuds[i] = new NumericUpDown();
                nuds[i].Minimum = 0;
                nuds[i].Maximum = 255;
                nuds[i].Width = 48;
                nuds[i].Margin = new Padding(0);
                nuds[i].ValueChanged += new EventHandler(nud_ValueChanged);
                pnl.Controls.Add(nuds[i]);
            }
            nuds[0].Visible = !isJustRGB;
            this.Controls.Add(pnl);
            // The control is exactly one box high.
            this.Height = nuds[0].Height;
        }

        public string UserControlText
        {
            get
            {
                return nuds[0].Value.ToString() + "," + nuds[1].Value.ToString() + "," + nuds[2].Value.ToString() + "," + nuds[3].Value.ToString();
            }
            set
            {
                isSet = true;
                // Missing or unparsable slots become 0, since a failed int.TryParse yields 0, and
                // values are clamped: "10,300,-5" gives 10, 255, 0 and 0.
                string[] parts = (value ?? "").Split(',');
                for (int i = 0; i < 4; i++)
                {
                    int v = 0;
                    if (i < parts.Length) int.TryParse(parts[i], out v);
                    nuds[i].Value = Math.Max(0, Math.Min(255, v));
                }
                // In RGB mode slot 0 is forced back to 0 even when the text carried a W value, so
                // the getter then always starts with "0,".
                if (isJustRGB) nuds[0].Value = 0;
                isSet = false;
            }
        }

        private void nud_ValueChanged(object sender, EventArgs e)
        {
            // Without this check, one assignment could raise the event up to four times, once for
            // each box it changes.
            if (isSet) return;
            if (UserControlTextChanged != null) UserControlTextChanged(this, e);
        }
    }
}
