/*
 * Context-menu, search and rename handlers for the device grids of the design form. getMusicDevice
 * fills the music grid and two drop-down menus from CsConst.myOnlines. The add handlers (tsm2,
 * tsmC1, tsmB1, tsmM1 and AddSearListToTarget) each turn selected grid rows into eight-value
 * target rows. They put each row into dgvTargetTmp, CsConst.RowObj and the template target grid,
 * then copy dgvTargetTmp to the clipboard, so dgvTargetTmp must already exist (CreatDatagridview
 * builds it). The rename handlers strip a bracketed remark from the name and pass it to
 * ModifydeviceName, which shows a dialog and writes the new name to the main grid, the calling
 * grid and the online device list. btnSure_Click filters the current tab's grid into the search
 * grid and keeps up to twenty past searches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// FrmEasyDesign class which inherits from Form.
    /// </summary>
    public partial class FrmEasyDesign : Form
    {
        /// <summary>
        /// Get music device.
        /// </summary>
        public void getMusicDevice()
        {
            // The whole refresh runs in one try block. Any exception is written to debug output
            // and leaves the grid and menus partly filled. For example, a DevName without a
            // backslash makes Split('\\')[1] throw.
            try
            {
                // These two calls run before the loop reads CsConst.myOnlines, so the rows are
                // built from whatever state they leave behind.
                RENVETOSysPF.IniDeviceChannelRemark();
                getOnlineDeviceTmp();
                int newcolor;

                // newcolor indexes CsConst.colorAry and moves up by one for each row added, going
                // back to 0 at the end of the array. With a four-colour array, rows one to five
                // get colours 0, 1, 2, 3, 0.
                newcolor = 0;
                // Clearing the grid and both menus first makes each call rebuild them from scratch
                // instead of appending to the last result.
                dgvMusic.Rows.Clear();
                tsM2.DropDownItems.Clear();
                tsM3.DropDownItems.Clear();

                for (int i = 0; i < CsConst.myOnlines.Count; i++)
                {
                    DevOnLine dv = CsConst.myOnlines[i];
                    // Only the first entry of the display information is used. It is the type
                    // label shown in column 4 and the text of the tsM2 menu items.
                    string[] sname = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(dv.DeviceType);
                    string stry = sname[0];

                    // Devices with simple-design data are listed by scanning their parameter
                    // records. Other devices are listed only when their type is in the audio box
                    // type list.
                    if (dv.isHasSimpleDesign)
                        {
                            // bytSimpleParam is read as consecutive three-byte records. It must be
                            // non-empty and a multiple of three long, or this device adds no rows
                            // at all.
                            if (dv.bytSimpleParam != null && dv.bytSimpleParam.Length >= 3 && dv.bytSimpleParam.Length % 3 == 0)
                            {
                                // The loop runs once per record. A length of 9 gives c = 0, 1, 2,
                                // which reads records starting at offsets 0, 3 and 6.
                                for (int c = 0; c < (dv.bytSimpleParam.Length / 3); c++)
                                {
                                    // Each record whose first byte equals 9 and whose second byte
                                    // is zero adds its own row. A device with two such records
                                    // therefore appears twice in the grid and twice in tsM3.
                                    if (dv.bytSimpleParam[c * 3] == 9 &&
                                        dv.bytSimpleParam[1 + c * 3] == (Byte)0x00)
                                    {
                                        // Positions in this array become grid columns. Column 0 is
                                        // the 1-based position (RowCount + 1, taken before
                                        // adding), columns 1 and 2 are subnet and device id,
                                        // column 5 is the name part after the backslash, and
                                        // column 7 is the device index. The add and rename
                                        // handlers later read column 7 back as DIndex.
                                        object[] ss = new object[]{
                                        dgvMusic.RowCount + 1,
                                        dv.bytSub.ToString(),
                                        dv.bytDev.ToString(),
                                        CsConst.mstrInvalid ,
                                        stry,
                                        dv.DevName.Split('\\')[1].ToString(),
                                        img3.Images[0],
                                        dv.intDIndex.ToString(),
                                        CsConst.mstrInvalid ,
                                        dv.DeviceType.ToString(),
                                        dv.DevName.Split('\\')[1].ToString(),
                                        dgvMusic.RowCount + 1
                                    };

                                        dgvMusic.Rows.Add(ss);
                                        // Only cell 0 and the cell at intChannelIndex are
                                        // coloured. SelectionBackColor is set too, so the colour
                                        // stays visible while the row is selected.
                                        dgvMusic.Rows[dgvMusic.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[newcolor];
                                        dgvMusic.Rows[dgvMusic.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[newcolor];
                                        dgvMusic.Rows[dgvMusic.RowCount - 1].Cells[intChannelIndex].Style.BackColor = CsConst.colorAry[newcolor];
                                        dgvMusic.Rows[dgvMusic.RowCount - 1].Cells[intChannelIndex].Style.SelectionBackColor = CsConst.colorAry[newcolor];
                                        newcolor++;

                                        if (newcolor >= CsConst.colorAry.Length) newcolor = 0;

                                        // The type label is added to tsM2 only if no existing item
                                        // has the same text, so that menu ends up with one item
                                        // per distinct type. tsM3 gets the full device name for
                                        // every row added, duplicates included.
                                        bool mytrue = true;
                                        for (int j = 0; j < tsM2.DropDownItems.Count; j++)
                                        {
                                            if (tsM2.DropDownItems[j].Text == stry)
                                            {
                                                mytrue = false;
                                                break;
                                            }
                                        }
                                        if (mytrue) tsM2.DropDownItems.Add(stry);

                                        tsM3.DropDownItems.Add(dv.DevName);

                                    }
                                }
                            }
                        }
                        else
                        {
                            // In this branch a device adds at most one row, and column 6 holds
                            // false instead of an image from img3.
                            if (AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(dv.DeviceType))
                            {
                                object[] ss = new object[]{
                                    dgvMusic.RowCount + 1,
                                    dv.bytSub.ToString(),
                                    dv.bytDev.ToString(),
                                    CsConst.mstrInvalid ,
                                    stry,
                                    dv.DevName.Split('\\')[1].ToString(),
                                    false,
                                    dv.intDIndex.ToString(),
                                    CsConst.mstrInvalid ,
                                    dv.DeviceType.ToString(),
                                    dv.DevName.Split('\\')[1].ToString(),
                                    dgvMusic.RowCount + 1
                                };

                                dgvMusic.Rows.Add(ss);
                                dgvMusic.Rows[dgvMusic.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[newcolor];
                                dgvMusic.Rows[dgvMusic.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[newcolor];
                                dgvMusic.Rows[dgvMusic.RowCount - 1].Cells[intChannelIndex].Style.BackColor = CsConst.colorAry[newcolor];
                                dgvMusic.Rows[dgvMusic.RowCount - 1].Cells[intChannelIndex].Style.SelectionBackColor = CsConst.colorAry[newcolor];
                                newcolor++;

                                if (newcolor >= CsConst.colorAry.Length) newcolor = 0;

                                bool mytrue = true;
                                for (int j = 0; j < tsM2.DropDownItems.Count; j++)
                                {
                                    if (tsM2.DropDownItems[j].Text == stry)
                                    {
                                        mytrue = false;
                                        break;
                                    }
                                }

                                if (mytrue) tsM2.DropDownItems.Add(stry);

                                tsM3.DropDownItems.Add(dv.DevName);
                            }
                        }
                }

                // The device-name menu is rebuilt in the order RENVETOSysPF.SortByDeviceName
                // returns, since items were added in the order devices were found.
                List<string> mys = new List<string>();
                for (int j = 0; j < tsM3.DropDownItems.Count; j++)
                {
                    mys.Add(tsM3.DropDownItems[j].Text);
                }
                mys = RENVETOSysPF.SortByDeviceName(mys);
                // The menu is cleared only after its texts are collected, so it is refilled with
                // the same number of items in the new order.
                tsM3.DropDownItems.Clear();

                for (int j = 0; j < mys.Count; j++)
                {
                    tsM3.DropDownItems.Add(mys[j]);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Builds dgvTargetTmp as a new grid with eight text columns, one for each value in the
        /// rows the add handlers build. Each call replaces the previous instance. The grid is not
        /// added to any container in this method, and any exception is swallowed.
        /// </summary>
        void CreatDatagridview( )
        {
            try
            {
                dgvTargetTmp = new DataGridView();
                DataGridViewTextBoxColumn TxtClmTarget =
                    new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn TxtClmTarget1 =
                    new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn TxtClmTarget2 =
                    new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn TxtClmTarget3 =
                    new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn TxtClmTarget4 =
                    new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn TxtClmTarget5 =
                    new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn TxtClmTarget6 =
                    new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn TxtClmTarget7 =
                    new DataGridViewTextBoxColumn();
                TxtClmTarget.HeaderText = "Index";
                TxtClmTarget.Name = "clA1";
                TxtClmTarget1.HeaderText = "Subnet ID";
                TxtClmTarget1.Name = "clA2";
                TxtClmTarget2.HeaderText = "Device ID";
                TxtClmTarget2.Name = "clA3";
                TxtClmTarget3.HeaderText = "Type";
                TxtClmTarget3.Name = "clA4";
                TxtClmTarget4.HeaderText = "Param1";
                TxtClmTarget4.Name = "clA5";
                TxtClmTarget5.HeaderText = "Param2";
                TxtClmTarget5.Name = "clA6";
                TxtClmTarget6.HeaderText = "Param3";
                TxtClmTarget6.Name = "clA7";
                TxtClmTarget7.HeaderText = "Param4";
                TxtClmTarget7.Name = "clA8";


                // This style applies only to the column headers; row cells get their own font
                // style below.
                DataGridViewCellStyle dgvCellStyle2 = new DataGridViewCellStyle();
                dgvCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgvCellStyle2.BackColor = Color.AliceBlue;
                dgvCellStyle2.Font = new Font("Calibri", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                dgvCellStyle2.ForeColor = SystemColors.WindowText;
                dgvCellStyle2.SelectionBackColor = SystemColors.Highlight;
                dgvCellStyle2.SelectionForeColor = SystemColors.HighlightText;
                dgvCellStyle2.WrapMode = DataGridViewTriState.True;
                dgvTargetTmp.ColumnHeadersDefaultCellStyle = dgvCellStyle2;
                dgvTargetTmp.ColumnHeadersHeightSizeMode =
                    DataGridViewColumnHeadersHeightSizeMode.AutoSize;

                // Column order fixes which value of each eight-element row lands in which column:
                // index, subnet, device, type, then Param1 to Param4.
                dgvTargetTmp.Columns.AddRange(new DataGridViewColumn[]{
                TxtClmTarget,
                TxtClmTarget1,
                TxtClmTarget2,
                TxtClmTarget3,
                TxtClmTarget4,
                TxtClmTarget5,
                TxtClmTarget6,
                TxtClmTarget7});
                dgvTargetTmp.Name = "dgvCopy";
                // Read-only with MultiSelect lets the later SelectAll pick every row, so the whole
                // grid is copied.
                dgvTargetTmp.ReadOnly = true;
                dgvTargetTmp.MultiSelect = true;
                // With no new-row placeholder, RowCount equals the number of rows added. Each
                // handler's "RowCount + 1" index depends on that, so the first row is numbered 1.
                dgvTargetTmp.AllowUserToAddRows = false;
                dgvTargetTmp.RowHeadersVisible = false;
                DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                cellStyle.Font = new Font("Calibri", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                dgvTargetTmp.RowsDefaultCellStyle = cellStyle;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Scenario control: Add device.
        /// </summary>
        /// <param name="sender">an object.</param>
        /// <param name="e">an event arguments.</param>
        private void tsm2_Click(object sender, EventArgs e)
        {
            try
            {
                CheckTemplate();
 
                // templist records device indexes already turned into targets. A device with
                // several selected rows still gets one target row: selected rows with DIndex 5, 5,
                // 7 add two rows.
                List<int> templist = new List<int>();

                // dgvTargetTmp and CsConst.RowObj hold only this click's rows.
                // TargetTemplates.myTagetsView.dgvTarget is not cleared here, so it keeps rows
                // from earlier clicks.
                dgvTargetTmp.Rows.Clear();
                CsConst.RowObj = new List<object[]>();

                // The grid the context menu was opened on is used first; otherwise the selected
                // tab chooses lighting, relay or DMX. On any other tab dgv stays null, dgv.Rows
                // throws into the empty catch, and nothing is added.
                DataGridView dgv = cms.SourceControl as DataGridView;
                if (dgv == null)
                {
                    if (tabDevice.SelectedTab == tabPage1)
                        dgv = this.dgvLighting;
                    else if (tabDevice.SelectedTab == tabPage5)
                        dgv = this.dgvRelay;
                    else if (tabDevice.SelectedTab == tabPage6)
                        dgv = this.dgvDMX;
                }

                // Rows are visited in grid order and only selected ones are used, so target rows
                // follow grid order, not selection order.
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                   
                    if (dgv.Rows[i].Selected == true)
                    {
                        // Column 7 holds the device index written when the grid was filled. A
                        // non-numeric or null value throws and ends the whole loop with no
                        // message.
                        int DIndex = Convert.ToInt32(dgv[7, i].Value.ToString());
                        if(!templist.Contains(DIndex))
                        {
                            templist.Add(DIndex);
                        }
                        else
                        {
                            continue;
                        }
                        // Cell 8 supplies the level parameter unless it reads "N/A", in which case
                        // "100" is used. A cell holding "60" gives "60(" plus the INI label plus
                        // ")".
                        string param2 = "100";
                        if (dgv.Rows[i].Cells[8].Value.ToString() != "N/A")
                            param2 = dgv.Rows[i].Cells[8].Value.ToString();

                        // The labels come from INI keys through CsConst.mstrINIDefault, with an
                        // empty string as the default when a key is absent.
                        object[] ss = new object[]{
                            dgvTargetTmp.RowCount + 1,
                            dgv.Rows[i].Cells[1].Value.ToString(),
                            dgv.Rows[i].Cells[2].Value.ToString(),
                            CsConst.mstrINIDefault.IniReadValue("TargetType", "00011", ""),
                            CsConst.mstrINIDefault.IniReadValue("public", "99920", ""),
                            param2 + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99860", "") +")",
                            "0:0" + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99861", "") +")",
                            "N/A"
                        };

                        // The same array object is added to the temporary grid, CsConst.RowObj and
                        // the template target grid, so all three get identical values.
                        dgvTargetTmp.Rows.Add(ss);
                        CsConst.RowObj.Add(ss);
                        TargetTemplates.myTagetsView.dgvTarget.Rows.Add(ss);
                    }
                }
                // Selecting all rows before the copy call makes the clipboard hold every target
                // row from this click.
                dgvTargetTmp.SelectAll();
                RENVETOSysPF.CopyDataGridViewToClipboard(dgvTargetTmp);
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// If the template list grid has no rows, the save button handler is called directly with
        /// null sender and arguments. Any exception it throws is swallowed.
        /// </summary>
        private void ChcekTemplateCount()
        {
            try
            {
                if (TargetTemplates.LvTemplates.RowCount == 0)
                {
                    TargetTemplates.btnSavetemplate_Click(null, null);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Committing as soon as the cell turns dirty makes an edit, such as a checkbox toggle,
        /// take effect at once instead of when the cell loses focus.
        /// </summary>
        private void dgvLighting_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            (sender as DataGridView).CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Scenario control: copy all strip
        /// </summary>
        /// <param name="sender">an object.</param>
        /// <param name="e">an event arguments.</param>
        private void tsm3_Click(object sender, EventArgs e)
        {
            try
            {
                // Same grid choice as tsm2_Click: the context menu's source grid first, then
                // lighting, relay or DMX by tab.
                DataGridView dgv = cms.SourceControl as DataGridView;
                if (dgv == null)
                {
                    if (tabDevice.SelectedTab == tabPage1)
                        dgv = this.dgvLighting;
                    else if (tabDevice.SelectedTab == tabPage5)
                        dgv = this.dgvRelay;
                    else if (tabDevice.SelectedTab == tabPage6)
                        dgv = this.dgvDMX;
                }

                // Values come from the current row, not the selection. With no current row the
                // access throws and the empty catch means no dialog opens.
                int DIndex = Convert.ToInt32(dgv[7, dgv.CurrentRow.Index].Value.ToString());

                byte bytSub = Convert.ToByte(dgv[1, dgv.CurrentRow.Index].Value.ToString());
                byte bytDev = Convert.ToByte(dgv[2, dgv.CurrentRow.Index].Value.ToString());
                string strname = dgv[5, dgv.CurrentRow.Index].Value.ToString();
                // 音响[41][64]4，10，20，30，40 ——后面的数字是通道备注，所以要单独截取
                string[] sysbol = strname.Split('[');
                // Traced example: "Desk\r\n[Lamp]" splits on '[' into "Desk\r\n" and "Lamp]".
                // Replace removes "Lamp]", Substring drops the trailing "[", and Trim leaves
                // "Desk". With no '[' the whole name is removed and Substring(0, -1) throws, so no
                // dialog opens.
                strname = strname.Replace(sysbol[sysbol.Length - 1], "");
                strname = strname.Substring(0, strname.Length - 1).Trim();

                ModifydeviceName(bytSub, bytDev, DIndex, strname, dgv);


            }
            catch
            {
            }
        }

        /// <summary>
        /// The new name is read from CsConst.MyTmpName[0] after the dialog returns OK. Resetting
        /// the list before ShowDialog keeps a name left by an earlier call from being applied.
        /// Cancel or an empty list changes nothing.
        /// </summary>
        private void ModifydeviceName(Byte bytSub, Byte bytDev, int DIndex, string strname, DataGridView dgv)
        {
            CsConst.MyTmpName = new List<string>();
            frmRemark mf = new frmRemark(bytSub, bytDev, strname, DIndex);
            if (mf.ShowDialog() == DialogResult.OK)
            {
                if (CsConst.MyTmpName == null || CsConst.MyTmpName.Count == 0 )
                    return;

                if (CsConst.MyTmpName != null)
                {
                    if (CsConst.MyTmpName.Count != 0)
                    {
                        // The three updates below run only when CsConst.DgvMain is set. Otherwise
                        // the calling grid and the online list keep the old name as well.
                        if (CsConst.DgvMain != null)
                        {
                            // Update devicename in ManageDevice tab
                            for (int i = 0; i < CsConst.DgvMain.RowCount; i++)
                            {
                                // In CsConst.DgvMain, column 9 holds the device index and column 6
                                // the name. Only the first matching row is updated.
                                if (Convert.ToInt32(CsConst.DgvMain[9, i].Value.ToString()) == DIndex)
                                {
                                    CsConst.DgvMain[6, i].Value = CsConst.MyTmpName[0];
                                    break;
                                }
                            }

                            // Every row of the calling grid with this device index is renamed, so
                            // all channel rows of one device change together.
                            for (int i = 0; i < dgv.RowCount; i++)
                            {
                                if (Convert.ToInt32(dgv[7, i].Value.ToString()) == DIndex)
                                {
                                    // When column 4 is visible, the name cell gets the bare name.
                                    // When it is hidden, the column 4 remark is appended on a new
                                    // line in brackets, which is the form the rename handlers
                                    // strip off again.
                                    if (dgv[4, i].Visible == true)
                                    {
                                        dgv[5, i].Value = CsConst.MyTmpName[0];
                                    }
                                    else
                                    {
                                        // 同步用户备注名到设备一栏
                                        dgv[5, i].Value = CsConst.MyTmpName[0] + "\r\n[" + dgv[4, i].Value.ToString() + "]";
                                    }
                                }
                            }

                            // Update devicename in classification tree
                            for (int i = 0; i < CsConst.myOnlines.Count; i++)
                            {
                                if (CsConst.myOnlines[i].intDIndex == DIndex)
                                {
                                    // DevName in the online list is "group\name". The group part
                                    // is kept and only the name is replaced, so "Floor1\Old"
                                    // becomes "Floor1\New" before it is passed on to
                                    // UpdateAddressesFromPublicStructs.
                                    string devgroupname = CsConst.myOnlines[i].DevName.Split('\\')[0].ToString();
                                    CsConst.myOnlines[i].DevName = devgroupname + "\\" + CsConst.MyTmpName[0];

                                    RenvetoDeviceBackupAndRestore devAddress = new RenvetoDeviceBackupAndRestore();
                                    RENVETOSysPF.UpdateAddressesFromPublicStructs(DIndex, CsConst.myOnlines[i].DevName, false, 
                                                                              true, false, ref devAddress);
                                    break;                                                                    
                                }
                            }
                        }
                    }
                }
                // Clearing the list again after a completed rename leaves nothing for the next
                // caller to pick up.
                CsConst.MyTmpName = new List<string>();
            }
        }

        /// <summary>
        /// Scenario control: add curtain  device .
        /// </summary>
        /// <param name="sender">an object.</param>
        /// <param name="e">an event arguments.</param>
        private void tsmC1_Click(object sender, EventArgs e)
        {
            try
            {
                CheckTemplate();
               
                dgvTargetTmp.Rows.Clear();
                CsConst.RowObj = new List<object[]>();

                // Unlike tsm2_Click, rows are not de-duplicated by device index, so each selected
                // curtain row gives one target.
                for (int i = 0; i < this.dgvCurtain.Rows.Count; i++)
                {
                    if (dgvCurtain.Rows[i].Selected == true)
                    {
                        // If column 0 holds a dash, only the text before the first dash is used,
                        // so "3-2" becomes "3".
                        string param = dgvCurtain.Rows[i].Cells[0].Value.ToString();
                        if (param.Contains("-")) param = param.Split('-')[0].ToString();

                        object[] ss = new object[]{
                            dgvTargetTmp.RowCount + 1,
                            dgvCurtain.Rows[i].Cells[1].Value.ToString(),
                            dgvCurtain.Rows[i].Cells[2].Value.ToString(),
                            CsConst.mstrINIDefault.IniReadValue("TargetType", "00006", ""), 
                            param + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99844", "") +")",
                            CsConst.mstrINIDefault.IniReadValue("public", "00037", "") + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865", "") +")",
                            "N/A",
                            "N/A",
                        };
                        dgvTargetTmp.Rows.Add(ss);
                        CsConst.RowObj.Add(ss);
                        TargetTemplates.myTagetsView.dgvTarget.Rows.Add(ss);
                    }
                }
                dgvTargetTmp.SelectAll();
                RENVETOSysPF.CopyDataGridViewToClipboard(dgvTargetTmp);
               
            }
            catch
            {
            }
        }
        /// <summary>
        /// Scenario control : copy curtain strip.
        /// </summary>
        /// <param name="sender">an object.</param>
        /// <param name="e">an event arguments.</param>
        private void tsmC2_Click(object sender, EventArgs e)
        {
            try
            {

                // The curtain grid is used directly rather than the context menu's source control.
                // The name is stripped of its bracketed remark the same way as in tsm3_Click.
                int DIndex = Convert.ToInt32(dgvCurtain[7, dgvCurtain.CurrentRow.Index].Value.ToString());
                byte bytSub = Convert.ToByte(dgvCurtain[1, dgvCurtain.CurrentRow.Index].Value.ToString());
                byte bytDev = Convert.ToByte(dgvCurtain[2, dgvCurtain.CurrentRow.Index].Value.ToString());
                string strname = dgvCurtain[5, dgvCurtain.CurrentRow.Index].Value.ToString();
 
                 string[] sysbol = strname.Split('[');                
                 strname = strname.Replace(sysbol[sysbol.Length - 1], "");
                 strname = strname.Substring(0, strname.Length - 1).Trim();

                ModifydeviceName(bytSub, bytDev, DIndex, strname, dgvCurtain);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Scenario control :"remark dgv" double click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCurtain_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
        /// <summary>
        /// Scenario control :button add sys device.
        /// </summary>
        /// <param name="sender">an object.</param>
        /// <param name="e">an event arguments.</param>
        private void tsmB1_Click(object sender, EventArgs e)
        {
            try
            {
                CheckTemplate();
               
                dgvTargetTmp.Rows.Clear();
                CsConst.RowObj = new List<object[]>();

                // Every selected button row becomes one target. The row's column 0 value is
                // appended to the INI label in the Param2 column.
                for (int i = 0; i < this.dgvButton.Rows.Count; i++)
                {
                    if (this.dgvButton.Rows[i].Selected == true)
                    {
                        object[] ss = new object[]{
                            dgvTargetTmp.RowCount + 1, 
                            dgvButton.Rows[i].Cells[1].Value.ToString(),
                            dgvButton.Rows[i].Cells[2].Value.ToString(),
                            CsConst.mstrINIDefault.IniReadValue("TargetType", "00008", ""),
                            CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00011", ""),
                            CsConst.mstrINIDefault.IniReadValue("public", "99867", "") + dgvButton.Rows[i].Cells[0].Value.ToString(),
                            CsConst.mstrINIDefault.IniReadValue("public", "00042", ""),
                            "N/A", 

                        };
                        dgvTargetTmp.Rows.Add(ss);
                        CsConst.RowObj.Add(ss);
                        TargetTemplates.myTagetsView.dgvTarget.Rows.Add(ss);
                    }
                }
                dgvTargetTmp.SelectAll();
                RENVETOSysPF.CopyDataGridViewToClipboard(dgvTargetTmp);
               
            }
            catch
            {
            }
        }
        /// <summary>
        /// Scenario control :copy sys button.
        /// </summary>
        /// <param name="sender">an object.</param>
        /// <param name="e">an event arguments.</param>        
        private void tsmB2_Click(object sender, EventArgs e)
        {
            try
            {

                int DIndex = Convert.ToInt32(dgvButton[7, dgvButton.CurrentRow.Index].Value.ToString());

                byte bytSub = Convert.ToByte(dgvButton[1, dgvButton.CurrentRow.Index].Value.ToString());
                byte bytDev = Convert.ToByte(dgvButton[2, dgvButton.CurrentRow.Index].Value.ToString());
                string strname = dgvButton[5, dgvButton.CurrentRow.Index].Value.ToString();

                 string[] sysbol = strname.Split('[');                
                 strname = strname.Replace(sysbol[sysbol.Length - 1], "");
                 strname = strname.Substring(0, strname.Length - 1).Trim();

                ModifydeviceName(bytSub, bytDev, DIndex, strname, dgvButton);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Scenario control :"remark dgv" double click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvButton_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// Scenario control :add music/audio device.
        /// </summary>
        /// <param name="sender">an object.</param>
        /// <param name="e">an event arguments.</param>
        private void tsmM1_Click(object sender, EventArgs e)
        {
            try
            {
                CheckTemplate();
                
                dgvTargetTmp.Rows.Clear();
                CsConst.RowObj = new List<object[]>();
                // Music targets take only subnet and device id from the row; the other values are
                // fixed INI labels. A device listed twice, one row per matching parameter record,
                // gives two identical targets when both rows are selected.
                for (int i = 0; i < this.dgvMusic.Rows.Count; i++)
                {
                    if (dgvMusic.Rows[i].Selected == true)
                    {
                        object[] ss = new object[]{
                        dgvTargetTmp.RowCount + 1, 
                        dgvMusic.Rows[i].Cells[1].Value.ToString(),
                        dgvMusic.Rows[i].Cells[2].Value.ToString(),
                        CsConst.mstrINIDefault.IniReadValue("TargetType", "00013", ""),
                        CsConst.mstrINIDefault.IniReadValue("public", "00094", ""),
                        CsConst.mstrINIDefault.IniReadValue("public", "00133", ""),
                        "N/A",
                        "N/A",

                        };
                        dgvTargetTmp.Rows.Add(ss);
                        CsConst.RowObj.Add(ss);
                        TargetTemplates.myTagetsView.dgvTarget.Rows.Add(ss);
                    }
                }
                dgvTargetTmp.SelectAll();
                RENVETOSysPF.CopyDataGridViewToClipboard(dgvTargetTmp);
                
            }
            catch
            {
            }
        }
        /// <summary>
        /// Scenario control : copy music/audio strip.
        /// </summary>
        /// <param name="sender">an object.</param>
        /// <param name="e">an event arguments.</param>
        private void tsmM2_Click(object sender, EventArgs e)
        {
            try
            {

                // Unlike the other rename handlers, the column 5 name is passed unchanged.
                // getMusicDevice filled that column with the name part after the backslash, with
                // no bracketed remark.
                int DIndex = Convert.ToInt32(dgvMusic[7, dgvMusic.CurrentRow.Index].Value.ToString());
                byte bytSub = Convert.ToByte(dgvMusic[1, dgvMusic.CurrentRow.Index].Value.ToString());
                byte bytDev = Convert.ToByte(dgvMusic[2, dgvMusic.CurrentRow.Index].Value.ToString());
                string strname = dgvMusic[5, dgvMusic.CurrentRow.Index].Value.ToString();

                ModifydeviceName(bytSub, bytDev, DIndex, strname, dgvMusic);

            }
            catch
            {
            }
        }                      

        /// <summary>
        /// Scenario control : start control lighting data grid view key down event.
        /// </summary>
        /// <param name="sender">an object.</param>
        /// <param name="e">a key event arguments.</param>
        private void dgvLighting_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The form sees command keys before the focused grid does. Return while a cell of the
        /// visible tab's grid is in edit mode ends the edit, saves the current row's remark, and
        /// returns true so the grid does not also act on Return. Lighting and relay use
        /// SaveRemark1, curtain uses SaveRemark2 and button uses SaveRemark3. Other tabs, other
        /// keys, or a grid not in edit mode fall through to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                if (tabDevice.SelectedTab == tabPage1)
                {
                    if (dgvLighting.CurrentCell != null && dgvLighting.CurrentCell.IsInEditMode)
                    {
                       
                            dgvLighting.EndEdit();   // the typed text into the cell, which the save reads
                            SaveRemark1(true, dgvLighting.CurrentRow.Index);
                            return true;
                    }
                }
                else if (tabDevice.SelectedTab == tabPage5)
                {
                    if (dgvRelay.CurrentCell != null && dgvRelay.CurrentCell.IsInEditMode)
                    {
                       
                            dgvRelay.EndEdit();
                            SaveRemark1(true, dgvRelay.CurrentRow.Index);
                            return true;
                    }
                }
                else if (tabDevice.SelectedTab == tabPage2)
                {
                    if (dgvCurtain.CurrentCell != null && dgvCurtain.CurrentCell.IsInEditMode)
                    {
                        // save curtain remark
                        dgvCurtain.EndEdit();
                        SaveRemark2(true, dgvCurtain.CurrentRow.Index);
                        return true;
                    }
                }
                else if (tabDevice.SelectedTab == tabPage3)
                {
                    if (dgvButton.CurrentCell != null && dgvButton.CurrentCell.IsInEditMode)
                    {
                        // save button remark
                        dgvButton.EndEdit();
                        SaveRemark3(true, dgvButton.CurrentRow.Index);
                        return true;
                    }
                }

                
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void dgvCurtain_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // A cell holding the CsConst.mstrInvalid placeholder is made read-only so it
                // cannot be edited. Only e.RowIndex is checked, so when several rows are added in
                // one event only the first is examined. A null value throws and the cell stays
                // editable.
                if (dgvCurtain[3, e.RowIndex].Value.ToString() == CsConst.mstrInvalid)
                {
                    dgvCurtain[3, e.RowIndex].ReadOnly = true;
                }
            }
            catch
            {
            }
        }

        private void tsbSearch_Click(object sender, EventArgs e)
        {
            // Passing true adds every search result, not just the selected ones.
            AddSearListToTarget(true);
        }

        /// <summary>
        /// Each search row's column 7 holds the type code btnSure_Click stored from the tab: 1
        /// lighting, 2 curtain, 3 button, 4 music. Types 3 and 4 build the same rows as tsmB1_Click
        /// and tsmM1_Click. Type 2 follows tsmC1_Click but keeps column 0 without splitting at a
        /// dash, and type 1 always uses "100" as its level. Any other code adds nothing.
        /// </summary>
        private void AddSearListToTarget(bool isAll)
        {
            try
            {
                CheckTemplate();

                // An empty search grid returns after CheckTemplate but before the clear, so
                // dgvTargetTmp and CsConst.RowObj keep the previous click's rows.
                if (dgvSeach.RowCount <= 0)
                    return;

                dgvTargetTmp.Rows.Clear();
                CsConst.RowObj = new List<object[]>();

                for (int i = 0; i < this.dgvSeach.Rows.Count; i++)
                {
                    if (dgvSeach.Rows[i].Selected == true || isAll)
                    {
                        int type = Convert.ToInt32(dgvSeach[7, i].Value.ToString());
                        if (type == 1)
                        {
                            object[] ss = new object[]{
                            dgvTargetTmp.RowCount + 1, 
                            dgvSeach.Rows[i].Cells[1].Value.ToString(),
                            dgvSeach.Rows[i].Cells[2].Value.ToString(),
                            CsConst.mstrINIDefault.IniReadValue("TargetType", "00005", ""),
                            dgvSeach.Rows[i].Cells[0].Value.ToString() + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99912", "") + ")",
                            "100(" + CsConst.mstrINIDefault.IniReadValue("public", "99860", "") +")",
                            "0:0(" + CsConst.mstrINIDefault.IniReadValue("public", "99861", "") +")",
                            "N/A"
                        };
                            dgvTargetTmp.Rows.Add(ss);
                            CsConst.RowObj.Add(ss);
                            TargetTemplates.myTagetsView.dgvTarget.Rows.Add(ss);
                        }
                        else if (type == 2)
                        {
                            object[] ss = new object[]{
                            dgvTargetTmp.RowCount + 1,
                            dgvSeach.Rows[i].Cells[1].Value.ToString(),
                            dgvSeach.Rows[i].Cells[2].Value.ToString(),
                            CsConst.mstrINIDefault.IniReadValue("TargetType", "00006", ""),
                            dgvSeach.Rows[i].Cells[0].Value.ToString() + "("+ CsConst.mstrINIDefault.IniReadValue("public", "99844", "") +")",
                            CsConst.mstrINIDefault.IniReadValue("public", "00037", "") + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865", "") +")",
                            "N/A",
                            "N/A",
                                };
                            dgvTargetTmp.Rows.Add(ss);
                            CsConst.RowObj.Add(ss);
                            TargetTemplates.myTagetsView.dgvTarget.Rows.Add(ss);
                        }
                        else if (type == 3)
                        {
                            object[] ss = new object[]{
                            dgvTargetTmp.RowCount + 1,
                            dgvSeach.Rows[i].Cells[1].Value.ToString(),
                            dgvSeach.Rows[i].Cells[2].Value.ToString(),
                            CsConst.mstrINIDefault.IniReadValue("TargetType", "00008", ""),
                            CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00011", ""),
                            CsConst.mstrINIDefault.IniReadValue("public", "99867", "")+ dgvSeach.Rows[i].Cells[0].Value.ToString(),
                            CsConst.mstrINIDefault.IniReadValue("public", "00042", ""),
                            "N/A", };
                            dgvTargetTmp.Rows.Add(ss);
                            CsConst.RowObj.Add(ss);
                            TargetTemplates.myTagetsView.dgvTarget.Rows.Add(ss);

                        }
                        else if (type == 4)
                        {
                            object[] ss = new object[]{
                            dgvTargetTmp.RowCount + 1, 
                            dgvSeach.Rows[i].Cells[1].Value.ToString(),
                            dgvSeach.Rows[i].Cells[2].Value.ToString(),
                            CsConst.mstrINIDefault.IniReadValue("TargetType", "00013", ""),
                            CsConst.mstrINIDefault.IniReadValue("public", "00094", ""),
                            CsConst.mstrINIDefault.IniReadValue("public", "00133", ""),
                            "N/A",
                            "N/A",

                        };
                            dgvTargetTmp.Rows.Add(ss);
                            CsConst.RowObj.Add(ss);
                            TargetTemplates.myTagetsView.dgvTarget.Rows.Add(ss);
                        }
                    }
                }
                dgvTargetTmp.SelectAll();
                RENVETOSysPF.CopyDataGridViewToClipboard(dgvTargetTmp);
                
            }
            catch
            {
            }
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty search text does nothing. With chbSearch checked, earlier results are
                // cleared first; otherwise new matches are appended below them.
                if (tsbText.Text == "")
                    return;

                if (chbSearch.Checked)
                    dgvSeach.Rows.Clear();

                bool mytrue = true;

                // get a datagridview control
                DataGridView dgvTmp = null;

                string dgvType = "1";

                // The selected tab picks the source grid and the type code stored with each match.
                // On any other tab dgvTmp stays null and dgvTmp.RowCount throws into the catch. By
                // then the search grid may already have been cleared.
                if (tabDevice.SelectedTab == tabPage1)
                {
                    dgvTmp = dgvLighting;
                    dgvType = "1";
                }
                else if (tabDevice.SelectedTab == tabPage2)
                {
                    dgvTmp = dgvCurtain;
                    dgvType = "2";
                }
                else if (tabDevice.SelectedTab == tabPage3)
                {
                    dgvTmp = dgvButton;
                    dgvType = "3";
                }
                else if (tabDevice.SelectedTab == tabPage4)
                {
                    dgvTmp = dgvMusic;
                    dgvType = "4";
                }


                string sName = tsbText.Text;
                // dgvTmp1 gets the same matches as the search grid and is kept as a snapshot of
                // this search in SearchListTmp.
                DataGridView dgvTmp1 = new DataGridView();

                DataGridViewTextBoxColumn TxtClmTarget =
                   new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn TxtClmTarget1 =
                    new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn TxtClmTarget2 =
                    new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn TxtClmTarget3 =
                    new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn TxtClmTarget4 =
                    new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn TxtClmTarget5 =
                    new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn TxtClmTarget6 =
                    new DataGridViewTextBoxColumn();
                DataGridViewTextBoxColumn TxtClmTarget7 =
                    new DataGridViewTextBoxColumn();

                dgvTmp1.Columns.AddRange(new DataGridViewColumn[]{
                TxtClmTarget,
                TxtClmTarget1,
                TxtClmTarget2,
                TxtClmTarget3,
                TxtClmTarget4,
                TxtClmTarget5,
                TxtClmTarget6,
                TxtClmTarget7});
                dgvTmp1.Rows.Clear();
                dgvTmp1.AllowUserToAddRows = false;
                for (int i = 0; i < dgvTmp.RowCount; i++)
                {
                    // Because of the lower-cased test, matching on column 3 ignores case: "lamp"
                    // matches "Desk Lamp".
                    if (dgvTmp[3, i].Value.ToString().Contains(sName) || dgvTmp[3, i].Value.ToString().ToLower().Contains(sName.ToLower()))
                    {
                        // Only the first match is selected and made the current cell, which brings
                        // it into view in the source grid.
                        if (mytrue)
                        {
                            mytrue = false;
                            dgvTmp.Rows[i].Selected = true;
                            dgvTmp.CurrentCell = dgvTmp.Rows[i].Cells[3];
                        }
                        // Search-grid layout: source columns 0 to 5, then the source device index
                        // (column 7) in column 6, then the tab's type code in column 7, which
                        // AddSearListToTarget reads back.
                        object[] ss = new object[]{
                            dgvTmp[0, i].Value.ToString(),
                            dgvTmp[1, i].Value.ToString(),
                            dgvTmp[2, i].Value.ToString(),
                            dgvTmp[3, i].Value.ToString(),
                            dgvTmp[4, i].Value.ToString(),
                            dgvTmp[5, i].Value.ToString(),
                            dgvTmp[7, i].Value.ToString(),
                            dgvType
                        };
                        dgvSeach.Rows.Add(ss);

                        dgvTmp1.Rows.Add(ss);
                    }
                }

                // The results tab is shown even when nothing matched. The empty snapshot and the
                // search text are still recorded in the history.
                tabSearch.SelectedTab = tab2;
                // SearchListTmp and the tsbList menu each drop their oldest entry once they hold
                // 20, so each keeps at most 20 searches. The 21st search removes item 0 from each,
                // then appends.
                if (SearchListTmp.Count >= 20)
                    SearchListTmp.RemoveAt(0);

                SearchListTmp.Add(dgvTmp1);

                if (tsbList.DropDownItems.Count >= 20)
                    tsbList.DropDownItems.RemoveAt(0);

                tsbList.DropDownItems.Add(sName);
               
            }
            catch
            {
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

    }
}
