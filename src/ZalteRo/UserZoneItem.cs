using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// One row of a zone, floor, room or key list: an icon, the name (lbName), an edit and a
    /// delete button. Clicking selects it (isClicked) among its siblings; a floor row also toggles
    /// isExTend. Editing asks for a new name and raises UserControlTextChanged; delete raises
    /// UserControlRemove.
    /// </summary>
    public partial class UserZoneItem : UserControl
    {
        public delegate void EventHandler(object sender, EventArgs e);
        public delegate void TextChangedEventHandler(object sender, EventArgs e);

        public event EventHandler UserControlClick;
        public event TextChangedEventHandler UserControlRemove;
        public event TextChangedEventHandler UserControlTextChanged;

        public int ItemIndex = 0;
        public bool isClicked = false;
        /// <summary>While false, hovering does not recolour the row.</summary>
        public bool isLoadMouseEvent = true;
        /// <summary>On a floor row, whether its rooms are shown; flipped on each click.</summary>
        public bool isExTend = false;
        private bool isFloor = false;

        public UserZoneItem()
        {
            InitializeComponent();
            btnDelete.Visible = false;
        }

        /// <summary>
        /// Puts the given control (a check box) in front of the name and shows strCaption beside
        /// it.
        /// </summary>
        public UserZoneItem(Control front, string strCaption) : this()
        {
            lbCaption.Text = strCaption;
            lbCaption.Visible = true;
            front.Dock = DockStyle.Left;
            this.Controls.Add(front);
            front.BringToFront();
            pbIcon.SendToBack();
        }

        public void SetFloorIcon()
        {
            isFloor = true;
            pbIcon.Image = new Bitmap(16, 16);
            pbIcon.Visible = true;
        }

        public void setRoomIcon()
        {
            isFloor = false;
            pbIcon.Image = new Bitmap(16, 16);
            pbIcon.Visible = true;
        }

        public void setNormalColor()
        {
            this.BackColor = Color.White;
        }

        public void setYellowColor()
        {
            this.BackColor = SystemColors.Highlight;
        }

        private void setHoverColor()
        {
            this.BackColor = Color.LightBlue;
        }

        /// <summary>Marks this row clicked and clears the other rows of the same parent.</summary>
        private void SelectThis()
        {
            if (this.Parent != null)
            {
                foreach (Control c in this.Parent.Controls)
                {
                    UserZoneItem other = c as UserZoneItem;
                    if (other != null && other != this)
                    {
                        other.isClicked = false;
                        other.setNormalColor();
                    }
                }
            }
            isClicked = true;
            setYellowColor();
        }

        private void Item_Click(object sender, EventArgs e)
        {
            if (isFloor) isExTend = !isExTend;
            // The list handlers clear every row of the list; the clicked row is marked after them.
            if (UserControlClick != null) UserControlClick(this, EventArgs.Empty);
            SelectThis();
        }

        private void Item_MouseMove(object sender, MouseEventArgs e)
        {
            if (isLoadMouseEvent && !isClicked) setHoverColor();
        }

        private void Item_MouseLeave(object sender, EventArgs e)
        {
            if (isLoadMouseEvent && !isClicked) setNormalColor();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            CsConst.mstrInputString = "";
            FrmInputCardNum frm = new FrmInputCardNum(CsConst.mstrINIDefault.IniReadValue("Public", "99332", ""), lbName.Text);
            frm.ShowDialog();
            if (CsConst.mstrInputString != "")
            {
                lbName.Text = CsConst.mstrInputString;
                if (UserControlTextChanged != null) UserControlTextChanged(this, EventArgs.Empty);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (UserControlRemove != null) UserControlRemove(this, EventArgs.Empty);
        }
    }
}
