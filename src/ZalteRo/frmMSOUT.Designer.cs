using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZalteRo
{
    public partial class frmMSOUT : Form
    {
        private byte SubNetID;
        private byte DevID;
        private TemperatureBroadcast tempBroadcast;
        private TabControl tab12in1;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton7;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButton9;
        private ToolStripButton toolStripButton10;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton toolStripButton11;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator6;
        private ImageList imgs;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel tsl2;
        private ToolStripStatusLabel tsl31;
        private ToolStripProgressBar tsbar;
        private ToolStripStatusLabel tsbl4;
        private ToolStripStatusLabel sbarP2;
        private ContextMenuStrip cmNew;
        private ToolStripMenuItem tmRead;
        private ToolStripSeparator toolStripSeparator9;
        private GroupBox grpStatus;
        private CheckBox chbUpdata;
        private TabPage tabPage1;
        private Button btnRef3;
        private Button btnSaveAndClose3;
        private Button btnSave3;
        private GroupBox groupBox3;
        private CheckedListBox checklistLED;
        private GroupBox groupBox4;
        private CheckedListBox checklistSensor;
        private GroupBox groupBox5;
        private Label lbS1;
        private HScrollBar sbS1;
        private Label lbTempCompen;
        private TabPage tabPage3;
        private System.Windows.Forms.Panel panel3;
        private DataGridView dgvSec;
        private TabPage tabPage4;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel18;
        private GroupBox gbLogicRelation;
        private System.Windows.Forms.Panel p1;
        private System.Windows.Forms.Panel p9;
        private ComboBox cbLogicStatu;
        private ComboBox cbLogicNum;
        private Label lbLogicNum;
        private Label lbLogicStatus;
        private CheckBox CheckBoxLogic;
        private RadioButton rbOr;
        private RadioButton rbAnd;
        private TimeText truetime;
        private TimeText falsetime;
        private System.Windows.Forms.Panel p8;
        private Label label10;
        private System.Windows.Forms.Panel p7;
        private Label label16;
        private System.Windows.Forms.Panel p3;
        private TabPage tabPage6;
        private GroupBox groupBox8;
        private Label lb0;
        private HScrollBar sb0;
        private CheckBox chb0;
        private Button btn2;
        private Button btn1;
        private Label lb3;
        private HScrollBar sb3;
        private CheckBox chb3;
        private Label lbState;
        private ToolStripStatusLabel lblProgressValue;
        private Button btnRefStatus;
        private System.Windows.Forms.Timer timerSensor;
        private System.Windows.Forms.Panel p6;
        private System.Windows.Forms.Panel p5;
        private System.Windows.Forms.Panel tvLogic;
        private System.Windows.Forms.Panel p2;
        private DataGridView dgvLogic;
        private Label lb1;
        private HScrollBar sb1;
        private CheckBox chb1;
        private GroupBox groupBox6;
        private HScrollBar sbS2;
        private Label lbBrightnessCompen;
        private Label lbHumidityCompen;
        private Label label4;
        private HScrollBar sbS4;
        private HScrollBar sbS3;
        private Label lbS4;
        private Label lbS3;
        private Label lbS2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel1;
        private ComboBox cbTemp2;
        private ComboBox cbTemp1;
        private Label label21;
        private CheckBox chbTemp;
        private NumericUpDown NumBr2;
        private NumericUpDown NumBr1;
        private Label label17;
        private CheckBox checkboxBright;
        private NumericUpDown numHumidity2;
        private NumericUpDown numHumidity1;
        private Label label1;
        private CheckBox chbHumidity;
        private ComboBox cbWave;
        private CheckBox chbWave;
        private ComboBox cbDry1;
        private CheckBox chbDry1;
        private ComboBox cbDry2;
        private CheckBox chbDry2;
        private TextBox txtUVRemark1;
        private Label label11;
        private TextBox txtUVID1;
        private Label label12;
        private TextBox txtUVAuto1;
        private CheckBox checkAuto1;
        private ComboBox cbUV1;
        private CheckBox checkboxUV1;
        private TextBox txtUVRemark2;
        private Label label13;
        private TextBox txtUVID2;
        private Label label14;
        private TextBox txtUVAuto2;
        private CheckBox checkAuto2;
        private ComboBox cbUV2;
        private CheckBox checkboxUV2;
        private Label lb2;
        private HScrollBar sb2;
        private CheckBox chb2;
        private Label lbStatusValue6;
        private Label lbStatusValue5;
        private Label lbStatusValue4;
        private Label lbStatusValue3;
        private Label lbStatusValue2;
        private Label lbStatusValue1;
        private Label lbStatus6;
        private Label lbStatus5;
        private Label lbStatus4;
        private Label lbStatus3;
        private Label lbStatus2;
        private Label lbStatus1;
        private TabPage tabPage2;
        private System.Windows.Forms.Panel panel7;
        private GroupBox groupBox1;
        private DataGridView dgvAlarm;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewButtonColumn dataGridViewTextBoxColumn7;
        private DataGridViewButtonColumn dataGridViewTextBoxColumn8;
        private DataGridViewButtonColumn Column1;
        private GroupBox grpTemperatureBroad;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel4;
        private Button btnFalse;
        private Button btnTure;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn SecSubID;
        private DataGridViewTextBoxColumn SecDevID;
        private DataGridViewTextBoxColumn cl6;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel pnlDelay;
        private TextBox txtDelay;
        private Label lbDelay;
        private DataGridViewTextBoxColumn clL1;
        private DataGridViewTextBoxColumn clL2;
        private DataGridViewTextBoxColumn clL3;
        private DataGridViewTextBoxColumn clL4;
        private Label lbTime1;
        private Label lbTime2;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel15;

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern bool FlashWindow(IntPtr hwnd, bool bInvert);
        private MSOUT mySensor = null;
        private string myDevName = null;
        public int mintIDIndex = -1;
        private int MyintDeviceType = -1;
        private int MyActivePage = 0;
        bool isRead = false;
        int SelectedRow = 0;
        ComboBox cbLogicEnable = new ComboBox();
        ComboBox cbRecovery = new ComboBox();
        private IContainer components = null;

        public frmMSOUT()
        {
            InitializeComponent();
        }

        public frmMSOUT(MSOUT mysensor, string strName, int intDIndex, int intDeviceType)
        {
            InitializeComponent();
            mySensor = mysensor;
            myDevName = strName;
            mintIDIndex = intDIndex;
            string strtmp = strName;
            string st = strtmp.Split(new char[] { '\\' })[0].ToString();
            MyintDeviceType = intDeviceType;
            
            this.SubNetID = Convert.ToByte(st.Split(new char[] { '-' })[0]);
            this.DevID = Convert.ToByte(st.Split(new char[] { '-' })[1]);
            this.Text = st;
            tsl31.Text = st;

            cbLogicEnable.Items.Clear();
            cbLogicEnable.Items.AddRange(CsConst.InvalidAndValid); 
            cbLogicEnable.DropDownStyle = ComboBoxStyle.DropDownList;
            cbLogicEnable.SelectedIndexChanged += new EventHandler(cbLogicEnable_SelectedIndexChanged);
            dgvLogic.Controls.Add(cbLogicEnable);

            cbRecovery.Items.Clear();
            for (int i = 0; i < 4; i++)
                cbRecovery.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0083" + i.ToString(), ""));
            cbRecovery.DropDownStyle = ComboBoxStyle.DropDownList;
            cbRecovery.SelectedIndexChanged += new EventHandler(cbRecovery_SelectedIndexChanged);
            dgvLogic.Controls.Add(cbRecovery);

            setAllVisible(false);
        }

        void setAllVisible(bool TF)
        {
            cbLogicEnable.Visible = TF;
            cbRecovery.Visible = TF;
        }

        void cbRecovery_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvLogic.RowCount <= 0) return;
                if (this.dgvLogic.CurrentRow.Index < 0) return;
                int index = dgvLogic.CurrentRow.Index;
                if (cbRecovery.Visible)
                {
                    dgvLogic[3, index].Value = cbRecovery.Text;
                }
            }
            catch
            {
            }
        }
        void cbLogicEnable_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvLogic.RowCount <= 0) return;
                if (this.dgvLogic.CurrentRow.Index < 0) return;
                int index = dgvLogic.CurrentRow.Index;
                if (cbLogicEnable.Visible)
                {
                    dgvLogic[2, index].Value = cbLogicEnable.Text;
                }
            }
            catch
            {
            }
        }

        private void frm12in1_Load(object sender, EventArgs e)
        {
            try
            {
                cbWave.Items.Clear();
                cbWave.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99850", ""));
                cbWave.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99851", ""));
                
                checklistLED.Items.Clear();
                checklistLED.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00602", ""));
                checklistLED.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00603", ""));
                checklistSensor.Items.Clear();
                checklistSensor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00610", ""));
                checklistSensor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00611", ""));
                checklistSensor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00628", ""));
                checklistSensor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00627", ""));
                checklistSensor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00614", ""));
                checklistSensor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00615", ""));
                checklistSensor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00616", ""));
                checklistSensor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00617", ""));
                checklistSensor.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00618", ""));

                if (MyintDeviceType == 0x148)
                    sbS3.Maximum = 10;
                else
                    sbS3.Maximum = 100;

                cbTemp1.Items.Clear();
                cbTemp2.Items.Clear();
                for (int i = 0; i < 100; i++)
                {
                    cbTemp1.Items.Add((i - 40).ToString());
                    cbTemp2.Items.Add((i - 40).ToString());
                }

                cbDry1.Items.Clear();
                cbDry2.Items.Clear();
                cbDry1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99616", ""));
                cbDry1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99617", ""));
                cbDry2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99616", ""));
                cbDry2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99617", ""));

                cbUV1.Items.Clear();
                cbUV2.Items.Clear();
                cbUV1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99614", ""));
                cbUV1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99615", ""));
                cbUV2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99614", ""));
                cbUV2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99615", ""));

                cbLogicStatu.Items.Clear();
                cbLogicStatu.Items.AddRange(CsConst.TrueAndFalse);

                cbLogicNum.Items.Clear();
                for (int i = 1; i < 24; i++)
                    cbLogicNum.Items.Add(i.ToString());

                if (CsConst.MyEditMode == 1)
                {
                    tempBroadcast = new TemperatureBroadcast(SubNetID, DevID, MyintDeviceType, mySensor.DevicestrIP);
                    tempBroadcast.Dock = DockStyle.Fill;
                    grpTemperatureBroad.Controls.Add(tempBroadcast);
                }
                if (CsConst.MyEditMode == 0)
                {
                    grpStatus.Visible = false;
                    grpTemperatureBroad.Visible = false;
                }
                
            }
            catch
            { }
           
        }

        void tslRead_Click(byte bytTag)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    string strtmp = myDevName;
                    string st = strtmp.Split(new char[] { '\\' })[0].ToString();
                    byte bytSubNetID_ = byte.Parse(st.Split(new char[] { '-' })[0]);
                    byte bytDevID_ = byte.Parse(st.Split(new char[] { '-' })[1]);
                    int d = 0;
                    int e1 = 0;
                    if (tab12in1.SelectedTab.Name == "tabPage4" && bytTag == 1)
                    {
                        if (dgvLogic.RowCount > 0 && dgvLogic.CurrentRow.Index >= 0)
                            d = Convert.ToInt32(SelectedRow + 1);
                    }
                    byte[] all1Byte = new byte[]{bytSubNetID_ ,bytDevID_,
                (byte)(MyintDeviceType/256),
                (byte)(MyintDeviceType % 256),
                (byte)MyActivePage,
                (byte)(mintIDIndex/256),
                (byte)(mintIDIndex%256),
                (byte)d,
                (byte)e1
                };
                    CsConst.MyUPload2DownLists.Add(all1Byte);
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow frmread = new FrmDownloadShow();
                    if (CsConst.MyUpload2Down == 0)
                        frmread.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                    frmread.ShowDialog();
                }
                else
                {
                    if (bytTag == 0)
                        UpdateDisplayInformationAccordingly(null, null);
                }
            }
            catch
            { }
        }

        void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            if (tab12in1.SelectedTab == tabPage1)
                showSensorInfo();
            else if (tab12in1.SelectedTab == tabPage4)
                showLogicInfo();
            else if (tab12in1.SelectedTab == tabPage3)
                showSecurityInfo();
            else if (tab12in1.SelectedTab == tabPage6)
                showSimulateInfo();
            else if (tab12in1.SelectedTab == tabPage2)
                showAlarmInfo();

            TopMost = true;
            WindowState = FormWindowState.Normal;
            this.BringToFront();
            this.Activate();
            TopMost = false;
        }
        
        private void frm12in1_Shown(object sender, EventArgs e)
        {
            MyActivePage = 1;
            tslRead_Click(0);
            btnRefStatus_Click(null, null);
        }

        private void tab12in1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.panel14.Visible = tab12in1.SelectedTab != tabPage6;

            if (tab12in1.SelectedTab == tabPage1)
                MyActivePage = 1;
            else if (tab12in1.SelectedTab == tabPage4)
                MyActivePage = 2;
            else if (tab12in1.SelectedTab == tabPage3)
                MyActivePage = 3;
            else if (tab12in1.SelectedTab == tabPage6)
                MyActivePage = 4;
            else if (tab12in1.SelectedTab == tabPage2)
                MyActivePage = 5;
            if (mySensor.MyRead2UpFlags[MyActivePage - 1] == false)
            {
                tslRead_Click(0);
            }
            else
                UpdateDisplayInformationAccordingly(null, null);
        }


        private void showAlarmInfo()
        {
            try
            {
                dgvAlarm.Rows.Clear();
                isRead = true;
                if (mySensor.alramSetting.Count != 0)
                {
                    for (int n = 0; n < mySensor.alramSetting.Count; n++)
                    {
                        Object[] a = new object[]{
                            this.dgvAlarm.RowCount + 1,
                                mySensor.alramSetting[n].bEnable,
                                mySensor.alramSetting[n].iOnVoltage.ToString(),
                                mySensor.alramSetting[n].iOffVoltage.ToString(),
                                "Read",
                                "Read",
                                "Configuration"
                                 };

                        this.dgvAlarm.Rows.Add(a);
                    }
                }
                   
               
            }
            catch
            { }
            isRead = false;
        }
        private void showSensorInfo()
        {
            try
            {
                isRead = true;
                for (int i = 0; i < 2; i++)
                {
                    if (mySensor.ONLEDs[i] == 1)
                        checklistLED.SetItemChecked(i, true);
                    else
                        checklistLED.SetItemChecked(i, false);
                }
                for (int i = 0; i < 9; i++)
                {
                    if (mySensor.EnableSensors[i] == 1)
                        checklistSensor.SetItemChecked(i, true);
                    else
                        checklistSensor.SetItemChecked(i, false);
                }

                if (mySensor.ParamSensors[0] < 128)
                {
                    if( mySensor.ParamSensors[0]>=sbS1.Minimum &&   mySensor.ParamSensors[0]<= sbS1.Maximum)
                    sbS1.Value = mySensor.ParamSensors[0];
                }
                else
                {
                    if (128 - mySensor.ParamSensors[0]>=sbS1.Minimum && 128 - mySensor.ParamSensors[0] <= sbS1.Maximum)
                        sbS1.Value= 128 - mySensor.ParamSensors[0];
                }

                if (mySensor.ParamSensors[1] < 128)
                {
                    if (mySensor.ParamSensors[1] >= sbS2.Minimum && mySensor.ParamSensors[1] <= sbS2.Maximum)
                        sbS2.Value=mySensor.ParamSensors[1];
                }
                else
                {
                    if (128 - mySensor.ParamSensors[1] >= sbS2.Minimum && 128 - mySensor.ParamSensors[1] <= sbS2.Maximum)
                        sbS2.Value=128 - mySensor.ParamSensors[1];
                }

                if (mySensor.ParamSensors[2] < 128)
                {
                    if (mySensor.ParamSensors[2] >= sbS3.Minimum && mySensor.ParamSensors[2] <= sbS3.Maximum)
                        sbS3.Value=mySensor.ParamSensors[2];
                }
                else
                {
                    if (128 - mySensor.ParamSensors[2] >= sbS3.Minimum && 128 - mySensor.ParamSensors[2] <= sbS3.Maximum)
                        sbS3.Value=128 - mySensor.ParamSensors[2];
                }


                if (mySensor.ParamSensors[13] >= sbS4.Minimum && mySensor.ParamSensors[13] <= sbS4.Maximum)
                    sbS4.Value = mySensor.ParamSensors[13];
            }
            catch
            { }
            isRead = false;
        }
        private void showLogicInfo()
        {
            try
            {
                isRead = true;
                this.txtDelay.Text = mySensor.bytDelay.ToString();
                dgvLogic.Rows.Clear();
                for (int i = 0; i < mySensor.logic.Count; i++)
                {
                    string str = cbLogicEnable.Items[0].ToString();
                    if(mySensor.logic[i].Enabled==1)
                        str = cbLogicEnable.Items[1].ToString();

                    string str1 = cbRecovery.Items[0].ToString();
                    if(mySensor.logic[i].bPowerOnFlag<cbRecovery.Items.Count)
                        str1 = cbRecovery.Items[mySensor.logic[i].bPowerOnFlag].ToString();
                    
                    object[] obj = new object[]{   mySensor.logic[i].ID.ToString(),
                            mySensor.logic[i].Remarklogic,
                            str,
                            str1,
                     };
                    this.dgvLogic.Rows.Add(obj);
                }
            }
            catch
            { }
            isRead = false;
            for (int i = 0; i < this.dgvLogic.Rows.Count; i++)
            {
                if (this.dgvLogic.Rows[i].Index == SelectedRow)
                    this.dgvLogic.Rows[i].Selected = true;
                else
                    this.dgvLogic.Rows[i].Selected = false;
            }
            if (this.dgvLogic.RowCount == 0) return;
            this.dgvLogic.CurrentCell = dgvLogic.Rows[SelectedRow].Cells[0];
            this.dgvLogic_CellClick(this.dgvLogic, new DataGridViewCellEventArgs(0, SelectedRow));
        }
        private void showSecurityInfo()
        {
            try
            {
                dgvSec.Rows.Clear();
                isRead = true;
                if (mySensor.fireset!=null && mySensor.fireset.Count != 0)
                {
                    for (int i = 0; i < mySensor.fireset.Count; i++)
                    {
                        UVCMD.SecurityInfo fireset_ = mySensor.fireset[i];
                        bool bo = false;
                        if (fireset_.bytTerms == 2)
                        {
                            bo = true;
                        }

                        string st = CsConst.WholeTextsList[1249].sDisplayName;//火警
                        switch (i)
                        {
                            case 0:
                                st = CsConst.WholeTextsList[1249].sDisplayName;
                                break;
                            case 1:
                                st = CsConst.WholeTextsList[97].sDisplayName;
                                break;
                            case 2:
                                st = this.chbWave.Text;
                                break;
                        }

                        object[] obj = new object[]{    this.dgvSec.RowCount + 1,
                            st,//type
                            bo,//en
                            fireset_.strRemark,
                            fireset_.bytSubID.ToString(),
                            fireset_.bytDevID.ToString(),
                            fireset_.bytArea.ToString()
                            };
                        this.dgvSec.Rows.Add(obj);
                    }
                }
            }
            catch
            { }
            isRead = false;
        }
        private void showSimulateInfo()
        {
            try
            {
                isRead = true;
                if (mySensor.SimulateEnable[0] == 1)
                    lbState.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99619", "");
                else
                    lbState.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99618", "");

                if (mySensor.SimulateEnable[1] == 1)
                    chb0.Checked = true;
                else
                    chb0.Checked = false;
                if (mySensor.SimulateEnable[2] == 1)
                    chb1.Checked = true;
                else
                    chb1.Checked = false;
                if (mySensor.SimulateEnable[3] == 1)
                    chb2.Checked = true;
                else
                    chb2.Checked = false;
                if (mySensor.SimulateEnable[4] == 1)
                    chb3.Checked = true;
                else
                    chb3.Checked = false;

                if (mySensor.ParamSimulate[0] <= sb0.Maximum)
                    sb0.Value = mySensor.ParamSimulate[0];

                int iLow = mySensor.ParamSimulate[1] * 256 + mySensor.ParamSimulate[2];

                if (iLow <= sb1.Maximum)
                    sb1.Value = iLow;
                if (sb2.Minimum <= mySensor.ParamSimulate[3] && mySensor.ParamSimulate[3] <= sb2.Maximum)
                    sb2.Value = mySensor.ParamSimulate[3];
                if (mySensor.ParamSimulate[4] <= sb3.Maximum)
                    sb3.Value = mySensor.ParamSimulate[4];

            }
            catch
            { }
            isRead = false;
            sb0_ValueChanged(null, null);
            sb1_ValueChanged(null, null);
            sb2_ValueChanged(null, null);
        }


        private void txtFrm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Char.IsDigit(e.KeyChar)) || (e.KeyChar == (char)8))
                e.Handled = false;
            else
                e.Handled = true;
        }
        private void tmRead_Click(object sender,EventArgs e)
        {
            if (isRead) return;
            if (tab12in1.SelectedTab == tabPage1 && tempBroadcast != null)
            {
                tempBroadcast.ReadInfo();
            }
            tslRead_Click(0);
        }

        private void sb0_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.lb0.Text = (sb0.Value - 40).ToString() + "C";
            }
            catch
            { }
        }
        private void sb2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.lb2.Text = (sb2.Value).ToString() + "%RH";
            }
            catch
            { }
        }
        private void timerSensor_Tick(object sender, EventArgs e)
        {
            if (isRead) return;
            ReadSensorStatusFromModule();
        }
        private void ReadSensorStatusFromModule()
        {
            try
            {
                if (CsConst.MyEditMode==1)
                {
                    byte[] buf = new byte[0];
                    if(CsConst.mySends.AddBufToSndList(buf, 0x1604, SubNetID, DevID,
                        false, false, true, false,mySensor.DevicestrIP))
                    {
                        lbStatusValue1.Text = (CsConst.myReceiveTmp.myRevBuf[26] - 40).ToString() + " C";//温度
                        lbStatusValue2.Text = (CsConst.myReceiveTmp.myRevBuf[27] * 256 + CsConst.myReceiveTmp.myRevBuf[28]).ToString() + " Lux";//亮度
                        lbStatusValue3.Text = (CsConst.myReceiveTmp.myRevBuf[29]).ToString() + "%RH";//湿度
                        if (CsConst.myReceiveTmp.myRevBuf[31] == 1)
                            lbStatusValue4.Text = cbWave.Items[1].ToString();
                        else
                            lbStatusValue4.Text = cbWave.Items[0].ToString();
                        if (CsConst.myReceiveTmp.myRevBuf[32] == 1)
                            lbStatusValue5.Text = cbWave.Items[1].ToString();
                        else
                            lbStatusValue5.Text = cbWave.Items[0].ToString();
                        if (CsConst.myReceiveTmp.myRevBuf[33] == 1)
                            lbStatusValue6.Text = cbWave.Items[1].ToString();
                        else
                            lbStatusValue6.Text = cbWave.Items[0].ToString();
                    }
                }
            }
            catch
            { }
        }
    }
}
