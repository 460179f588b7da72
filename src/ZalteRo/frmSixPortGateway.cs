/*
 * Edits the port and filter settings of a multi-port gateway device held in a SixPortGateway
 * object, using two grids on two tabs. The constructor takes the subnet and device IDs from the
 * "subnet-device" prefix of the device name. Reads and saves both go through tsbDown_Click, which
 * puts one parameter array in CsConst.MyUPload2DownLists and shows FrmDownloadShow modally. After
 * a read, that dialog's closing event redraws the current tab from the shared object. Grid edits
 * are written straight back into that object, and the isLoad flag blocks these writes while a grid
 * is being refilled. CurrentPortId is set by the six page buttons and picks which port's filters
 * are shown and edited.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ZalteRo
{
    public partial class frmSixPortGateway : Form
    {
        /// <summary>
        /// Device name whose part before the first backslash must be "subnet-device". tsbDown_Click
        /// parses it again each time it runs.
        /// </summary>
        private string myDevName = null;
        /// <summary>
        /// Sent as bytes 5 and 6 of the read/save parameter array, high byte first.
        /// </summary>
        public int mintIDIndex = 0;
        /// <summary>
        /// Split into two bytes for the parameter array. It is also passed to DeviceTypeList to get
        /// the number of port rows to show.
        /// </summary>
        private int mintDeviceType = -1;
        /// <summary>
        /// SubNetID and DeviceID address the 0x1380 flow request sent by btnRef_Click and
        /// cmbPort_SelectedIndexChanged.
        /// </summary>
        private byte SubNetID;
        private byte DeviceID;

        #region define data

        /// <summary>
        /// Shared model. Port rows come from mySinglePortGateway, filter rows from myFilterInfos,
        /// and MyRead2UpFlags decides whether a tab needs a fresh read.
        /// </summary>
        private SixPortGateway mySixPortGateway = null;
        /// <summary>
        /// Selected tab index plus CsConst.bytTrue. MyRead2UpFlags is indexed with this value minus
        /// one, and it is sent as byte 4 of the parameter array.
        /// </summary>
        private int MyActivePage = 0;
        /// <summary>
        /// Zero-based port: the clicked page button's tag minus one, so button "3" gives 2. It is
        /// compared with bPort in myFilterInfos.
        /// </summary>
        private byte CurrentPortId = 0;
        /// <summary>
        /// Set for each filter row while the grid is built. It is true only when that row's device
        /// ID is 255.
        /// </summary>
        private bool bAllFilter = false;
        /// <summary>Set while the form fills its grids, so their change handlers copy nothing.</summary>
        private bool isLoad = false;

        #endregion

        #region Form initialize

        /// <summary>
        /// Builds only the controls. mySixPortGateway stays null, so Shown and both display methods
        /// do nothing.
        /// </summary>
        public frmSixPortGateway()
        {
            //for designer
            InitializeComponent();
        }

        /// <summary>
        /// Used to edit a real device. strName must start with "subnet-device", or the ID parsing
        /// below throws.
        /// </summary>
        public frmSixPortGateway(SixPortGateway mysixPortGateway, string strName,int intDIndex, int intDeviceType)
        {
            InitializeComponent();

            mySixPortGateway = mysixPortGateway;
            myDevName = strName;
            mintIDIndex = intDIndex;
            mintDeviceType = intDeviceType;
            
            // Example: "1-23\Gateway" gives strInfo "1-23", so SubNetID is 1 and DeviceID is 23. A
            // part over 255 or not numeric makes Convert.ToByte throw.
            string strInfo = strName.Split('\\')[0].ToString();
            SubNetID = System.Convert.ToByte(strInfo.Split('-')[0]);
            DeviceID = System.Convert.ToByte(strInfo.Split('-')[1]);            
            tsl3.Text = strName;
            this.Text = strName;
        }

        /// <summary>
        /// Runs before Shown. The initializer it calls has an empty body.
        /// </summary>
        private void frmSixPortGateway_Load(object sender, EventArgs e)
        {
            this.InitialFormCtrlsTextOrItems();
        }

        private void InitialFormCtrlsTextOrItems()
        {
            
        }

        //read the default display information 
        private void frmSixPortGateway_Shown(object sender, EventArgs e)
        {
            //if is edit mode, initial the device data;
            if (CsConst.MyEditMode == CsConst.bytTrue)
            {
                // Reading starts only in edit mode with a model present. Otherwise the grids stay
                // empty until a tab change or a button click.
                if (mySixPortGateway != null)
                {
                    MyActivePage = 1;

                    // Flag 0 belongs to the first tab. When it is not yet set the data is read
                    // from the device; when it is set the cached model is only redrawn.
                    if (mySixPortGateway.MyRead2UpFlags[0] == false)
                    {
                        // CsConst.bytFalse selects a read. The download dialog's closing event
                        // then fills the grid.
                        this.tsbDown_Click(CsConst.bytFalse);
                    }
                    else
                    {  
                        this.UpdateDisplayInformationAccordingly(null, null);
                    }
                }
            }
        }

        private void frmSixPortGateway_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Dispose();
        }
        
        #endregion

        #region Event process
        
        #region TextBox
        //TextBox filter number validate
        private void txtFilterNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every key except digits and Backspace as handled, so it never reaches the box.
            // Both range boxes use it, and so do the device ID grid editors it is attached to in
            // the EditingControlShowing handlers.
            if (Char.IsDigit(e.KeyChar) || (int)e.KeyChar == (int)Keys.Back)
                e.Handled = false;//no error , input access
            else
                e.Handled = true;//has error , input be refused
        }

        //TextBox Operation code validate hex string
        private void OperationCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The key is upper-cased before the lookup, so 'g' becomes 'G', is not found, and is
            // refused. 'a' becomes 'A' and is accepted.
            if ("0123456789ABCDEFabcdef".IndexOf(Char.ToUpper(e.KeyChar)) >= 0 || e.KeyChar == (int)Keys.Back)
            {
                e.Handled = false;//no error , input access
            }
            else
            {
                e.Handled = true;//has error , input be refused
            }
        }
        #endregion

        #region Button

        #region Mode

        #region Show DataGridView Content

        /// <summary>
        /// Rebuilds the port grid with one row per port, in model order. Grid row i therefore
        /// matches mySinglePortGateway[i], which the change handler relies on.
        /// </summary>
        private void DisplayPortSetting()
        {
            try
            {
                // The port count comes from the device type. If mySinglePortGateway has fewer
                // entries, the loop throws and the catch leaves the grid partly filled.
                int intMaxPortNum = DeviceTypeList.GetMaxValueFromPublicModeGroup(mintDeviceType);
                
                //display information
                dgvPortSetting.Rows.Clear();

                if (mySixPortGateway == null)
                    return;

                string strStartDeviceNum, strEndDeviceNum, strPortEnable, strFilterEnable;
                // isLoad is set only after Clear and the null check. The early return above
                // therefore never leaves it set.
                isLoad = true;
                for (int PortIndex = 0; PortIndex < intMaxPortNum; PortIndex++)
                {
                    SinglePortGateway single = mySixPortGateway.mySinglePortGateway[PortIndex];

                    strStartDeviceNum = single.bStartDeviceNum.ToString();
                    strEndDeviceNum = single.bEndDeviceNum.ToString();
                    // A flag above CsConst.bytTrue is written back into the model as
                    // CsConst.bytFalse before being used as an index into the column's items. This
                    // keeps the grid and the model in agreement.
                    if (single.bPortEnable > CsConst.bytTrue)
                    {
                        single.bPortEnable = CsConst.bytFalse;
                    }
                    strPortEnable = PortEnable.Items[(int)single.bPortEnable].ToString();
                    if (single.bFilterEnable > CsConst.bytTrue)
                    {
                        single.bFilterEnable = CsConst.bytFalse;
                    }
                    strFilterEnable = FilterEnable.Items[(int)single.bFilterEnable].ToString();
                    // The port is shown one-based, so model index 0 appears as port 1.
                    Object[] values = { PortIndex + 1, strStartDeviceNum, strEndDeviceNum, strPortEnable, strFilterEnable };

                    dgvPortSetting.Rows.Add(values);
                  
                }
            }
            catch
            { }
            // Runs after the catch, so isLoad is cleared even when a row fails to load.
            isLoad = false;
        }

        /// <summary>
        /// Lists the filter entries of the first myFilterInfos item whose bPort equals
        /// CurrentPortId. Nothing is listed when no item matches.
        /// </summary>
        private void DisplayFilterSetting()
        {
            try
            {
                int intMaxPortNum = DeviceTypeList.GetMaxValueFromPublicModeGroup(mintDeviceType);

                //display information
                dgvFilterSetting.Rows.Clear();

                if (mySixPortGateway == null)
                    return;

                if (mySixPortGateway.myFilterInfos == null)
                    return;
                // Highlights the first page button while the selected port is still the initial
                // one, before any page button has been clicked.
                if (this.CurrentPortId == CsConst.bytFalse)
                {
                    btnPage1.BackColor = Color.DeepSkyBlue;
                }
                isLoad = true;
                // Parsing throws on empty or non-numeric text. The catch then ends the method with
                // the grid empty.
                int Filter1 = System.Convert.ToInt32(txtFilterNum1.Text);
                int Filter2 = System.Convert.ToInt32(txtFilterNum2.Text);


                if (mySixPortGateway.myFilterInfos != null)
                {
                    for (int a = 0; a < mySixPortGateway.myFilterInfos.Count; a++)
                    {
                        if (mySixPortGateway.myFilterInfos[a].bPort == CurrentPortId)
                        {
                            int bytFilterNo;
                            string strFilterDeviceNum, strOperationCode;
                            string strOpCodeLow, strOpCodeHigh;
                            SinglePortGateway Filter = mySixPortGateway.myFilterInfos[a];
                            for (int j = 0; j < Filter.myFilterInfo.Count; j++)
                            {
                                // The first column shows bFilterNO minus one, so a stored 5
                                // appears as 4.
                                bytFilterNo = System.Convert.ToInt32(Filter.myFilterInfo[j].bFilterNO.ToString());
                                strFilterDeviceNum = Filter.myFilterInfo[j].bFilterDeviceNum.ToString();

                                // Each byte is written as two hex digits. High 0x01 and low 0x2A
                                // give "012A", which is the form the change handler parses back.
                                strOpCodeHigh = Filter.myFilterInfo[j].bOperationCodeHigh.ToString("X2");
                                strOpCodeLow = Filter.myFilterInfo[j].bOperationCodeLow.ToString("X2");
                                strOperationCode = strOpCodeHigh + strOpCodeLow;

                                // 255 marks a filter for all devices and ticks the "All filter"
                                // checkbox. Any other ID leaves it clear.
                                if (System.Convert.ToInt32(strFilterDeviceNum) == 255)
                                {
                                    bAllFilter = true;
                                }
                                else
                                {
                                    bAllFilter = false;
                                }

                                Object[] values = { bytFilterNo - 1, strFilterDeviceNum, strOperationCode, bAllFilter };
                                dgvFilterSetting.Rows.Add(values);
                            }
                            break;
                        }
                    }
                }

            }
            catch
            { }
            isLoad = false;
        }

        #endregion

        //down
        private void tsbDown_Click(byte bytTag)
        {
            try
            {
                //limit user ,not allow read and save in monitor mode
                bool IsReadOperation = CsConst.MyEditMode != CsConst.bytTrue;
                if (HDLPF.UploadOrReadGoOn(this.Text, bytTag, IsReadOperation) == false)
                {
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                // A new list holding exactly one 10-byte parameter array replaces any list left by
                // an earlier call.
                CsConst.MyUPload2DownLists = new List<byte[]>();
                string devStr = myDevName;
                string strID = devStr.Split('\\')[0].ToString();
                byte bytPC1 = byte.Parse(strID.Split('-')[0]);
                byte bytPC2 = byte.Parse(strID.Split('-')[1]);
                // The defaults of 1 are sent from the port tab. The filter tab sends the typed
                // range and the selected port instead.
                int Filter1=1;
                int Filter2=1;
                int intPortId = 1;
                MyActivePage = tabSixPortGateway.SelectedIndex + CsConst.bytTrue;
                if (tabSixPortGateway.SelectedTab.Name == "tabFilterSetting")
                {
                    Filter1 = System.Convert.ToInt32(txtFilterNum1.Text);
                    Filter2 = System.Convert.ToInt32(txtFilterNum2.Text);
                    intPortId = System.Convert.ToInt32(CurrentPortId);
                }
                // Type and index are each split into high and low bytes. For example,
                // mintDeviceType 300 gives 1 and 44. A typed filter number over 255 makes
                // Convert.ToByte throw, and the catch then skips the transfer.
                byte[] bytServerAdd0 = new byte[]
					{
						bytPC1, //0	pc id1
						bytPC2, //1	pc id2
						(byte)(mintDeviceType / 0x100),//2	DeviceType
						(byte)(mintDeviceType % 0x100),//3
						(byte)MyActivePage, //4	 
						(byte)(mintIDIndex / 0x100),//5
						(byte)(mintIDIndex % 0x100),//6
						System.Convert.ToByte(Filter1),//7
						System.Convert.ToByte(Filter2),//8
                        System.Convert.ToByte(intPortId)//9
					};
                CsConst.MyUPload2DownLists.Add(bytServerAdd0);

                // The redraw handler is attached only for reads, so a save does not refresh the
                // grids.
                CsConst.MyUpload2Down = bytTag;
                FrmDownloadShow frmdown = new FrmDownloadShow();
                if (CsConst.MyUpload2Down == CsConst.bytFalse)
                    frmdown.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);

                // Blocks until the transfer dialog closes. For reads, its FormClosing then calls
                // UpdateDisplayInformationAccordingly.
                frmdown.ShowDialog();
            }
            catch
            { }
        }
        #region 读取流量信息
        /// <summary>
        /// Requests flow data (0x1380) for the selected port. When the send returns true, bytes
        /// 27-28 and 29-30 of the receive buffer are read as two big-endian numbers. For example,
        /// 01 02 00 05 shows "258.5".
        /// </summary>
        private void btnRef_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] bytBytes = new byte[]{
											   this.CurrentPortId ,   //Port 
											   0
											    };
                if (CsConst.mySends.AddBufToSndList(bytBytes, 0x1380, SubNetID, DeviceID, false, true, true, false, mySixPortGateway.DevicestrIP))
                {
                    int Byte = CsConst.myReceiveTmp.myRevBuf[27] * 256 + CsConst.myReceiveTmp.myRevBuf[28];
                    int MSecond = CsConst.myReceiveTmp.myRevBuf[29] * 256 + CsConst.myReceiveTmp.myRevBuf[30];
                    lbRate.Text = Byte.ToString() + "." + MSecond.ToString();
                    HDLPF.InitialBufferAndWait300Mseconds();
                }
                // The read runs whether or not the flow request succeeded.
                tsbDown_Click(CsConst.bytFalse);
            }
            catch
            {

            }
        }
        #endregion
        //update the current display
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            // Chooses what to redraw from the selected tab's name. It is called directly with
            // nulls and also serves as the download dialog's FormClosing handler.
            switch (this.tabSixPortGateway.SelectedTab.Name)
            {
                case "tabPortSetting":
                    this.DisplayPortSetting();
                    break;
                case "tabFilterSetting":
                    this.DisplayFilterSetting();
                    break;
            }

        }
        #endregion

        private void tabSixPortGateway_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recomputed here so that the read flag and byte 4 of the parameter array refer to the
            // newly selected tab.
            MyActivePage = tabSixPortGateway.SelectedIndex + CsConst.bytTrue;
            // A tab not yet read is fetched in edit mode. Otherwise the cached model is redrawn.
            if (CsConst.MyEditMode == CsConst.bytTrue && mySixPortGateway.MyRead2UpFlags[MyActivePage - 1] == false)
            {
                this.tsbDown_Click(CsConst.bytFalse);
            }
            else
            { 
                this.UpdateDisplayInformationAccordingly(null, null); 
            }
        }

        /// <summary>
        /// Sends the same flow request as btnRef_Click, then reads again only in edit mode.
        /// </summary>
        private void cmbPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte[] bytBytes = new byte[]{
											   this.CurrentPortId ,   //Port 
											   0
											    };
            if (CsConst.mySends.AddBufToSndList(bytBytes, 0x1380, SubNetID, DeviceID, false, true, true, false, mySixPortGateway.DevicestrIP))
            {
                int Byte = CsConst.myReceiveTmp.myRevBuf[27] * 256 + CsConst.myReceiveTmp.myRevBuf[28];
                int MSecond = CsConst.myReceiveTmp.myRevBuf[29] * 256 + CsConst.myReceiveTmp.myRevBuf[30];
                lbRate.Text = Byte.ToString() + "." + MSecond.ToString();
                HDLPF.InitialBufferAndWait300Mseconds();
            }
            if (CsConst.MyEditMode == CsConst.bytTrue)
            {
                MyActivePage = tabSixPortGateway.SelectedIndex + CsConst.bytTrue;
                this.tsbDown_Click(CsConst.bytFalse);
            }
        }

        private void txtFilterNum1_Leave(object sender, EventArgs e)
        {
            // The start box is checked against 1 and the current end value. A non-numeric end
            // value makes Convert.ToInt32 throw here.
            string strFilter1 = txtFilterNum1.Text;
            int intFilter2 = System.Convert.ToInt32(txtFilterNum2.Text);
            if (HDLPF.IsRightNumStringMode(strFilter1, 1, intFilter2) == true)
            {
                txtFilterNum1.SelectionStart = txtFilterNum1.Text.Length;

            }
            else
            {

                // When the check fails: empty text becomes "1", and a value above 100 becomes
                // "100". Otherwise, for example start 8 with end 5, the end box is set to "8" and
                // focus returns to the start box.
                if (txtFilterNum1.Text == null || txtFilterNum1.Text == string.Empty)
                {
                    txtFilterNum1.Text = "1";
                }
                else
                {
                    if (System.Convert.ToInt32(txtFilterNum1.Text ) > 100)
                    {
                        txtFilterNum1.Text = "100";
                    }
                    else
                    {
                        txtFilterNum2.Text = txtFilterNum1.Text;
                        txtFilterNum1.Focus();
                        txtFilterNum1.SelectionStart = txtFilterNum1.Text.Length;
                    }
                }
            }
        }

        private void txtFilterNum2_Leave(object sender, EventArgs e)
        {
            string strFilter2 = txtFilterNum2.Text;
            int intFilter1 = System.Convert.ToInt32(txtFilterNum1.Text);

            // The text is replaced with what HDLPF.IsNumStringMode returns for bounds from the
            // start value to 100, and the caret is moved to its end.
            txtFilterNum2.Text = HDLPF.IsNumStringMode(strFilter2, intFilter1, 100);

            txtFilterNum2.SelectionStart = txtFilterNum2.Text.Length;
        }

        private void dgvPortSetting_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only the start and end device ID columns get the digits-only key filter.
            if (this.dgvPortSetting.CurrentCell.ColumnIndex == 1 ||
                this.dgvPortSetting.CurrentCell.ColumnIndex == 2)
            {
                e.Control.KeyPress += new KeyPressEventHandler(txtFilterNum_KeyPress);
            }
        }

        private void dgvFilterSetting_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Column 1, the device ID, takes digits only. Column 2, the operation code, takes hex
            // digits only.
            if (this.dgvFilterSetting.CurrentCell.ColumnIndex == 1 )
            {
                e.Control.KeyPress += new KeyPressEventHandler(txtFilterNum_KeyPress);
            }
            if (this.dgvFilterSetting.CurrentCell.ColumnIndex == 2)
            {
                e.Control.KeyPress += new KeyPressEventHandler(OperationCode_KeyPress);
            }
        }

        /// <summary>
        /// Copies an edited cell into every selected row and into the model entry with the same
        /// index. It then writes the edited row itself once more, in case that row is not selected.
        /// </summary>
        private void dgvPortSetting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Returns during DisplayPortSetting, so building rows never writes back into the
                // model.
                if (isLoad) return;
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (mySixPortGateway == null || mySixPortGateway.mySinglePortGateway == null)
                {
                    return;
                }
                if (dgvPortSetting[e.ColumnIndex, e.RowIndex].Value == null || dgvPortSetting[e.ColumnIndex, e.RowIndex].Value.ToString() == null)
                {
                    return;
                }
                for (int i = 0; i < dgvPortSetting.SelectedRows.Count; i++)
                {
                    string strinfo = "";
                    // Uses the selected row's grid index as the model index. This works because
                    // rows are added in port order.
                    SinglePortGateway port = mySixPortGateway.mySinglePortGateway[dgvPortSetting.SelectedRows[i].Index];
                    switch (e.ColumnIndex)
                    {
                        case 1:
                            strinfo = dgvPortSetting[1, dgvPortSetting.SelectedRows[i].Index].Value.ToString();
                            // A typed ID above 255, such as 300, resets the cell to 1 before it is
                            // stored. MaxInputLength limits input to three digits.
                            if (System.Convert.ToInt32(strinfo) > 255)
                                dgvPortSetting[e.ColumnIndex, e.RowIndex].Value = 1;
                            port.bStartDeviceNum = System.Convert.ToByte(dgvPortSetting[1, e.RowIndex].Value.ToString());
                            break;
                        case 2:
                            strinfo = dgvPortSetting[2, dgvPortSetting.SelectedRows[i].Index].Value.ToString();
                            if (System.Convert.ToInt32(strinfo) > 255)
                                dgvPortSetting[2, e.RowIndex].Value = 1;
                            port.bEndDeviceNum = System.Convert.ToByte(dgvPortSetting[2, e.RowIndex].Value.ToString());
                            break;
                        case 3:
                            // Stores the position of the chosen text in the column's items, so
                            // "Valid" is stored as 1.
                            port.bPortEnable = System.Convert.ToByte(PortEnable.Items.IndexOf(dgvPortSetting[3, e.RowIndex].Value.ToString()));
                            break;
                        case 4:
                            port.bFilterEnable = System.Convert.ToByte(FilterEnable.Items.IndexOf(dgvPortSetting[4, e.RowIndex].Value.ToString()));
                            break;
                    }
                    // Gives every selected row the edited cell's value, so one edit applies to the
                    // whole selection.
                    dgvPortSetting.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvPortSetting[e.ColumnIndex, e.RowIndex].Value;//全选赋值
                }
                if (e.ColumnIndex == 1)
                {
                    string strinfo = dgvPortSetting[1, e.RowIndex].Value.ToString();
                    if (System.Convert.ToInt32(strinfo) > 255)
                        dgvPortSetting[e.ColumnIndex, e.RowIndex].Value = 1;
                    mySixPortGateway.mySinglePortGateway[e.RowIndex].bStartDeviceNum = System.Convert.ToByte(dgvPortSetting[1, e.RowIndex].Value.ToString());
                }
                else if (e.ColumnIndex == 2)
                {
                    string strinfo = dgvPortSetting[2, e.RowIndex].Value.ToString();
                    if (System.Convert.ToInt32(strinfo) > 255)
                        dgvPortSetting[2, e.RowIndex].Value = 1;
                    mySixPortGateway.mySinglePortGateway[e.RowIndex].bEndDeviceNum = System.Convert.ToByte(dgvPortSetting[2, e.RowIndex].Value.ToString());
                }
                else if (e.ColumnIndex == 3)
                {
                    mySixPortGateway.mySinglePortGateway[e.RowIndex].bPortEnable = System.Convert.ToByte(PortEnable.Items.IndexOf(dgvPortSetting[3, e.RowIndex].Value.ToString()));
                }
                else if (e.ColumnIndex == 4)
                {
                    mySixPortGateway.mySinglePortGateway[e.RowIndex].bFilterEnable = System.Convert.ToByte(FilterEnable.Items.IndexOf(dgvPortSetting[4, e.RowIndex].Value.ToString()));
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes filter grid edits into the myFilterInfos entry of the selected port. Grid row i
        /// maps to myFilterInfo[i], in the order DisplayFilterSetting added them.
        /// </summary>
        private void dgvFilterSetting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Blank values are ignored, so clearing a cell leaves the model unchanged.
                if (isLoad) return;
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (mySixPortGateway == null || mySixPortGateway.myFilterInfos == null)
                {
                    return;
                }
                if (dgvFilterSetting[e.ColumnIndex, e.RowIndex].Value == null || dgvFilterSetting[e.ColumnIndex, e.RowIndex].Value.ToString() == "")
                {
                    return;
                }
                SinglePortGateway PortChoose = null;
                // Only the first entry for the selected port is edited, the same entry that
                // DisplayFilterSetting shows.
                for (int i = 0; i < mySixPortGateway.myFilterInfos.Count; i++)
                {
                    if (mySixPortGateway.myFilterInfos[i].bPort == this.CurrentPortId)
                    {
                        PortChoose = mySixPortGateway.myFilterInfos[i];
                        break;
                    }
                }
                if (PortChoose != null)
                {
                    for (int i = 0; i < dgvFilterSetting.SelectedRows.Count; i++)
                    {
                        switch (e.ColumnIndex)
                        {
                            case 1:
                                // The value from the edited row is applied to each selected row's
                                // filter. An ID above 255 is first reset to 1.
                                if (System.Convert.ToInt32(dgvFilterSetting[1, e.RowIndex].Value.ToString()) > 255)
                                    dgvFilterSetting[1, e.RowIndex].Value = 1;
                                PortChoose.myFilterInfo[dgvFilterSetting.SelectedRows[i].Index].bFilterDeviceNum = System.Convert.ToByte(System.Convert.ToInt32(dgvFilterSetting[1, e.RowIndex].Value.ToString()));
                                break;
                            case 2:
                                // The code is left-padded to four hex digits. "2A" becomes "002A",
                                // giving a high byte of 0x00 and a low byte of 0x2A.
                                PortChoose.myFilterInfo[dgvFilterSetting.SelectedRows[i].Index].bOperationCodeHigh = System.Convert.ToByte(System.Convert.ToInt32(dgvFilterSetting[2, e.RowIndex].Value.ToString().PadLeft(4, '0').Substring(0, 2), 16));
                                PortChoose.myFilterInfo[dgvFilterSetting.SelectedRows[i].Index].bOperationCodeLow = System.Convert.ToByte(System.Convert.ToInt32(dgvFilterSetting[2, e.RowIndex].Value.ToString().PadLeft(4, '0').Substring(2, 2), 16));
                                break;
                            // Ticking the All filter box writes 255 as the device ID, clearing it
                            // writes 1, the ID that column 1 falls back to. DisplayFilterSetting
                            // ticks the box for exactly 255.
                            case 3:
                                dgvFilterSetting[1, dgvFilterSetting.SelectedRows[i].Index].Value = System.Convert.ToBoolean(dgvFilterSetting[3, e.RowIndex].Value) ? 255 : 1;
                                PortChoose.myFilterInfo[dgvFilterSetting.SelectedRows[i].Index].bFilterDeviceNum = System.Convert.ToByte(System.Convert.ToInt32(dgvFilterSetting[1, dgvFilterSetting.SelectedRows[i].Index].Value.ToString()));
                                break;
                        }
                        // Copies the edited cell into every selected row, so one edit applies to
                        // the whole selection.
                        dgvFilterSetting.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvFilterSetting[e.ColumnIndex, e.RowIndex].Value;//全选赋值
                    }
                    // The edited row is written once more, in case it is not part of the
                    // selection.
                    if (e.ColumnIndex == 1)
                    {
                        if (System.Convert.ToInt32(dgvFilterSetting[1, e.RowIndex].Value.ToString()) > 255)
                            dgvFilterSetting[1, e.RowIndex].Value = 1;
                        PortChoose.myFilterInfo[e.RowIndex].bFilterDeviceNum = System.Convert.ToByte(System.Convert.ToInt32(dgvFilterSetting[1, e.RowIndex].Value.ToString()));
                    }
                    else if (e.ColumnIndex == 2)
                    {
                        PortChoose.myFilterInfo[e.RowIndex].bOperationCodeHigh = System.Convert.ToByte(System.Convert.ToInt32(dgvFilterSetting[2, e.RowIndex].Value.ToString().PadLeft(4, '0').Substring(0, 2), 16));
                        PortChoose.myFilterInfo[e.RowIndex].bOperationCodeLow = System.Convert.ToByte(System.Convert.ToInt32(dgvFilterSetting[2, e.RowIndex].Value.ToString().PadLeft(4, '0').Substring(2, 2), 16));
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        dgvFilterSetting[1, e.RowIndex].Value = System.Convert.ToBoolean(dgvFilterSetting[3, e.RowIndex].Value) ? 255 : 1;
                        PortChoose.myFilterInfo[e.RowIndex].bFilterDeviceNum = System.Convert.ToByte(System.Convert.ToInt32(dgvFilterSetting[1, e.RowIndex].Value.ToString()));
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Commits as soon as the cell becomes dirty. Combo box changes then raise CellValueChanged
        /// at once, not only when the cell loses focus.
        /// </summary>
        private void dgvPortSetting_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvPortSetting.IsCurrentCellDirty)//若单元格的值被修改
            {
                dgvPortSetting.CommitEdit(DataGridViewDataErrorContexts.Commit);//提交给DataGridView
            }
        }

        /// <summary>
        /// Lets a click on the "All filter" checkbox reach CellValueChanged immediately.
        /// </summary>
        private void dgvFilterSetting_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvFilterSetting.IsCurrentCellDirty)//若单元格的值被修改
            {
                dgvFilterSetting.CommitEdit(DataGridViewDataErrorContexts.Commit);//提交给DataGridView
            }
        }

        /// <summary>
        /// Reads the current tab again from the device.
        /// </summary>
        private void btnRef1_Click(object sender, EventArgs e)
        {
            this.tsbDown_Click(CsConst.bytFalse);
        }

        /// <summary>
        /// Saves through the same transfer path, using CsConst.bytTrue.
        /// </summary>
        private void btnSave1_Click(object sender, EventArgs e)
        {
            this.tsbDown_Click(CsConst.bytTrue);
        }

        private void btnSaveAndClose1_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves first, then closes the Form that is the parent of this form's parent
                // Panel. If the form is not hosted that way, the cast gives null and the catch
                // leaves it open.
                this.tsbDown_Click(CsConst.bytTrue);

                (((this.Parent as System.Windows.Forms.Panel).Parent) as Form).Close();
                
            }
            catch
            { }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void txtFilterNum2_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void txtFilterNum2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            { 
                // Pressing Enter in the end box requests flow data and then reads the filter
                // range.
                if (e.KeyCode == Keys.Enter)
	            {
                    btnRef_Click(null, null);
                } 
            }
            catch
            { }
        }

        /// <summary>
        /// Shared by all six page buttons. Tags "1" to "6" give CurrentPortId 0 to 5.
        /// </summary>
        private void btnPage1_Click(object sender, EventArgs e)
        {
            try
            {
                byte bytPage = System.Convert.ToByte((sender as Button).Tag.ToString());
                this.CurrentPortId = System.Convert.ToByte(bytPage - 1);
                for (int i = 1; i <= 6; i++)
                {
                    // Finds each page button by name and highlights only the clicked one. The
                    // others are reset to the panel's background colour.
                    Button btnPage = this.tbPageList.Controls.Find("btnPage" + i.ToString(), true)[0] as Button;
                    if (btnPage.Tag.ToString().Equals(bytPage.ToString()))
                    {
                        btnPage.BackColor = Color.DeepSkyBlue;
                    }
                    else
                    {
                        btnPage.BackColor = this.tbPageList.BackColor;
                    }
                }
                // Redraws the selected tab, so the filter grid shows the new port's cached entries
                // without a device read.
                this.UpdateDisplayInformationAccordingly(null, null);
            }
            catch
            { }
        }
        #endregion

        #endregion
    }
}
