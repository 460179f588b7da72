/*
 * Edits the settings of one device in a tabbed WinForms editor, including serial port parameters,
 * five polling tables, measurement ranges and scene targets, all held in the shared oSH5106BG
 * model. Each showPageN method copies one part of the model into its grid and controls while
 * isRead is true, so the change handlers, which return early while isRead is set, do not mark
 * anything for saving during the fill. When the user edits a cell, number box or count box, the
 * value is written back into the model and a save flag is set on that item, row or table. Changing
 * tab, refreshing or saving first calls setPage to fix MyActivePage, then tsbDown_Click reads (0)
 * or writes (1) that page. The per-table buttons save only the interval or the point count of one
 * table, and after a count is accepted they read the page again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace ZalteRo
{
    public partial class FrmSH5106BG : Form
    {
        #region "顯示"
        /// <summary>
        /// Fills the serial-port grid: each model row stores list indexes, so bytRate indexes clRS3
        /// directly while bytStopAndParity is stored one higher than its clRS4 index (stored 1
        /// shows item 0). A stored 0 gives index -1, which throws; the empty catch then stops the
        /// loop, so later rows are not shown.
        /// </summary>
        private void showPage1()
        {
            try
            {
                dgvRS.Rows.Clear();
                isRead = true;
                for (int i = 0; i < oSH5106BG.myRSParam.Count; i++)
                {
                    SH5106BG.RSParam myTemp = oSH5106BG.myRSParam[i];
                    object[] rowA ={ myTemp.ID, myTemp.Remark, clRS3.Items[myTemp.bytRate].ToString(), clRS4.Items[myTemp.bytStopAndParity - 1].ToString() };
                    dgvRS.Rows.Add(rowA);
                }
            }
            catch
            {

            }
            
            // Cleared after the try/catch so an exception during the fill cannot leave the edit
            // handlers switched off.
            isRead = false;
        }
        /// <summary>
        /// Fills table 1 with its count, its interval and one row per list entry; the column order
        /// (ID, remark, bus ID, param 1, param 2) must match the column numbers used in
        /// dgv1_CellValueChanged.
        /// </summary>
        private void showPage2()
        {
            try
            {
                dgv1.Rows.Clear();
                isRead = true;
                txtCount1.Text = oSH5106BG.myConfig1.Count.ToString();
                numTable1T1.Value = oSH5106BG.myConfig1.Time;

                for (int i = 0; i < oSH5106BG.myConfig1.myList.Count; i++)
                {
                    SH5106BG.ListParam myTemp = oSH5106BG.myConfig1.myList[i];
                    object[] rowA ={ myTemp.bytListID, myTemp.strRemark, myTemp.bytBusID1.ToString(), myTemp.bytParam1.ToString(), myTemp.bytParam2.ToString() };
                    dgv1.Rows.Add(rowA);
                }
            }
            catch
            {

            }
            isRead = false;
        }
        /// <summary>
        /// Same layout as showPage2 but for myConfig2, edited back through dgv2_CellValueChanged.
        /// </summary>
        private void showPage3()
        {
            try
            {
                dgv2.Rows.Clear();
                isRead = true;

                numTable2T1.Value = oSH5106BG.myConfig2.Time;
                txtCount2.Text = oSH5106BG.myConfig2.Count.ToString();
                for (int i = 0; i < oSH5106BG.myConfig2.myList.Count; i++)
                {
                    SH5106BG.ListParam myTemp = oSH5106BG.myConfig2.myList[i];
                    object[] rowA ={ myTemp.bytListID, myTemp.strRemark, myTemp.bytBusID1.ToString(), myTemp.bytParam1.ToString(), myTemp.bytParam2.ToString() };
                    dgv2.Rows.Add(rowA);
                }
            }
            catch
            {

            }
            isRead = false;
        }
        /// <summary>
        /// Table 3 adds a sixth column shown as a drop-down item chosen by bytExtend, which
        /// Dgv3_CellValueChanged turns back into an index with IndexOf.
        /// </summary>
        private void showPage4()
        {
            try
            {
                dgv3.Rows.Clear();
                isRead = true;

                numTable3T1.Value = oSH5106BG.myConfig3.Time;
                txtCount3.Text = oSH5106BG.myConfig3.Count.ToString();
                for (int i = 0; i < oSH5106BG.myConfig3.myList.Count; i++)
                {
                    SH5106BG.ListParam myTemp = oSH5106BG.myConfig3.myList[i];
                    // Falls back to the first drop-down item when bytExtend is past the end of
                    // dgv3cl6, e.g. bytExtend 7 with 3 items shows item 0 rather than throwing.
                    string strTemp = dgv3cl6.Items[0].ToString();
                    if (myTemp.bytExtend < dgv3cl6.Items.Count) strTemp = dgv3cl6.Items[myTemp.bytExtend].ToString();
                    object[] rowA ={ myTemp.bytListID, myTemp.strRemark, myTemp.bytBusID1.ToString(), myTemp.bytParam1.ToString(), myTemp.bytParam2.ToString(), strTemp };
                    dgv3.Rows.Add(rowA);
                }
            }
            catch
            {

            }
            isRead = false;
        }
        /// <summary>
        /// Table 4 shows bytExtend as a plain number in the sixth column, matching column 5 in
        /// dgv4_CellValueChanged.
        /// </summary>
        private void showPage5()
        {
            try
            {
                dgv4.Rows.Clear();
                isRead = true;

                numTable4T1.Value = oSH5106BG.myConfig4.Time;
                txtCount4.Text = oSH5106BG.myConfig4.Count.ToString();
                for (int i = 0; i < oSH5106BG.myConfig4.myList.Count; i++)
                {
                    SH5106BG.ListParam myTemp = oSH5106BG.myConfig4.myList[i];
                    object[] rowA ={ myTemp.bytListID, myTemp.strRemark, myTemp.bytBusID1.ToString(), myTemp.bytParam1.ToString(), myTemp.bytParam2.ToString(), myTemp.bytExtend.ToString() };
                    dgv4.Rows.Add(rowA);
                }
            }
            catch
            {

            }
            isRead = false;
        }
        /// <summary>
        /// Table 5 puts bytExtend fourth, before the two params, so dgv5_CellValueChanged maps
        /// column 3 to bytExtend and columns 4 and 5 to the params.
        /// </summary>
        private void showPage6()
        {
            try
            {
                dgv5.Rows.Clear();
                isRead = true;

                numTable5T1.Value = oSH5106BG.myConfig5.Time;
                txtCount5.Text = oSH5106BG.myConfig5.Count.ToString();
                for (int i = 0; i < oSH5106BG.myConfig5.myList.Count; i++)
                {
                    SH5106BG.ListParam myTemp = oSH5106BG.myConfig5.myList[i];
                    object[] rowA ={ myTemp.bytListID, myTemp.strRemark, myTemp.bytBusID1.ToString(), myTemp.bytExtend.ToString(), myTemp.bytParam1.ToString(), myTemp.bytParam2.ToString() };
                    dgv5.Rows.Add(rowA);
                }
            }
            catch
            {

            }
            isRead = false;
        }
        /// <summary>
        /// Fills the combined page: dgv6 shows either table 1 or table 4 depending on the device
        /// type group, and dgvRange lists the measuring ranges.
        /// </summary>
        private void showPage7()
        {
            try
            {
                dgvRange.Rows.Clear();
                dgv6.Rows.Clear();
                isRead = true;

                // Only the 4510 and 4514 device type groups fill dgv6; for any other type the grid
                // stays empty and numTable6T1 and txtCount6 keep their previous values.
                if (SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(mintDeviceType))
                {
                    numTable6T1.Value = oSH5106BG.myConfig1.Time;
                    txtCount6.Text = oSH5106BG.myConfig1.Count.ToString();
                    for (int i = 0; i < oSH5106BG.myConfig1.myList.Count; i++)
                    {
                        SH5106BG.ListParam myTemp = oSH5106BG.myConfig1.myList[i];
                        object[] rowA ={ myTemp.bytListID, myTemp.strRemark, myTemp.bytBusID1.ToString(), myTemp.bytParam1.ToString(), myTemp.bytParam2.ToString(), myTemp.bytExtend.ToString() };
                        dgv6.Rows.Add(rowA);
                    }
                }
                else if (SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(mintDeviceType))
                {
                    numTable6T1.Value = oSH5106BG.myConfig4.Time;
                    txtCount6.Text = oSH5106BG.myConfig4.Count.ToString();
                    for (int i = 0; i < oSH5106BG.myConfig4.myList.Count; i++)
                    {
                        SH5106BG.ListParam myTemp = oSH5106BG.myConfig4.myList[i];
                        object[] rowA ={ myTemp.bytListID, myTemp.strRemark, myTemp.bytBusID1.ToString(), myTemp.bytParam1.ToString(), myTemp.bytParam2.ToString(), myTemp.bytExtend.ToString() };
                        dgv6.Rows.Add(rowA);
                    }
                }
                // Builds each range label from its two limits plus a unit chosen by ID: 0 gives
                // ug/m3, 1 ppm, 2 mg/m3, e.g. ID 1 with limits 0 and 50 reads "0~50(ppm)"; any
                // other ID leaves the label empty.
                for (int i = 0; i < oSH5106BG.myRange.Count; i++)
                {
                    SH5106BG.HaikeRange myItem = oSH5106BG.myRange[i];
                    string strAA = "";
                    float fRange1 = myItem.fRange1;
                    float fRange2 = myItem.fRange2;
                    if (myItem.ID == 0)
                    {
                        strAA = fRange1.ToString() + "~" + fRange2.ToString() + "(ug/m3)";
                    }
                    else if (myItem.ID == 1)
                    {
                        strAA = fRange1.ToString() + "~" + fRange2.ToString() + "(ppm)";
                    }
                    else if (myItem.ID == 2)
                    {
                        strAA = fRange1.ToString() + "~" + fRange2.ToString() + "(mg/m3)";
                    }
                    // The row number is taken from the grid's row count before the add, so each
                    // new row is numbered one past the rows already in it.
                    object[] rowA ={ dgvRange.RowCount + 1, myItem.Remark, strAA };
                    dgvRange.Rows.Add(rowA);
                }
            }
            catch
            {

            }
            isRead = false;
        }
        #endregion

        #region "按鈕"
        /// <summary>
        /// Refresh reads the current page from the device; on the scene page with the scene panel
        /// showing it also starts the background read of targets.
        /// </summary>
        private void btnRef_Click(object sender, EventArgs e)
        {
            // MyActivePage must be set before tsbDown_Click, which works on the active page.
            setPage();

            //讀取新設備
            tsbDown_Click(0);
            if (tab232.SelectedTab == tabPage8)
            {
                if (pnlScene.Visible == true)
                {
                    BackGroundReadTargets();
                }
            }
        }
        /// <summary>
        /// Save mirrors refresh: setPage, then mode 1 for the active page, then on the scene page
        /// the targets are sent as well.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //寫到設備
            setPage();

            //存檔
            tsbDown_Click(1);
            if (tab232.SelectedTab == tabPage8)
            {
                if (pnlScene.Visible == true)
                {
                    BackGroundSaveTargets();
                }
            }
        }



        /// <summary>
        /// Sends every row of the targets grid for the selected scene through the shared download
        /// dialog. Nothing happens when the grid is empty. Each row becomes one command payload
        /// queued in CsConst.TargetsBuf, and a single 30-byte header describing the device and the
        /// number of queued targets is put in CsConst.MyUPload2DownLists. All this shared state,
        /// and MyUpload2Down, is set before the modal dialog opens; ShowDialog blocks until it
        /// closes.
        /// </summary>
        private void BackGroundSaveTargets()
        {
            if (myTargetsView.dgvTarget.RowCount == 0) return;
            // Resets the shared finish flag and replaces the queue, so payloads from an earlier
            // run are not resent.
            CsConst.isEndDealTargetsBackground = false;
            CsConst.TargetsBuf = new Queue<byte[]>();
            myTargetsView.setAllControlVisible(false);
            for (int i = 0; i < myTargetsView.dgvTarget.RowCount; i++)
            {
                byte[] cmdData = RENVETOSysPF.GetReadyCMDDataFromDataGrid(myTargetsView.dgvTarget, i, mintDeviceType);
                // Byte 0 of each payload is overwritten with the 1-based scene number: combo index
                // 0 becomes scene 1, index 2 becomes scene 3.
                cmdData[0] = Convert.ToByte(cbScene.SelectedIndex+1);
                CsConst.TargetsBuf.Enqueue(cmdData);
            }
            CsConst.MyUPload2DownLists = new List<byte[]>();
            byte[] downdata = new byte[30];
            downdata[0] = SubNetID;
            downdata[1] = DeviceID;
            // The command 0xE002 is stored high byte first: 57346 / 256 = 224 (0xE0) and 57346 %
            // 256 = 2, so bytes 2 and 3 are 0xE0, 0x02.
            int i32DGUID = 0xe002;
            downdata[2] = Convert.ToByte(i32DGUID / 256);
            downdata[3] = Convert.ToByte(i32DGUID % 256);
            // Device type and ID index are split the same way, e.g. device type 300 gives bytes 1
            // and 44. Convert.ToByte throws OverflowException if a quotient exceeds 255, and
            // nothing here catches it.
            downdata[4] = Convert.ToByte(mintDeviceType / 256);
            downdata[5] = Convert.ToByte(mintDeviceType % 256);
            downdata[6] = Convert.ToByte(mintIDIndex / 256);
            downdata[7] = Convert.ToByte(mintIDIndex % 256);
            downdata[8] = 0x01;
            // Byte 9 holds the number of queued targets; more than 255 rows would make
            // Convert.ToByte throw before the dialog opens.
            downdata[9] = Convert.ToByte(CsConst.TargetsBuf.Count);
            CsConst.MyUPload2DownLists.Add(downdata);
            CsConst.MyUpload2Down = 5;
            FrmDownloadShow frmDownloadShow = new FrmDownloadShow();
            frmDownloadShow.ShowDialog();
            Cursor.Current = Cursors.Default;

        }



        /// <summary>
        /// Saves, then closes the form that owns the panel this editor sits in. If the parent is
        /// not a Panel inside a Form, the cast yields null, the close throws, and the empty catch
        /// leaves the editor open.
        /// </summary>
        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            try
            {
                btnSave_Click(null, null);
                ((this.Parent as System.Windows.Forms.Panel).Parent as Form).Close(); //關閉編輯器
            }
            catch
            {

            }
        }
        /// <summary>
        /// Writes an edited serial-port cell back into the model and copies the new value to the
        /// same column of every selected row, so one edit can change several rows at once.
        /// </summary>
        private void dgvRS_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                // A cleared cell becomes "" so the ToString calls below do not throw on null.
                if ((dgvRS[e.ColumnIndex, e.RowIndex].Value) == null) dgvRS[e.ColumnIndex, e.RowIndex].Value = "";
                for (int k = 0; k < dgvRS.SelectedRows.Count; k++)
                {
                    dgvRS.SelectedRows[k].Cells[e.ColumnIndex].Value = dgvRS[e.ColumnIndex, e.RowIndex].Value;
                }
                // The grid shows list text, so the text is turned back into its index: column 2
                // stores the clRS3 index, and column 3 stores the clRS4 index plus one, the
                // reverse of showPage1. Text not found gives -1: for column 2 Convert.ToByte
                // throws and the catch leaves bytRate as it was, while for column 3 it stores 0.
                if (e.ColumnIndex == 2)
                    oSH5106BG.myRSParam[e.RowIndex].bytRate = Convert.ToByte(clRS3.Items.IndexOf(dgvRS[e.ColumnIndex, e.RowIndex].Value.ToString()));
                else if (e.ColumnIndex == 3)
                    oSH5106BG.myRSParam[e.RowIndex].bytStopAndParity = Convert.ToByte(clRS4.Items.IndexOf(dgvRS[e.ColumnIndex, e.RowIndex].Value.ToString()) + 1);
                // The row is marked for saving after an edit to any column, even one that changes
                // no model field.
                oSH5106BG.myRSParam[e.RowIndex].isSaveRsParam = true;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Commits each edit as soon as the cell is dirty, so drop-down choices raise
        /// CellValueChanged at once instead of only when the user leaves the cell.
        /// </summary>
        private void dgvRS_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvRS.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }





        /// <summary>
        /// Writes an edited table 1 cell back into myConfig1 and copies it to the selected rows.
        /// Column 1 is stored as text; columns 2 to 4 go through HDLPF.IsNumStringMode with bounds
        /// 0 and 255 and are then converted to a byte. A result Convert.ToByte cannot take throws,
        /// and the catch skips the isSave flag.
        /// </summary>
        private void dgv1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                if ((dgv1[e.ColumnIndex, e.RowIndex].Value) == null) dgv1[e.ColumnIndex, e.RowIndex].Value = "";

                // The text is taken before the value is copied to the selected rows, and that text
                // is what the model receives.
                string A = dgv1[e.ColumnIndex, e.RowIndex].Value.ToString();

                for (int k = 0; k < dgv1.SelectedRows.Count; k++)
                {
                    dgv1.SelectedRows[k].Cells[e.ColumnIndex].Value = dgv1[e.ColumnIndex, e.RowIndex].Value;
                }
                if (e.ColumnIndex == 1)
                    oSH5106BG.myConfig1.myList[e.RowIndex].strRemark = A;
                else if (e.ColumnIndex == 2)
                    oSH5106BG.myConfig1.myList[e.RowIndex].bytBusID1 = Convert.ToByte(HDLPF.IsNumStringMode(A, 0, 255));
                else if (e.ColumnIndex == 3)
                    oSH5106BG.myConfig1.myList[e.RowIndex].bytParam1 = Convert.ToByte(HDLPF.IsNumStringMode(A, 0, 255));
                else if (e.ColumnIndex == 4)
                    oSH5106BG.myConfig1.myList[e.RowIndex].bytParam2 = Convert.ToByte(HDLPF.IsNumStringMode(A, 0, 255));
                // Column 0 (the list ID) has no branch, but editing it still marks the entry for
                // saving.
                oSH5106BG.myConfig1.myList[e.RowIndex].isSave = true;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Same immediate commit as dgvRS, so table 1 edits reach dgv1_CellValueChanged at once.
        /// </summary>
        private void dgv1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgv1.CommitEdit(DataGridViewDataErrorContexts.Commit);

        }



        /// <summary>
        /// Same mapping as dgv1_CellValueChanged, applied to myConfig2 and dgv2.
        /// </summary>
        private void dgv2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                if ((dgv2[e.ColumnIndex, e.RowIndex].Value) == null) dgv2[e.ColumnIndex, e.RowIndex].Value = "";

                string A = dgv2[e.ColumnIndex, e.RowIndex].Value.ToString();

                for (int k = 0; k < dgv2.SelectedRows.Count; k++)
                {
                    dgv2.SelectedRows[k].Cells[e.ColumnIndex].Value = dgv2[e.ColumnIndex, e.RowIndex].Value;
                }
                if (e.ColumnIndex == 1)
                    oSH5106BG.myConfig2.myList[e.RowIndex].strRemark = A;
                else if (e.ColumnIndex == 2)
                    oSH5106BG.myConfig2.myList[e.RowIndex].bytBusID1 = Convert.ToByte(HDLPF.IsNumStringMode(A, 0, 255));
                else if (e.ColumnIndex == 3)
                    oSH5106BG.myConfig2.myList[e.RowIndex].bytParam1 = Convert.ToByte(HDLPF.IsNumStringMode(A, 0, 255));
                else if (e.ColumnIndex == 4)
                    oSH5106BG.myConfig2.myList[e.RowIndex].bytParam2 = Convert.ToByte(HDLPF.IsNumStringMode(A, 0, 255));
                oSH5106BG.myConfig2.myList[e.RowIndex].isSave = true;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Commits table 2 edits as soon as the cell is dirty.
        /// </summary>
        private void dgv2_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgv2.CommitEdit(DataGridViewDataErrorContexts.Commit);

        }



        /// <summary>
        /// Like the table 1 handler, plus column 5, whose drop-down text is turned back into its
        /// dgv3cl6 index; text not in the list gives -1, Convert.ToByte throws and bytExtend and
        /// isSave stay unchanged.
        /// </summary>
        private void Dgv3_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                if ((dgv3[e.ColumnIndex, e.RowIndex].Value) == null) dgv3[e.ColumnIndex, e.RowIndex].Value = "";

                string A = dgv3[e.ColumnIndex, e.RowIndex].Value.ToString();

                for (int k = 0; k < dgv3.SelectedRows.Count; k++)
                {
                    dgv3.SelectedRows[k].Cells[e.ColumnIndex].Value = dgv3[e.ColumnIndex, e.RowIndex].Value;
                }
                if (e.ColumnIndex == 1)
                    oSH5106BG.myConfig3.myList[e.RowIndex].strRemark = A;
                else if (e.ColumnIndex == 2)
                    oSH5106BG.myConfig3.myList[e.RowIndex].bytBusID1 = Convert.ToByte(HDLPF.IsNumStringMode(A, 0, 255));
                else if (e.ColumnIndex == 3)
                    oSH5106BG.myConfig3.myList[e.RowIndex].bytParam1 = Convert.ToByte(HDLPF.IsNumStringMode(A, 0, 255));
                else if (e.ColumnIndex == 4)
                    oSH5106BG.myConfig3.myList[e.RowIndex].bytParam2 = Convert.ToByte(HDLPF.IsNumStringMode(A, 0, 255));
                else if (e.ColumnIndex == 5)
                    oSH5106BG.myConfig3.myList[e.RowIndex].bytExtend = Convert.ToByte(dgv3cl6.Items.IndexOf(A));
                oSH5106BG.myConfig3.myList[e.RowIndex].isSave = true;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Commits table 3 edits at once, which the drop-down column needs to raise
        /// CellValueChanged right away.
        /// </summary>
        private void dgv3_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgv3.CommitEdit(DataGridViewDataErrorContexts.Commit);

        }



        /// <summary>
        /// Table 4 handler. Here the text is read after it is copied to the selected rows, and
        /// column 5 is bytExtend as a bounded number rather than a list index.
        /// </summary>
        private void dgv4_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                if ((dgv4[e.ColumnIndex, e.RowIndex].Value) == null) dgv4[e.ColumnIndex, e.RowIndex].Value = "";

                for (int k = 0; k < dgv4.SelectedRows.Count; k++)
                {
                    dgv4.SelectedRows[k].Cells[e.ColumnIndex].Value = dgv4[e.ColumnIndex, e.RowIndex].Value;
                }
                string A = dgv4[e.ColumnIndex, e.RowIndex].Value.ToString();

                if (e.ColumnIndex == 1)
                    oSH5106BG.myConfig4.myList[e.RowIndex].strRemark = A;
                else if (e.ColumnIndex == 2)
                    oSH5106BG.myConfig4.myList[e.RowIndex].bytBusID1 = Convert.ToByte(HDLPF.IsNumStringMode(A, 0, 255));
                else if (e.ColumnIndex == 3)
                    oSH5106BG.myConfig4.myList[e.RowIndex].bytParam1 = Convert.ToByte(HDLPF.IsNumStringMode(A, 0, 255));
                else if (e.ColumnIndex == 4)
                    oSH5106BG.myConfig4.myList[e.RowIndex].bytParam2 = Convert.ToByte(HDLPF.IsNumStringMode(A, 0, 255));
                else if (e.ColumnIndex == 5)
                    oSH5106BG.myConfig4.myList[e.RowIndex].bytExtend = Convert.ToByte(HDLPF.IsNumStringMode(A, 0, 255));
                oSH5106BG.myConfig4.myList[e.RowIndex].isSave = true;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Commits table 4 edits as soon as the cell is dirty.
        /// </summary>
        private void dgv4_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgv4.CommitEdit(DataGridViewDataErrorContexts.Commit);

        }



        /// <summary>
        /// Table 5 handler whose column mapping follows showPage6: column 3 is bytExtend, and
        /// columns 4 and 5 are the two params.
        /// </summary>
        private void dgv5_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                if ((dgv5[e.ColumnIndex, e.RowIndex].Value) == null) dgv5[e.ColumnIndex, e.RowIndex].Value = "";

                for (int k = 0; k < dgv5.SelectedRows.Count; k++)
                {
                    dgv5.SelectedRows[k].Cells[e.ColumnIndex].Value = dgv5[e.ColumnIndex, e.RowIndex].Value;
                }
                string A = dgv5[e.ColumnIndex, e.RowIndex].Value.ToString();

                if (e.ColumnIndex == 1)
                    oSH5106BG.myConfig5.myList[e.RowIndex].strRemark = A;
                else if (e.ColumnIndex == 2)
                    oSH5106BG.myConfig5.myList[e.RowIndex].bytBusID1 = Convert.ToByte(HDLPF.IsNumStringMode(A, 0, 255));
                else if (e.ColumnIndex == 3)
                    oSH5106BG.myConfig5.myList[e.RowIndex].bytExtend = Convert.ToByte(HDLPF.IsNumStringMode(A, 0, 255));
                else if (e.ColumnIndex == 4)
                    oSH5106BG.myConfig5.myList[e.RowIndex].bytParam1 = Convert.ToByte(HDLPF.IsNumStringMode(A, 0, 255));
                else if (e.ColumnIndex == 5)
                    oSH5106BG.myConfig5.myList[e.RowIndex].bytParam2 = Convert.ToByte(HDLPF.IsNumStringMode(A, 0, 255));
                oSH5106BG.myConfig5.myList[e.RowIndex].isSave = true;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Commits table 5 edits as soon as the cell is dirty.
        /// </summary>
        private void dgv5_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgv5.CommitEdit(DataGridViewDataErrorContexts.Commit);

        }


        #endregion

        #region "輔助功能組"
        /// <summary>
        /// Maps the selected tab to a page number. The scene tab maps to 10, not 8, and an
        /// unmatched tab leaves MyActivePage unchanged.
        /// </summary>
        private void setPage()
        {
            if (tab232.SelectedTab == tabPage1) MyActivePage = 1;
            else if (tab232.SelectedTab == tabPage2) MyActivePage = 2;
            else if (tab232.SelectedTab == tabPage3) MyActivePage = 3;
            else if (tab232.SelectedTab == tabPage4) MyActivePage = 4;
            else if (tab232.SelectedTab == tabPage5) MyActivePage = 5;
            else if (tab232.SelectedTab == tabPage6) MyActivePage = 6;
            else if (tab232.SelectedTab == tabPage7) MyActivePage = 7;
            else if (tab232.SelectedTab == tabPage8) MyActivePage = 10;
        }

        /// <summary>
        /// On tab change, reads the page from the device only if its read flag is still false;
        /// otherwise it just updates the display from the model. The flag is looked up at
        /// MyActivePage - 1, so the scene page (10) uses index 9 and MyRead2UpFlags needs at least
        /// 10 entries.
        /// </summary>
        private void tab232_SelectedIndexChanged(object sender, EventArgs e)
        {
            setPage();
            if (oSH5106BG.MyRead2UpFlags[MyActivePage-1] == false) tsbDown_Click(0);
            else UpdateDisplayInformationAccordingly(null,null);
        }
        #endregion

        /// <summary>
        /// Runs the tab change handler once when the form first shows, so the first tab is read or
        /// shown without the user selecting it.
        /// </summary>
        private void FrmSH5106BG_Shown(object sender, EventArgs e)
        {
            tab232_SelectedIndexChanged(null, null);
        }

        #region "修改間隔時間"     
        /// <summary>
        /// Copies the table 1 interval into the model and flags it. The isRead guard stops
        /// showPage2 from flagging a value it has only loaded. Values above 255 make Convert.ToByte
        /// throw, and nothing here catches it.
        /// </summary>
        private void numTable1T1_ValueChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (oSH5106BG == null) return;
            oSH5106BG.myConfig1.isSaveTime = true;
            oSH5106BG.myConfig1.Time = Convert.ToByte(Convert.ToInt32(numTable1T1.Value));
        }
        /// <summary>
        /// Forces the interval into the model even when the number box did not raise ValueChanged,
        /// then sends only that interval to the device.
        /// </summary>
        private void btnTable1B1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            numTable1T1_ValueChanged(null, null);
            oSH5106BG.saveInterval(SubNetID, DeviceID, mintDeviceType, oSH5106BG.myConfig1);
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Same as numTable1T1_ValueChanged, for myConfig2.
        /// </summary>
        private void numTable2T1_ValueChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (oSH5106BG == null) return;
            oSH5106BG.myConfig2.isSaveTime = true;
            oSH5106BG.myConfig2.Time = Convert.ToByte(Convert.ToInt32(numTable2T1.Value));
        }
        /// <summary>
        /// Sends the table 2 interval after copying the number box value into the model.
        /// </summary>
        private void btnTable2B1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            numTable2T1_ValueChanged(null, null);
            oSH5106BG.saveInterval(SubNetID, DeviceID, mintDeviceType, oSH5106BG.myConfig2);
            Cursor.Current = Cursors.Default;

        }
        /// <summary>
        /// Same as numTable1T1_ValueChanged, for myConfig3.
        /// </summary>
        private void numTable3T1_ValueChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (oSH5106BG == null) return;
            oSH5106BG.myConfig3.isSaveTime = true;
            oSH5106BG.myConfig3.Time = Convert.ToByte(Convert.ToInt32(numTable3T1.Value));
        }
        /// <summary>
        /// Sends the table 3 interval after copying the number box value into the model.
        /// </summary>
        private void btnTable3B1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            numTable3T1_ValueChanged(null, null);
            oSH5106BG.saveInterval(SubNetID, DeviceID, mintDeviceType, oSH5106BG.myConfig3);
            Cursor.Current = Cursors.Default;

        }
        /// <summary>
        /// Same as numTable1T1_ValueChanged, for myConfig4.
        /// </summary>
        private void numTable4T1_ValueChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (oSH5106BG == null) return;
            oSH5106BG.myConfig4.isSaveTime = true;
            oSH5106BG.myConfig4.Time = Convert.ToByte(Convert.ToInt32(numTable4T1.Value));
        }
        /// <summary>
        /// Sends the table 4 interval after copying the number box value into the model.
        /// </summary>
        private void btnTable4B1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            numTable4T1_ValueChanged(null, null);
            oSH5106BG.saveInterval(SubNetID, DeviceID, mintDeviceType, oSH5106BG.myConfig4);
            Cursor.Current = Cursors.Default;

        }
        /// <summary>
        /// Same as numTable1T1_ValueChanged, for myConfig5.
        /// </summary>
        private void numTable5T1_ValueChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (oSH5106BG == null) return;
            oSH5106BG.myConfig5.isSaveTime = true;
            oSH5106BG.myConfig5.Time = Convert.ToByte(Convert.ToInt32(numTable5T1.Value));
        }
        /// <summary>
        /// Sends the table 5 interval after copying the number box value into the model.
        /// </summary>
        private void btnTable5B1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            numTable5T1_ValueChanged(null, null);
            oSH5106BG.saveInterval(SubNetID, DeviceID, mintDeviceType, oSH5106BG.myConfig5);
            Cursor.Current = Cursors.Default;

        }
        #endregion

        #region "修改點位數量及傳送"
        /// <summary>
        /// Limits the table 2 point count to 1 to 32, or 1 to 16 for the 4513 device type group, by
        /// passing the text through HDLPF.IsNumStringMode, then moves the caret to the end. The
        /// text is reformatted even while isRead is set, but the model only changes when not
        /// reading. The handler casts sender to TextBox, so callers must pass the text box itself.
        /// </summary>
        private void txtCount2_Leave(object sender, EventArgs e)
        {
            try
            {
                int intMaxCount = 32;
                if (SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(mintDeviceType)) intMaxCount = 16;
                (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, 1, intMaxCount);
                (sender as TextBox).SelectionStart = (sender as TextBox).Text.Length;
                if (isRead) return;
                if (oSH5106BG == null) return;
                oSH5106BG.myConfig2.Count = Convert.ToByte((sender as TextBox).Text);
                oSH5106BG.myConfig2.isSaveCount = true;
            }
            catch
            {

            }



        }
        /// <summary>
        /// Table 3 point count: upper bound 16, or 20 for the ACM485500 device type group.
        /// </summary>
        private void txtCount3_Leave(object sender, EventArgs e)
        {
            try
            {
                int intMaxCount = 16;
                if (SH5106BGDeviceType.ACM485500DeviceType.Contains(mintDeviceType)) intMaxCount = 20;
                (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, 1, intMaxCount);
                (sender as TextBox).SelectionStart = (sender as TextBox).Text.Length;
                if (isRead) return;
                if (oSH5106BG == null) return;
                oSH5106BG.myConfig3.Count = Convert.ToByte((sender as TextBox).Text);
                oSH5106BG.myConfig3.isSaveCount = true;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Table 4 point count: upper bound 32 by default, 64 for the ACM485500 group, and 8 for
        /// the 4512 or 4513 groups. The ACM485500 group is checked first.
        /// </summary>
        private void txtCount4_Leave(object sender, EventArgs e)
        {
            try
            {
                int intMaxCount = 32;
                if (SH5106BGDeviceType.ACM485500DeviceType.Contains(mintDeviceType)) intMaxCount = 64;
                else if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(mintDeviceType)) intMaxCount = 8;
                else if (SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(mintDeviceType)) intMaxCount = 8;
                (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, 1, intMaxCount);
                (sender as TextBox).SelectionStart = (sender as TextBox).Text.Length;
                if (isRead) return;
                if (oSH5106BG == null) return;
                oSH5106BG.myConfig4.Count = Convert.ToByte((sender as TextBox).Text);
                oSH5106BG.myConfig4.isSaveCount = true;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Table 5 point count: upper bound 32, or 20 for the ACM485500 group.
        /// </summary>
        private void txtCount5_Leave(object sender, EventArgs e)
        {
            try
            {
                int intMaxCount = 32;
                if (SH5106BGDeviceType.ACM485500DeviceType.Contains(mintDeviceType)) intMaxCount = 20;
                (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, 1, intMaxCount);
                (sender as TextBox).SelectionStart = (sender as TextBox).Text.Length;
                if (isRead) return;
                if (oSH5106BG == null) return;
                oSH5106BG.myConfig5.Count = Convert.ToByte((sender as TextBox).Text);
                oSH5106BG.myConfig5.isSaveCount = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs the leave handler with the text box as sender to apply the count limit and store
        /// the count, then sends it. Only if the device accepts it is the active page read again
        /// with mode 0, so the grid shows the new number of rows.
        /// </summary>
        private void btnTable2B2_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                txtCount2_Leave(txtCount2, null);
                if (oSH5106BG.saveCount(SubNetID, DeviceID, mintDeviceType, oSH5106BG.myConfig2))
                {
                    setPage();
                    tsbDown_Click(0);
                }
            }
            catch
            {

            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Same sequence as btnTable2B2_Click, for table 3.
        /// </summary>
        private void btnTable3B2_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                txtCount3_Leave(txtCount3, null);
                if (oSH5106BG.saveCount(SubNetID, DeviceID, mintDeviceType, oSH5106BG.myConfig3))
                {
                    setPage();
                    tsbDown_Click(0);
                }
            }
            catch
            {

            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Same sequence as btnTable2B2_Click, for table 4.
        /// </summary>
        private void btnTable4B2_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                txtCount4_Leave(txtCount4, null);
                if (oSH5106BG.saveCount(SubNetID, DeviceID, mintDeviceType, oSH5106BG.myConfig4))
                {
                    setPage();
                    tsbDown_Click(0);
                }
            }
            catch
            {

            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Same sequence as btnTable2B2_Click, for table 5; the cursor is reset after the catch, so
        /// it is restored even when the save throws.
        /// </summary>
        private void btnTable5B2_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                txtCount5_Leave(txtCount5, null);
                if (oSH5106BG.saveCount(SubNetID, DeviceID, mintDeviceType, oSH5106BG.myConfig5))
                {
                    setPage();
                    tsbDown_Click(0);
                }
            }
            catch
            {

            }
            Cursor.Current = Cursors.Default;
        }
        #endregion






    }
}
