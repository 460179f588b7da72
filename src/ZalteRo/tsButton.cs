/*
 * A toolbar button that draws a one-pixel rectangle in BorderColor over its normal painting;
 * setting the colour invalidates it so it repaints.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ZalteRo
{
    class tsButton : ToolStripButton
    {
        private Color borderColor = Color.Black;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Width-2 and Height-2 keep the right and bottom edges inside the item.
            g.DrawRectangle(new Pen(borderColor),0, 0, this.Width - 2, this.Height - 2);
        }

        [System.ComponentModel.DefaultValue(typeof(Color), "Black")]
        public Color BorderColor
        {
            get
            {
                return this.borderColor;
            }
            set
            {
                this.borderColor = value;
                this.Invalidate();
            }
        }
    }
}
