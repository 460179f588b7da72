/*
 * Hosts either a Form or a UserControl inside a borderless window whose silver head, left, right
 * and bottom panels act as the title bar and resize edges. The mouse handlers share two pieces of
 * state. MouseMove on an edge panel sets this.Cursor from where the pointer sits. MouseDown reads
 * that cursor to pick a MouseAction subclass, stored in mouse; later MouseMove events pass screen
 * coordinates to mouse.Action, and MouseUp clears it. When no resize cursor is showing, MouseDown
 * hands off to RENVETOSysPF.MoveForm unless the window is maximized. The hosted content is placed
 * into pnlMain during Load, and the head panel's picture buttons minimize, maximize or close.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZalteRo
{
    /// <summary>
    /// 可以大小改变的窗口.
    /// </summary>
    public partial class FrmBorder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Resize in progress. It is non-null only between a resize MouseDown and the matching
        /// MouseUp, so the MouseMove handlers change no bounds while it is null.
        /// </summary>
        private MouseAction mouse;
        /// <summary>
        /// Hosted form, set only by the FrmBorder(Form) constructor; FrmBorder_Load embeds it into
        /// pnlMain.
        /// </summary>
        private Form frmTmp;
        /// <summary>
        /// Hosted user control, set by the UserControl constructors; FrmBorder_Load only looks at
        /// it when frmTmp is null.
        /// </summary>
        public UserControl UserTemp;

        private PictureBox picClose;
        public Label lbName;
        private System.Windows.Forms.Panel pnlMain;
        public PictureBox picMin;
        public PictureBox picMax;
        public PictureBox picMain;
        public System.Windows.Forms.Panel pnlHead;
        public System.Windows.Forms.Panel pnlDown;
        public System.Windows.Forms.Panel pnlRight;
        public System.Windows.Forms.Panel pnlLeft;
        /// <summary>
        /// Set true by the Form constructor when the hosted form's Name is "FrmProjectDetail".
        /// </summary>
        public bool isOFFlineMain = false;
        /// <summary>
        /// When true, resize cursors and resizing are turned off, the maximize button is hidden,
        /// and Load and pnlHead_SizeChanged use the close-only layout.
        /// </summary>
        private bool isJustShowClose = false;

        /// <summary>
        /// 设计时必须
        /// </summary>
        public FrmBorder()
        {
            InitializeComponent();
            // Caps maximizing at the primary screen's working area, so a borderless window
            // maximizes to the area outside the taskbar rather than the full screen.
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
        }
        /// <summary>
        /// 放入一个窗口.
        /// </summary>
        /// <param name="temp"></param>
        public FrmBorder(Form temp)
        {
            InitializeComponent();

            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;

            frmTmp = temp;
            if (frmTmp.Name == "FrmProjectDetail")
            {
                isOFFlineMain = true;
            }

            // Closing the hosted form closes this frame too, so the inner form can end the whole
            // window by closing itself.
            frmTmp.FormClosed += new FormClosedEventHandler(frmTmp_FormClosed);
        }

       

        void frmTmp_FormClosed(object sender, FormClosedEventArgs e)
        {
                if (this != null) this.Close();
        }

        public FrmBorder(UserControl temp)
        {
            InitializeComponent();
            UserTemp = temp;
        }
        /// <summary>
        /// isjustshowclose picks the fixed-size, close-only variant described at isJustShowClose.
        /// </summary>
        public FrmBorder(UserControl temp,bool isjustshowclose)
        {
            InitializeComponent();
            UserTemp = temp;
            isJustShowClose = isjustshowclose;
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.pnlMain.Controls.Count != 0)
                {
                    // Walks backwards because closing or disposing a child removes it from
                    // pnlMain.Controls, which would shift the later indices in a forward loop.
                    for (int i = this.pnlMain.Controls.Count - 1; i >= 0; i--)
                    {
                        if (this.pnlMain.Controls[i] is Form)
                        {
                            (this.pnlMain.Controls[i] as Form).Close();
                        }
                        else if (this.pnlMain.Controls[i] is System.Windows.Forms.UserControl)
                        {
                            (this.pnlMain.Controls[i] as System.Windows.Forms.UserControl).Dispose();
                        }
                    }
                }
               // The frame closes after its children, whether or not pnlMain held any.
               this.Close();
            }
            catch
            {
            }
        }

        private void picMin_Click(object sender, EventArgs e)
        {
            try
            {
                this.WindowState = FormWindowState.Minimized;
            }
            catch
            {
            }
        }

        private void picMax_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles the state; when maximizing, MaximumSize is also pinned to the primary
                // working area, and restoring leaves that MaximumSize in place.
                if (this.WindowState == FormWindowState.Maximized)
                    this.WindowState = FormWindowState.Normal;
                else
                {
                    this.WindowState = FormWindowState.Maximized;
                    this.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                }
            }
            catch
            {
            }
        }

        private void pnlHead_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The cursor was set by pnlHead_MouseMove, so SizeNS means the press landed in the
                // top strip and starts a top-edge resize from the current top; any other cursor
                // drags the window instead, but not while it is maximized.
                if (this.Cursor == Cursors.SizeNS)
                {
                    mouse = new MouseSizeTop(this.Location.Y);
                }
                else
                {
                    if (this.WindowState != FormWindowState.Maximized)
                    {
                        RENVETOSysPF.MoveForm(this);
                    }
                }
            }
            catch
            {
            }
        }

        private void FrmBorder_Load(object sender, EventArgs e)
        {
            try
            {
                // The form is made borderless and non-top-level before being added, because
                // Windows Forms refuses to add a top-level form as a child control; Dock Fill
                // makes it follow pnlMain's size.
                if (this.frmTmp != null)
                {
                    LoadControlsText.DisplayTextToFormWhenFirstShow(this.frmTmp);
                    this.frmTmp.Dock = DockStyle.Fill;
                    this.frmTmp.FormBorderStyle = FormBorderStyle.None;
                    this.frmTmp.TopLevel = false;
                    this.frmTmp.SendToBack();
                    this.pnlMain.Controls.Add(this.frmTmp);
                    // A non-top-level form added to a panel stays hidden until it is shown.
                    this.frmTmp.Show();
                }
                else if (this.UserTemp != null)
                {
                    LoadControlsText.DisplayTextToFormWhenFirstShow(this.UserTemp);
                    pnlMain.Controls.Add(UserTemp);
                    // In the close-only variant the minimize button takes the maximize button's
                    // slot, and the window is sized to wrap the control exactly. For example, 4 px
                    // side and bottom edges, a 30 px head and a 300 by 200 control give a 308 by
                    // 234 window.
                    if (isJustShowClose)
                    {
                        picMin.Left = picMax.Left;
                        picMax.Visible = false;
                        this.Width = pnlLeft.Width + UserTemp.Width + pnlRight.Width;
                        this.Height = pnlHead.Height + UserTemp.Height + pnlDown.Height;                        
                    }
                    // Docking comes after the window size is computed, so that sum uses the
                    // control's own size rather than the docked size.
                    UserTemp.Dock = DockStyle.Fill;
                }

                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Wired to all four edge panels, so leaving any of them drops the resize cursor shown over
        /// it.
        /// </summary>
        private void pnlHead_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.Arrow;
            }
            catch
            {
            }
        }
        private void pnlRight_MouseMove(object sender, MouseEventArgs e)
        {
            //MouseSizeRight
            try
            {
                if (!isJustShowClose)
                {
                    // The resize zone is the outer half of the panel: with pnlRight 6 px wide, X
                    // values 3 to 5 show SizeWE.
                    if (e.X >= (pnlRight.Width / 2))
                    {
                        this.Cursor = Cursors.SizeWE;
                    }
                    else
                    {
                        this.Cursor = Cursors.Arrow;
                    }
                    // Move events keep reaching this panel while the button is held, because the
                    // control that got the press captures the mouse, so a drag that leaves the
                    // edge still resizes.
                    if (mouse != null)
                    {
                        mouse.Action(Control.MousePosition.X, Control.MousePosition.Y, this);
                    }
                }
            }
            catch
            {
            }
        }

        private void pnlHead_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (!isJustShowClose)
                {
                    // The top strip is measured with pnlDown's height: with pnlDown 6 px high, Y
                    // values 0 to 3 show SizeNS.
                    if (e.Y <= (pnlDown.Height / 2))
                    {
                        this.Cursor = Cursors.SizeNS;
                    }
                    else
                    {
                        this.Cursor = Cursors.Arrow;
                    }
                    if (mouse != null)
                    {
                        mouse.Action(Control.MousePosition.X, Control.MousePosition.Y, this);
                    }
                }
            }
            catch
            {
            }
        }
        private void pnlLeft_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (!isJustShowClose)
                {
                    // This is the outer half on the left side: with pnlLeft 6 px wide, X values 0
                    // to 3 show SizeWE.
                    if (e.X <= (pnlLeft.Width / 2))
                    {
                        this.Cursor = Cursors.SizeWE;
                    }
                    else
                    {
                        this.Cursor = Cursors.Arrow;
                    }
                    if (mouse != null)
                    {
                        mouse.Action(Control.MousePosition.X, Control.MousePosition.Y, this);
                    }
                }
            }
            catch
            {
            }
        }
        private void pnlDown_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (!isJustShowClose)
                {
                    // Only the lower half of the bottom panel resizes. Within it, the rightmost
                    // pnlRight.Width pixels give the bottom-right corner, the first half of
                    // pnlLeft's width gives bottom-left, and the rest gives bottom only. With
                    // pnlDown 800 by 6 and 6 px side panels, (796,4) gives SizeNWSE, (2,4)
                    // SizeNESW, (400,4) SizeNS and (400,1) Arrow.
                    if (e.X >= (pnlDown.Width - pnlRight.Width) && e.Y >= (pnlDown.Height / 2))
                    {
                        this.Cursor = Cursors.SizeNWSE;
                    }
                    else if (e.X < (pnlLeft.Width / 2) && e.Y >= (pnlDown.Height / 2))
                    {
                        this.Cursor = Cursors.SizeNESW;
                    }
                    else if (e.Y >= (pnlDown.Height / 2))
                    {
                        this.Cursor = Cursors.SizeNS;
                    }
                    else
                    {
                        this.Cursor = Cursors.Arrow;
                    }
                    if (mouse != null)
                    {
                        mouse.Action(Control.MousePosition.X, Control.MousePosition.Y, this);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Detaches the four MouseMove handlers, which stops both resize cursors and resizing
        /// because mouse.Action is called only from them. Removing a freshly built delegate works
        /// because delegates for the same method and target compare equal.
        /// </summary>
        public void RemoveMouseMove()
        {
            this.pnlDown.MouseMove -= new MouseEventHandler(pnlDown_MouseMove);
            this.pnlLeft.MouseMove -= new MouseEventHandler(pnlLeft_MouseMove);
            this.pnlHead.MouseMove -= new MouseEventHandler(pnlHead_MouseMove);
            this.pnlRight.MouseMove -= new MouseEventHandler(pnlRight_MouseMove);
        }

        private void pnlHead_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Ends any resize. This handler serves the three side and bottom panels; pnlHead
                // uses pnlHead_MouseUp_1 for the same effect.
                mouse = null;
            }
            catch
            {
            }
        }

        private void pnlRight_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // SizeWE here comes from pnlRight_MouseMove; a right-edge resize keeps the
                // window's left X as its fixed origin.
                if (this.Cursor == Cursors.SizeWE)
                {
                    mouse = new MouseSizeRight(this.Location.X);
                }
                else
                {
                    if (this.WindowState != FormWindowState.Maximized)
                    {
                        RENVETOSysPF.MoveForm(this);
                    }
                }
            }
            catch
            {
            }
        }

        private void pnlHead_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Double-clicking the head toggles maximize like picMax and forces a repaint; a
                // minimized window is left unchanged.
                if (this.WindowState == FormWindowState.Normal)
                {
                    this.WindowState = FormWindowState.Maximized;
                    this.MaximumSize = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                    this.Invalidate();
                }
                else if (this.WindowState == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Normal;
                    this.Invalidate();
                }
            }
            catch
            {
            }
        }

        private void pnlLeft_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.Cursor == Cursors.SizeWE)
                {
                    // A left-edge resize starts from the current left X, which MouseSizeLeft then
                    // moves along with the pointer.
                    mouse = new MouseSizeLeft(this.Location.X);
                }
                else
                {
                    if (this.WindowState != FormWindowState.Maximized)
                    {
                        RENVETOSysPF.MoveForm(this);
                    }
                }
            }
            catch
            {
            }
        }

        private void pnlDown_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Picks among the three bottom zones set by pnlDown_MouseMove; the corner variants
                // take both coordinates because they change width and height together.
                if (this.Cursor == Cursors.SizeNS)
                {
                    mouse = new MouseSizeBottom(this.Location.Y);
                }
                else if (this.Cursor == Cursors.SizeNWSE)
                {
                    mouse = new MouseSizeBottomRight(this.Location.X, this.Location.Y);
                }
                else if (this.Cursor == Cursors.SizeNESW)
                {
                    mouse = new MouseSizeBottomLeft(this.Location.X, this.Location.Y);
                }
                else
                {
                    if (this.WindowState != FormWindowState.Maximized)
                    {
                        RENVETOSysPF.MoveForm(this);
                    }
                }
            }
            catch
            {
            }
        }

        public void SetPicMain()
        {
            // Uses the CsConst.softwareverson string as the title.
            this.SetPicMain(CsConst.softwareverson);
        }

        public void SetPicMain(string strText)
        {
            try
            {
                this.picMain.Visible = true;

                // The icon stream is requested twice: once for the header image and once for the
                // window icon.
                this.picMain.Image = Image.FromStream(RENVETOSysPF.GetFormIcon());
                this.Icon = new System.Drawing.Icon(RENVETOSysPF.GetFormIcon());

                // The title label sits 5 px right of the icon; an icon at Left 8 that is 24 wide
                // puts the label at 37.
                this.lbName.Left = this.picMain.Left + picMain.Width + 5;
                // Null or empty text falls back to CsConst.softwareverson for both the label and
                // the window text.
                if (strText != null && strText != "")
                {
                    this.lbName.Text = strText;
                    this.Text = strText;
                }
                else
                {
                    this.lbName.Text = CsConst.softwareverson;
                    this.Text = CsConst.softwareverson;
                }
            }
            catch
            {
            }
        }

        private void pnlHead_SizeChanged(object sender, EventArgs e)
        {
            // Places the buttons relative to the head's right edge on every resize. With a head
            // 800 wide and 30 px buttons, picMin goes to 650, picMax to 700 and picClose to 760.
            picMin.Left = this.pnlHead.Width - 180 + picMin.Width;
            picMax.Left = this.pnlHead.Width - 85 - picMax.Width / 2;
            if (isJustShowClose)
            {
                // In close-only mode the minimize button takes the hidden maximize button's slot.
                picMin.Left = picMax.Left;
            }
            picClose.Left = this.pnlHead.Width - 10 - picClose.Width;
        }

        private void FrmBorder_Shown(object sender, EventArgs e)
        {
        }

        private void pnlHead_Paint(object sender, PaintEventArgs e)
        {
        }

        private void FrmBorder_Activated(object sender, EventArgs e)
        {
            try
            {
                // Unless CsConst.isAllwaysShowChooseProject is set, activating this window hides a
                // visible owner named "FrmProject".
                if (!CsConst.isAllwaysShowChooseProject)
                {
                    if (this.Owner != null && this.Owner.Name == "FrmProject" && this.Owner.Visible)
                    {
                        this.Owner.Hide();
                    }
                }
            }
            catch
            {
            }
        }

        private void pnlHead_MouseUp_1(object sender, MouseEventArgs e)
        {
            try
            {
                // Same effect as pnlHead_MouseUp; this handler is the one wired to pnlHead.
                mouse = null;
            }
            catch
            {
            }
        }
    }
}
