/*
 * Event handlers for a form whose device tabs each hold a grid of rows: lighting, relay, DMX,
 * curtain and buttons. Each row has a remark in column 3 and numeric values in columns 0, 1, 2, 7
 * and 9. Changing tabs loads each tab's rows once, guarded by per-tab flags. The SaveRemark
 * methods turn rows into byte packets in the shared CsConst.MyUPload2DownLists, set
 * CsConst.MyUpload2Down to 9 and only then open a download dialog. Context-menu handlers read the
 * current row, find the matching device object in the CsConst collections, load its keys when none
 * are cached and open an editor or key-target window for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using ZalteRo.PublicClass;


namespace ZalteRo
{
    public partial class FrmEasyDesign : Form
    {
        /// <summary>
        /// Asks for a file path and records its name and folder in CsConst. It removes any file
        /// already at that path, then runs FrmProcess modally with this form as owner.
        /// CsConst.bytAryTmp gets a new empty list before the process window opens and is set back
        /// to null afterwards.
        /// </summary>
        private void tsbDrag_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancelling the dialog skips all of the work, but the reset of bytAryTmp after
                // the try still runs.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    CsConst.bytAryTmp = new List<List<int[]>>();
                    string strName = saveFileDialog1.FileName.ToString();
                    // The file name and the folder it is in are stored separately.
                    CsConst.mstrInputString = Path.GetFileName(strName);
                    CsConst.mstcurCardID = Path.GetDirectoryName(strName);
                    // The old file is removed before FrmProcess is shown, so that window starts
                    // with no file at the chosen path.
                    if (File.Exists(saveFileDialog1.FileName))
                    {
                        File.Delete(saveFileDialog1.FileName);
                    }

                    FrmProcess frmProcess = new FrmProcess(this);
                    frmProcess.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            // Placed after the try/catch so the shared list is cleared on success, on cancel and
            // after an exception alike.
            CsConst.bytAryTmp = null;
        }

        /// <summary>
        /// Toggles the sender button between two states kept in its Tag: 0 shows image 0 with
        /// controls not shown, 1 shows image 1 with controls shown. Every click first hides all
        /// controls of the targets view, whichever way the toggle then goes.
        /// </summary>
        private void tsbEditTarget_Click(object sender, EventArgs e)
        {
            try
            {
                TargetTemplates.myTagetsView.setAllControlVisible(false);

                // A Tag other than 0 or 1 matches neither branch, so the button keeps its state
                // after the controls are hidden. A sender that is not a ToolStripButton throws
                // here, and the empty catch ignores it.
                int intTag = Convert.ToInt32((sender as ToolStripButton).Tag);
                if (intTag == 0)
                {
                    (sender as ToolStripButton).Tag = 1;
                    (sender as ToolStripButton).Image = imgList2.Images[1];
                    TargetTemplates.myTagetsView.isShowControls = true;
                }
                else if (intTag == 1)
                {
                    (sender as ToolStripButton).Tag = 0;
                    (sender as ToolStripButton).Image = imgList2.Images[0];
                    TargetTemplates.myTagetsView.isShowControls = false;
                }
            }
            catch { }
        }

        private void tsR1_Click(object sender, EventArgs e)
        {
            // Calls the same loader the relay tab uses on its first visit, with argument 2. Here
            // it runs on every click, not only once.
            getLightingList(2);
        }

        private void tsD1_Click(object sender, EventArgs e)
        {
            // Calls the same loader as the first visit to tabPage6, with argument 3, but reloads
            // on every click.
            getLightingList(3);
        }

        /// <summary>
        /// Loads a tab's data only the first time that tab is shown, using MyRead2UpFlags slot (tab
        /// number - 1) as the loaded marker. Example: picking tabPage4 gives index 4 and checks
        /// slot 3. It then calls getMusicDevice and sets slot 3, so later visits load nothing.
        /// </summary>
        private void tabDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Starts at 1, so a tab outside tabPage1 to tabPage6 shares slot 0 with tabPage1.
            int intIndex = 1;
            if (tabDevice.SelectedTab == tabPage1)
                intIndex = 1;
            else if (tabDevice.SelectedTab == tabPage2)
                intIndex = 2;
            else if (tabDevice.SelectedTab == tabPage3)
                intIndex = 3;
            else if (tabDevice.SelectedTab == tabPage4)
                intIndex = 4;
            else if (tabDevice.SelectedTab == tabPage5)
                intIndex = 5;
            else if (tabDevice.SelectedTab == tabPage6)
                intIndex = 6;

            if (!MyRead2UpFlags[intIndex - 1])
            {
                // tabPage3 has no loader in this chain, yet its slot is still marked on the first
                // visit.
                if (tabDevice.SelectedTab == tabPage1)
                    getLightingList(1);
                else if (tabDevice.SelectedTab == tabPage2)
                    getCurtainDevice();
                else if (tabDevice.SelectedTab == tabPage4)
                    getMusicDevice();
                else if (tabDevice.SelectedTab == tabPage5)
                    getLightingList(2);
                else if (tabDevice.SelectedTab == tabPage6)
                    getLightingList(3);

                // Reached only after the loader returns; there is no try here, so a loader
                // exception leaves the flag false and the next visit tries again.
                MyRead2UpFlags[intIndex - 1] = true;
            }
        }

        /// <param name="isJustSaveCurrentIndex">是，保存单行；否，保存全部</param>
        /// <param name="index">保存单行时，行索引</param>
        private void SaveRemark1(bool isJustSaveCurrentIndex, int index)
        {
            // Builds one packet per row of the lighting, relay or DMX grid, chosen by the selected
            // tab. It sends either all rows or only the row at index. Rows whose remark equals
            // CsConst.mstrUnRead or CsConst.mstrInvalid are skipped. Any exception, such as a
            // non-numeric cell, leaves through the empty catch before the download dialog opens,
            // so one such row stops every row from being sent.
            try
            {
                int intDeviceType = 0;
                // Goes into byte 8 of each packet to mark the source grid: 1 for lighting, 2 for
                // relay, 3 for DMX.
                byte bytCmdParaExt = 1;
                // Replaced on each call, so the list holds only the packets built by this call.
                CsConst.MyUPload2DownLists = new List<byte[]>();
                // Stays null when any other tab is selected; the first access in the loop then
                // throws and the catch ends the method.
                DataGridView dgv = null;

                if (tabDevice.SelectedTab == tabPage1)
                {
                    dgv = dgvLighting;
                    bytCmdParaExt = 1;
                }
                else if (tabDevice.SelectedTab == tabPage5)
                {
                    dgv = dgvRelay;
                    bytCmdParaExt = 2;
                }
                else if (tabDevice.SelectedTab == tabPage6)
                {
                    dgv = dgvDMX;
                    bytCmdParaExt = 3;
                }

                // With isJustSaveCurrentIndex true, every row but index is skipped. An index
                // outside the grid gives an empty list, and the download dialog still opens.
                for (int i = 0; i < dgv.RowCount; i++)
                {
                    if (isJustSaveCurrentIndex)
                    {
                        if (i != index)
                            continue;
                    }

                    // Fixed value written big-endian into bytes 2 and 3: 61456 / 256 = 240 and
                    // 61456 % 256 = 16.
                    int intTmp1 = 61456;
                    string str = dgv[3, i].Value.ToString();
                    if (str != CsConst.mstrUnRead && str != CsConst.mstrInvalid)
                    {
                        byte bytSA = Convert.ToByte(dgv[1, i].Value.ToString());
                        byte bytSNET = Convert.ToByte(dgv[2, i].Value.ToString());
                        int intTmp2 = Convert.ToInt32(dgv[9, i].Value.ToString());
                        intDeviceType = Convert.ToInt32(dgv[7, i].Value.ToString());

                        byte[] bytEncodechannelRemarkInfo = HDLUDP.StringToByte(str);
                        // Payload layout: byte 0 is the row number from column 0, and bytes 1 to
                        // 20 are the encoded remark.
                        byte[] bytAryTmp1 = new byte[21];
                        bytAryTmp1[0] = Convert.ToByte(dgv[0, i].Value.ToString());
                        // Encoded remarks longer than 20 bytes are cut to 20; shorter ones leave
                        // the remaining payload bytes at zero.
                        if (bytEncodechannelRemarkInfo.Length > 20)
                            Array.Copy(bytEncodechannelRemarkInfo, 0, bytAryTmp1, 1, 20);
                        else
                            Array.Copy(bytEncodechannelRemarkInfo, 0, bytAryTmp1, 1, bytEncodechannelRemarkInfo.Length);

                        // The packet is 51 bytes: a 30-byte header, then the 21-byte payload from
                        // byte 30. Header bytes 10 to 29 stay zero.
                        byte[] byteSendDataTmp2 = new byte[30 + bytAryTmp1.Length];
                        byteSendDataTmp2[0] = bytSA;
                        byteSendDataTmp2[1] = bytSNET;
                        byteSendDataTmp2[2] = Convert.ToByte(intTmp1 / 256);
                        byteSendDataTmp2[3] = Convert.ToByte(intTmp1 % 256);
                        // The column 9 and column 7 values are each split into a high and a low
                        // byte, so 300 gives 1 and 44. A value above 65535 makes Convert.ToByte
                        // throw, which aborts the whole save.
                        byteSendDataTmp2[4] = Convert.ToByte(intTmp2 / 256);
                        byteSendDataTmp2[5] = Convert.ToByte(intTmp2 % 256);
                        byteSendDataTmp2[6] = Convert.ToByte(intDeviceType / 256);
                        byteSendDataTmp2[7] = Convert.ToByte(intDeviceType % 256);
                        byteSendDataTmp2[8] = Convert.ToByte(bytCmdParaExt);        // Cmd Before
                        // Repeats payload byte 0, so the row number appears both in the header and
                        // at the start of the payload.
                        byteSendDataTmp2[9] = bytAryTmp1[0];    // INDEX
                        Array.Copy(bytAryTmp1, 0, byteSendDataTmp2, 30, bytAryTmp1.Length);
                        CsConst.MyUPload2DownLists.Add(byteSendDataTmp2);
                    }
                }
                CsConst.MyUpload2Down = 9;
                FrmDownloadShow frmDownloadShow = new FrmDownloadShow();
                frmDownloadShow.ShowDialog();
            }
            catch { }
        }

        /// <param name="isJustSaveCurrentIndex">是，保存单行；否，保存全部</param>
        /// <param name="index">保存单行时，行索引</param>
        private void SaveRemark2(bool isJustSaveCurrentIndex, int index)
        {
            // Uses the same 51-byte layout as SaveRemark1, but for curtain rows. Byte 8 is fixed
            // at 4, and the index comes from a text label in column 0 rather than a plain number.
            try
            {
                int intDeviceType = 0;
                CsConst.MyUPload2DownLists = new List<byte[]>();

                for (int i = 0; i < dgvCurtain.RowCount; i++)
                {
                    if (isJustSaveCurrentIndex)
                    {
                        if (i != index)
                            continue;
                    }

                    int intTmp1 = 61456;
                    string str = dgvCurtain[3, i].Value.ToString();
                    if (str != CsConst.mstrUnRead && str != CsConst.mstrInvalid)
                    {
                        byte bytSA = Convert.ToByte(dgvCurtain[1, i].Value.ToString());
                        byte bytSNET = Convert.ToByte(dgvCurtain[2, i].Value.ToString());
                        int intTmp2 = Convert.ToInt32(dgvCurtain[9, i].Value.ToString());
                        intDeviceType = Convert.ToInt32(dgvCurtain[7, i].Value.ToString());

                        byte[] bytEncodechannelRemarkInfo = HDLUDP.StringToByte(str);
                        byte[] bytAryTmp1 = new byte[21];
                        // Column 0 holds either a number or "N-" followed by one of two labels
                        // read from INI section CurtainFlags, keys 00000 and 00001. For N from 1
                        // to 4, N with the first label maps to 2N-1 and N with the second to 2N;
                        // for example, "3-" plus the 00001 label becomes "6". Text matching none
                        // of the eight forms passes through unchanged, and if it is not a number
                        // Convert.ToByte throws and nothing is sent.
                        string flag = dgvCurtain[0, i].Value.ToString();
                        if (flag == "1-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00000", "")) flag = "1";
                        else if (flag == "1-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00001", "")) flag = "2";
                        else if (flag == "2-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00000", "")) flag = "3";
                        else if (flag == "2-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00001", "")) flag = "4";
                        else if (flag == "3-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00000", "")) flag = "5";
                        else if (flag == "3-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00001", "")) flag = "6";
                        else if (flag == "4-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00000", "")) flag = "7";
                        else if (flag == "4-" + CsConst.mstrINIDefault.IniReadValue("CurtainFlags", "00001", "")) flag = "8";
                        bytAryTmp1[0] = Convert.ToByte(flag);
                        if (bytEncodechannelRemarkInfo.Length > 20)
                            Array.Copy(bytEncodechannelRemarkInfo, 0, bytAryTmp1, 1, 20);
                        else
                            Array.Copy(bytEncodechannelRemarkInfo, 0, bytAryTmp1, 1, bytEncodechannelRemarkInfo.Length);

                        // Header and payload positions match SaveRemark1, so both kinds of packet
                        // share one layout apart from byte 8.
                        byte[] byteSendDataTmp2 = new byte[30 + bytAryTmp1.Length];
                        byteSendDataTmp2[0] = bytSA;
                        byteSendDataTmp2[1] = bytSNET;
                        byteSendDataTmp2[2] = Convert.ToByte(intTmp1 / 256);
                        byteSendDataTmp2[3] = Convert.ToByte(intTmp1 % 256);
                        byteSendDataTmp2[4] = Convert.ToByte(intTmp2 / 256);
                        byteSendDataTmp2[5] = Convert.ToByte(intTmp2 % 256);
                        byteSendDataTmp2[6] = Convert.ToByte(intDeviceType / 256);
                        byteSendDataTmp2[7] = Convert.ToByte(intDeviceType % 256);
                        byteSendDataTmp2[8] = 4;        // Cmd Before
                        byteSendDataTmp2[9] = bytAryTmp1[0];    // INDEX
                        Array.Copy(bytAryTmp1, 0, byteSendDataTmp2, 30, bytAryTmp1.Length);
                        CsConst.MyUPload2DownLists.Add(byteSendDataTmp2);
                    }
                }
                CsConst.MyUpload2Down = 9;
                FrmDownloadShow frmDownloadShow = new FrmDownloadShow();
                frmDownloadShow.ShowDialog();
            }
            catch { }
        }

        /// <param name="isJustSaveCurrentIndex">是，保存单行；否，保存全部</param>
        /// <param name="index">保存单行时，行索引</param>
        private void SaveRemark3(bool isJustSaveCurrentIndex, int index)
        {
            // Builds button-row packets like SaveRemark1, with 57350 in bytes 2 and 3 (224 and 6)
            // and 5 in byte 8. Rows whose column 9 value is in
            // EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList get a longer payload.
            // Exceptions go to the debug output, but they still stop the dialog from opening.
            try
            {
                int intDeviceType = 0;
                int intTmp2 = 0;
                CsConst.MyUPload2DownLists = new List<byte[]>();
                for (int i = 0; i < dgvButton.RowCount; i++)
                {
                    if (isJustSaveCurrentIndex)
                    {
                        if (i != index)
                            continue;
                    }
                    int intTmp1 = 57350;
                    string str = dgvButton[3, i].Value.ToString();
                    if (str != CsConst.mstrUnRead && str != CsConst.mstrInvalid)
                    {
                        byte bytSA = Convert.ToByte(dgvButton[1, i].Value.ToString());
                        byte bytSNET = Convert.ToByte(dgvButton[2, i].Value.ToString());
                        // The column 9 value feeds both header bytes 4 and 5 and the device type
                        // list checks below.
                        intTmp2 = Convert.ToInt32(dgvButton[9, i].Value.ToString()); 
                        intDeviceType = Convert.ToInt32(dgvButton[7, i].Value.ToString());

                        byte[] bytEncodechannelRemarkInfo = HDLUDP.StringToByte(str);
                        byte[] bytAryTmp1 = new byte[21];
                        // For these types the payload grows to 24 bytes, so the packet becomes 54
                        // bytes. Bytes 21 to 23 are set to 4, 0, 36, or to 8, 0, 60 when the value
                        // is also in EnviroPanelHas60Buttons. The remark copy writes only bytes 1
                        // to 20, so these trailing bytes survive.
                        if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(intTmp2))
                        {
                            bytAryTmp1 = new byte[24];
                            bytAryTmp1[21] = 4;
                            bytAryTmp1[22] = 0;
                            bytAryTmp1[23] = 36;
                            if (EnviroNewDeviceTypeList.EnviroPanelHas60Buttons.Contains(intTmp2))
                            {
                                bytAryTmp1[21] = 8;
                                bytAryTmp1[22] = 0;
                                bytAryTmp1[23] = 60;
                            }
                        }
                        bytAryTmp1[0] = Convert.ToByte(dgvButton[0, i].Value.ToString());
                        if (bytEncodechannelRemarkInfo.Length > 20)
                            Array.Copy(bytEncodechannelRemarkInfo, 0, bytAryTmp1, 1, 20);
                        else
                            Array.Copy(bytEncodechannelRemarkInfo, 0, bytAryTmp1, 1, bytEncodechannelRemarkInfo.Length);

                        byte[] byteSendDataTmp2 = new byte[30 + bytAryTmp1.Length];
                        byteSendDataTmp2[0] = bytSA;
                        byteSendDataTmp2[1] = bytSNET;
                        byteSendDataTmp2[2] = Convert.ToByte(intTmp1 / 256);
                        byteSendDataTmp2[3] = Convert.ToByte(intTmp1 % 256);
                        byteSendDataTmp2[4] = Convert.ToByte(intTmp2 / 256);
                        byteSendDataTmp2[5] = Convert.ToByte(intTmp2 % 256);
                        byteSendDataTmp2[6] = Convert.ToByte(intDeviceType / 256);
                        byteSendDataTmp2[7] = Convert.ToByte(intDeviceType % 256);
                        byteSendDataTmp2[8] = 5;        // Cmd Before
                        byteSendDataTmp2[9] = bytAryTmp1[0];    // INDEX
                        Array.Copy(bytAryTmp1, 0, byteSendDataTmp2, 30, bytAryTmp1.Length);
                        CsConst.MyUPload2DownLists.Add(byteSendDataTmp2);
                    }
                }

                CsConst.MyUpload2Down = 9;
                FrmDownloadShow frmDownloadShow = new FrmDownloadShow();
                frmDownloadShow.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void tsC4_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends every curtain row; index 0 has no effect because isJustSaveCurrentIndex is
                // false.
                SaveRemark2(false, 0);
            }
            catch { }
        }

        private void tsB4_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends every button row through SaveRemark3.
                SaveRemark3(false, 0);
            }
            catch { }
        }

        /// <summary>
        /// Copies an edited remark from column 3 of the button grid into the matching online
        /// device's remark table, so the in-memory device list follows the grid.
        /// </summary>
        private void dgvButton_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report negative indexes and are ignored.
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                    return;

                // Turns a null cell into "" so the code below can call ToString on it. Assigning
                // the cell raises this event again, and that nested call finds a non-null value.
                if (dgvButton[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvButton[e.ColumnIndex, e.RowIndex].Value = "";

                if (e.ColumnIndex == 3)
                {
                    // The column 7 value is matched against intDIndex of each entry in
                    // CsConst.myOnlines, and only the first match is updated.
                    int intDIndex = Convert.ToInt32(dgvButton[7, e.RowIndex].Value.ToString());
                    for (int i = 0; i < CsConst.myOnlines.Count; i++)
                    {
                        if (CsConst.myOnlines[i].intDIndex == intDIndex)
                        {
                            // Column 0 holds a one-based key number, so key 5 is stored at
                            // position 4 of the first remark list.
                            int intKeyIndex = Convert.ToInt32(dgvButton[0, e.RowIndex].Value.ToString());
                            CsConst.myOnlines[i].myEasyDesignChannelRemark[0][intKeyIndex - 1] = dgvButton[e.ColumnIndex, e.RowIndex].Value.ToString();
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Opens FrmEditPanelMode for the device behind the selected button row. The column 9 value
        /// is checked against the type lists in the order shown, and only the first matching
        /// family's collection is searched. The device is the entry whose DIndex equals the column
        /// 7 value; if none matches, nothing opens.
        /// </summary>
        private void tsmFun1_Click(object sender, EventArgs e)
        {
            try
            {
                Panel myDevice = null;
                EnviroPanel myDeviceEnviro = null;

                byte bytSA = Convert.ToByte(dgvButton[1, dgvButton.CurrentRow.Index].Value.ToString());
                byte bytSNET = Convert.ToByte(dgvButton[2, dgvButton.CurrentRow.Index].Value.ToString());
                int intDIndex = Convert.ToInt32(dgvButton[7, dgvButton.CurrentRow.Index].Value.ToString());
                int intDeviceType = Convert.ToInt32(dgvButton[9, dgvButton.CurrentRow.Index].Value.ToString());
                string str = dgvButton[5, dgvButton.CurrentRow.Index].Value.ToString();
                // The title is the column 1 and 2 values joined by '-', then a backslash and the
                // column 5 text without its last bracketed part. For "Panel A [12]", Replace
                // removes "12]", dropping the final '[' and trimming gives "Panel A", and values 1
                // and 2 give "1-2\Panel A". Text without '[' becomes empty after Replace, so
                // Substring(0, -1) throws and nothing opens.
                string[] strAryTmp = str.Split('[');
                str = str.Replace(strAryTmp[strAryTmp.Length - 1], "");
                str = str.Substring(0, str.Length - 1).Trim();
                string strTitle = bytSA.ToString() + "-" + bytSNET.ToString() + "\\" + str;

                if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(intDeviceType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(intDeviceType))
                {
                    if (CsConst.myPanels != null)
                    {
                        for (int pp = 0; pp < CsConst.myPanels.Count; pp++)
                        {
                            if (CsConst.myPanels[pp].DIndex == intDIndex)
                            {
                                // Keys are read from the device only when none are cached, so
                                // opening the same device again reuses them.
                                if (CsConst.myPanels[pp].PanelKey == null || CsConst.myPanels[pp].PanelKey.Count == 0)
                                {
                                    CsConst.myPanels[pp].ReadButtonModeFrmDeviceToBuf();
                                }
                                myDevice = CsConst.myPanels[pp];
                                break;
                            }
                        }
                    }
                }
                else if (DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(intDeviceType))
                {
                    if (CsConst.myDoorbells != null)
                    {
                        for (int pp = 0; pp < CsConst.myDoorbells.Count; pp++)
                        {
                            if (CsConst.myDoorbells[pp].DIndex == intDIndex)
                            {
                                if (CsConst.myDoorbells[pp].PanelKey == null || CsConst.myDoorbells[pp].PanelKey.Count == 0)
                                {
                                    CsConst.myDoorbells[pp].ReadButtonModeFrmDeviceToBuf();
                                }
                                myDevice = CsConst.myDoorbells[pp];
                                break;
                            }
                        }
                    }
                }
                else if (MHICDeviceTypeList.RENVETOCardReaderDeviceType.Contains(intDeviceType))
                {
                    if (CsConst.myCardReader != null)
                    {
                        for (int pp = 0; pp < CsConst.myCardReader.Count; pp++)
                        {
                            if (CsConst.myCardReader[pp].DIndex == intDIndex)
                            {
                                if (CsConst.myCardReader[pp].PanelKey == null || CsConst.myCardReader[pp].PanelKey.Count == 0)
                                {
                                    CsConst.myCardReader[pp].ReadButtonModeFrmDeviceToBuf();
                                }
                                myDevice = CsConst.myCardReader[pp];
                                break;
                            }
                        }
                    }
                }
                else if (NormalPanelDeviceTypeList.mintHotelACPanelWithKey.Contains(intDeviceType))
                {
                    if (CsConst.myHotelACPanle != null)
                    {
                        for (int pp = 0; pp < CsConst.myHotelACPanle.Count; pp++)
                        {
                            if (CsConst.myHotelACPanle[pp].DIndex == intDIndex)
                            {
                                if (CsConst.myHotelACPanle[pp].PanelKey == null || CsConst.myHotelACPanle[pp].PanelKey.Count == 0)
                                {
                                    CsConst.myHotelACPanle[pp].ReadButtonModeFrmDeviceToBuf();
                                }
                                myDevice = CsConst.myHotelACPanle[pp];
                                break;
                            }
                        }
                    }
                }
                else if (VingcardDeviceTypeList.mintVindcardDviceType.Contains(intDeviceType))
                {
                    if (CsConst.myVingcard != null)
                    {
                        for (int pp = 0; pp < CsConst.myVingcard.Count; pp++)
                        {
                            if (CsConst.myVingcard[pp].DIndex == intDIndex)
                            {
                                if (CsConst.myVingcard[pp].PanelKey == null || CsConst.myVingcard[pp].PanelKey.Count == 0)
                                {
                                    CsConst.myVingcard[pp].ReadButtonModeFrmDeviceToBuf();
                                }
                                myDevice = CsConst.myVingcard[pp];
                                break;
                            }
                        }
                    }
                }
                else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(intDeviceType))
                {
                    // Enviro panels keep their keys in MyKeys and use a separate variable, because
                    // FrmEditPanelMode is then given an EnviroPanel instead of a Panel.
                    if (CsConst.myEnviroPanels != null)
                    {
                        for (int pp = 0; pp < CsConst.myEnviroPanels.Count; pp++)
                        {
                            if (CsConst.myEnviroPanels[pp].DIndex == intDIndex)
                            {
                                if (CsConst.myEnviroPanels[pp].MyKeys == null || CsConst.myEnviroPanels[pp].MyKeys.Count == 0)
                                {
                                    CsConst.myEnviroPanels[pp].ReadButtonModeFrmDeviceToBuf();
                                }
                                myDeviceEnviro = CsConst.myEnviroPanels[pp];
                                break;
                            }
                        }
                    }
                }

                if (myDevice != null)
                {
                    FrmEditPanelMode frmEditPanelMode = new FrmEditPanelMode(strTitle, myDevice, intDeviceType);
                    frmEditPanelMode.ShowDialog();
                }
                else if (myDeviceEnviro != null)
                {
                    FrmEditPanelMode frmEditPanelMode = new FrmEditPanelMode(strTitle, myDeviceEnviro, intDeviceType);
                    frmEditPanelMode.ShowDialog();
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens, or brings forward, a key-target window for the selected button row. The device
        /// search matches tsmFun1, but keys are loaded after the search. The window type depends on
        /// whether the type is a DLP panel, a normal panel or a new Enviro panel; any other type
        /// opens nothing.
        /// </summary>
        private void tsmFun2_Click(object sender, EventArgs e)
        {
            try
            {
                Panel myDevice = null;
                EnviroPanel myDeviceEnviro = null;

                byte bytSA = Convert.ToByte(dgvButton[1, dgvButton.CurrentRow.Index].Value.ToString());
                byte bytSNET = Convert.ToByte(dgvButton[2, dgvButton.CurrentRow.Index].Value.ToString());
                int intDIndex = Convert.ToInt32(dgvButton[7, dgvButton.CurrentRow.Index].Value.ToString());
                int intDeviceType = Convert.ToInt32(dgvButton[9, dgvButton.CurrentRow.Index].Value.ToString());
                // One-based key number from column 0; every window below is given a zero-based
                // position derived from it.
                int intKeyIndex = Convert.ToInt32(dgvButton[0, dgvButton.CurrentRow.Index].Value.ToString());
                int intPageID = 0;
                string str = dgvButton[5, dgvButton.CurrentRow.Index].Value.ToString();
                string[] strAryTmp = str.Split('[');
                str = str.Replace(strAryTmp[strAryTmp.Length - 1], "");
                str = str.Substring(0, str.Length - 1).Trim();
                string strTitle = bytSA.ToString() + "-" + bytSNET.ToString() + "\\" + str;

                if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(intDeviceType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(intDeviceType))
                {
                    if (CsConst.myPanels != null)
                    {
                        for (int pp = 0; pp < CsConst.myPanels.Count; pp++)
                        {
                            if (CsConst.myPanels[pp].DIndex == intDIndex)
                            {
                                myDevice = CsConst.myPanels[pp];
                                break;
                            }
                        }
                    }
                }
                else if (DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(intDeviceType))
                {
                    if (CsConst.myDoorbells != null)
                    {
                        for (int pp = 0; pp < CsConst.myDoorbells.Count; pp++)
                        {
                            if (CsConst.myDoorbells[pp].DIndex == intDIndex)
                            {
                                myDevice = CsConst.myDoorbells[pp];
                                break;
                            }
                        }
                    }
                }
                else if (MHICDeviceTypeList.RENVETOCardReaderDeviceType.Contains(intDeviceType))
                {
                    if (CsConst.myCardReader != null)
                    {
                        for (int pp = 0; pp < CsConst.myCardReader.Count; pp++)
                        {
                            if (CsConst.myCardReader[pp].DIndex == intDIndex)
                            {
                                myDevice = CsConst.myCardReader[pp];
                                break;
                            }
                        }
                    }
                }
                else if (NormalPanelDeviceTypeList.mintHotelACPanelWithKey.Contains(intDeviceType))
                {
                    if (CsConst.myHotelACPanle != null)
                    {
                        for (int pp = 0; pp < CsConst.myHotelACPanle.Count; pp++)
                        {
                            if (CsConst.myHotelACPanle[pp].DIndex == intDIndex)
                            {
                                myDevice = CsConst.myHotelACPanle[pp];
                                break;
                            }
                        }
                    }
                }
                else if (VingcardDeviceTypeList.mintVindcardDviceType.Contains(intDeviceType))
                {
                    if (CsConst.myVingcard != null)
                    {
                        for (int pp = 0; pp < CsConst.myVingcard.Count; pp++)
                        {
                            if (CsConst.myVingcard[pp].DIndex == intDIndex)
                            {
                                myDevice = CsConst.myVingcard[pp];
                                break;
                            }
                        }
                    }
                }
                else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(intDeviceType))
                {
                    if (CsConst.myEnviroPanels != null)
                    {
                        for (int pp = 0; pp < CsConst.myEnviroPanels.Count; pp++)
                        {
                            if (CsConst.myEnviroPanels[pp].DIndex == intDIndex)
                            {
                                myDeviceEnviro = CsConst.myEnviroPanels[pp];
                                break;
                            }
                        }
                    }
                }

                // Keys are read from the device only if none are cached, before any window is
                // built from them.
                if (myDevice != null)
                {
                    if (myDevice.PanelKey == null || myDevice.PanelKey.Count == 0)
                    {
                        myDevice.ReadButtonModeFrmDeviceToBuf();
                    }
                }
                else if (myDeviceEnviro != null)
                {
                    if (myDeviceEnviro.MyKeys == null || myDeviceEnviro.MyKeys.Count == 0)
                    {
                        myDeviceEnviro.ReadButtonModeFrmDeviceToBuf();
                    }
                }

                #region  打开new界面
                // DLP types are tested before normal panels here, so a type found in both lists
                // opens FrmKeyTargets.
                if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(intDeviceType))
                {
                    Form f = null;
                    bool b = true;

                    #region 判断窗体是否已经打开

                    // Reuses an open window for the same device instead of opening a second one.
                    // Setting TopMost on and then off raises it above other windows without
                    // leaving it pinned there.
                    foreach (Form item in Application.OpenForms)
                    {
                        if (item.Name == "FrmKeyTargets")
                        {
                            if ((item as FrmKeyTargets).DIndex == intDIndex)
                            {
                                f = item;

                                f.TopMost = true;
                                f.WindowState = FormWindowState.Normal;
                                f.Activate();
                                f.TopMost = false;
                                b = false;
                                break;
                            }
                        }
                    }

                    #endregion

                    if (b)
                    {                        
                        // The page comes from dividing the key number minus one by the group size,
                        // and the key within the page comes from the key number minus one modulo 4,
                        // or modulo 6 for colour panels. Both are passed zero-based. For example,
                        // with a group size of 4 and key 6, the page is 2 (1 is passed) and the key
                        // is (6 - 1) % 4 = 1.
                        int intMax = DeviceTypeList.GetMaxValueFromPublicModeGroup(intDeviceType);
                        // A group size of 0 makes this division throw, and the empty catch ignores
                        // the click.
                        intPageID = (intKeyIndex - 1) / intMax + 1;

                        int sss = 4;
                        if (DLPPanelDeviceTypeList.minColorDLPDeviceType.Contains(intDeviceType))
                        {
                            sss = 6;
                        }
                        FrmKeyTargets newKeyTarget = new FrmKeyTargets(strTitle, myDevice, intPageID - 1, (intKeyIndex - 1) % sss, intDeviceType, null);
                        newKeyTarget.Show();
                    }
                }
                else if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(intDeviceType))
                {
                    Form f = null;
                    bool b = true;

                    #region 判断窗体是否已经打开

                    foreach (Form item in Application.OpenForms)
                    {
                        if (item.Name == "FrmPanelKeyTarget")
                        {
                            if ((item as FrmPanelKeyTarget).DIndex == intDIndex)
                            {
                                f = item;

                                f.TopMost = true;
                                f.WindowState = FormWindowState.Normal;
                                f.Activate();
                                f.TopMost = false;
                                b = false;
                                break;
                            }
                        }
                    }

                    #endregion

                    if (b)
                    {
                        // Normal panels always open on page 0 with the zero-based key number, so
                        // key 7 is passed as 6.
                        FrmPanelKeyTarget newKeyTarget = new FrmPanelKeyTarget(strTitle, myDevice, 0, intKeyIndex - 1, intDeviceType, 0);
                        newKeyTarget.Show();
                    }
                }
                else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(intDeviceType))
                {
                    // keyType is passed to the new window and also compared with the KeyType of
                    // open windows. An open window for the same device but another key type is
                    // therefore not reused.
                    int keyType = 4;
                    if (EnviroNewDeviceTypeList.EnviroPanelHas60Buttons.Contains(intDeviceType))
                        keyType = 5;

                    Form f = null;
                    bool b = true;

                    #region 判断窗体是否已经打开

                    foreach (Form item in Application.OpenForms)
                    {
                        if (item.Name == "FrmColorDLPTargets")
                        {
                            // intDIndex still holds the column 7 value at this point; it is given
                            // another use only further down.
                            if ((item as FrmColorDLPTargets).DIndex == intDIndex && (item as FrmColorDLPTargets).KeyType == keyType)
                            {
                                f = item;
                                
                                f.TopMost = true;

                                f.WindowState = FormWindowState.Normal;
                                
                                f.Activate();
                                
                                f.TopMost = false;
                                
                                b = false;
                                break;
                            }
                        }
                    }

                    #endregion

                    if (b)
                    {
                        intPageID = 0;
                        // Reads the page from the key at position (key number - 1) in MyKeys. If
                        // no Enviro panel was found, myDeviceEnviro is null, so this throws into
                        // the empty catch.
                        intPageID = myDeviceEnviro.MyKeys[intKeyIndex - 1].PageID;

                        intDIndex = intKeyIndex - 1; // intDIndex其他功能的时候，代表所选的按键的索引
                        intDIndex = 0;

                        #region 计算所选的按键的页索引
                        // Counts, in list order, the keys on that page up to and including the one
                        // whose ID equals the key number, which gives its one-based position on
                        // the page. Example: page keys with IDs 13, 14 and 15 and key number 15
                        // give 3, passed as 2, with the page passed as PageID - 1. If no key on
                        // the page has that ID, the count ends at the number of keys on the page.
                        for (int i = 0; i < myDeviceEnviro.MyKeys.Count; i++)
                        {
                            if (myDeviceEnviro.MyKeys[i].PageID == intPageID)
                            {
                                if (myDeviceEnviro.MyKeys[i].ID == intKeyIndex)
                                {
                                    intDIndex++;
                                    break;
                                }
                                else
                                    intDIndex++;
                            }
                        }
                        #endregion

                        //intPageID, 按键所属页ID，intDIndex，按键所属页内部索引，keyType按键类型
                        FrmColorDLPTargets newKeyTarget = new FrmColorDLPTargets(strTitle, myDeviceEnviro, intPageID - 1, intDIndex - 1, keyType, intDeviceType, null);
                        newKeyTarget.Show();
                    }
                }
                else
                {
                }
                #endregion  打开new界面
            }
            catch { }
        }

        private void tsL4_Click(object sender, EventArgs e)
        {
            // Sends every row of the lighting, relay or DMX grid that belongs to the selected tab.
            SaveRemark1(false, 0);
        }

        /// <summary>
        /// Opens the device's own settings window for the selected button row, chosen by type
        /// through RENVETOSysPF. Types in CsConst.UnSurportDeviceTypeList get a warning read from
        /// the INI file instead.
        /// </summary>
        private void tsmFun3_Click(object sender, EventArgs e)
        {
            try
            {
                byte bytSA = Convert.ToByte(dgvButton[1, dgvButton.CurrentRow.Index].Value.ToString());
                byte bytSNET = Convert.ToByte(dgvButton[2, dgvButton.CurrentRow.Index].Value.ToString());
                int intDIndex = Convert.ToInt32(dgvButton[7, dgvButton.CurrentRow.Index].Value.ToString());
                int intDeviceType = Convert.ToInt32(dgvButton[9, dgvButton.CurrentRow.Index].Value.ToString());
                string str = dgvButton[5, dgvButton.CurrentRow.Index].Value.ToString();
                string[] strAryTmp = str.Split('[');
                str = str.Replace(strAryTmp[strAryTmp.Length - 1], "");
                str = str.Substring(0, str.Length - 1).Trim();
                string strTitle = bytSA.ToString() + "-" + bytSNET.ToString() + "\\" + str;

                // Returns before any form is created, so unsupported types never reach
                // RENVETOSysPF.
                if (CsConst.UnSurportDeviceTypeList.Contains(intDeviceType))
                {
                    DialogResult dr = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99428", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                Form frm = null;
                // The form is chosen from the type and the column 7 value, then passed with the
                // same title to FormShow.
                frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType(strTitle, intDeviceType, intDIndex);
                RENVETOSysPF.FormShow(frm, strTitle);
            }
            catch { }
        }

        /// <summary>
        /// Works like tsmFun3 but reads the grid of the selected lighting, relay or DMX tab. Any
        /// other tab falls back to the lighting grid.
        /// </summary>
        private void tsmDFun1_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dgvTmp = dgvLighting;
                if (tabDevice.SelectedTab == tabPage1)
                    dgvTmp = dgvLighting;
                else if (tabDevice.SelectedTab == tabPage5)
                    dgvTmp = dgvRelay;
                else if (tabDevice.SelectedTab == tabPage6)
                    dgvTmp = dgvDMX;

                // Reads the same columns as the button grid: 1 and 2 for the title prefix, 7 for
                // the index, 9 for the type and 5 for the name.
                byte bytSA = Convert.ToByte(dgvTmp[1, dgvTmp.CurrentRow.Index].Value.ToString());
                byte bytSNET = Convert.ToByte(dgvTmp[2, dgvTmp.CurrentRow.Index].Value.ToString());
                int intDIndex = Convert.ToInt32(dgvTmp[7, dgvTmp.CurrentRow.Index].Value.ToString());
                int intDeviceType = Convert.ToInt32(dgvTmp[9, dgvTmp.CurrentRow.Index].Value.ToString());
                string str = dgvTmp[5, dgvTmp.CurrentRow.Index].Value.ToString();
                string[] strAryTmp = str.Split('[');
                str = str.Replace(strAryTmp[strAryTmp.Length - 1], "");
                str = str.Substring(0, str.Length - 1).Trim();
                string strTitle = bytSA.ToString() + "-" + bytSNET.ToString() + "\\" + str;

                if (CsConst.UnSurportDeviceTypeList.Contains(intDeviceType))
                {
                    DialogResult dr = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99428", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                Form frm = null;
                frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType(strTitle, intDeviceType, intDIndex);
                RENVETOSysPF.FormShow(frm, strTitle);
            }
            catch { }
        }
    }
}
