using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// One clickable entry of TypeListView: a driver type with its device count (device list of
    /// the advanced gateway) or an object type of one device (its properties editor). A click
    /// marks the entry and raises ItemClickEvent. The text is painted, so every click on the
    /// entry has the entry itself as sender.
    /// </summary>
    public class userTypeName : UserControl
    {
        public delegate void MouseEventHandler(object sender, System.Windows.Forms.MouseEventArgs e);
        public event MouseEventHandler ItemClickEvent;

        /// <summary>The driver type (device list) or object type (properties) this entry stands for.</summary>
        public int EnumValue = 0;
        public bool isClicked = false;

        private string strDriverName = "";
        private int intItemCount = 0;
        /// <summary>The device, grid and editor of properties mode; null in device-list mode.</summary>
        private AdvanceGateway.UIDInfo myUIDInfo = null;
        private RowMergeView myDgv = null;
        private uerAdvPropetrties myProperties = null;

        public userTypeName()
        {
            this.Height = 30;
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Cursor = Cursors.Hand;
        }

        public userTypeName(AdvanceGateway.UIDInfo temp, RowMergeView dgv, uerAdvPropetrties tmp) : this()
        {
            myUIDInfo = temp;
            myDgv = dgv;
            myProperties = tmp;
        }

        public string DriverName
        {
            get { return strDriverName; }
            set { strDriverName = value; this.Invalidate(); }
        }

        /// <summary>Number of devices of this driver type; shown after the name when above 0.</summary>
        public int ItemCountValue
        {
            get { return intItemCount; }
            set { intItemCount = value; this.Invalidate(); }
        }

        public void setNormalColor()
        {
            this.BackColor = Color.White;
        }

        public void setYellowColor()
        {
            this.BackColor = Color.Yellow;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            isClicked = true;
            setYellowColor();
            if (ItemClickEvent != null) ItemClickEvent(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string strText = strDriverName;
            if (intItemCount > 0) strText += " (" + intItemCount.ToString() + ")";
            TextRenderer.DrawText(e.Graphics, strText, this.Font, this.ClientRectangle, this.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
