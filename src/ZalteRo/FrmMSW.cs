/*
 * Window that shows and edits one sensor's settings on three tabs: sensor compensation and rain
 * values, logic conditions, and simulation values. The constructor takes the subnet and device IDs
 * from the name and puts two combo boxes into the logic grid, and Load fills the drop-down lists.
 * Every read or write goes through tslRead_Click, which packs a 9-byte request into
 * CsConst.MyUPload2DownLists and shows FrmDownloadShow modally. After a read,
 * UpdateDisplayInformationAccordingly copies the MSW fields for the current tab into the controls.
 * Switching tabs either reads again or redisplays held data, depending on MyRead2UpFlags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmMSW : Form
    {
        /// <summary>
        /// Subnet ID taken from the part of the name before the first backslash and the first '-',
        /// so "1-20\Room" gives 1 here and 20 in DevID.
        /// </summary>
        byte SubNetID;
        byte DevID;

        /// <summary>
        /// Child controls of the form that the handlers below read and fill.
        /// </summary>
        private System.Windows.Forms.Panel pnlRight;
        private GroupBox groupBox2;
        private Label lvSV5;
        private Label lvSV4;
        private Button btnRefStatus;
        private Label lbS5;
        private Label lbS4;
        private Label lvSV1;
        private Label lbS1;
        private Label lbUV2;
        private Label lbUV1;
        private Label lvSV3;
        private Label lvSV2;
        private Label lbS2;
        private Label lbS3;
        private CheckBox chbUpdata;
        private TabControl tab12in1;
        private TabPage tabPage1;
        private GroupBox groupBox5;
        private Label lbComV1;
        private HScrollBar sbCom1;
        private Label lbCom1;
        private Label lbCom2;
        private Label lbComV2;
        private HScrollBar sbCom2;
        private GroupBox groupBox4;
        /// <summary>
        /// Filled with eight entries in Load; entry i is checked in showSensorInfo when
        /// mySensor.EnableSensors[i] is 1.
        /// </summary>
        private CheckedListBox checklistSensor;
        private Button btnRef3;
        private Button btnSaveAndClose3;
        private Button btnSave3;
        private TabPage tabPage4;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel18;
        private GroupBox gbLogicRelation;
        private Button btnFalse;
        private Button btnTure;
        private System.Windows.Forms.Panel p6;
        private CheckBox chbHumidity;
        private System.Windows.Forms.Panel p5;
        private CheckBox chbWind;
        private System.Windows.Forms.Panel p7;
        private TextBox txtUVRemark1;
        private Label lb12;
        private TextBox txtUVID1;
        private Label lb11;
        private TextBox txtUVAuto1;
        private CheckBox chbAuto1;
        private ComboBox cbUV1;
        private CheckBox chbUV1;
        private System.Windows.Forms.Panel p1;
        private ComboBox cbTemp2;
        private ComboBox cbTemp1;
        private Label lb5;
        private CheckBox chbTemp;
        private System.Windows.Forms.Panel p9;
        private ComboBox cbLogicStatu;
        private ComboBox cbLogicNum;
        private Label lbLogicNum;
        private Label lbLogicStatus;
        private CheckBox chbLogic;
        private RadioButton rbOr;
        private RadioButton rbAnd;
        private TimeText truetime;
        private TimeText falsetime;
        private System.Windows.Forms.Panel p8;
        private TextBox txtUVRemark2;
        private Label lb14;
        private TextBox txtUVID2;
        private Label lb13;
        private TextBox txtUVAuto2;
        private CheckBox chbAuto2;
        private ComboBox cbUV2;
        private CheckBox chbUV2;
        private Label lbTrue;
        private Label lbFalse;
        private System.Windows.Forms.Panel p2;
        private NumericUpDown NumBr2;
        private NumericUpDown NumBr1;
        private Label lb6;
        private CheckBox chbBrightness;
        private System.Windows.Forms.Panel p3;
        private CheckBox chbRain;
        private System.Windows.Forms.Panel tvLogic;
        private System.Windows.Forms.Panel panel5;
        /// <summary>
        /// Logic grid whose rows hold ID, remark, enable text and recovery text; cbLogicEnable
        /// writes column 2 and cbRecovery writes column 3.
        /// </summary>
        private DataGridView dgvLogic;
        private System.Windows.Forms.Panel panel4;
        private TextBox txtDelay;
        private Label lbDelay;
        private TabPage tabPage6;
        private GroupBox groupBox8;
        private Label lb1;
        private CheckBox chb1;
        private Label lb0;
        private HScrollBar sb0;
        private CheckBox chb0;
        private Button btn2;
        private Button btn1;
        private HScrollBar sb2;
        private Label lbState;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel tsl2;
        private ToolStripStatusLabel tsl3;
        private ToolStripProgressBar tsbar;
        private ToolStripStatusLabel tsbl4;
        private ToolStripStatusLabel sbarP2;
        private ToolStripStatusLabel lblProgressValue;
        private Label lbComV3;
        private Label lbComV4;
        private HScrollBar sbCom4;
        private Label lbCom4;
        private Label lbCom3;
        private HScrollBar sbCom3;
        private NumericUpDown numHumidity2;
        private NumericUpDown numHumidity1;
        private Label lb10;
        private Label lb8;
        private Label lb7;
        private ComboBox cbRain2;
        private ComboBox cbRain1;
        private Label lb9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel9;
        private Label lb3;
        private Label lb2;
        private HScrollBar sb3;
        private CheckBox chb4;
        private CheckBox chb3;
        private CheckBox chb2;
        private ContextMenuStrip cmNew;
        private ToolStripMenuItem tmRead;
        private ToolStripSeparator toolStripSeparator9;
        private Timer timerSensor;
        private Label lbWinTest;
        private Label label4;
        private TextBox txtWind;
        private TextBox txtWindTest;
        private NumericUpDown numLuxTest;
        private GroupBox groupBox1;
        private Label lbTime2;
        private Label lbTimeValue1;
        private HScrollBar sbTime1;
        private Label lbTime1;
        private Label lbTimeValue2;
        private HScrollBar sbTime2;
        private Label lbR1;
        private Label lbRV2;
        private HScrollBar sbR2;
        private Label lbR2;
        private Label lbRV1;
        private HScrollBar sbR1;
        private RadioButton rb2;
        private RadioButton rb1;
        private Label lbGrade;
        private Label lbRV4;
        private HScrollBar sbR4;
        private Label lbR4;
        private Label lbRV3;
        private HScrollBar sbR3;
        private Label lbR3;
        private Label lbCurRain;
        private Label lbRainValue;
        private Button btnAdjustWind;
        private TextBox txtAdjustWind;
        private Label lbW1;
        private Label lbAdjust;
        private DataGridViewTextBoxColumn clL1;
        private DataGridViewTextBoxColumn clL2;
        private DataGridViewTextBoxColumn clL3;
        private DataGridViewTextBoxColumn clL4;
        private Label label5;
        private Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel22;

        /// <summary>
        /// Data object whose arrays the show methods copy into the controls; it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        MSW mySensor = null;
        /// <summary>
        /// Full name given to the constructor; tslRead_Click parses its leading "subnet-device"
        /// part again on every transfer.
        /// </summary>
        String myDevName = null;
        /// <summary>
        /// Sent as a high byte and a low byte in each transfer request.
        /// </summary>
        public int mintIDIndex = -1;
        int MyintDeviceType = -1;
        /// <summary>
        /// 1 = sensor tab, 2 = logic tab, 3 = simulation tab, and 0 until the form is shown. It is
        /// sent as byte 4 of the request and, minus one, indexes mySensor.MyRead2UpFlags.
        /// </summary>
        int MyActivePage = 0;
        /// <summary>
        /// Raised while the show methods push device values into controls, and lowered before they
        /// call the change handlers themselves.
        /// </summary>
        bool isRead = false;
        /// <summary>
        /// Zero-based logic row that showLogicInfo selects again after refilling the grid; a write
        /// on the logic tab sends it plus one.
        /// </summary>
        int SelectedRow = 0;

        private byte bytUV1 = 0;
        private byte bytUV2 = 0;

        /// <summary>
        /// Editors placed inside dgvLogic and hidden at start; choosing an item copies its text
        /// into the current row.
        /// </summary>
        ComboBox cbLogicEnable = new ComboBox();
        ComboBox cbRecovery = new ComboBox();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only, with no sensor, name or IDs assigned.
        /// </summary>
        public FrmMSW()
        {
            InitializeComponent();
        }
        /// <summary>
        /// intDIndex and intDeviceType are later sent in every transfer request built by
        /// tslRead_Click.
        /// </summary>
        public FrmMSW(MSW mysensor, string strName, int intDIndex, int intDeviceType)
        {
            InitializeComponent();
            mySensor = mysensor;
            myDevName = strName;
            mintIDIndex = intDIndex;
            // For "1-20\Room" this gives strNode "1-20".
            string strNode = strName.Split('\\')[0].ToString();
            MyintDeviceType = intDeviceType;
            // Convert.ToByte throws unless each part is a whole number from 0 to 255, so the name
            // must begin with "subnet-device".
            SubNetID = System.Convert.ToByte(strNode.Split('-')[0]);
            DevID = System.Convert.ToByte(strNode.Split('-')[1]);
            this.Text = strName;
            tsl3.Text = strName;

            // Two entries: index 0 is shown for a disabled logic and index 1 for an enabled one,
            // as read back in showLogicInfo.
            cbLogicEnable.Items.Clear();
            cbLogicEnable.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
            cbLogicEnable.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00042", ""));
            cbLogicEnable.DropDownStyle = ComboBoxStyle.DropDownList;
            cbLogicEnable.SelectedIndexChanged += new EventHandler(cbLogicEnable_SelectedIndexChanged);
            dgvLogic.Controls.Add(cbLogicEnable);

            cbRecovery.Items.Clear();
            // Four entries with keys 00830 to 00833; the item index equals the logic's Recovery
            // value in showLogicInfo.
            for (int i = 0; i < 4; i++)
                cbRecovery.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0083" + i.ToString(), ""));
            cbRecovery.DropDownStyle = ComboBoxStyle.DropDownList;
            cbRecovery.SelectedIndexChanged += new EventHandler(cbRecovery_SelectedIndexChanged);
            dgvLogic.Controls.Add(cbRecovery);

            // Both embedded editors start hidden, so their change handlers leave the grid alone
            // until they are shown.
            setAllVisible(false);
        }

        private void setAllVisible(bool TF)
        {
            cbLogicEnable.Visible = TF;
            cbRecovery.Visible = TF;
        }

        /// <summary>
        /// Copies the chosen recovery text into column 3 of the current logic row; the catch also
        /// covers the case where there is no current row.
        /// </summary>
        void cbRecovery_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (! (dgvLogic.RowCount > 0)) return;
                if (dgvLogic.CurrentRow.Index < 0) return;
                int i = dgvLogic.CurrentRow.Index;
                // Selections made while the editor is hidden do not reach the grid.
                if (cbRecovery.Visible)
                {
                    dgvLogic[3, i].Value = cbRecovery.Text;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same as cbRecovery_SelectedIndexChanged, but it writes the enable text into column 2.
        /// </summary>
        void cbLogicEnable_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(dgvLogic.RowCount > 0)) return;
                if (dgvLogic.CurrentRow.Index < 0) return;
                int i = dgvLogic.CurrentRow.Index;
                if (cbLogicEnable.Visible)
                {
                    dgvLogic[2, i].Value = cbLogicEnable.Text;
                }
            }
            catch { }
        }

        /// <summary>
        /// Fills the fixed drop-down lists from the language INI file; any exception is swallowed,
        /// so the lists can stay partly filled.
        /// </summary>
        private void FrmMSW_Load(object sender, EventArgs e)
        {
            try
            {
                cbTemp1.Items.Clear();
                cbTemp2.Items.Clear();
                // 100 items, from i - 40 = -40 up to 99 - 40 = 59, so item index n stands for n -
                // 40 degrees.
                for (int i = 0; i < 40 + 60; i++)
                {
                    cbTemp1.Items.Add((i-40).ToString());
                    cbTemp2.Items.Add((i - 40).ToString());
                }
                cbRain1.Items.Clear();
                cbRain2.Items.Clear();
                // Both rain lists get the same five entries (keys 00840 to 00844).
                for (int i = 0; i < 5; i++)
                {
                    cbRain1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0084" + i.ToString(), ""));
                    cbRain2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0084" + i.ToString(), ""));
                }

                // Order matters: the position of each entry is the EnableSensors index that
                // showSensorInfo checks against it.
                checklistSensor.Items.Clear();
                checklistSensor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00610", ""));
                checklistSensor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00611", ""));
                checklistSensor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00607", ""));
                checklistSensor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00608", ""));
                checklistSensor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00609", ""));
                checklistSensor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00616", ""));
                checklistSensor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00617", ""));
                checklistSensor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00618", ""));

                cbUV1.Items.Clear();
                cbUV2.Items.Clear();
                cbUV1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99614", ""));
                cbUV1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99615", ""));
                cbUV2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99614", ""));
                cbUV2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99615", ""));

                cbLogicStatu.Items.Clear();
                cbLogicStatu.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99856", ""));
                cbLogicStatu.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99857", ""));

                // In edit mode 0 the right-hand panel is hidden.
                if (CsConst.MyEditMode == 0)
                {
                    pnlRight.Visible = false;
                }
            }
            catch { }
        }

        //读取&写入
        private void tslRead_Click(byte bytTag)
        {
            // bytTag 0 reads from the device and 1 writes to it. Only edit mode 1 really transfers
            // data; in other modes a read just refreshes the display from the data already held.
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // A new list is made on each call, so the dialog sees only this one request.
                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    string strNode = myDevName.Split('\\')[0].ToString();
                    byte subnetID = byte.Parse(strNode.Split('-')[0]);
                    byte devID = byte.Parse(strNode.Split('-')[1]);
                    int intLogicSelectedRow = 0;
                    int inti = 0;

                    // On the sensor tab the four compensation handlers run before the request is
                    // built, using null arguments.
                    if (tab12in1.SelectedTab == tabPage1)//传感器
                    {
                        sbCom1_ValueChanged(null, null);
                        sbCom2_ValueChanged(null, null);
                        sbCom3_ValueChanged(null, null);
                        sbCom4_ValueChanged(null, null);
                    }
                    else if (tab12in1.SelectedTab == tabPage4)//逻辑条件
                    {
                        // The logic row is sent only when writing on the logic tab; otherwise byte
                        // 7 stays 0, so row 0 of the grid goes out as 1.
                        if (bytTag == 1)
                        {
                            if (dgvLogic.RowCount > 0 && dgvLogic.CurrentRow.Index >= 0)
                                intLogicSelectedRow = System.Convert.ToInt32(SelectedRow + 1);
                        }
                    }
                    // Request layout: subnet, device, type high and low, page, index high and low,
                    // logic row, and a zero. For example, device type 300 gives 1 and 44.
                    byte[] bytM = new byte[] { subnetID, //子网id
                                devID,//设备id 
                                (byte) (MyintDeviceType/256),//设备编号高位
                                (byte) (MyintDeviceType%256),//设备编号低位
                                (byte) MyActivePage, //tab几
                                (byte)(mintIDIndex/256), (byte)(mintIDIndex % 256), //设备ID参数高位、低位
                                (byte) intLogicSelectedRow,
                                (byte) inti,};
                    CsConst.MyUPload2DownLists.Add(bytM);
                    // The dialog reads this global to know whether the request is a read or a
                    // write.
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow f = new FrmDownloadShow();
                    // Only reads refresh the controls, through FormClosing when the dialog closes.
                    if (bytTag == 0) f.FormClosing += UpdateDisplayInformationAccordingly;
                    f.ShowDialog();
                    
                }
                else
                {
                    // Outside edit mode 1, writes do nothing and reads refresh at once.
                    if (bytTag == 0)
                        UpdateDisplayInformationAccordingly(null,null);
                }
            }
            catch { }
        }

        /// <summary>
        /// Sends the work to the show method of the active tab; other tabs only get the cursor and
        /// focus reset.
        /// </summary>
        void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            if (tab12in1.SelectedTab == tabPage1) showSensorInfo();//更新传感器页面参数
            else if (tab12in1.SelectedTab == tabPage4) showLogicInfo();//更新逻辑页面参数
            else if (tab12in1.SelectedTab == tabPage6) showSimulateInfo();//更新模拟信息参数
            
            Cursor.Current = Cursors.Default;
            // Setting TopMost on and off again brings the form back in front after the modal
            // dialog closes.
            TopMost = true; WindowState = FormWindowState.Normal; this.BringToFront(); this.Activate(); TopMost = false;
        }
        void showSensorInfo()
        {
            try
            {
                // Any exception stops the filling partway, but isRead is still cleared below.
                isRead = true;
                for (int i = 0; i < 8; i++)
                {
                    if (mySensor.EnableSensors[i] == 1) checklistSensor.SetItemChecked(i, true);
                    else checklistSensor.SetItemChecked(i, false);
                }

                // Bytes below 128 are used as they are, and 128 or more become 128 - value, so 130
                // gives -2. A value outside the scroll bar range leaves the bar unchanged.
                if (mySensor.ParamSensors[0] < 128)
                {
                    if (mySensor.ParamSensors[0] >= sbCom1.Minimum && mySensor.ParamSensors[0] <= sbCom1.Maximum)
                        sbCom1.Value = mySensor.ParamSensors[0];
                }
                else
                {
                    if (128 - mySensor.ParamSensors[0] >= sbCom1.Minimum && 128 - mySensor.ParamSensors[0] <= sbCom1.Maximum)
                        sbCom1.Value = 128 - mySensor.ParamSensors[0];
                }

                if (mySensor.ParamSensors[1] < 128)
                {
                    if (mySensor.ParamSensors[1] >= sbCom2.Minimum && mySensor.ParamSensors[1] <= sbCom2.Maximum)
                        sbCom2.Value = mySensor.ParamSensors[1];
                }
                else
                {
                    if (128 - mySensor.ParamSensors[1] >= sbCom2.Minimum && 128-mySensor.ParamSensors[1] <= sbCom2.Maximum)
                        sbCom2.Value = 128-mySensor.ParamSensors[1];
                }

                if (mySensor.ParamSensors[2] < 128)
                {
                    if (mySensor.ParamSensors[2] >= sbCom3.Minimum && mySensor.ParamSensors[2] <= sbCom3.Maximum)
                        sbCom3.Value = mySensor.ParamSensors[2];
                }
                else
                {
                    if (128 - mySensor.ParamSensors[2] >= sbCom3.Minimum && 128 - mySensor.ParamSensors[2] <= sbCom3.Maximum)
                        sbCom3.Value = 128 - mySensor.ParamSensors[2];
                }

                //定温相关
                int dx = mySensor.ParamSensors[3] * 256 + mySensor.ParamSensors[4];
                // Bytes 3 and 4 form a 16-bit value in tenths with the top bit as sign. For
                // example, 0x80 0x64 gives magnitude 100, which is -10, and 105 truncates to 10.
                if ((dx & 0x8000) > 0)
                {
                    int tmp = dx & 0x7FFF;
                    if (-(tmp / 10) >= sbCom4.Minimum && -(tmp / 10) <= sbCom4.Maximum)
                        sbCom4.Value = -(tmp / 10);
                }
                else
                {
                    if (dx / 10 >= sbCom4.Minimum && dx / 10 <= sbCom4.Maximum)
                        sbCom4.Value = dx / 10;
                }
                //下雨相关
                if (sbTime1.Minimum <= mySensor.arayRainParam[0] && mySensor.arayRainParam[0] <= sbTime1.Maximum)
                    sbTime1.Value = mySensor.arayRainParam[0];
                if (sbTime2.Minimum <= mySensor.arayRainParam[1] && mySensor.arayRainParam[1] <= sbTime2.Maximum)
                    sbTime2.Value = mySensor.arayRainParam[1];
                // Rain type 1 selects rb2, and any other value selects rb1.
                if (mySensor.arayRainParam[2] == 1) rb2.Checked = true;
                else rb1.Checked = true;  //下雨类型
                // Bytes 3 to 12 hold five big-endian 16-bit values, so 0x01 0x2C gives 300. The
                // first four go to sbR1 to sbR4 and the fifth is only shown as text.
                int intValue1 = mySensor.arayRainParam[3] * 256 + mySensor.arayRainParam[4];
                int intValue2 = mySensor.arayRainParam[5] * 256 + mySensor.arayRainParam[6];
                int intValue3 = mySensor.arayRainParam[7] * 256 + mySensor.arayRainParam[8];
                int intValue4 = mySensor.arayRainParam[9] * 256 + mySensor.arayRainParam[10];
                int intValue5 = mySensor.arayRainParam[11] * 256 + mySensor.arayRainParam[12];
                lbRainValue.Text = intValue5.ToString();
                if (sbR1.Minimum <= intValue1 && intValue1 <= sbR1.Maximum) sbR1.Value = intValue1;
                if (sbR2.Minimum <= intValue2 && intValue2 <= sbR2.Maximum) sbR2.Value = intValue2;
                if (sbR3.Minimum <= intValue3 && intValue3 <= sbR3.Maximum) sbR3.Value = intValue3;
                if (sbR4.Minimum <= intValue4 && intValue4 <= sbR4.Maximum) sbR4.Value = intValue4;
            }
            catch { }
            // Setting Value raises ValueChanged only when the value changes, so the handlers are
            // called here to update their labels even when a value stayed the same.
            isRead = false;
            sbTime1_ValueChanged(null, null);
            sbTime2_ValueChanged(null, null);
            sbR1_ValueChanged(null, null);
            sbR2_ValueChanged(null, null);
            sbR3_ValueChanged(null, null);
            sbR4_ValueChanged(null, null);
        }

        void showLogicInfo()
        {
            try
            {
                // The grid is rebuilt from mySensor.logic, one row for each entry, in list order.
                this.dgvLogic.Rows.Clear();
                isRead = true;
                txtDelay.Text = mySensor.bytDelay.ToString();
                for (int i = 0; i < mySensor.logic.Count; i++)
                {
                    // Any Enabled value other than 1 shows the first (disabled) text.
                    String value1 = cbLogicEnable.Items[0].ToString();
                    if (mySensor.logic[i].Enabled == 1)
                        value1 = cbLogicEnable.Items[1].ToString();
                    String value2 = cbRecovery.Items[0].ToString();
                    // A Recovery value past the end of the four items falls back to item 0.
                    if (mySensor.logic[i].Recovery < cbRecovery.Items.Count)
                        value2 = cbRecovery.Items[mySensor.logic[i].Recovery].ToString() ;
                    Object[] info = {   
                                       mySensor.logic[i].ID.ToString(),
                                       mySensor.logic[i].Remarklogic,
                                       value1,
                                       value2,
                                    };
                    dgvLogic.Rows.Add(info);
                }
            }
            catch { }
            isRead = false;

            // Selects only the row that matches SelectedRow, so the earlier selection survives a
            // refresh.
            for (int ii = 0; ii < dgvLogic.Rows.Count; ii++)
                if (dgvLogic.Rows[ii].Index == SelectedRow)
                    dgvLogic.Rows[ii].Selected = true;
                else
                    dgvLogic.Rows[ii].Selected = false;
            // This needs SelectedRow to exist in the grid. If the logic list is empty or shorter
            // than SelectedRow + 1, nothing more is done.
            if (SelectedRow >= dgvLogic.Rows.Count) return;
            // Setting CurrentCell makes this row the CurrentRow that the embedded editors write
            // into.
            dgvLogic.CurrentCell = dgvLogic.Rows[SelectedRow].Cells[0];

            // Acts like a click on the first cell so the row's details load, as if the user had
            // picked it.
            dgvLogic_CellClick(dgvLogic, new DataGridViewCellEventArgs(0, SelectedRow));
        }
        void showSimulateInfo()
        {
            try
            {
                isRead = true;
                // SimulateEnable[0] chooses between two state texts; entries 1 to 5 check chb0 to
                // chb4 when they equal 1.
                if (mySensor.SimulateEnable[0] == 1) lbState.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99619", "");
                else  lbState.Text= CsConst.mstrINIDefault.IniReadValue("Public", "99618", "");
                if (mySensor.SimulateEnable[1] == 1) chb0.Checked = true;
                else chb0.Checked = false;
                if (mySensor.SimulateEnable[2] == 1) chb1.Checked = true;
                else chb1.Checked = false;
                if (mySensor.SimulateEnable[3] == 1) chb2.Checked = true;
                else chb2.Checked = false;
                if (mySensor.SimulateEnable[4] == 1) chb3.Checked = true;
                else chb3.Checked = false;
                if (mySensor.SimulateEnable[5] == 1) chb4.Checked = true;
                else chb4.Checked = false;

                if (sb0.Minimum <= mySensor.ParamSimulate[0] && mySensor.ParamSimulate[0] <= sb0.Maximum)
                    sb0.Value = (int)mySensor.ParamSimulate[0];
                // Bytes 1 to 4 form a 32-bit big-endian lux value. It is applied only if it fits
                // the numeric control's range.
                int tmp = mySensor.ParamSimulate[1] * 256 * 256 * 256 + mySensor.ParamSimulate[2] * 256 * 256 + mySensor.ParamSimulate[3] * 256 + mySensor.ParamSimulate[4];
                if (numLuxTest.Minimum <= tmp && tmp <= numLuxTest.Maximum)
                    numLuxTest.Value = tmp;
                if (sb2.Minimum <= mySensor.ParamSimulate[5] && mySensor.ParamSimulate[5] <= sb2.Maximum)
                    sb2.Value = mySensor.ParamSimulate[5];
                if (sb3.Minimum <= mySensor.ParamSimulate[6] && mySensor.ParamSimulate[6] <= sb3.Maximum)
                    sb3.Value = mySensor.ParamSimulate[6];
                tmp = mySensor.ParamSimulate[7] * 256 + mySensor.ParamSimulate[8];
                // Bytes 7 and 8 hold the wind speed in hundredths, so 1234 shows "12.34" and 5
                // shows "0.05".
                txtWindTest.Text = (tmp / 100) + "." + string.Format("{0:D2}", tmp % 100);
            }
            catch { }
            isRead = false;
            // Called after isRead is cleared so that the labels match the final values of the
            // scroll bars.
            sb0_ValueChanged(null, null);
            sb2_ValueChanged(null, null);
            sb3_ValueChanged(null, null);
        }
        /// <summary>
        /// The sensor tab is treated as active first; its data is read, and then the status is
        /// refreshed.
        /// </summary>
        private void FrmMSW_Shown(object sender, EventArgs e)
        {
            MyActivePage = 1;
            tslRead_Click(0);
            btnRefStatus_Click(null, null);
        }
 
        //菜单
        private void tmRead_Click(object sender, EventArgs e)
        {
            tslRead_Click(0);
        }

        private void tab12in1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // panel1 is hidden on the simulation tab, and the lbUV labels show only on the logic
            // tab.
            panel1.Visible = tab12in1.SelectedTab != tabPage6;
            lbUV1.Visible = (tab12in1.SelectedTab == tabPage4);
            lbUV2.Visible = (tab12in1.SelectedTab == tabPage4);
            // A tab outside these three keeps the previous page number.
            if (tab12in1.SelectedTab == tabPage1) MyActivePage = 1;
            else if (tab12in1.SelectedTab == tabPage4) MyActivePage = 2;
            else if (tab12in1.SelectedTab == tabPage6) MyActivePage = 3;
            // A tab that has not been read yet is read from the device; otherwise the held data is
            // shown again with no transfer.
            if (!mySensor.MyRead2UpFlags[MyActivePage - 1])
            {
                tslRead_Click(0);
            }
            else
            {
                UpdateDisplayInformationAccordingly(null, null);
            }
        }


    }
}
