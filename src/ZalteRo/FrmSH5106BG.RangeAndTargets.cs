/*
 * Event handlers that edit the in-memory device configuration held in oSH5106BG and send parts of
 * it to the device. Most edits pick myConfig1 or myConfig4 depending on whether mintDeviceType is
 * in the 4510 or the 4514 type list, store the value, and set an isSave… flag. Save buttons first
 * rerun the matching edit handler so that pending input is captured, then call a save method. The
 * isRead flag stops edits from reaching the config while the form is being filled. Choosing a
 * scene starts a background worker that moves queued byte arrays from CsConst.TargetsBuf into the
 * target grid, up to 20 rows, and then a modal download dialog opens.
 */
using System;
using System.Timers;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.InteropServices;    // 与COM组件交互
using System.IO.Ports;                   // 引入串口类

namespace ZalteRo
{
    public partial class FrmSH5106BG : Form
    {
        //按键代码：6按键区域
        private void btnTable6B1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Calling the value-changed handler directly copies the control's current value into
            // the config and sets isSaveTime before saving, so the saved value always matches what
            // is on screen.
            numTable6T1_ValueChanged(null, null);

            // Only the 4510 and 4514 type lists lead to a save here; any other device type leaves
            // the button with nothing to do.
            if (SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(mintDeviceType))
            {
                oSH5106BG.saveInterval(SubNetID, DeviceID, mintDeviceType, oSH5106BG.myConfig1);
            }
            else if (SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(mintDeviceType))
            {
                oSH5106BG.saveInterval(SubNetID, DeviceID, mintDeviceType, oSH5106BG.myConfig4);
            }

            Cursor.Current = Cursors.Default;
        }
        private void numTable6T1_ValueChanged(object sender, EventArgs e)
        {
            // While isRead is set the form is loading values into the controls, and those changes
            // must not mark the config as dirty.
            if (isRead) return;
            if (oSH5106BG == null) return;
            if (SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(mintDeviceType))
            {
                oSH5106BG.myConfig1.isSaveTime = true;
                // The decimal is rounded by ToInt32 and must then fit 0..255, or ToByte throws;
                // this handler has no catch.
                oSH5106BG.myConfig1.Time = Convert.ToByte(Convert.ToInt32(numTable6T1.Value));
            }
            else if (SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(mintDeviceType))
            {
                oSH5106BG.myConfig4.isSaveTime = true;
                oSH5106BG.myConfig4.Time = Convert.ToByte(Convert.ToInt32(numTable6T1.Value));
            }
        }

        //加载后，修改数量，键数量改变，光标定位到文本框最后。
        private void txtCount6_Leave(object sender, EventArgs e)
        {
            try
            {
                // The count is bounded to 1..32 by passing these limits to HDLPF.IsNumStringMode
                // before the text is converted.
                int ibytKeyCount = 32;
                (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, 1, ibytKeyCount);
                (sender as TextBox).SelectionStart = (sender as TextBox).Text.Length;

                // The text is normalised even during loading, but the config changes only after
                // loading has finished.
                if (isRead) return;
                if (oSH5106BG == null)
                    return;
                if (SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(mintDeviceType))
                {
                    oSH5106BG.myConfig1.Count = Convert.ToByte((sender as TextBox).Text);
                    oSH5106BG.myConfig1.isSaveCount = true;
                }
                else if (SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(mintDeviceType))
                {
                    oSH5106BG.myConfig4.Count = Convert.ToByte((sender as TextBox).Text);
                    oSH5106BG.myConfig4.isSaveCount = true;
                }
            }
            catch { }
        }

        private void btnTable6B2_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Passing txtCount6 as sender lets the handler's TextBox cast work, and it does
                // not use the null event args.
                txtCount6_Leave(txtCount6, null);

