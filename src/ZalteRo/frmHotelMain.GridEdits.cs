/*
 * Event handlers that carry user edits from the hotel form's grids, text boxes, combo boxes and a
 * scroll bar into the fields of myHotelModule; two of them also send a command straight away. Most
 * grids are wired in pairs. The CurrentCellDirtyStateChanged handler commits each edit at once so
 * that CellValueChanged fires. CellValueChanged then returns early while the shared bIsReading
 * flag is set, copies the edited value into every selected row, and switches on the column index.
 * Each case range-checks the text through HDLPF.IsNumStringMode and stores it in the module list
 * entry at the edited row. Changing tabs sets MyActivePage, then either calls tsbDown_Click(0) or
 * refreshes the display. Most handlers catch exceptions and ignore them, so a value that fails to
 * parse leaves the model as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Sockets;
using System.Diagnostics;
 
namespace ZalteRo
{
    public partial class frmHotelMain : Form
    {

        #region

        /// <summary>
        /// Stores edits from the channel grid into myHotelModule.ChnList, using the row index as
        /// the channel index. Column 8 does not change the model; it sends a command for that one
        /// channel instead.
        /// </summary>
        private void DgChns_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // bIsReading is set while the form fills or rewrites grids itself; returning here
                // keeps those writes from being stored back into the model.
                if (bIsReading) return;
                if (myHotelModule == null) return;
                if (myHotelModule.ChnList == null) return;
                // An index of -1 means a header cell, which has no ChnList entry.
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                // An empty cell is turned into "" so that every later Value.ToString() call has a
                // string to work on.
                if (DgChns[e.ColumnIndex, e.RowIndex].Value == null)
                    DgChns[e.ColumnIndex, e.RowIndex].Value = "";
                if (DgChns.SelectedRows.Count == 0) return;
                if (DgChns[e.ColumnIndex, e.RowIndex].Value == null)
                    DgChns[e.ColumnIndex, e.RowIndex].Value = "";

                string str = DgChns[e.ColumnIndex, e.RowIndex].Value.ToString();
                // Copies the edited value into the same column of every selected row so that one
                // edit fills a multi-row selection; the switch below only updates the model entry
                // for e.RowIndex.
                for (int i = 0; i < DgChns.SelectedRows.Count; i++)
                {
                    DgChns.SelectedRows[i].Cells[e.ColumnIndex].Value = DgChns[e.ColumnIndex, e.RowIndex].Value;

                }


                int SelectedIndex = e.RowIndex;
                switch (e.ColumnIndex)
                {
                    // isSaveRemark marks the remark as changed, alongside the new text.
                    case 1: myHotelModule.ChnList[SelectedIndex].Remark = DgChns[e.ColumnIndex, e.RowIndex].Value.ToString();
                        myHotelModule.ChnList[SelectedIndex].isSaveRemark = true;
                        break;
                    case 3:
                        // Values for columns 3 to 5 are checked against 0–100 and then parsed with
                        // int.Parse. If the text does not parse, the exception is caught below and
                        // the field keeps its old value.
                        str = HDLPF.IsNumStringMode(str, 0, 100);
                        myHotelModule.ChnList[SelectedIndex].MinValue = int.Parse(str);
                        break;
                    case 4:
                        str = HDLPF.IsNumStringMode(str, 0, 100);
                        myHotelModule.ChnList[SelectedIndex].MaxValue = int.Parse(str);
                        break;
                    case 5:
                        str = HDLPF.IsNumStringMode(str, 0, 100);
                        myHotelModule.ChnList[SelectedIndex].MaxLevel = int.Parse(str);
                        break;
                    case 6:
                        // The 0–250 bound keeps the value inside a byte, so byte.Parse can accept
                        // it.
                        str = HDLPF.IsNumStringMode(str, 0, 250);
                        myHotelModule.ChnList[SelectedIndex].PowerOnDelay = byte.Parse(str);
                        break;
                    case 7:
                        str = HDLPF.IsNumStringMode(str, 0, 60);
                        myHotelModule.ChnList[SelectedIndex].ProtectDealy = byte.Parse(str);
                        break;
                    case 8:
                        // Builds a 4-byte payload. Byte 0 is the one-based channel number, byte 1
                        // is 100 when the box is ticked and 0 when it is not, and bytes 2–3 are
                        // zero. For example, ticking row 2 gives {3, 100, 0, 0}.
                        byte[] bytAddr = new byte[4];
                        bytAddr[0] = (byte)(e.RowIndex + 1);
                        bytAddr[2] = 0x00;
                        bytAddr[3] = 0x00;
                        if (DgChns[8, e.RowIndex].Value.ToString().ToLower() == "true")
                            bytAddr[1] = 100;
                        else
                            bytAddr[1] = 0x00;
                        str = DgChns[8, e.RowIndex].Value.ToString().ToLower();
                        // The payload goes out at once to bytSubID/bytDevID at the module's
                        // DevicestrIP, with command 0x31; nothing is stored in ChnList for this
                        // column.
                        CsConst.mySends.AddBufToSndList(bytAddr, 0x31, bytSubID, bytDevID, false, false, false, false, myHotelModule.DevicestrIP);
                        HDLUDP.TimeBetwnNext(20);
                        break;

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Committing on the dirty-state event makes CellValueChanged fire as soon as a check box
        /// or combo cell changes, not only when the cell loses focus.
        /// </summary>
        private void DgChns_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DgChns.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Shows or hides txtScene and subscribes txtScene_TextChanged to its text event. Each call
        /// adds another subscription, so after n calls the handler runs n times for each change.
        /// </summary>
        private void EditableModeSetCtrlsUnvisible(bool TF)
        {

            this.txtScene.Visible = TF;

            this.txtScene.UserControlTextChanged += new TimeText.TextChangedEventHandler(txtScene_TextChanged);
        }
        /// <summary>
        /// Copies the time typed in txtScene into column 6 of the current channel row, then lets
        /// RENVETOSysPF.ModifyMultilinesIfNeeds apply the same text to column 6 of the grid.
        /// </summary>
        private void txtScene_TextChanged(object sender, EventArgs e)
        {
            if (bIsReading) return;
            if (DgChns.CurrentRow.Index < 0) return;
            if (DgChns.RowCount <= 0) ;
            else
            {
                try
                {
                    int SelectedIndex = DgChns.CurrentRow.Index;
                    // "0.0" is the text used when txtScene is hidden and its value is not read.
                    string Str = "0.0";
                    if (this.txtScene.Visible)
                    {
                        // txtScene holds an integer; HDLPF.GetStringFromTime turns it into a time
                        // string with "." as the separator.
                        Str = HDLPF.GetStringFromTime(int.Parse(txtScene.UserControlText.ToString()), ".");
                        // This write comes before bIsReading is set, so it still passes through
                        // DgChns_CellValueChanged case 6.
                        DgChns[6, DgChns.CurrentCell.RowIndex].Value = Str;
                    }
                    // While the flag is set, any CellValueChanged raised during
                    // ModifyMultilinesIfNeeds returns early and does not write back into ChnList.
                    bIsReading = true;
                    RENVETOSysPF.ModifyMultilinesIfNeeds(Str, 6, DgChns);

                    bIsReading = false;
                }
                catch
                {
                    // Clears the flag on failure as well, because a flag left set would silence
                    // every grid handler that checks it.
                    bIsReading = false;
                }
            }

        }
        /// <summary>
        /// Maps the selected tab to a page number: 1–8 for the first eight tabs, then 10, 11 and
        /// 12. If no listed tab matches, MyActivePage keeps its previous value.
        /// </summary>
        private void tabHotel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabHotel.SelectedTab == tabLight)
                    MyActivePage = 1;
                else if (tabHotel.SelectedTab == tabCurtain)
                    MyActivePage = 2;
                else if (tabHotel.SelectedTab == tabAc)
                    MyActivePage = 3;
                else if (tabHotel.SelectedTab == tabDry)
                    MyActivePage = 4;
                else if (tabHotel.SelectedTab == tabScene)
                    MyActivePage = 5;
                else if (tabHotel.SelectedTab == tabRoomStatus)
                    MyActivePage = 6;
                else if (tabHotel.SelectedTab == tabOther)
                    MyActivePage = 7;
                else if (tabHotel.SelectedTab == tabDoorbell)
                    MyActivePage = 8;
                else if (tabHotel.SelectedTab == tabPage1)                
                //酒店逻辑编程跳到酒店模块
                    MyActivePage = 10;
                else if (tabHotel.SelectedTab == tabLogic)
                    
                    MyActivePage = 11;
                else if (tabHotel.SelectedTab == TabECO)
                    MyActivePage = 12;
                

                // btnMode and btnCMD are shown only while tabDry is selected.
                btnMode.Visible = (tabHotel.SelectedTab == tabDry);
                btnCMD.Visible = (tabHotel.SelectedTab == tabDry);

                // MyRead2UpFlags is indexed from zero, so page 3 (tabAc) checks index 2. When that
                // page's flag is false, tsbDown_Click(0) runs instead of a display refresh, and
                // the method returns.
                if (!myHotelModule.MyRead2UpFlags[MyActivePage - 1])
                {
                    tsbDown_Click(0);
                    return;
                }

                UpdateDisplayInformationAccordingly(null, null);

            }
            catch
            {
            }


        }

        private void dgDeviceList_CurrentCellDirtyStateChanged(object sender,	EventArgs e)
        {
            dgDeviceList.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Handles edits in the device list grid. Column 1 is a tick box that turns columns 3–7 of
        /// the row editable or read-only. Columns 3 and up hold numbers that are passed to
        /// UpdateChannelInformationToForm. Every edit then passes the row's column 1 state to
        /// UpdateSelectedFlagInformationToForm.
        /// </summary>
        private void dgDeviceList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The null check comes before the bIsReading test because the ToString calls below
            // need a value in every cell they read.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (dgDeviceList[e.ColumnIndex, e.RowIndex].Value == null) return;

            if (bIsReading) ;
            else
            {
                try
                {
                    if (e.ColumnIndex == 1)
                    {
                        // Cells showing "-" are left alone, so their read-only state does not
                        // follow the tick.
                        for (int j = 3; j <= 7; j++)
                        {
                            if (dgDeviceList[j, e.RowIndex].Value.ToString() != "-")
                            {
                                dgDeviceList[j, e.RowIndex].ReadOnly = !(dgDeviceList[1, e.RowIndex].Value.ToString().ToLower() == "true");
                                   
                            }
                        }
                    }

                    string r1c2 = dgDeviceList[1, e.RowIndex].Value.ToString();
                    string strTxt = dgDeviceList[e.ColumnIndex, e.RowIndex].Value.ToString();
                    bool flag = r1c2.ToLower().Equals("true");
                    if (e.ColumnIndex >= 3)
                    {
                        // Channel cells are checked against 0–48 before they are passed on.
                        strTxt = HDLPF.IsNumStringMode(strTxt, 0, 48);
                        UpdateChannelInformationToForm(e.RowIndex,e.ColumnIndex, strTxt);
                    }else{
                        // This overload takes its arguments in the order grid, text, column,
                        // unlike the call in txtScene_TextChanged.
                        RENVETOSysPF.ModifyMultilinesIfNeeds(dgDeviceList, dgDeviceList[e.ColumnIndex, e.RowIndex].Value.ToString(), e.ColumnIndex);
                    }

                    UpdateSelectedFlagInformationToForm(e.RowIndex, flag);
                }
                catch (Exception ex)
                {
                    // Unlike the other grid handlers, this one writes the exception to debug
                    // output.
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
                }
            }

        }



        #endregion

        #region 窗帘模块

        /// <summary>
        /// Stores curtain grid edits. Rows 0–5 map to ExistedCurtains[row], and rows 6 and up map
        /// to FanList[row - 6]; for example, row 7 edits FanList[1].
        /// </summary>
        private void dgCurtain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (bIsReading) return;
                if (myHotelModule == null) return;
                if (myHotelModule.ChnList == null) return;
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                if (dgCurtain[e.ColumnIndex, e.RowIndex].Value == null)
                    dgCurtain[e.ColumnIndex, e.RowIndex].Value = "";
                if (dgCurtain.SelectedRows.Count == 0) return;
                // A cell showing CsConst.mstrInvalid is skipped, so a placeholder is never parsed
                // as a value.
                if (dgCurtain[e.ColumnIndex, e.RowIndex].Value.ToString() == CsConst.mstrInvalid) return;
                if (dgCurtain[e.ColumnIndex, e.RowIndex].Value == null)
                    dgCurtain[e.ColumnIndex, e.RowIndex].Value = "";
                string str = dgCurtain[e.ColumnIndex, e.RowIndex].Value.ToString();
                for (int i = 0; i < dgCurtain.SelectedRows.Count; i++)
                {
                    dgCurtain.SelectedRows[i].Cells[e.ColumnIndex].Value = dgCurtain[e.ColumnIndex, e.RowIndex].Value;

                }



                int SelectedIndex = e.RowIndex;
                switch (e.ColumnIndex)
                {
                    case 1:
                        // The 6-row boundary splits the grid between curtain entries and fan
                        // entries; every case below uses it.
                        if (SelectedIndex < 6)
                        {
                            myHotelModule.ExistedCurtains[SelectedIndex].Enable = str.ToLower().Equals("true");
                        }
                        else
                        {
                            myHotelModule.FanList[SelectedIndex - 6].Enable = str.ToLower().Equals("true");
                        }
                        break;
                    case 2:
                        if (SelectedIndex < 6)
                        {
                            myHotelModule.ExistedCurtains[SelectedIndex].Remark = str;
                            myHotelModule.ExistedCurtains[SelectedIndex].isSaveRemark = true;
                        }
                        else
                        {
                            myHotelModule.FanList[SelectedIndex - 6].Remark = str;
                            myHotelModule.FanList[SelectedIndex - 6].isSaveRemark = true;
                        }
                        break;
                    case 3:
                    case 4:
                    case 5:
                        if (SelectedIndex < 6)
                        {
                            str = HDLPF.IsNumStringMode(str, 0, 3600);
                            int OnDelay = System.Convert.ToInt16(str);
                            // Stores a delay of up to 3600 as two bytes, high byte first. Column 3
                            // writes offset 0, column 4 offset 2 and column 5 offset 4. For
                            // example, 300 in column 4 puts {1, 44} into OnDelay[2..3].
                            byte[] OnD = new byte[2] { (byte)(OnDelay / 256), (byte)(OnDelay % 256) };
                            OnD.CopyTo(myHotelModule.ExistedCurtains[SelectedIndex].OnDelay, (e.ColumnIndex - 3) * 2);
                        }
                        else
                        {
                            // Fan rows have one value per direction, so columns 3, 4 and 5 all
                            // write FanDelay[0], limited to 0–250.
                            str = HDLPF.IsNumStringMode(str, 0, 250);
                            byte bytFanTime = System.Convert.ToByte(str);
                            myHotelModule.FanList[SelectedIndex - 6].FanDelay[0] = bytFanTime;
                        }
                        break;
                    case 6:
                    case 7:
                    case 8:
                        if (SelectedIndex < 6)
                        {
                            str = HDLPF.IsNumStringMode(str, 0, 3600);
                            int OffDelay = System.Convert.ToInt16(str);
                            byte[] OffD = new byte[2] { (byte)(OffDelay / 256), (byte)(OffDelay % 256) };
                            // Uses the same high-byte-first pairs as OnDelay: column 6 writes
                            // offset 0, column 7 offset 2 and column 8 offset 4.
                            OffD.CopyTo(myHotelModule.ExistedCurtains[SelectedIndex].OffDelay, (e.ColumnIndex - 6) * 2);
                        }
                        else
                        {
                            str = HDLPF.IsNumStringMode(str, 0, 250);
                            byte bytFanTime = System.Convert.ToByte(str);
                            // Columns 6 to 8 of a fan row all write FanDelay[1].
                            myHotelModule.FanList[SelectedIndex - 6].FanDelay[1] = bytFanTime;
                        }
                        break;



                }
            }
            catch
            {
                // Clears the flag if a step fails.
                bIsReading = false;
            }
            // The early returns inside the try skip this line, so the flag is cleared here only
            // when the switch runs to the end or throws.
            bIsReading = false;
        }


        private void dgCurtain_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgCurtain.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }




        #endregion

        #region 空调模块

        /// <summary>
        /// Stores air-conditioner grid edits into AcLists[row]. Columns 4 and 5 share the
        /// ModesDelay bytes: what column 5 means depends on the delay type chosen in column 4.
        /// </summary>
        private void dgAc_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (bIsReading) return;
                if (myHotelModule == null) return;
                if (myHotelModule.AcLists == null) return;
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                if (dgAc[e.ColumnIndex, e.RowIndex].Value == null)
                    dgAc[e.ColumnIndex, e.RowIndex].Value = "";
                if (dgAc.SelectedRows.Count == 0) return;
                if (dgAc[e.ColumnIndex, e.RowIndex].Value.ToString() == CsConst.mstrInvalid) return;
                if (dgAc[e.ColumnIndex, e.RowIndex].Value == null)
                    dgAc[e.ColumnIndex, e.RowIndex].Value = "";
                string str = dgAc[e.ColumnIndex, e.RowIndex].Value.ToString();
                // Column 9 can be edited only while column 1 reads "true".
                dgAc[9, e.RowIndex].ReadOnly = (dgAc[1, e.RowIndex].Value.ToString().ToLower() == "false");
                for (int i = 0; i < dgAc.SelectedRows.Count; i++)
                {
                    dgAc.SelectedRows[i].Cells[e.ColumnIndex].Value = dgAc[e.ColumnIndex, e.RowIndex].Value;

                }



                int SelectedIndex = e.RowIndex;
                switch (e.ColumnIndex)
                {
                    case 1:
                        myHotelModule.AcLists[SelectedIndex].Enable = str.ToLower().Equals("true");
                        break;
                    case 2:
                        myHotelModule.AcLists[SelectedIndex].Remark = str;
                        myHotelModule.AcLists[SelectedIndex].isSaveRemark = true;
                        break;
                    case 4:
                        // The delay type is the item's position in clDelayType plus one. Text that
                        // is not in the list gives IndexOf -1, which stores 0.
                        myHotelModule.AcLists[SelectedIndex].ModesDelay[0] = (byte)(clDelayType.Items.IndexOf(str) + 1);
                        str = dgAc[5, e.RowIndex].Value.ToString();
                        if (myHotelModule.AcLists[SelectedIndex].ModesDelay[0] == 1)
                        {
                            // With type 1, column 5 holds a single byte from 3 to 127, stored in
                            // ModesDelay[2].
                            str = HDLPF.IsNumStringMode(str, 3, 127);
                            byte bytDelayTime = System.Convert.ToByte(str);
                            myHotelModule.AcLists[SelectedIndex].ModesDelay[2] = bytDelayTime;
                        }
                        else
                        {
                            // Any other type reads column 5 as minutes from 0 to 10 and stores
                            // seconds as two bytes, high byte first. For example, 5 minutes gives
                            // 300, so ModesDelay[1] = 1 and ModesDelay[2] = 44.
                            str = HDLPF.IsNumStringMode(str, 0, 10);
                            int i_Timer = System.Convert.ToByte(str) * 60;
                            myHotelModule.AcLists[SelectedIndex].ModesDelay[1] = (byte)(i_Timer >> 8);
                            myHotelModule.AcLists[SelectedIndex].ModesDelay[2] = (byte)(i_Timer & 0xff);
                        }

                        // The corrected text is written back only when the range check changed it;
                        // that write raises CellValueChanged for column 5, which repeats the same
                        // calculation.
                        if (str != dgAc[5, e.RowIndex].Value.ToString()) dgAc[5, e.RowIndex].Value = str;
                        break;
                    case 5:
                        // Reads column 5 directly and uses the type already stored in
                        // ModesDelay[0], so changing the value does not change the type.
                        str = dgAc[5, e.RowIndex].Value.ToString();
                        if (myHotelModule.AcLists[SelectedIndex].ModesDelay[0] == 1)
                        {
                            str = HDLPF.IsNumStringMode(str, 3, 127);
                            byte bytDelayTime = System.Convert.ToByte(str);
                            myHotelModule.AcLists[SelectedIndex].ModesDelay[2] = bytDelayTime;
                        }
                        else
                        {
                            str = HDLPF.IsNumStringMode(str, 0, 10);
                            int i_Timer = System.Convert.ToByte(str) * 60;
                            myHotelModule.AcLists[SelectedIndex].ModesDelay[1] = (byte)(i_Timer >> 8);
                            myHotelModule.AcLists[SelectedIndex].ModesDelay[2] = (byte)(i_Timer & 0xff);
                        }

                        if (str != dgAc[5, e.RowIndex].Value.ToString()) dgAc[5, e.RowIndex].Value = str;
                        break;
                    case 6:
                    case 7:
                    case 8:
                        str = HDLPF.IsNumStringMode(str, 0, 10);
                        byte bytTime = System.Convert.ToByte(str);
                        // Columns 6, 7 and 8 go to ModesDelay[3], [4] and [5]; each is limited to
                        // 0–10.
                        myHotelModule.AcLists[SelectedIndex].ModesDelay[e.ColumnIndex - 3] = bytTime;
                        break;
                    case 9:
                        myHotelModule.AcLists[SelectedIndex].isEnableCentreAir = str.ToLower().Equals("true");
                        break;
                    case 10:
                        // The AC type is the item's position in clACType. Text that is not in the
                        // list gives -1, Convert.ToByte throws on it, and the catch leaves
                        // bytACType unchanged.
                        myHotelModule.AcLists[SelectedIndex].bytACType = System.Convert.ToByte(clACType.Items.IndexOf(str));
                        myHotelModule.AcLists[SelectedIndex].isSaveACType = true;
                        break;
                    case 11:
                        // isSaveACType is set here as well, so a change to the controlled AC
                        // number is marked the same way as a change of type.
                        myHotelModule.AcLists[SelectedIndex].bytControlACNum = System.Convert.ToByte(HDLPF.IsNumStringMode(str, 0, 255));
                        myHotelModule.AcLists[SelectedIndex].isSaveACType = true;
                        break;

                }
            }
            catch
            {
            }
        }

        private void dgAc_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgAc.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        #endregion



        #region 通道拖放复制


        /// <summary>
        /// Shows the copy cursor only when the grid has rows and the dragged data is a string.
        /// </summary>
        private void DgChns_DragOver(object sender, DragEventArgs e)
        {
            if (DgChns.RowCount == 0) ;
            else
            {//是否包含字符串数据  检测拖放的数据类型为字符串显示拖放效果
                try
                {
                    if (e.Data.GetDataPresent(typeof(String))) e.Effect = DragDropEffects.Copy;
                    else e.Effect = DragDropEffects.None;
                }
                catch
                { }
            }
        }


        /// <summary>
        /// Starts a channel drag from column 0. Rows that are read-only or painted gray cannot be
        /// dragged.
        /// </summary>
        private void DgChns_MouseDown(object sender, MouseEventArgs e)
        {
            if (DgChns.Rows.Count == 0) return;
            if (DgChns.CurrentCell.RowIndex == -1 || DgChns.CurrentCell.ColumnIndex == -1) return;
            if (DgChns.SelectedRows == null || DgChns.SelectedRows.Count == 0) return;
            if (DgChns.CurrentCell.ColumnIndex != 0) return;
            if (DgChns.SelectedRows[0].ReadOnly) return;
            if (DgChns.SelectedRows[0].DefaultCellStyle.BackColor == Color.Gray) ;
            else
            {
                try
                {
                    if (DgChns.CurrentCell.ColumnIndex == 0)
                    {
                        // Records the one-based channel number of the source row; for example, row
                        // 0 stores 1.
                        iDropChnIndex = DgChns.CurrentCell.RowIndex + 1;
                        // The payload is the fixed string "Copy", which is the string type
                        // DgChns_DragOver accepts. DoDragDrop does not return until the drag ends.
                        DgChns.DoDragDrop("Copy", DragDropEffects.Copy);
                    }
                }
                catch { }
            }
        }

        #endregion


        #region 场景模块

        /// <summary>
        /// Stores edits from the key grid into MSKeys[row]. The mode in column 2 decides whether
        /// the delay columns 5 and 6 can be edited and what they show.
        /// </summary>
        private void dgvKey_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                if (myHotelModule == null) return;
                if (myHotelModule.MSKeys == null) return;
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                if (dgvKey.SelectedRows.Count == 0) return;
                // The bIsReading test comes after the selection check, but any value it lets
                // through is still a user edit.
                if (bIsReading) return;
                if (dgvKey[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvKey[e.ColumnIndex, e.RowIndex].Value = "";
                string str = dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString();
                for (int i = 0; i < dgvKey.SelectedRows.Count; i++)
                {
                    dgvKey.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvKey[e.ColumnIndex, e.RowIndex].Value;

                }

                string str1 = dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString();
                switch (e.ColumnIndex)
                {

                    case 1: str1 = dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString();
                        myHotelModule.MSKeys[e.RowIndex].Remark = dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString();
                        myHotelModule.MSKeys[e.RowIndex].isSaveRemark = true;
                        break;
                    case 2:
                        // Converts the mode text into a byte code; code 0 is the only mode that
                        // takes on/off delays.
                        myHotelModule.MSKeys[e.RowIndex].Mode = DryMode.ConvertorKeyModesToPublicModeGroup(dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString());
                        dgvKey[5, e.RowIndex].ReadOnly = !(myHotelModule.MSKeys[e.RowIndex].Mode == 0x00);
                        dgvKey[6, e.RowIndex].ReadOnly = !(myHotelModule.MSKeys[e.RowIndex].Mode == 0x00);
                        if (myHotelModule.MSKeys[e.RowIndex].Mode == 0x00)
                        {
                            String TimeDelayOn, TimeDelayOff;
                            // Column 5 shows ONOFFDelay[1] and column 6 shows ONOFFDelay[0]; cases
                            // 5 and 6 below write to the same pairing.
                            TimeDelayOff = HDLPF.GetStringFromTime(myHotelModule.MSKeys[e.RowIndex].ONOFFDelay[1],":");
                            TimeDelayOn = HDLPF.GetStringFromTime(myHotelModule.MSKeys[e.RowIndex].ONOFFDelay[0],":");
                            dgvKey[5, e.RowIndex].Value = TimeDelayOff;
                            dgvKey[6, e.RowIndex].Value = TimeDelayOn;
                        }
                        else
                        {
                            // For any mode other than 0, both delay cells show the placeholder and
                            // are read-only.
                            dgvKey[5, e.RowIndex].Value = CsConst.mstrInvalid;
                            dgvKey[6, e.RowIndex].Value = CsConst.mstrInvalid;
                        }
                        break;
                    case 3://是否启用
                        str1 = dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString().ToLower();
                        if (str1 == "true")
                            myHotelModule.MSKeys[e.RowIndex].bytEnable = 0x01;
                        else
                            myHotelModule.MSKeys[e.RowIndex].bytEnable = 0x00;
                        break;
                    case 4:
                        str1 = dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString().ToLower();
                        if (str1 == "true")
                            myHotelModule.MSKeys[e.RowIndex].bytReflag = 0x01;
                        else
                            myHotelModule.MSKeys[e.RowIndex].bytReflag = 0x00;
                        break;
                    case 5:
                        // Parses a ':'-separated time string into the integer stored in
                        // ONOFFDelay, the reverse of GetStringFromTime above.
                        int TimeDelayOffTmp = HDLPF.GetTimeIntegerFromString(dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString(), ':');
                        myHotelModule.MSKeys[e.RowIndex].ONOFFDelay[1] = TimeDelayOffTmp;
                        break;
                    case 6:
                        int TimeDelayOnTmp = HDLPF.GetTimeIntegerFromString(dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString(), ':');
                        myHotelModule.MSKeys[e.RowIndex].ONOFFDelay[0] = TimeDelayOnTmp;
                        break;
                    case 7:
                        // The input type is the item's position in clInputType. Text that is not
                        // found gives -1, and the unchecked byte cast turns that into 255.
                        myHotelModule.MSKeys[e.RowIndex].InputOrOutputType = (byte)clInputType.Items.IndexOf(str1);
                        break;
                    case 8:
                        // Columns 8 and 9 are both limited to 0–100 and stored in
                        // InputOrOutputLevel.
                        str1 = HDLPF.IsNumStringMode(str1,0,100);
                        byte bytOtherLevel = System.Convert.ToByte(str1);
                        myHotelModule.MSKeys[e.RowIndex].InputOrOutputLevel = bytOtherLevel;
                        break;
                    case 9:
                        str1 = HDLPF.IsNumStringMode(str1, 0, 100);
                        myHotelModule.MSKeys[e.RowIndex].InputOrOutputLevel = System.Convert.ToByte(str1);
                        break;
                    case 10:
                        str1 = HDLPF.IsNumStringMode(str1, 0, 100);
                        myHotelModule.MSKeys[e.RowIndex].MaxOutputLevel = System.Convert.ToByte(str1);
                        break;
                }
            }
            catch
            {
            }

        }

        private void dgvKey_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvKey.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        #endregion

        #region 场景模块

        /// <summary>
        /// Converts the integer in txtDryDelay to a ':'-separated time and writes it into the
        /// current column of every selected key row. Each write then passes through
        /// dgvKey_CellValueChanged when bIsReading is clear.
        /// </summary>
        private void txtDryDelay_TextChanged(object sender, EventArgs e)
        {
            if (myHotelModule == null) return;
            if (myHotelModule.MSKeys == null) return;
            if (dgvKey.CurrentCell.RowIndex == -1 || dgvKey.CurrentCell.ColumnIndex == -1) ;
            else
            {
                try
                {
                    if (txtDryDelay.Visible)
                    {
                        string Str = HDLPF.GetStringFromTime(int.Parse(txtDryDelay.UserControlText.ToString()),":");
                        for (int i = 0; i < dgvKey.SelectedRows.Count; i++)
                        {
                            dgvKey.SelectedRows[i].Cells[dgvKey.CurrentCell.ColumnIndex].Value = Str;
                        }

                    }
                }
                catch { }
            }
        }

        #endregion

        #region 干触点

        /// <summary>
        /// Shows the scroll bar value in lbv4 even before a module is loaded. byte.Parse needs the
        /// value to be in 0–255.
        /// </summary>
        private void sbMin_ValueChanged(object sender, EventArgs e)
        {
            lbv4.Text = sbMin.Value.ToString();
            if (myHotelModule == null) return;
            myHotelModule.dimmerLow = byte.Parse(sbMin.Value.ToString());
        }
        /// <summary>
        /// Opens the key target window for the current key row, or brings an existing one forward
        /// when one is already open for the same DIndex with FunctionType 0.
        /// </summary>
        private void btnCMD_Click(object sender, EventArgs e)
        {
            try
            {
                Form childForm = null;   // 判断是否能打开子页面。
                bool flag = true;
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Name == "FrmPanelKeyTarget")
                    {
                        if ((f as FrmPanelKeyTarget).DIndex == myintDIndex && (f as FrmPanelKeyTarget).FunctionType == 0)
                        {
                            childForm = f;
                            // Setting TopMost on and then off brings the window to the front
                            // without leaving it pinned above other windows.
                            childForm.TopMost = true;
                            childForm.WindowState = FormWindowState.Normal;
                            childForm.Activate();
                            childForm.TopMost = false;
                            flag = false;
                            break;
                        }
                    }
                }
                if (flag)
                {
                    // A new window is created only when none matched. It gets the current dgvKey
                    // row index, so a key row must be current or the catch swallows the failure.
                    FrmPanelKeyTarget frm = new FrmPanelKeyTarget(this.mystrName, myHotelModule, 0, dgvKey.CurrentRow.Index, this.mywdDeviceType, 0);
                    frm.Show();
                }
            }
            catch { }
        }

        private void btnMode_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so ShowKeysInformationPanel refreshes the key panel only after
            // it closes.
            frmButtonSetup fbs = new frmButtonSetup(myHotelModule, mystrName, (byte[])null, mywdDeviceType, (string[])null);
            fbs.ShowDialog();
            ShowKeysInformationPanel();
        }

        /// <summary>
        /// Stores scene grid edits into sceneLists[row]. Column 3 does not change the model; it
        /// sends a command for that scene.
        /// </summary>
        private void dgScene_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (bIsReading) return;
                if (myHotelModule == null) return;
                if (myHotelModule.sceneLists == null) return;
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                if (dgScene.SelectedRows.Count == 0) return;
                if (dgScene[e.ColumnIndex, e.RowIndex].Value == null)
                    dgScene[e.ColumnIndex, e.RowIndex].Value = "";
                string str = dgScene[e.ColumnIndex, e.RowIndex].Value.ToString();
                for (int i = 0; i < dgScene.SelectedRows.Count; i++)
                {
                    dgScene.SelectedRows[i].Cells[e.ColumnIndex].Value = dgScene[e.ColumnIndex, e.RowIndex].Value;

                }


                string strTxt = "";
                int SelectedIndex = e.RowIndex;
                switch (e.ColumnIndex)
                {
                    case 2:
                        strTxt = dgScene[e.ColumnIndex, SelectedIndex].Value.ToString();
                        myHotelModule.sceneLists[SelectedIndex].Remark = strTxt;
                        myHotelModule.sceneLists[SelectedIndex].isSaveRemark = true;
                        break;
                    case 1:
                        strTxt = dgScene[e.ColumnIndex, SelectedIndex].Value.ToString().ToLower();
                        if (strTxt == "true")
                            myHotelModule.sceneLists[SelectedIndex].enable = true;
                        else
                            myHotelModule.sceneLists[SelectedIndex].enable = false;
                        // A scene's remark can be edited only while the scene is enabled.
                        dgScene[2, SelectedIndex].ReadOnly = !(myHotelModule.sceneLists[SelectedIndex].enable);
                        break;
                    case 3:
                        // The command is sent only when CsConst.MyEditMode is 1.
                        if (CsConst.MyEditMode == 1)//可编辑模式才有效
                        {
                            // Two-byte payload: byte 0 is the one-based scene number, and byte 1
                            // repeats it when the box is ticked or is 0 when it is not. For
                            // example, ticking row 4 sends {5, 5}.
                            byte[] bytAddr = new byte[2];
                            bytAddr[0] = (byte)(e.RowIndex + 1);
                            if (dgScene[3, e.RowIndex].Value.ToString().ToLower() == "true")
                                bytAddr[1] = (byte)(e.RowIndex + 1);
                            else
                                bytAddr[1] = 0x00;
                            // Sent with 0x02. The wireless flag is true when mywdDeviceType is in
                            // CsConst.minAllWirelessDeviceType.
                            CsConst.mySends.AddBufToSndList(bytAddr, 0x02, bytSubID, bytDevID, false, false, false, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), myHotelModule.DevicestrIP);

                            HDLUDP.TimeBetwnNext(20);
                        }
                        break;
                }
            }
            catch
            {
            }
        }


        private void dgScene_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgScene.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgScene_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Mono never raises CurrentCellDirtyStateChanged: a tick is ended on its own click, so
            // the Select box sends that click's state.
            if (e.ColumnIndex == 1 || e.ColumnIndex == 3) dgScene.EndEdit();
        }

        /// <summary>
        /// A double-click on any data cell opens frmHotelScene modally for that scene row.
        /// </summary>
        private void dgScene_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (myHotelModule == null) return;
            if (myHotelModule.sceneLists == null) return;
            if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
            if (dgScene.SelectedRows.Count == 0) ;
            else
            {
                try
                {
                    int SelectedIndex = e.RowIndex;
                    frmHotelScene frm = new frmHotelScene(myHotelModule, SelectedIndex);
                    frm.ShowDialog();
                }
                catch { }
            }
        }
        #endregion

        #region 继电器外围联动控制
        private void dgDeviceList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        { 
             // Clears the shared bIsReading flag and commits any pending edit whenever the pointer
             // leaves a device list cell. Because the flag is shared, this also turns back on
             // every other handler that checks it.
             bIsReading=false;
             dgDeviceList.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        #endregion

        #region 房态继电器
        private void dgSceneRoomStatus_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        { 
           dgSceneRoomStatus.CommitEdit(DataGridViewDataErrorContexts.Commit);

        }

        /// <summary>
        /// Stores the card scene for each room state row, and the one shared leave delay.
        /// </summary>
        private void dgSceneRoomStatus_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (bIsReading) return;
                if (myHotelModule == null) return;
                if (myHotelModule.StatesWithCardsScenes == null) return;
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                if (dgSceneRoomStatus.SelectedRows.Count == 0) return;
                if (dgSceneRoomStatus[e.ColumnIndex, e.RowIndex].Value == null)
                    dgSceneRoomStatus[e.ColumnIndex, e.RowIndex].Value = "";
                string str = dgSceneRoomStatus[e.ColumnIndex, e.RowIndex].Value.ToString();
                for (int i = 0; i < dgSceneRoomStatus.SelectedRows.Count; i++)
                {
                    dgSceneRoomStatus.SelectedRows[i].Cells[e.ColumnIndex].Value = dgSceneRoomStatus[e.ColumnIndex, e.RowIndex].Value;

                }



                string strTxt = "";
                switch (e.ColumnIndex)
                {

                    case 2:
                        // Finds the dgSceneList item whose text contains what was typed and
                        // replaces the cell with that item's full text. The item's index is stored
                        // as a byte in StatesWithCardsScenes[row].
                        int intIndex = RENVETOSysPF.GetSelectedIndexWhichContainedPartString(dgSceneList, str);
                        dgSceneRoomStatus[e.ColumnIndex, e.RowIndex].Value = dgSceneList.Items[(int)intIndex].ToString();
                        myHotelModule.StatesWithCardsScenes[e.RowIndex] = System.Convert.ToByte(intIndex);
                        break;
                    case 3:
                        // leaveDelay is a single module field limited to 0–3600, so column 3 on
                        // any row sets the same value; text that was out of range is written back
                        // corrected.
                        strTxt = HDLPF.IsNumStringMode(str, 0, 3600);
                        if (strTxt != str) dgSceneRoomStatus[e.ColumnIndex, e.RowIndex].Value =strTxt;
                        myHotelModule.leaveDelay = HDLPF.IntegerStringFormatToByteArray(strTxt);
                        break;
                }
            }
            catch
            {
            }
        }

        #endregion

        #region 重新上电后工作状态
        private void dgRecovery_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgRecovery.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Stores power-on recovery ticks. Rows 0–58 each hold one byte, 1 or 0. Rows 59 and up
        /// share byte 59 as bit flags.
        /// </summary>
        private void dgRecovery_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (bIsReading) return;
            if (myHotelModule == null) return;
            if (myHotelModule.RestoreListWhenBackAgain == null) return;
            if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
            if (dgRecovery.SelectedRows.Count == 0) ;
            else
            {
                try
                {

                    // The tick is always read from column 2, whichever column raised the event.
                    string str = dgRecovery[2, e.RowIndex].Value.ToString();
                    for (int i = 0; i < dgRecovery.SelectedRows.Count; i++)
                    {
                        dgRecovery.SelectedRows[i].Cells[e.ColumnIndex].Value = dgRecovery[e.ColumnIndex, e.RowIndex].Value;

                    }
 
                    if (e.RowIndex >= 59)
                    {
 
                        // Convert.ToString with base 2 drops leading zeros, so the loop pads the
                        // text to 8 characters to keep each bit at a fixed position.
                        string A = System.Convert.ToString(myHotelModule.RestoreListWhenBackAgain[59], 2);
                        while (A.Length < 8)
                        {
                            A = "0" + A;
                        }
                        char[] tmpStr = A.ToCharArray();
                        if (str.ToLower().Equals("true"))
                        {
                            // Row 59 maps to the last character, which is bit 0; only rows 59–66
                            // give a valid position. For example, byte 5 ("00000101") with row 61
                            // unticked clears position 5, giving 1.
                            tmpStr[7-(e.RowIndex - 59)] = '1';
                        }
                        else
                        {
                            tmpStr[7-(e.RowIndex - 59)] = '0';
                        }

                        A = new string(tmpStr);
                        myHotelModule.RestoreListWhenBackAgain[59] = System.Convert.ToByte(A, 2);
                    }
                    else
                    {
                        // Rows below 59 store 0x01 or 0x00 directly at their own index.
                        if (str.ToLower().Equals("true"))
                        {
                            myHotelModule.RestoreListWhenBackAgain[e.RowIndex] = 0x01;
                        }
                        else
                        {
                            myHotelModule.RestoreListWhenBackAgain[e.RowIndex] = 0x00;
                        }
 
                    }





                }
                catch
                {
                }
            }
        }

        #endregion

        #region 其它模块

        /// <summary>
        /// Limits the alarm delay to 0–250, writes the result back into the box and then copies the
        /// form's other settings into the module. An empty box is ignored, so clearing it changes
        /// nothing.
        /// </summary>
        private void tbAlarmDelay_TextChanged(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text == null) return;
            string str = (sender as TextBox).Text.ToString();
            if (str == "") return;
            if (bIsReading) ;
            else
            {
                try
                {
                    str = HDLPF.IsNumStringMode(str, 0, 250);
                    (sender as TextBox).Text = str;
                    UpdateOtherInformationIfChangesFromForm();
                }
                catch { }
            }
        }

        /// <summary>
        /// Unlike the alarm delay, this value is not range-checked before
        /// UpdateOtherInformationIfChangesFromForm reads it.
        /// </summary>
        private void tbCardSubNetId_TextChanged(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text == null) return;
            if (bIsReading) return;
            string str = (sender as TextBox).Text.ToString();
            if (str == "") return;
            try
            {
                
                (sender as TextBox).Text = str;
                UpdateOtherInformationIfChangesFromForm();
            }
            catch
            { }


        }

        /// <summary>
        /// Reads cboCardType, not a channel control. Index 2 hides the card subnet and device ID
        /// boxes and their labels; the visibility changes even while bIsReading is set.
        /// </summary>
        private void cbChn_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbCardSubNetId.Visible = !(cboCardType.SelectedIndex == 2);
            tbCardDeviceId.Visible = !(cboCardType.SelectedIndex == 2);
            lbCardSubNetId.Visible = !(cboCardType.SelectedIndex == 2);
            lbCardDeviceId.Visible = !(cboCardType.SelectedIndex == 2);
            if (bIsReading) ;
            else
            {
                try
                {
                    UpdateOtherInformationIfChangesFromForm();
                }
                catch { }
            }
        }
    
        #endregion




    }
}
