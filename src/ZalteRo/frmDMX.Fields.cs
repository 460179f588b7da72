using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Threading;

namespace ZalteRo
{
    /// <summary>
    /// State and constructor of the DMX form: the model it edits (oDMX), the device name
    /// "subnet-device\remark", its index in the device list and type, and the in-grid editors.
    /// </summary>
    public partial class frmDMX : Form
    {
        private DMX oDMX = null;
        private string myStrName = "";
        public int mintIDIndex = -1;
        private int mintDeviceType = -1;
        private byte SubnetID = 0;
        private byte DeviceID = 0;

        /// <summary>Page of the device data the active tab reads and saves (see setActivePage).</summary>
        private int MyActivePage = 1;
        /// <summary>Set while code fills the grids and editors, so their change handlers write nothing back.</summary>
        private bool isRead = false;
        /// <summary>Set while a paste fills several rows, so a cell change is not copied to the selected rows.</summary>
        private bool isUnSysColumns = false;
        private bool isSaved = false;
        private byte currentSceneId = 0;
        private byte currentSerieId = 0;
        private int CurrentFomatIndex = 1;
        private List<byte> bytCopySencesInfo = null;
        private byte[] arrCurrentCurve = null;
        private Curve2D cuv2D = null;
        private DispatcherTimer dispatcherTimer = null;
        private ColorDialog DMXLogicColorDialog = new ColorDialog();

        /// <summary>Scene run time editor of dgvScenes (colon separated time).</summary>
        private TimeText txtScene = new TimeText(":");
        /// <summary>Level editor of dgScene.</summary>
        private LevelText txtSceneLight = new LevelText();

        public frmDMX()
        {
            InitializeComponent();
        }

        public frmDMX(DMX dmx, string strName, int intDIndex, int intDeviceType)
        {
            InitializeComponent();
            oDMX = dmx;
            myStrName = strName;
            mintIDIndex = intDIndex;
            mintDeviceType = intDeviceType;
            // strName is "subnet-device\remark", for example "1-25\DMX" gives 1 and 25.
            string strIDs = strName.Split('\\')[0].ToString();
            SubnetID = Convert.ToByte(strIDs.Split('-')[0]);
            DeviceID = Convert.ToByte(strIDs.Split('-')[1]);
            this.Text = strName;
            oDMX.DeviceType = intDeviceType;
            oDMX.SubnetID = SubnetID;
            oDMX.DeviceID = DeviceID;
            oDMX.DeviceName = strName;
            if (oDMX.Chans == null || oDMX.Areas == null || oDMX.DimProFile1 == null)
                oDMX.ReadDefaultInfo();

            txtScene.Visible = false;
            txtScene.UserControlTextChanged += new TimeText.TextChangedEventHandler(txtScene_UserControlTextChanged);
            dgvScenes.Controls.Add(txtScene);
            txtSceneLight.Visible = false;
            txtSceneLight.TextChanged += new EventHandler(txtSceneLight_TextChanged);
            txtSceneLight.KeyPress += new KeyPressEventHandler(txtMaxLevel_KeyPress);
            dgScene.Controls.Add(txtSceneLight);
        }

