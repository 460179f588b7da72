/*
 * Edits one wireless receiver's settings held in a shared WirelessReceiver object. The basic tab
 * covers the control way, up to eight 16-bit addresses and a minimum dimming value; the button tab
 * covers key names and modes per address and page. Edit handlers write straight into that object,
 * but they return early while isRead is set, because the show methods repopulate controls and
 * would otherwise echo loaded values back. Reading and saving both go through tsbDown_Click, which
 * queues a 9-byte request and runs FrmDownloadShow modally. MyRead2UpFlags decides whether a tab
 * or selection change reads from the device or only redraws the cached object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmWirelessReceiver : Form
    {
        /// <summary>
        /// Parsed from the "subnet-device" prefix of the name and used as the target of the direct
        /// command in btnViewRemoteControlAddress_Click.
        /// </summary>
        private byte SubNetID;
        private byte DeviceID;
        /// <summary>
        /// Set while the show methods fill controls, so change handlers do not write the loaded
        /// values back into the object.
        /// </summary>
        private bool isRead = false;
        private WirelessReceiver oWirelessReceiver = null;
        private string mystrName = string.Empty;
        /// <summary>
        /// Packed into the request bytes and compared with FrmKeyTargets.DIndex to find an already
        /// open targets window.
        /// </summary>
        public int mintIDIndex = -1;
        private int mywdDeviceType = 0;

        /// <summary>
        /// 1 for the basic tab and 2 for the button tab; MyActivePage - 1 is the index into
        /// MyRead2UpFlags.
        /// </summary>
        private int MyActivePage = 0;

        public FrmWirelessReceiver()
        {
            InitializeComponent();
        }

        /// <summary>
        /// strName must start with "subnet-device" before any backslash; for example "1-25\Room"
        /// gives SubNetID 1 and DeviceID 25. A missing part or a number above 255 makes
        /// Convert.ToByte throw here.
        /// </summary>
        public FrmWirelessReceiver(WirelessReceiver oTmp, string strName, int intIndex, int intDeviceType)
        {
            InitializeComponent();
            oWirelessReceiver = oTmp;
            mystrName = strName;
            mintIDIndex = intIndex;
            mywdDeviceType = intDeviceType;

            string strDevice = strName.Split('\\')[0].ToString();
            SubNetID = Convert.ToByte(strDevice.Split('-')[0]);
            DeviceID = Convert.ToByte(strDevice.Split('-')[1]);

            tsplbDeviceRemark.Text = strName;
            this.Text = strName;
        }

        private void FrmWirelessReceiver_Load(object sender, EventArgs e)
        {
            #region show subnet lists box
            // Only types in the Special325 list get the control way choice and address boxes 5 to
            // 8; all other types show four addresses.
            pnlWay.Visible = WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains(mywdDeviceType);
            lb5.Visible  =
            txtAdress5.Visible =
            lb6.Visible =
            txtAdress6.Visible = 
            lb7.Visible = 
            txtAdress7.Visible =
            lb8.Visible =
            txtAdress8.Visible = WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains(mywdDeviceType);
            #endregion

            // Special2000 types lose the dimming setting, the button status dialog and the Mode
            // column.
            if (WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains(mywdDeviceType))
            {
                grbDimmingValue.Visible = false;
                btnButtonsStatus.Visible = false;
                clK3.Visible = false;
            }

            // Defaults are 4 addresses and 2 pages, and Special325 raises them to 8 and 6. The
            // Special2000 branch keeps the default page count.
            int intPage = 2;
            int devData = 4;
            if (WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains(mywdDeviceType))
            {
                devData = 8;
                intPage = 6;
            }
            else if (WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains(mywdDeviceType))
                intPage = 2;

            // Both combos list 1..n, so their SelectedIndex is the zero-based address or page used
            // everywhere below.
            cmbAddress.Items.Clear();
            for (int i = 0; i < devData; i++)
                cmbAddress.Items.Add(i + 1);

            cmbPage.Items.Clear();
            for (int i = 0; i < intPage; i++)
                cmbPage.Items.Add(i + 1);

            // The list is not in key order, and that is harmless. Loading maps a stored mode to
            // its INI text and matches by text, and saving converts the text back, so order only
            // affects what the dropdown shows.
            clK3.Items.Clear();
            clK3.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00000", ""));
            clK3.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00002", ""));
            clK3.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00003", ""));
            clK3.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00001", ""));
            clK3.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00004", ""));
            clK3.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00005", ""));
            clK3.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00007", ""));
        }

        /// <summary>
        /// bytTag 0 reads from the device and 1 writes to it. Outside edit mode 1 nothing is sent:
        /// a read only redraws from the cached object, and a save does nothing.
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    string strDevice = mystrName.Split('\\')[0].ToString();
                    byte SubnetID = byte.Parse(strDevice.Split('-')[0]);
                    byte DeviceID = byte.Parse(strDevice.Split('-')[1]);
                    int intMax = DeviceTypeList.GetMaxValueFromPublicModeGroup(mywdDeviceType);
                    int intAssignment = 0;
                    // On the basic tab the last request byte is four times the per-page key count.
                    // On the button tab it is replaced by the one-based page.
                    int intKeyPage = intMax * 4;
                    if (tabWirelessReceiver.SelectedTab.Name == "tabBasicInformation")
                    {
                        MyActivePage = 1;
                    }
                    else if (tabWirelessReceiver.SelectedTab.Name == "tabButtonAssignment")
                    {
                        // A default selection is forced so intAssignment and intKeyPage are never
                        // -1, which would become 255 in the byte casts.
                        if (cmbPage.Items.Count > 0 && cmbPage.SelectedIndex < 0) cmbPage.SelectedIndex = 0;
                        if (cmbAddress.Items.Count > 0 && cmbAddress.SelectedIndex < 0) cmbAddress.SelectedIndex = 0;

                        MyActivePage = 2;
                        intAssignment = cmbAddress.SelectedIndex;
                        intKeyPage = cmbPage.SelectedIndex + 1;
                    }

                    // Request layout is subnet, device, type high, type low, active page, index
                    // high, index low, address, page. For example, device type 300 gives the bytes
                    // 1 and 44.
                    byte[] bytData = new byte[9] { SubnetID, DeviceID, (byte)(mywdDeviceType / 256), (byte)(mywdDeviceType % 256), (byte)MyActivePage, (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256), (byte)intAssignment, (byte)intKeyPage };
                    CsConst.MyUPload2DownLists.Add(bytData);
                    CsConst.MyUpload2Down = bytTag;

                    // Only reads hook FormClosing, so the active tab is redrawn from the freshly
                    // read object once the dialog closes.
                    var frdialog = new FrmDownloadShow();
                    if (CsConst.MyUpload2Down == 0)
                        frdialog.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                    frdialog.ShowDialog();
                }
                else
                {
                    if (bytTag == 0)
                    {
                        UpdateDisplayInformationAccordingly(null, null);
                    }
                }
            }
            catch { }
        }
        
        /// <summary>
        /// Used both as the dialog's FormClosing handler and directly with nulls. Toggling TopMost
        /// around Activate pulls this form in front again after the modal dialog.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            switch (tabWirelessReceiver.SelectedTab.Name)
            {
                case "tabBasicInformation":
                    showWirelessBasic();
                    break;
                case "tabButtonAssignment":
                    showButtonAssiginment();
                    break;
            }

            Cursor.Current = Cursors.Default;

            TopMost = true;
            WindowState = FormWindowState.Normal;
            this.BringToFront();    
            Activate();
            TopMost = false;
        }

        /// <summary>
        /// Each address is two consecutive bytes of ArrayAdress, pair i*2 and i*2+1 for box i+1.
        /// Controls.Find searches nested controls, and the hidden boxes 5 to 8 are still filled.
        /// Any exception leaves the remaining controls as they were.
        /// </summary>
        private void showWirelessBasic()
        {
            isRead = true;

            try
            {
                #region send buffer
                if (oWirelessReceiver.ControlWay == 1)
                    rdoNew.Checked = true;
                else rdoOld.Checked = true;

                byte[] bytTmp = new byte[2];
                for (int i = 0; i < 8; i++)
                {
                    bytTmp[0] = oWirelessReceiver.ArrayAdress[i * 2];
                    bytTmp[1] = oWirelessReceiver.ArrayAdress[i * 2 + 1];
                    int intTmp = GlobalClass.ByteToInt32(bytTmp, 0, 2);

                    var myControl = this.Controls.Find("txtAdress" + (i + 1).ToString(), true);
                    TextBox txtTmp  = myControl[0] as TextBox ;       
                    txtTmp.Text = intTmp.ToString();
                }

                hScrollBarDimmingValue.Value = oWirelessReceiver.DimmingValue;
                #endregion

            }
            catch { }
            isRead = false;
        }

        /// <summary>
        /// Fills one row per key for the address whose AddressID equals the selected address index.
        /// Keys are stored with a fixed stride of 8 per page: page index 2, row 4 reads key 2*8+3 =
        /// 19. With no page selected, Convert.ToByte(-1) throws and the grid stays cleared.
        /// </summary>
        private void showButtonAssiginment()
        {
            isRead = true;
            try
            {
                if (oWirelessReceiver == null) return;
                if (oWirelessReceiver.MyAddress == null || oWirelessReceiver.MyAddress.Count == 0)
                    return;
                int MaxPerPage = DeviceTypeList.GetMaxValueFromPublicModeGroup(mywdDeviceType);
                dgvKey.Rows.Clear();
                byte pageIndex = Convert.ToByte(cmbPage.SelectedIndex );
                foreach (WirelessReceiver.Address oAddress in oWirelessReceiver.MyAddress)
                {
                    if (oAddress.AddressID == cmbAddress.SelectedIndex)
                    {
                        for (int kk = 0; kk < MaxPerPage; kk++)
                        {
                            RENVETOButton oKey = oAddress.WirelessReceiverKey[pageIndex * 8 + kk];
                            string radioX;
                            // The INI key is "000" plus the mode as two digits, so mode 3 looks up
                            // "00003". Texts not in the dropdown fall back to its first item, so
                            // the combo cell never holds an invalid value.
                            radioX = CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + oKey.Mode.ToString("D2"), "");

                            if( ! clK3.Items.Contains(radioX))
                                  radioX = clK3.Items[0].ToString();
                            object[] value ={ 
                                (kk + 1).ToString(),
                                oKey.Remark, 
                                radioX 
                                   };
                            dgvKey.Rows.Add(value);
                        }
                        break;
                    }
                }
            }
            catch { }
            isRead = false;
        }

        #region tab button 1
        /// <summary>
        /// Shared by all eight address boxes; Tag 1..8 selects the byte pair. The text is first
        /// clamped by IsNumStringMode to 0..65534, then stored high byte first. For example, Tag 3
        /// with 1000 (0x03E8) sets ArrayAdress[4] = 0x03 and ArrayAdress[5] = 0xE8.
        /// </summary>
        private void txtAdress1_TextChanged(object sender, EventArgs e)
        {
            if (isRead) return;

            if (oWirelessReceiver == null) return;

            try
            {
                string strContent = (sender as TextBox).Text;
                (sender as TextBox).Text = HDLPF.IsNumStringMode(strContent, 0L, 65534L);
                int intIndex = Convert.ToInt32((sender as TextBox).Tag.ToString());
                //0 1,  2 3 ,  4 5, .......
                oWirelessReceiver.ArrayAdress[intIndex * 2 - 2] = (byte)((Convert.ToInt32((sender as TextBox).Text) & 0xFF00)>>8);
                oWirelessReceiver.ArrayAdress[intIndex * 2 - 1] = (byte)(Convert.ToInt32((sender as TextBox).Text) & 0x00FF);
            }
            catch { }

        }

        /// <summary>
        /// Shared by both radios. Tag 0 is Old and 1 is New, and only the radio becoming checked
        /// writes, because unchecking the other one fires too.
        /// </summary>
        private void rdoOld_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead) return;

            if (oWirelessReceiver == null) return;

            try
            {
                if ((sender as RadioButton).Checked)
                    oWirelessReceiver.ControlWay = Convert.ToByte((sender as RadioButton).Tag.ToString());   
            }
            catch { }
        }
        #endregion

        #region tab button 2
        private void hScrollBarDimmingValue_ValueChanged(object sender, EventArgs e)
        {
            // The label updates even while loading so it always matches the bar; only the write to
            // the object is guarded.
            lbDimmingValue.Text = hScrollBarDimmingValue.Value.ToString() + "%";

            if (isRead) return;

            if (oWirelessReceiver == null) return;

            try
            {
                oWirelessReceiver.DimmingValue = Convert.ToByte(hScrollBarDimmingValue.Value.ToString());
            }
            catch { }
        }
        #endregion

        #region tab button 3
        /// <summary>
        /// Changing SelectedIndex raises cmbPage_SelectedIndexChanged, which redraws or reads the
        /// new page.
        /// </summary>
        private void Next_Click(object sender, EventArgs e)
        {
            if (cmbPage.SelectedIndex < cmbPage.Items.Count - 1)
                cmbPage.SelectedIndex += 1;
        }

        private void Pre_Click(object sender, EventArgs e)
        {
            if (cmbPage.SelectedIndex > 0)
                cmbPage.SelectedIndex -= 1;
        }

        /// <summary>
        /// Writes an edited name or mode back to the key list of the selected address. The value is
        /// first copied to every selected row, and each copy raises this handler again for that
        /// row, so each selected key gets updated. Column 0 is read-only and is ignored.
        /// </summary>
        private void dgvKey_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                // Clearing a cell yields null; replacing it with an empty string keeps the
                // ToString calls below from throwing.
                if (dgvKey[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvKey[e.ColumnIndex, e.RowIndex].Value = "";

                for (int i = 0; i < dgvKey.SelectedRows.Count; i++)
                {
                    dgvKey.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvKey[e.ColumnIndex, e.RowIndex].Value;
                }

                List<RENVETOButton> oKeys = null;
                for (int i = 0; i < oWirelessReceiver.MyAddress.Count; i++)
                {
                    if (oWirelessReceiver.MyAddress[i].AddressID == Convert.ToInt32(cmbAddress.SelectedIndex))
                    {
                        oKeys = oWirelessReceiver.MyAddress[i].WirelessReceiverKey;
                        break;
                    }
                }

                if (oKeys != null)
                {
                    switch (e.ColumnIndex)
                    {
                        case 1:
                            string strName = dgvKey[1, e.RowIndex].Value.ToString(); ;

                            // This offset uses the same fixed stride of 8 as loading, so it lands
                            // on the key shown in this row.
                            oKeys[e.RowIndex + cmbPage.SelectedIndex * 8].Remark = strName;
                            oKeys[e.RowIndex + cmbPage.SelectedIndex * 8].isSaveRemark = true;

                            break;
                        case 2:

                            byte bytTmp = ButtonMode.ConvertorKeyModesToPublicModeGroup(dgvKey[2, e.RowIndex].Value.ToString());

                            oKeys[e.RowIndex + cmbPage.SelectedIndex * 8].Mode = bytTmp;
                            break;
                    }
                }
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reads from the device while flag 0 is unset; otherwise the page is redrawn from the
        /// cached keys.
        /// </summary>
        private void cmbPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;

            if (!oWirelessReceiver.MyRead2UpFlags[0])
            {
                tsbDown_Click(0);
            }
            else
                showButtonAssiginment();
        }
        #endregion

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        private void btnSaveKey_Click(object sender, EventArgs e)
        {
            tsbDown_Click(1);
        }

        /// <summary>
        /// Saves first, then closes the form that hosts this one through a Panel. If that parent
        /// chain does not exist, the exception is swallowed after the save.
        /// </summary>
        private void btnSaveAndClose2_Click(object sender, EventArgs e)
        {
            try
            {
                tsbDown_Click(1);

                ((this.Parent as System.Windows.Forms.Panel).Parent as Form).Close();  

            }
            catch { }
        }

        /// <summary>
        /// First display: the basic tab is shown, so it is read from the device unless flag 0 says
        /// it was already read.
        /// </summary>
        private void FrmWirelessReceiver_Shown(object sender, EventArgs e)
        {
            MyActivePage = 1;
            if (!oWirelessReceiver.MyRead2UpFlags[0])
            {
                tsbDown_Click(0);
            }
            else
            {
                UpdateDisplayInformationAccordingly(null, null);
            }
        }

        /// <summary>
        /// Reads the newly selected tab only the first time, judged by its MyRead2UpFlags entry;
        /// later visits redraw from the cache.
        /// </summary>
        private void tabWirelessReceiver_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabWirelessReceiver.SelectedTab.Name == "tabBasicInformation")
            {
                MyActivePage = 1;
            }
            else if (tabWirelessReceiver.SelectedTab.Name == "tabButtonAssignment")
            {
                MyActivePage = 2;
            }

            if (!oWirelessReceiver.MyRead2UpFlags[MyActivePage - 1])
                tsbDown_Click(0);
            else
                UpdateDisplayInformationAccordingly(null, null);
        }

        #region Old buttons assignment

        /// <summary>
        /// Passes the zero-based address and the one-based page.
        /// </summary>
        private void btnButtonsStatus_Click(object sender, EventArgs e)
        {
            var frdialog = new FrmWireLessReceiverButtonStatus(oWirelessReceiver, mystrName, cmbAddress.SelectedIndex, cmbPage.SelectedIndex + 1, mywdDeviceType);
            frdialog.ShowDialog();
        }

        /// <summary>
        /// Only one targets window per mintIDIndex is kept; an existing one is brought forward
        /// instead of opening a second. With no current row, the dereference throws and nothing
        /// opens.
        /// </summary>
        private void btnCMD_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbPage.SelectedIndex < 0) return;

                Form fr = null;
                bool isOpen = true;
                foreach (Form oForm in Application.OpenForms)
                {
                    if (oForm.Name == "FrmKeyTargets")
                    {
                        if ((oForm as FrmKeyTargets).DIndex == mintIDIndex)
                        {
                            fr = oForm;

                            fr.TopMost = true;
                            fr.WindowState = FormWindowState.Normal;
                            fr.Activate();
                            fr.TopMost = false;

                            isOpen = false;
                            break;
                        }
                    }
                }

                if (isOpen)
                {
                    // The zero-based key index is the row ID plus page*8, minus 1. For example,
                    // row ID 3 on page index 1 gives parentID 11, and key 10 is passed.
                    int parentID = Convert.ToInt32(dgvKey[0, dgvKey.CurrentRow.Index].Value.ToString()) + cmbPage.SelectedIndex * 8;
                    FrmKeyTargets oTmp = new FrmKeyTargets(mystrName,  oWirelessReceiver, cmbAddress.SelectedIndex, parentID - 1, mywdDeviceType, null);
                    oTmp.Show();
                }
            }
            catch { }
        }

        private void cmbAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;

            try
            {
                // Redrawn from the cache first, then read from the device if that page or this
                // address has not been read yet.
                showButtonAssiginment();

                if (!oWirelessReceiver.MyRead2UpFlags[MyActivePage - 1] || !oWirelessReceiver.MyAddress.Exists(a => a.AddressID == cmbAddress.SelectedIndex))
                    tsbDown_Click(0);
            }
            catch { }     
        }
        #endregion

        /// <summary>
        /// Sends command 0xe2b0 directly to this device. On success it waits, then reads two bytes
        /// at offsets 25 and 26 of the last received buffer as the address to show.
        /// </summary>
        private void btnViewRemoteControlAddress_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.mySends.AddBufToSndList(null , 0xe2b0 , SubNetID , DeviceID ,false , true , true ,CsConst.minAllWirelessDeviceType.Contains (mywdDeviceType ) ,oWirelessReceiver.DevicestrIP))   
                {//0xe2b0
                    HDLUDP.TimeBetwnNext(1);

                    int iKeyCommandCodeFormsAddress = GlobalClass.ByteToInt32(new byte[] 
                       {   CsConst.myReceiveTmp.myRevBuf[25], 
                           CsConst.myReceiveTmp.myRevBuf[26]
                       }, 0, 2);

                    lbViewRemoteControlAddress.Text = "Address " + iKeyCommandCodeFormsAddress.ToString();
                }
            }
            catch { }
        }

        /// <summary>
        /// Commits each edit at once, so a combo-box choice raises CellValueChanged immediately
        /// instead of when the cell loses focus.
        /// </summary>
        private void dgvKey_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvKey.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

    }

}