                // Every type outside the 4514 list saves myConfig1, including types that are in
                // neither list.
                if (!SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(mintDeviceType))
                {
                    if (oSH5106BG.saveCount(SubNetID, DeviceID, mintDeviceType, oSH5106BG.myConfig1))
                    {
                        // The page is rebuilt and tsbDown_Click(0) runs only when saveCount
                        // reports success.
                        setPage();
                        tsbDown_Click(0);
                    }
                }
                else
                {
                    if (oSH5106BG.saveCount(SubNetID, DeviceID, mintDeviceType, oSH5106BG.myConfig4))
                    {
                        setPage();
                        tsbDown_Click(0);
                    }
                }

            }
            catch { }
            // This sits outside the try, so the cursor is reset even when the save throws.
            Cursor.Current = Cursors.Default;
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                // A null cell is replaced by "" so that the ToString call below cannot fail.
                if (dgv6[e.ColumnIndex, e.RowIndex].Value == null) dgv6[e.ColumnIndex, e.RowIndex].Value = "";

                // The edited value is copied into the same column of every selected row, so one
                // edit can fill several keys at once.
                for (int i = 0; i < this.dgv6.SelectedRows.Count; i++)
                {
                    this.dgv6.SelectedRows[i].Cells[e.ColumnIndex].Value = this.dgv6[e.ColumnIndex, e.RowIndex].Value;
                }

                string strValue = this.dgv6[e.ColumnIndex, e.RowIndex].Value.ToString();

                // Grid row e.RowIndex maps directly to myList[e.RowIndex], so the row order must
                // match the list order. Column 1 is the remark, column 2 is bytBusID1, columns 3
                // and 4 are the two params and column 5 is bytExtend, each bounded to 0..255.
                if (SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(mintDeviceType))
                {
                    if (e.ColumnIndex == 1) oSH5106BG.myConfig1.myList[e.RowIndex].strRemark = strValue;
                    else if (e.ColumnIndex == 2) oSH5106BG.myConfig1.myList[e.RowIndex].bytBusID1 = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                    else if (e.ColumnIndex == 3) oSH5106BG.myConfig1.myList[e.RowIndex].bytParam1 = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                    else if (e.ColumnIndex == 4) oSH5106BG.myConfig1.myList[e.RowIndex].bytParam2 = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                    else if (e.ColumnIndex == 5) oSH5106BG.myConfig1.myList[e.RowIndex].bytExtend = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                    // isSave is set for any column, including ones that store nothing.
                    oSH5106BG.myConfig1.myList[e.RowIndex].isSave = true;
                }
                else if (SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(mintDeviceType))
                {
                    if (e.ColumnIndex == 1) oSH5106BG.myConfig4.myList[e.RowIndex].strRemark = strValue;
                    else if (e.ColumnIndex == 2) oSH5106BG.myConfig4.myList[e.RowIndex].bytBusID1 = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                    else if (e.ColumnIndex == 3) oSH5106BG.myConfig4.myList[e.RowIndex].bytParam1 = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                    else if (e.ColumnIndex == 4) oSH5106BG.myConfig4.myList[e.RowIndex].bytParam2 = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                    else if (e.ColumnIndex == 5) oSH5106BG.myConfig4.myList[e.RowIndex].bytExtend = Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 255));
                    oSH5106BG.myConfig4.myList[e.RowIndex].isSave = true;
                }
            }
            catch { }
        }

        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing on the dirty event raises CellValueChanged straight away for checkbox and
            // combo cells, instead of waiting until the cell loses focus.
            this.dgv6.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        //场景模式
        private void btnLogic_Click(object sender, EventArgs e)
        {
            // The page is set to 8 and tsbDown_Click(0) runs before the logic dialog opens, which
            // receives the same config object.
            MyActivePage = 8;
            tsbDown_Click(0);
            FrmHaikeLogic oFrm = new FrmHaikeLogic(oSH5106BG, myDevName, mintDeviceType, mintIDIndex);
            // The dialog takes the form's width and blocks until it is closed.
            oFrm.Width = this.Width;
            oFrm.ShowDialog();
        }

        private void dgvRange_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // One shared editor control serves every row. The clicked row index becomes the
                // range type, so row 0 is type 0, and the editor is placed over column 2 of that
                // row. A header click gives row -1, ToByte throws, and the catch ignores it.
                oHaikeRange.Visible = false;
                oHaikeRange.bytRangeType = Convert.ToByte(e.RowIndex);
                RENVETOSysPF.addcontrols(2, e.RowIndex, oHaikeRange, dgvRange);

                string strValue = dgvRange[2, e.RowIndex].Value.ToString();
                // Text from the first '(' onward is removed before it goes to the editor, so
                // "1~5(x)" becomes "1~5".
                if (strValue.Contains('(')) strValue = strValue.Split('(')[0].ToString();
                oHaikeRange.UserControlText = strValue;
            }
            catch { }
        }

        private void setAllVisible(bool TF)
        {
            // Only the single range editor needs to be hidden or shown.
            oHaikeRange.Visible = TF;
        }

        private void dgvRange_Scroll(object sender, ScrollEventArgs e)
        {
            // The editor is hidden on scroll because it would stay put while the cell under it
            // moves.
            setAllVisible(false);
        }

        private void oHaikeRange_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Editor text is written back to column 2 of the current row only while the editor
                // is visible. That write raises dgvRange_CellValueChanged, which parses the value
                // into myRange.
                if (isRead) return;
                if (dgvRange.CurrentRow.Index < 0) return;
                if (!(dgvRange.RowCount > 0)) return;
                int intSelectRow = dgvRange.CurrentRow.Index;

                if (oHaikeRange.Visible)
                {
                    dgvRange[2, intSelectRow].Value = oHaikeRange.UserControlText;
                }
            }
            catch { }
        }

        private void dgvRange_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing here makes dgvRange_CellValueChanged fire as soon as the cell is edited.
            dgvRange.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvRange_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                // A null cell becomes "" so that the ToString call below works.
                if (dgvRange[e.ColumnIndex, e.RowIndex].Value == null) dgvRange[e.ColumnIndex, e.RowIndex].Value = "";

                for (int i = 0; i < this.dgvRange.SelectedRows.Count; i++)
                {
                    this.dgvRange.SelectedRows[i].Cells[e.ColumnIndex].Value = this.dgvRange[e.ColumnIndex, e.RowIndex].Value;
                }

                // Only column 2 is parsed into the config. For example, "0.5~3(x)" is cut to
                // "0.5~3", split on '~', and gives fRange1 0.5 and fRange2 3. Text without '~'
                // throws at index [1] before either field is set, so both keep their old values.
                // float.Parse uses the current culture.
                if (e.ColumnIndex == 2)
                {
                    string strValue = dgvRange[e.ColumnIndex, e.RowIndex].Value.ToString();
                    if (strValue.Contains('(')) strValue = strValue.Split('(')[0].ToString();
                    string strRange1, strRange2;
                    strRange1 = strValue.Split('~')[0].ToString();
                    strRange2 = strValue.Split('~')[1].ToString();
                    // Grid row index equals the myRange index.
                    oSH5106BG.myRange[e.RowIndex].fRange1 = float.Parse(strRange1);
                    oSH5106BG.myRange[e.RowIndex].fRange2 = float.Parse(strRange2);
                }
            }
            catch { }
        }

        private void dgv3_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnTarget_Click(object sender, EventArgs e)
        {
            try
            {
                // Grid row r gives key index 6r, so row 0 gives 0 and row 2 gives 12. From row 43
                // on, the value exceeds 255, ToByte throws, and the catch ignores it.
                byte i = Convert.ToByte((dgv2.CurrentRow.Index + 1) * 6 - 6);
                
                Form oFrm = null;
                bool isNew = true;
                // An open FrmPanelKeyTarget whose DIndex matches mintIDIndex is reused. Setting
                // TopMost on and then off brings it to the front, and its cbKey is moved to key i.
                // Only the first match is used.
                for (int j = 0; j < Application.OpenForms.Count; j++)
                {
                    if (Application.OpenForms[j].Name == "FrmPanelKeyTarget")
                    {
                        if((Application.OpenForms[j] as FrmPanelKeyTarget).DIndex == mintIDIndex)
                        {
                            oFrm = Application.OpenForms[j];
                            oFrm.TopMost = true;
                            oFrm.WindowState = FormWindowState.Normal;
                            oFrm.Activate();
                            oFrm.TopMost = false;
                            isNew = false;
                            (oFrm as FrmPanelKeyTarget).cbKey.SelectedIndex = i;
                            break;
                        }
                    }
                }
                if (isNew)
                {
                    // Without a matching window, a new non-modal one opens at key i.
                    FrmPanelKeyTarget oFrm2 = new FrmPanelKeyTarget(myDevName, oSH5106BG, 0, i, mintDeviceType,0);
                    oFrm2.Show();
                }
            }
            catch { }
        }
        //编辑按键类型
        private void btnType_Click(object sender, EventArgs e)
        {
            // The key-type editor is modal and receives the same config object.
            FrmSH5106BGKey oFrm = new FrmSH5106BGKey(myDevName, oSH5106BG, mintDeviceType, mintIDIndex);
            oFrm.ShowDialog();
        }

        private void dgvLegrand_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                // Unlike the other grids, a null value here is ignored rather than replaced by "".
                if (dgvLegrand[e.ColumnIndex, e.RowIndex].Value == null) return;

                // The value is copied to every selected row. After that, entry e.RowIndex of the
                // third-party item whose ID equals bytLegrandFunction is marked for saving. If no
                // item matches, FirstOrDefault gives null and the exception is swallowed.
                for (int i = 0; i < this.dgvLegrand.SelectedRows.Count; i++)
                {
                    this.dgvLegrand.SelectedRows[i].Cells[e.ColumnIndex].Value = this.dgvLegrand[e.ColumnIndex, e.RowIndex].Value;
                }
                //修改对应的状态为TuiGuang_Third_Part.myConfigType2.myConfigInfo
                oSH5106BG.myThirdPartToBus.Where(P => P.ID == bytLegrandFunction).FirstOrDefault().myConfigInfo[e.RowIndex].isSave = true;
            }
            catch { }
        }

        private void dgvLegrand_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits the edit at once so the value-changed handler above runs without waiting for
            // the cell to lose focus.
            dgvLegrand.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void cbScene_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (cbScene.SelectedIndex < 0) return;
                // The scene list is created if missing, so later code can rely on it being
                // non-null.
                if (oSH5106BG.mySceneList == null) oSH5106BG.mySceneList = new List<RENVETOButton>();
                BackGroundReadTargets();

            }
            catch { }
        }
        private void BackGroundReadTargets()
        {
            // The stop and end flags are reset and TargetsBuf is replaced with an empty queue
            // before the new worker starts, so rows from an earlier scene are not added.
            CsConst.isStopDealReadTargets = false;
            CsConst.isEndDealTargetsBackground = false;
            CsConst.TargetsBuf = new Queue<byte[]>();
            myTargetsView.dgvTarget.Rows.Clear();
            myTargetsView.setAllControlVisible(false);
            // This makes sure byte 12 below is built from a valid index.
            if (cbScene.SelectedIndex < 0) cbScene.SelectedIndex = 0;

            // A new worker is created on each call, with its handlers attached to that instance.
            SearchDevices = new System.ComponentModel.BackgroundWorker();
            SearchDevices.DoWork += new DoWorkEventHandler(calculationWorker_DoWork);
            SearchDevices.ProgressChanged += new ProgressChangedEventHandler(calculationWorker_ProgressChanged);
            SearchDevices.WorkerReportsProgress = true;
            SearchDevices.WorkerSupportsCancellation = true;
            SearchDevices.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted);

            // RunWorkerAsync returns at once, so the worker runs while the modal dialog below is
            // open.
            SearchDevices.RunWorkerAsync();

            Cursor.Current = Cursors.Default;

            //------------------2016-09-08  begin.

            CsConst.MyUPload2DownLists = new List<byte[]>();
            // Only bytes 0 to 12 of the 30-byte buffer are set, and the rest stay zero. Each
            // 16-bit value is stored high byte first, so 0xE000 becomes 0xE0 then 0x00.
            byte[] bytSendBuf = new byte[30];
            bytSendBuf[0] = SubNetID;
            bytSendBuf[1] = DeviceID;
            int bytnormalLenth = 0xE000;
            bytSendBuf[2] = Convert.ToByte(bytnormalLenth / 256);
            bytSendBuf[3] = Convert.ToByte(bytnormalLenth % 256);
            //deviceType
            bytSendBuf[4] = Convert.ToByte(mintDeviceType / 256);
            bytSendBuf[5] = Convert.ToByte(mintDeviceType % 256);
            //IDIndex
            bytSendBuf[6] = Convert.ToByte(mintIDIndex / 256);
            bytSendBuf[7] = Convert.ToByte(mintIDIndex % 256);
            bytSendBuf[8] = 1;//key
            bytSendBuf[9] = 20;//20
            bytSendBuf[10] = 0x1B;//Logic
            bytSendBuf[11] = 2; //Type
            // The scene number is one-based, so SelectedIndex 0 is sent as 1.
            bytSendBuf[12] = Convert.ToByte(cbScene.SelectedIndex + 1);//场景号

            CsConst.MyUPload2DownLists.Add(bytSendBuf);

            // The list and mode value are set before ShowDialog, which blocks this method until
            // the dialog closes.
            CsConst.MyUpload2Down = 4;
            FrmDownloadShow oFrm = new FrmDownloadShow();
            oFrm.ShowDialog();
            //------------------2016-09-08  end.
        }

        private void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The loop ends when isStopDealReadTargets is set or the grid reaches 20 rows. The
                // inner loop checks the row limit again before each dequeue.
                while (!CsConst.isStopDealReadTargets)
                {
                    if (!(myTargetsView.dgvTarget.RowCount < 20)) { break; }
                    while (CsConst.TargetsBuf.Count > 0)
                    {
                        if (!(this.myTargetsView.dgvTarget.RowCount < 20)) { break; }
                        byte[] bytBuf = CsConst.TargetsBuf.Dequeue();
                        if (bytBuf != null)
                        {
                            string TargetDevice = "";
                            // The buffer must hold at least 8 bytes. Byte 0 is the id, byte 1 is
                            // looked up as a function-type name, bytes 2 and 3 are shown as they
                            // are, and bytes 4 to 7 are four properties that SetParams rewrites
                            // for this device type.
                            TargetDevice = RENVETOSysPF.InquireKeyFunTypeStringFromDB(bytBuf[1]);//TargetKeyFunType
                            string TargetDeviceProperty_1 = "0";
                            string TargetDeviceProperty_2 = "0";
                            string TargetDeviceProperty_3 = "0";
                            string TargetDeviceProperty_4 = "0";
                            TargetDeviceProperty_1 = bytBuf[4].ToString();//TargetProperty1
                            TargetDeviceProperty_2 = bytBuf[5].ToString();//TargetProperty2
                            TargetDeviceProperty_3 = bytBuf[6].ToString();//TargetProperty3
                            TargetDeviceProperty_4 = bytBuf[7].ToString();//TargetProperty4

                            RENVETOSysPF.SetParams(ref TargetDevice, ref TargetDeviceProperty_1, ref TargetDeviceProperty_2, ref TargetDeviceProperty_3, ref TargetDeviceProperty_4, mintDeviceType);

                            string id = bytBuf[0].ToString();
                            object[] OBJ;
                            OBJ = new object[8] {
                            id,
                            bytBuf[2].ToString(),
                            bytBuf[3].ToString(),             
                            TargetDevice,
                            TargetDeviceProperty_1,
                            TargetDeviceProperty_2,
                            TargetDeviceProperty_3,
                            TargetDeviceProperty_4
                        };

                            FlushClient fc = new FlushClient(ThreadFunction);
                            // Invoke runs ThreadFunction on the UI thread and waits for it. OBJ is
                            // wrapped in another array so that it arrives as the single object[]
                            // argument.
                            this.myTargetsView.dgvTarget.Invoke(fc, new object[] { OBJ });
                        }
                    }
                }
            }
            catch { }
        }

        private void ThreadFunction(object[] obj) // 通过委托更新UI
        {
            // Runs on the UI thread through Invoke and appends one target row.
            this.myTargetsView.dgvTarget.Rows.Add(obj);
        }

        private void calculationWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The worker never calls ReportProgress, so this handler has no work.
            try
            {

            }
            catch { }
        }

        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // When the worker stops, the target view's controls are hidden again.
                myTargetsView.setAllControlVisible(false);
                Cursor.Current = Cursors.Default;
            }
            catch { }
        }

        private void txtCount8_Leave(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // The count is bounded to 0..intLegrandCount and the caret is moved back to the
                // end of the text. The matching third-party item then gets the new Count and
                // isSaveCount, and a missing item ends in the swallowed exception.
                txtCount8.Text = HDLPF.IsNumStringMode(txtCount8.Text, 0L, intLegrandCount);
                txtCount8.SelectionStart = txtCount8.TextLength;
                //修改对应的状态为TuiGuang_Third_Part.myConfigType2.myConfigInfo
                oSH5106BG.myThirdPartToBus.Where(P => P.ID == bytLegrandFunction).FirstOrDefault().Count = Convert.ToByte(txtCount8.Text);
                //修改第几个场景面板的数量保存DB的状态
                oSH5106BG.myThirdPartToBus.Where(P => P.ID == bytLegrandFunction).FirstOrDefault().isSaveCount = true;
            }
            catch { }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // saveCount is called on the third-party item whose ID equals bytLegrandFunction,
                // and then tsbDown_Click(0) runs.
                oSH5106BG.myThirdPartToBus.Where(P => P.ID == bytLegrandFunction).FirstOrDefault().saveCount();
                Cursor.Current = Cursors.Default;
                tsbDown_Click(0);
            }
            catch { }
        }

        private void dgvLegrand_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                // Handling DataError stops the grid from showing its default error dialog for bad
                // cell values.
                e.Cancel = false;
            }
            catch { }
        }


        //-----------------------------------------------------------------




        private void btnTable1B2_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // txtCount2's leave handler is replayed first. myConfig1 is then saved whatever
                // the device type, and the page refreshes only on success.
                txtCount2_Leave(txtCount2, null);
                if (oSH5106BG.saveCount(SubNetID, DeviceID, mintDeviceType, oSH5106BG.myConfig1))
                {
                    setPage();
                    tsbDown_Click(0);
                }

            }
            catch { }
            Cursor.Current = Cursors.Default;
        }

        //加载后，修改数量，键数量改变，光标定位到文本框最后。
        private void txtCount1_Leave(object sender, EventArgs e)
        {
            try
            {
                // The limit is 4 keys, or 8 for types in the 4515 list.
                int ibytKeyCount = 4;
                if (SH5106BGDeviceType.SH5106BGDeviceType4515.Contains(mintDeviceType)) ibytKeyCount = 8;
                (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, 1, ibytKeyCount);
                (sender as TextBox).SelectionStart = (sender as TextBox).Text.Length;

                if (isRead) return;
                if (oSH5106BG == null)
                    return;

                // This handler always writes to myConfig1, whatever the device type.
                oSH5106BG.myConfig1.Count = Convert.ToByte((sender as TextBox).Text);
                oSH5106BG.myConfig1.isSaveCount = true;

            }
            catch { }
        }

        private void txtCount1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) are allowed through; any other key is marked
            // handled, so it is not inserted.
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the components container created with the form before the base Form is
            // disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
