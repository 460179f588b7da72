/*
 * Edits the per-channel settings held in a TempSensor object through two grids, one for broadcast
 * temperature (valid flag, subnet ID, device ID, adjust offset, current temperature) and one for
 * resistor type and three 16-bit resistor values. The show methods copy oSensor.Chans into grid
 * rows, and the CellValueChanged handlers write edited cells back into the same channel by row
 * index. Refresh and save both go through tsbDown_Click: in edit mode 1 it queues a 7-byte request
 * in CsConst.MyUPload2DownLists and shows FrmDownloadShow modally, and a refresh redraws the
 * active tab when that dialog closes. The isRead flag keeps the edit handlers from writing back
 * while the grids are being filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frm4Temp : Form
    {
        /// <summary>
        /// Grid row i mirrors oSensor.Chans[i], because rows are added in Chans order and users
        /// cannot add or delete rows.
        /// </summary>
        TempSensor oSensor = null;
        /// <summary>
        /// Spin control with bounds -8 and 8, floated over column 4 of dgvChn so the adjust value
        /// can be stepped instead of typed.
        /// </summary>
        sbControl sbTemp = new sbControl(-8, 8, "0");
        String mstrName = null;  //窗口的名称

        public int myintDIndex = -1;  //定义模块索引值，用作索引之用

        int myintDeviceTpye = -1; //设备类型

        /// <summary>
        /// Must be 1 (basic) or 2 (resistor) before a show method runs, since they index
        /// MyRead2UpFlags[MyActivePage - 1].
        /// </summary>
        int MyActivePage = 0; //当前活动的TabPage

        /// <summary>
        /// True only while a show method fills a grid, so the CellValueChanged handlers return
        /// early and do not write the displayed values back into oSensor.
        /// </summary>
        bool isRead = false;


        public frm4Temp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The part of strName before the first backslash must be two byte numbers joined by '-',
        /// because tsbDown_Click parses it: "3-12\Temp" gives 3 and 12.
        /// </summary>
        public frm4Temp(TempSensor ts, String strName, int intDIndex, int intDeviceType)
        {
            InitializeComponent();
            oSensor = ts;
            mstrName = strName;
            myintDIndex = intDIndex;           
            myintDeviceTpye = intDeviceType;          

            String[] str = strName.Split('\\');
            String strIDName = str[0].ToString();                      
            tsl31.Text = strName;
            this.Text = strName;

            sbTemp.Visible = false;
            sbTemp.UserControlValueChanged += new sbControl.TextBoxChangedHandle(sbTemp_UserControlValueChanged);
            // Becoming a child of dgvChn lets RENVETOSysPF.addcontrols place it over a cell; it
            // stays hidden until a row cell is clicked.
            this.dgvChn.Controls.Add(sbTemp);
        }

        #region sbTemp_UserControlValueChanged
        /// <summary>
        /// Writing the spin text into column 4 raises dgOnline_CellValueChanged, which stores the
        /// offset into byAdjustVal, so the spin control never touches oSensor directly.
        /// </summary>
        void sbTemp_UserControlValueChanged(Object sender, sbControl.TextChangeEventArgs e)
        {
            try
            {
                int intRow = dgvChn.CurrentRow.Index;//当前单元格的行索引
                if (intRow < 0) return;
                if (dgvChn.RowCount <= 0) return;
                if (sbTemp.Visible)
                {
                    dgvChn[4, intRow].Value = (String)sbTemp.Text.ToString();
                }
            }
            catch { }
        }
        #endregion

        #region 用程序运行的三种方式，刷新界面
        /// <summary>
        /// bytTag 0 is a refresh and 1 a save; outside edit mode 1 no request is built and only a
        /// refresh redraws the grid from memory.
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    String strId = mstrName.Split('\\')[0].ToString();
                    byte devNo = byte.Parse(strId.Split('-')[0]);
                    byte chNo = byte.Parse(strId.Split('-')[1]);
                    if (tabDLP.SelectedTab.Name == "tabBasic")
                        MyActivePage = 1;
                    else if (tabDLP.SelectedTab.Name == "tabResistor")
                        MyActivePage = 2;
                    // Layout: device number, channel number, device type high and low byte, active
                    // page, module index high and low byte; a type of 1234 becomes 4 and 210.
                    byte[] bytes = new byte[] { devNo, chNo, (byte)(myintDeviceTpye/256), (byte)(myintDeviceTpye%256), (byte)MyActivePage, (byte)(myintDIndex/256), (byte)(myintDIndex%256) };
                    CsConst.MyUPload2DownLists.Add(bytes);
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow oDLS = new FrmDownloadShow();
                    // Only a refresh redraws on close, so a save leaves the grid as the user
                    // edited it.
                    if (CsConst.MyUpload2Down == 0) oDLS.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                    oDLS.ShowDialog();
                }
                else
                {
                    if (bytTag == 0) UpdateDisplayInformationAccordingly(null, null);
                }
            }
            catch { }
        }

        /// <summary>
        /// The sender and arguments are not used, so other methods call it with nulls; toggling
        /// TopMost pulls this form back in front after the modal dialog.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(Object sender, FormClosingEventArgs e)
        {
            switch (tabDLP.SelectedTab.Name)
            {
                case "tabBasic":
                    showBasicInfomation();
                    break;
                case "tabResistor":
                    showResistorInfo();
                    break;
                default:
                    break;
            }
            this.TopMost = true;
            this.WindowState = FormWindowState.Normal;
            this.BringToFront();
            this.Activate();
            this.TopMost = false;
        }

        void showBasicInfomation()
        {
            try
            {
                dgvChn.Rows.Clear();
                // In edit mode 0 with the page's flag unset, the grid stays empty (rows were
                // already cleared) and a warning text from INI key 99376 is shown.
                if (CsConst.MyEditMode == 0 && !oSensor.MyRead2UpFlags[MyActivePage-1])
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99376", ""),
                       "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                isRead = true;
                for (int i = 0; i < oSensor.Chans.Count; i++)
                {
                    String strTag = cl2.Items[0].ToString();
                    if (oSensor.Chans[i].blnBroadTemp == 1) strTag = cl2.Items[1].ToString();
                    // byAdjustVal is stored with an offset of 10: a stored 7 shows as -3.
                    int num = oSensor.Chans[i].byAdjustVal - 10;
                    String strAdjustTmp = num.ToString();
                    strAdjustTmp = HDLPF.IsNumStringMode(strAdjustTmp, -8, 8);
                    byte byte2 = oSensor.Chans[i].bytCurrentTemp;
                    String strCurrTemp = oSensor.Chans[i].bytCurrentTemp.ToString();
                    // Bit 7 is the sign and the low seven bits the magnitude: 0x85 shows "-5C",
                    // 0x19 shows "25C".
                    if (RENVETOSysPF.GetBit(byte2, 7) == 1) strCurrTemp = "-" + (byte2 & 0x7F).ToString() + "C";
                    else strCurrTemp = byte2.ToString() + "C";

                    // The first cell is a 1-based channel number, taken from RowCount before this
                    // row is added.
                    object[] values = new object[] { dgvChn.RowCount + 1, strTag, oSensor.Chans[i].bytSubID.ToString(), oSensor.Chans[i].bytDevID.ToString(), strAdjustTmp, strCurrTemp };
                    dgvChn.Rows.Add(values);
                }
            }
            catch { }
            isRead = false;
        }

        void showResistorInfo()
        {
            try
            {
                dgvResistor.Rows.Clear();
                if (CsConst.MyEditMode == 0 && !oSensor.MyRead2UpFlags[MyActivePage - 1])
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99376", ""),
                       "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                isRead = true;
                for (int i = 0; i < oSensor.Chans.Count; i++)
                {
                    String strTag = clR2.Items[0].ToString();
                    // Types 0 to 3 select the matching item of the four that frm4Temp_Load adds;
                    // any other type shows item 0.
                    if (oSensor.Chans[i].bytTheType <= 3)
                        strTag = clR2.Items[oSensor.Chans[i].bytTheType].ToString();
                    // Each value is two bytes, high byte first: 0x01 and 0x2C give 300.
                    String strR1 = (oSensor.Chans[i].bytRValue[0] * 256 + oSensor.Chans[i].bytRValue[1]).ToString();
                    String strR2 = (oSensor.Chans[i].bytRValue[2] * 256 + oSensor.Chans[i].bytRValue[3]).ToString();
                    String strR3 = (oSensor.Chans[i].bytRValue[4] * 256 + oSensor.Chans[i].bytRValue[5]).ToString();

                    object[] values = new object[] { dgvResistor.RowCount + 1, strTag, strR1, strR2, strR3};
                    dgvResistor.Rows.Add(values);
                }
            }
            catch { }
            isRead = false;
        }
        #endregion


        /// <summary>
        /// The order of items matters: the edit handlers store IndexOf of the chosen text, so cl2
        /// item 1 means blnBroadTemp 1 and clR2 item n means type n.
        /// </summary>
        private void frm4Temp_Load(object sender, EventArgs e)
        {
            try
            {
                cl2.Items.Clear();
                cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
                cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00042", ""));
                clR2.Items.Clear();
                for (int i = 0; i < 4; i++)
                {
                    // Keys run 00870 to 00873.
                    clR2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0087" + i.ToString(), ""));
                }
            }
            catch { }
        }

        #region 操作
        private void btnRef2_Click(object sender, EventArgs e)
        {
            tsbDown_Click((byte)0);
        }


        private void btnSave2_Click(object sender, EventArgs e)
        {
            tsbDown_Click((byte)1);
        }

        private void btnSaveAndClose2_Click(object sender, EventArgs e)
        {
            try
            {
                // ShowDialog inside tsbDown_Click blocks, so the save dialog finishes before the
                // host form (the form two parents up, through a Panel) is closed.
                tsbDown_Click((byte)1);
                ((this.Parent as System.Windows.Forms.Panel).Parent as Form).Close();
            }
            catch { }
        }
        #endregion

        #region 用户操作
        private void dgOnline_CellValueChanged(Object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                if (dgvChn[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvChn[e.ColumnIndex, e.RowIndex].Value = "";
                String strTmp = "";
                // Copies the edited value to the same column of every selected row; each
                // assignment raises this handler again for that row, which is how the other
                // selected rows reach oSensor.
                for (int i = 0; i < dgvChn.SelectedRows.Count; i++)
                {
                    dgvChn.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvChn[e.ColumnIndex, e.RowIndex].Value;
                }
                if (e.ColumnIndex == 1)
                {
                    strTmp = dgvChn[1, e.RowIndex].Value.ToString();
                    // IndexOf gives 0 or 1 for the two texts added in frm4Temp_Load.
                    oSensor.Chans[e.RowIndex].blnBroadTemp = Convert.ToByte(cl2.Items.IndexOf(strTmp));
                }
                else if (e.ColumnIndex == 2)
                {
                    strTmp = dgvChn[2, e.RowIndex].Value.ToString();
                    // The text is passed through IsNumStringMode with byte bounds before
                    // Convert.ToByte reads it back from the cell.
                    dgvChn[2, e.RowIndex].Value = HDLPF.IsNumStringMode(strTmp, 0, 255);
                    oSensor.Chans[e.RowIndex].bytSubID = Convert.ToByte(dgvChn[2, e.RowIndex].Value.ToString());
                }
                else if (e.ColumnIndex == 3)
                {
                    strTmp = dgvChn[3, e.RowIndex].Value.ToString();
                    dgvChn[3, e.RowIndex].Value = HDLPF.IsNumStringMode(strTmp, 0, 255);
                    oSensor.Chans[e.RowIndex].bytDevID = Convert.ToByte(dgvChn[3, e.RowIndex].Value.ToString());
                }
                else if (e.ColumnIndex == 4)
                {
                    strTmp = dgvChn[4, e.RowIndex].Value.ToString();
                    dgvChn[4, e.RowIndex].Value = HDLPF.IsNumStringMode(strTmp, -8, 8);
                    // Reverses the display offset: -3 entered is stored as 7.
                    oSensor.Chans[e.RowIndex].byAdjustVal = Convert.ToByte(Convert.ToInt32(dgvChn[4, e.RowIndex].Value.ToString()) + 10);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Committing as soon as the cell is dirty makes a combo choice raise CellValueChanged at
        /// once rather than when the cell loses focus.
        /// </summary>
        private void dgOnline_CurrentCellDirtyStateChanged(Object sender, EventArgs e)
        {
            dgvChn.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Outside edit mode 1 a tab switch redraws nothing; in edit mode 1 a page whose flag is
        /// unset is requested with a refresh, otherwise redrawn from memory.
        /// </summary>
        private void tabDLP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabDLP.SelectedTab.Name == "tabBasic")
                MyActivePage = 1;
            else if (tabDLP.SelectedTab.Name == "tabResistor")
                MyActivePage = 2;
            if (CsConst.MyEditMode == 1)
            {
                if (!oSensor.MyRead2UpFlags[MyActivePage - 1])
                {
                    tsbDown_Click(0);
                }
                else
                {
                    UpdateDisplayInformationAccordingly(null, null);
                }
            }
        }

        /// <summary>
        /// Header clicks (row -1) leave the spin control hidden; a row click loads it with that
        /// row's column 4 text and moves it over that cell.
        /// </summary>
        private void dgvChn_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                sbTemp.Visible = false;
                if (dgvChn.Rows.Count > 0)
                {
                    if (e.RowIndex < 0) { }
                    else
                    {
                        sbTemp.Text = dgvChn[4, e.RowIndex].Value.ToString();
                        RENVETOSysPF.addcontrols(4, e.RowIndex, sbTemp, dgvChn);
                    }
                }
            }
            catch { }
        }

        private void dgvResistor_CurrentCellDirtyStateChanged(Object sender, EventArgs e)
        {
            // Same immediate commit as dgvChn so a Type combo choice is stored at once.
            dgvResistor.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvResistor_CellValueChanged(Object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                if (dgvResistor[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvResistor[e.ColumnIndex, e.RowIndex].Value = "";
                String strTmp = "";
                int intTmp = 0;
                // As in dgvChn, the copies to other selected rows re-enter this handler and are
                // stored per row.
                for (int i = 0; i < dgvResistor.SelectedRows.Count; i++)
                {
                    dgvResistor.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvResistor[e.ColumnIndex, e.RowIndex].Value;
                }
                if (e.ColumnIndex == 1)
                {
                    strTmp = dgvResistor[1, e.RowIndex].Value.ToString();
                    oSensor.Chans[e.RowIndex].bytTheType = Convert.ToByte(clR2.Items.IndexOf(strTmp));
                }
                else if (e.ColumnIndex == 2)
                {
                    strTmp = dgvResistor[2, e.RowIndex].Value.ToString();
                    // Bounds 0 and 65535 keep the value within the two bytes it is split into.
                    dgvResistor[2, e.RowIndex].Value = HDLPF.IsNumStringMode(strTmp, 0, 65535);
                    intTmp = Convert.ToInt32(dgvResistor[2, e.RowIndex].Value.ToString());
                    // Splits high byte first: 300 is stored as 1 and 44.
                    oSensor.Chans[e.RowIndex].bytRValue[0] = Convert.ToByte(intTmp / 256);
                    oSensor.Chans[e.RowIndex].bytRValue[1] = Convert.ToByte(intTmp % 256);
                }
                else if (e.ColumnIndex == 3)
                {
                    strTmp = dgvResistor[3, e.RowIndex].Value.ToString();
                    dgvResistor[3, e.RowIndex].Value = HDLPF.IsNumStringMode(strTmp, 0, 65535);
                    intTmp = Convert.ToInt32(dgvResistor[3, e.RowIndex].Value.ToString());
                    oSensor.Chans[e.RowIndex].bytRValue[2] = Convert.ToByte(intTmp / 256);
                    oSensor.Chans[e.RowIndex].bytRValue[3] = Convert.ToByte(intTmp % 256);
                }
                else if (e.ColumnIndex == 4)
                {
                    strTmp = dgvResistor[4, e.RowIndex].Value.ToString();
                    dgvResistor[4, e.RowIndex].Value = HDLPF.IsNumStringMode(strTmp, 0, 65535);
                    intTmp = Convert.ToInt32(dgvResistor[4, e.RowIndex].Value.ToString());
                    oSensor.Chans[e.RowIndex].bytRValue[4] = Convert.ToByte(intTmp / 256);
                    oSensor.Chans[e.RowIndex].bytRValue[5] = Convert.ToByte(intTmp % 256);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The form always opens on page 1: an unset first flag requests a refresh, a set one
        /// redraws from memory.
        /// </summary>
        private void frm4Temp_Shown(object sender, EventArgs e)
        {
            if (!oSensor.MyRead2UpFlags[0])
            {
                MyActivePage = 1;
                tsbDown_Click(0);
            }
            else
            {
                MyActivePage = 1;
                UpdateDisplayInformationAccordingly(null, null);
            }
        }
        #endregion



    }
}
