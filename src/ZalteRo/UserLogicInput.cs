using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// One input condition or output object of a logic rule on the advanced gateway's logic page:
    /// a title (device and object) and a detail line (compare and value for inputs, value and
    /// delay for outputs). Tag holds its index in the rule's list; the form's context menu deletes
    /// it. The texts are painted (no child controls), so the menu's SourceControl is always this
    /// control.
    /// </summary>
    public class UserLogicInput : UserControl
    {
        private string strTitle;
        private string strDetail;

        public UserLogicInput(string title, string detail)
        {
            strTitle = title;
            strDetail = detail;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.BackColor = Color.White;
            this.Size = new Size(220, 56);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle top = new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height / 2);
            Rectangle bottom = new Rectangle(0, top.Height, this.ClientSize.Width, this.ClientSize.Height - top.Height);
            e.Graphics.FillRectangle(Brushes.LightSteelBlue, top);
            TextRenderer.DrawText(e.Graphics, strTitle, this.Font, top, this.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(e.Graphics, strDetail, this.Font, bottom, this.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
