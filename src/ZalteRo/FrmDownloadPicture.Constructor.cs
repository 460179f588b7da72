/*
 * Sets up a form for one device: the constructor takes subnet and device bytes from the name and
 * hosts a hidden two-item combo box inside the grid. Picking an item writes its text into column 3
 * of the current row. On load the address is set, the panel style is read while isRead is true,
 * and then the slots are shown.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmDownloadPicture : Form
    {
        public FrmDownloadPicture(string strname,int devicetype, EnviroPanel colordlp)
        {
            InitializeComponent();
            this.TmpEnviro = colordlp;
            this.DeviceType = devicetype;
            strDeviceName = strname;
            // The text before the first backslash is split on '-'; for example "1-23\Panel" gives
            // SubnetID 1 and DeviceID 23, and non-numeric or over-255 parts make Convert.ToByte
            // throw.
            string tmpsubnetid = strname.Split('\\')[0].ToString();
            SubnetID = Convert.ToByte(tmpsubnetid.Split('-')[0]);
            DeviceID = Convert.ToByte(tmpsubnetid.Split('-')[1]);

            cbEnable.Items.Clear();
            cbEnable.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01200", ""));
            cbEnable.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01201", ""));
            cbEnable.DropDownStyle = ComboBoxStyle.DropDownList;
            cbEnable.SelectedIndexChanged += new EventHandler(cbEnable_SelectedIndexChanged);
            this.dgvPic.Controls.Add(cbEnable);
            cbEnable.Visible = false;
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        private void cbEnable_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvPic.RowCount <= 0) return;
                // Selection changes are copied to the grid only while the combo box is visible,
                // and any exception, such as one from a missing current row, is swallowed.
                if (cbEnable.Visible)
                {
                    dgvPic[3, this.dgvPic.CurrentRow.Index].Value = cbEnable.Text;
                }
            }
            catch { }
        }

        private void FrmDownloadPicture_Load(object sender, EventArgs e)
        {
            SetAddress();
            isRead = true;
            readPanleStyle();
            isRead = false;
            ShowSlots();

        }


    }
}
