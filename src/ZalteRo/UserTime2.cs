using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// One entry of a logic rule's time list on the advanced gateway's logic page ("hh:mm:ss").
    /// Tag holds the entry's index in UIDInfo.time; the form's context menu deletes it. The text
    /// is painted (no child controls), so the menu's SourceControl is always this control.
    /// </summary>
    public class UserTime2 : UserControl
    {
        private string strTime;

        public UserTime2(string time)
        {
            strTime = time;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.BackColor = Color.White;
            this.Size = new Size(100, 30);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, strTime, this.Font, this.ClientRectangle, this.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