        /// <summary>Puts the edited run time into the scene row being edited.</summary>
        private void txtScene_UserControlTextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (!txtScene.Visible || dgvScenes.CurrentRow == null) return;
                dgvScenes[2, dgvScenes.CurrentRow.Index].Value = HDLPF.GetStringFromTime(Convert.ToInt32(txtScene.UserControlText), ":");
            }
            catch
            {
            }
        }

        /// <summary>Puts the millisecond run time of a 512-channel scene into its row.</summary>
        private void txtSceneFor512_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (!txtSceneFor512.Visible || dgvScenes.CurrentRow == null) return;
                string str = HDLPF.IsNumStringMode(txtSceneFor512.Text, 0, 65535);
                dgvScenes[2, dgvScenes.CurrentRow.Index].Value = HDLPF.GetStringFrmTimeMs(Convert.ToInt32(str));
            }
            catch
            {
            }
        }

        /// <summary>Puts the millisecond run time of a sequence step into its row.</summary>
        private void txtSeries_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (!txtSeries.Visible || DgvSeries.CurrentRow == null) return;
                string str = HDLPF.IsNumStringMode(txtSeries.Text, 0, 65535);
                DgvSeries[2, DgvSeries.CurrentRow.Index].Value = HDLPF.GetStringFrmTimeMs(Convert.ToInt32(str));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Puts the edited level into the channel row of dgScene; its CellValueChanged stores it in
        /// the scene. The level is clamped to the editor's range (0-100, or 0-255 on the raw
        /// format of the 512-channel types).
        /// </summary>
        private void txtSceneLight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (!txtSceneLight.Visible || dgScene.CurrentRow == null || dgScene.RowCount <= 0) return;
                if (txtSceneLight.UserControlText == "") return;
                txtSceneLight.UserControlText = HDLPF.IsNumStringMode(txtSceneLight.UserControlText, txtSceneLight.MinValue, txtSceneLight.MaxValue);
                dgScene[2, dgScene.CurrentRow.Index].Value = txtSceneLight.UserControlText;
            }
            catch
            {
            }
        }

        /// <summary>Puts the chosen change attribute into the channel row and the model.</summary>
        private void cbChangeAttridu_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (DgChns.CurrentRow == null || DgChns.RowCount <= 0) return;
                if (!cbChangeAttridu.Visible || cbChangeAttridu.SelectedIndex < 0) return;
                int index = DgChns.CurrentRow.Index;
                DgChns[6, index].Value = cbChangeAttridu.Text;
                int chnID = Convert.ToInt32(DgChns[0, index].Value.ToString());
                if (oDMX.arayChangeAttridu != null && chnID - 1 < oDMX.arayChangeAttridu.Length)
                    oDMX.arayChangeAttridu[chnID - 1] = (byte)cbChangeAttridu.SelectedIndex;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the channel model in step with the channel grid: remark, load type, limits and
        /// maximum level of the row's channel.
        /// </summary>
        private void DgChns_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                if (DgChns[0, e.RowIndex].Value == null || DgChns[e.ColumnIndex, e.RowIndex].Value == null) return;
                int chnID = Convert.ToInt32(DgChns[0, e.RowIndex].Value.ToString());
                DMX.Channel ch = oDMX.Chans.Where(x => x.ID == chnID).FirstOrDefault();
                if (ch == null) return;
                string str = DgChns[e.ColumnIndex, e.RowIndex].Value.ToString();
                switch (e.ColumnIndex)
                {
                    case 1: ch.Remark = str; break;
                    case 2: if (cbType.Items.IndexOf(str) >= 0) ch.LoadType = cbType.Items.IndexOf(str); break;
                    case 3: ch.MinValue = LevelOfGrid(str); break;
                    case 4: ch.MaxValue = LevelOfGrid(str); break;
                    case 5: ch.MaxLevel = LevelOfGrid(str); break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A level shown in the channel grid as stored in the model: the 512-channel types show
        /// percent on format 0 and keep 0-255 in the model.
        /// </summary>
        private int LevelOfGrid(string str)
        {
            int value = Convert.ToInt32(str);
            if ((DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
                && cbFormat.SelectedIndex == 0)
                value = (int)Math.Round(value * 2.55);
            return value;
        }

        /// <summary>Grids show the cell text as it is when it is not one of a combo column's items.</summary>
        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// In-grid level editor: a text box that keeps its value between MinValue and MaxValue.
        /// </summary>
        private class LevelText : TextBox
        {
            public int MinValue = 0;
            public int MaxValue = 100;

            public string UserControlText
            {
                get { return Text; }
                set { Text = value; }
            }

            /// <summary>Clamps the value shown to the current range.</summary>
            public void SetMinMax()
            {
                if (Text != "")
                    Text = HDLPF.IsNumStringMode(Text, MinValue, MaxValue);
            }
        }
    }
}
