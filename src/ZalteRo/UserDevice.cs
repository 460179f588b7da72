/*
 * Renders a bordered device tile whose four thin edge panels change colour on hover, and whose
 * every child forwards clicks and mouse presses as this control's own UserControlClick and
 * UserMouseDown events. The constructor chosen decides what Load shows. For interface tiles Load
 * fills the model label from strFunctionType. Otherwise it looks up DeviceType in
 * CsConst.mySupportOfflineList for the model and description. It also shows the title row when
 * asked. isSelected is shared between the caller and the hover handlers: while it is true,
 * hovering leaves the border colour as the caller set it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserDevice : UserControl
    {
        /// <summary>
        /// Raised from both MouseDown and Click of every child, so one click raises it twice: once
        /// on press with a new EventArgs, then again on release.
        /// </summary>
        public event EventHandler UserControlClick;
        public event MouseEventHandler UserMouseDown;
        /// <summary>
        /// These nested delegates shadow the System ones inside this class, so both events above
        /// are of these types; handlers still take (object, EventArgs) and (object,
        /// MouseEventArgs).
        /// </summary>
        public delegate void EventHandler(object sender, EventArgs e);
        public delegate void MouseEventHandler(object sender, MouseEventArgs e);
        public bool isSelected = false;
        public int DeviceType = 0;
        public string strFunctionType;
        public bool isInterface = false;
        private bool isHasTitle = false;
        public UserDevice()
        {
            InitializeComponent();
        }
        public UserDevice(bool temp, string temp2)
        {
            InitializeComponent();
            isInterface = temp;
            strFunctionType = temp2;
        }
        public UserDevice(int temp)
        {
            InitializeComponent();
            DeviceType = temp;
        }
        public UserDevice(int temp,bool temp2,string temp3)
        {
            InitializeComponent();
            DeviceType = temp;
            // isHasTitle makes Load show the P1 row holding lbName, which is hidden by default.
            isHasTitle = temp2;
            lbName.Text = temp3;
        }
        public void setNormalColor()
        {
            pnl1.BackColor = this.BackColor;
            pnl2.BackColor = this.BackColor;
            pnl3.BackColor = this.BackColor;
            pnl4.BackColor = this.BackColor;
        }
        public void setMouseMoveColor()
        {
            pnl1.BackColor = Color.LightBlue;
            pnl2.BackColor = Color.LightBlue;
            pnl3.BackColor = Color.LightBlue;
            pnl4.BackColor = Color.LightBlue;
        }
        public void setYellowColor()
        {
            pnl1.BackColor = Color.Yellow;
            pnl2.BackColor = Color.Yellow;
            pnl3.BackColor = Color.Yellow;
            pnl4.BackColor = Color.Yellow;
        }

        private void pnl2_Click(object sender, EventArgs e)
        {
            if (UserControlClick != null)
                UserControlClick(this, e);
        }

        private void UserDevice_Load(object sender, EventArgs e)
        {
            P1.Visible = false;
            // Interface tiles show only strFunctionType; lbDesCribe is left unset.
            if (isInterface)
            {
                lbModel.Text = strFunctionType;
            }
            else
            {
                // The first entry with a matching DeviceType wins; with no match both labels are
                // left unset.
                for (int i = 0; i < CsConst.mySupportOfflineList.Count; i++)
                {
                    if (CsConst.mySupportOfflineList[i].DeviceType == DeviceType)
                    {
                        lbModel.Text = CsConst.mySupportOfflineList[i].strModel;
                        lbDesCribe.Text = CsConst.mySupportOfflineList[i].strDescription;
                        break;
                    }
                }
            }
            if (isHasTitle)
            {
                P1.Visible = true;
                this.Height = 110;
            }
        }

        private void pnl1_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (!isSelected)
                {
                    setNormalColor();
                }
            }
            catch { }
        }

        private void pnl1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (!isSelected)
                {
                    setMouseMoveColor();
                }
            }
            catch { }
        }

        private void pnl1_MouseDown(object sender, MouseEventArgs e)
        {
            if (UserControlClick != null)
                UserControlClick(this, new EventArgs());
            if (UserMouseDown != null)
                UserMouseDown(this, e);
        }
         
    }
}
