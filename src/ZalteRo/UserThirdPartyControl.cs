/*
 * Shows the third-party RS232 channels of one large and small type in a grid and writes the user's
 * edits back into the shared configuration. On Load it shows or hides the four ID columns by
 * device type, adds one row per channel and fills the rows from the matching records in
 * myCommonConfig. CellValueChanged takes each edit, checks it, writes it into the record for that
 * row and sets that record's save flag. Key filtering during editing limits ID cells to hex digits
 * and Levels cells to hex digits and commas. isLoadFinished shuts out the change handler while
 * rows are being filled, and tempCommonRS232 holds the record being edited.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserThirdPartyControl : UserControl
    {
        /// <summary>
        /// The shared configuration: its myCommonRS232 list holds records of every type, and
        /// RS232TheThirdPartCount sets how many rows the grid gets.
        /// </summary>
        private CommonConfig myCommonConfig;
        /// <summary>
        /// These indices must match the Designer's column order: Channel ID 0, Enable 1, Remark 2,
        /// ID1 to ID4 at 3 to 6, Levels 7. The Levels branch of CellValueChanged also reads the
        /// column just before Levels, ID4, for its colour.
        /// </summary>
        public int iColumnID = 0, iColumnEnable = 1, iColumnRemark = 2, iColumnID1 = 3,
                   iColumnID2 = 4, iColumnID3 = 5, iColumnID4 = 6, iColumnLevels = 7; //第几列
        /// <summary>
        /// This pair picks which records of myCommonRS232 the control shows and edits; the loader
        /// and the change and click handlers all filter by it.
        /// </summary>
        public byte LargeType, SmallType;
        /// <summary>
        /// isLoadFinished is cleared at the start of each reload and set only after every row is
        /// written, so the loader's own cell writes, which raise CellValueChanged, are not taken as
        /// edits.
        /// </summary>
        public bool isLoadFinished = false, isShowLevelOutputFinished = false;//是否加载完，用来处理指定单元格值改变时事件
        /// <summary>
        /// Holds the editing control last shown for an ID or Levels cell; Cells_KeyPress is
        /// attached to it.
        /// </summary>
        public DataGridViewTextBoxEditingControl CellEdit = null;//解决datagridview在单元格自适应的问题

        /// <summary>
        /// Load uses this to decide whether the four ID columns are shown.
        /// </summary>
        public int iDeviceType = 0;//设备类型,查询PF获取或导入数据文件获取
        /// <summary>
        /// The record of the row being edited: CellValueChanged takes the edited row's record in
        /// myCommonConfig (a detached record where the row has none) and writes into it.
        /// </summary>
        CommonRS232 tempCommonRS232 = new CommonRS232();//存储修改值后的数据
        /// <summary>
        /// Load runs after construction, so iDeviceType, though set after InitializeComponent, is
        /// already in place when Load decides the ID columns.
        /// </summary>
        public UserThirdPartyControl(CommonConfig oCommonConfig, byte bLargetype, byte bSmalltype, int devicetype)
        {
            this.LargeType = bLargetype;
            this.SmallType = bSmalltype;
            this.myCommonConfig = oCommonConfig;
            InitializeComponent();

            this.iDeviceType = devicetype;
        }
        /// <summary>
        /// 加载数据到datagridview
        /// </summary>
        private void LoadAllChannelsInfoTodgv(byte bytLarge, byte bytSmall)
        {
            // Any exception is shown in a message box; isLoadFinished then stays false, so
            // CellValueChanged ignores edits until a later load completes.
            try
            {
                isLoadFinished = false;
                //刷新datagridview里面的信息
                {
                    dgvChannels.Rows.Clear();

                    //首先插入所有行把通道添加进去
                    for (int i = 0; i < myCommonConfig.RS232TheThirdPartCount; i++)
                    {
                        // The row count comes from RS232TheThirdPartCount, and channel IDs are
                        // 1-based bytes; three channels give 1, 2 and 3.
                        dgvChannels.Rows.Add();
                        dgvChannels.Rows[i].Cells[iColumnID].Value = (byte)(i + 1);
                    }

                    //根据大小类设置datagridview
                    var myAttribute = from P in myCommonConfig.myCommonRS232 where P.bytLargeType == bytLarge && P.byteSmalType == bytSmall select P;
                    // Row i takes the i-th matching record in list order; rows past the number of
                    // matching records keep only their channel ID.
                    List<CommonRS232> oAttribute = myAttribute.ToList();
                    for (int i = 0; i < oAttribute.Count; i++)
                    {
                        // Type 1 means enabled, so the whole row turns light green and Enable is
                        // ticked; any other Type gives light gray and no tick. The selection
                        // colour is set the same so that a selected row keeps its state colour.
                        if (oAttribute[i].theThirdPartAddress.Type == 1)
                        {
                            for (int m = 0; m < dgvChannels.Rows[i].Cells.Count; m++)
                            {
                                dgvChannels.Rows[i].Cells[m].Style.BackColor = Color.LightGreen;
                                dgvChannels.Rows[i].Cells[m].Style.SelectionBackColor = Color.LightGreen;
                            }
                            dgvChannels.Rows[i].Cells[iColumnEnable].Value = true;
                        }
                        else
                        {
                            for (int m = 0; m < dgvChannels.Rows[i].Cells.Count; m++)
                            {
                                dgvChannels.Rows[i].Cells[m].Style.BackColor = Color.LightGray;
                                dgvChannels.Rows[i].Cells[m].Style.SelectionBackColor = Color.LightGray;
                            }
                            dgvChannels.Rows[i].Cells[iColumnEnable].Value = false;
                        }
                        dgvChannels.Rows[i].Cells[iColumnRemark].Value = HDLPF.Byte2String(oAttribute[i].aryRemark);
                        dgvChannels.Rows[i].Cells[iColumnID1].Value = oAttribute[i].theThirdPartAddress.TheThirdPartAddress[0];
                        dgvChannels.Rows[i].Cells[iColumnID2].Value = oAttribute[i].theThirdPartAddress.TheThirdPartAddress[1];
                        dgvChannels.Rows[i].Cells[iColumnID3].Value = oAttribute[i].theThirdPartAddress.TheThirdPartAddress[2];
                        dgvChannels.Rows[i].Cells[iColumnID4].Value = oAttribute[i].theThirdPartAddress.TheThirdPartAddress[3];

                        // Only the first LevelCount entries of LevelOutput are shown, joined by
                        // commas with none at the end: LevelCount 3 with 10, 20, 30 gives
                        // "10,20,30", and LevelCount 0 gives an empty cell.
                        string strOutPutLevel = string.Empty;
                        for (int m = 0; m < oAttribute[i].LevelCount; m++)
                        {
                            if (m == oAttribute[i].LevelCount - 1)
                            {
                                strOutPutLevel += Convert.ToString(oAttribute[i].LevelOutput[m]);
                            }
                            else
                            {
                                strOutPutLevel += Convert.ToString(oAttribute[i].LevelOutput[m]) + ",";
                            }
                        }
                        dgvChannels.Rows[i].Cells[iColumnLevels].Value = strOutPutLevel;
                    }
                    isLoadFinished = true;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }
        private void UserThirdPartyControl_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);//加载窗体上用户自定义的文本
            lblbit.Text = CsConst.mstrINIDefault.IniReadValue("public", "00190", "");
            // ID columns start hidden and are shown only for device types in
            // intThirdPartyRS232DeviceType.
            clID1.Visible = clID2.Visible = clID3.Visible = clID4.Visible = false;

            if (FourCunTouchPanleDeviceType.intThirdPartyRS232DeviceType.Contains(this.iDeviceType))
            {
                clID1.Visible = clID2.Visible = clID3.Visible = clID4.Visible = true;
                clID1.HeaderText = "ID1";
                clID2.HeaderText = "ID2";
                clID3.HeaderText = "ID3";
                clID4.HeaderText = "ID4";
            }
            // Rows are built last, after the column visibility is settled.
            LoadAllChannelsInfoTodgv(this.LargeType, this.SmallType);
        }
        #region 判断DataGridView单元格值得改变是否有效(合法输入)
        /// <summary>
        /// This runs only after a load has finished, so values written by the loader are not taken
        /// as user edits. Each branch sets the matching isSave/isSaved flag and writes into
        /// tempCommonRS232, the record of row e.RowIndex.
        /// </summary>
        private void dgvChannels_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoadFinished)
            {
                int cRow = e.RowIndex;
                // ElementAtOrDefault returns null past the end of the matching records, so an edit
                // on such a row goes to a new detached record. CommonRS232 is used with ??, so it
                // is a reference type, and edits to a found record change the record inside
                // myCommonConfig directly.
                tempCommonRS232 = myCommonConfig.myCommonRS232.Where(P => P.bytLargeType == LargeType && P.byteSmalType == SmallType).ElementAtOrDefault(cRow) ?? new CommonRS232();
                ///是否启用按钮
                if (e.ColumnIndex == iColumnEnable)
                {
                    tempCommonRS232.isSavedTheThirdPartAddress = true;
                    // The Enable cell holds a bool here; a tick sets Type 1 and no tick sets Type
                    // 0, the same values the loader uses to colour rows.
                    if ((bool)this.dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
                    {
                        tempCommonRS232.theThirdPartAddress.Type = 1;
                    }
                    else
                    {
                        tempCommonRS232.theThirdPartAddress.Type = 0;
                    }
                }

                ///备注
                if (e.ColumnIndex == iColumnRemark)
                {
                    tempCommonRS232.isSaveRemark = true;
                    // The remark is always stored as a fixed 20-byte buffer, zero-padded. The
                    // column's MaxInputLength of 20 limits characters, not bytes, so a longer
                    // encoding is cut to its first 20 bytes.
                    tempCommonRS232.aryRemark = new byte[20];
                    byte[] bytRemark = HDLUDP.StringToByte(dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                    Array.Copy(bytRemark, 0, tempCommonRS232.aryRemark, 0, Math.Min(bytRemark.Length, 20));
                }

                ////ID1,ID2,ID3,ID4
                if (e.ColumnIndex == iColumnID1 || e.ColumnIndex == iColumnID2 ||
                    e.ColumnIndex == iColumnID3 || e.ColumnIndex == iColumnID4)
                {
                    // Writing the cell again raises CellValueChanged once more for the same cell
                    // (under Mono on every write), so it is written only when the padded,
                    // upper-case text differs. Example: "a" becomes "0A".
                    string strID = dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().PadLeft(2, '0').ToUpper();
                    if (strID != dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()) dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = strID;
                }
                // Each ID cell maps to one slot of TheThirdPartAddress, ID1 to index 0 through ID4
                // to index 3; if the write fails the cell turns red and the flag is not set.
                if (e.ColumnIndex == iColumnID1)
                {
                    try
                    {
                        tempCommonRS232.theThirdPartAddress.TheThirdPartAddress[0] = dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        tempCommonRS232.isSavedTheThirdPartAddress = true;
                    }
                    catch
                    {
                        dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                    }
                }
                if (e.ColumnIndex == iColumnID2)
                {
                    try
                    {
                        tempCommonRS232.theThirdPartAddress.TheThirdPartAddress[1] = dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        tempCommonRS232.isSavedTheThirdPartAddress = true;
                    }
                    catch
                    {
                        dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                    }
                }
                if (e.ColumnIndex == iColumnID3)
                {
                    try
                    {
                        tempCommonRS232.theThirdPartAddress.TheThirdPartAddress[2] = dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        tempCommonRS232.isSavedTheThirdPartAddress = true;
                    }
                    catch
                    {
                        dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                    }
                }
                if (e.ColumnIndex == iColumnID4)
                {
                    try
                    {
                        tempCommonRS232.theThirdPartAddress.TheThirdPartAddress[3] = dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        tempCommonRS232.isSavedTheThirdPartAddress = true;
                    }
                    catch
                    {
                        dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                    }
                }

                ///输出电平
                if (e.ColumnIndex == iColumnLevels)
                {
                    bool blash = false;
                    // Before parsing, the Levels cell takes the colour of the cell to its left,
                    // which clears an earlier red mark; a new error below sets red again.
                    dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Style.BackColor;
                    dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Style.BackColor;
                    // A null value skips parsing and leaves the stored levels and the save flag as
                    // they were.
                    if (this.dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                    {
                        string strOutPutLevels = this.dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        // At most 16 levels are parsed into a 16-byte buffer, and only the typed
                        // ones are stored. Example: "10,20" gives the two levels 10 and 20. Any
                        // value outside 0–255 or not a number marks the cell red and keeps the
                        // previous levels.
                        byte[] bytLevels = new byte[16];
                        try
                        {
                            string[] strLevels;
                            // A comma selects comma splitting; otherwise the text is split on
                            // spaces, so a single number such as "25" gives one level.
                            if (strOutPutLevels.Contains(","))
                            {
                                strLevels = strOutPutLevels.Split(',');
                                // More than 16 comma-separated parts mark the cell red, and the
                                // handler returns without storing anything.
                                if (strLevels.Length > 16)
                                {
                                    dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                                    dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Color.Red;
                                    return;
                                }
                                for (int i = 0; i < strLevels.Length; i++)
                                {
                                    try
                                    {
                                        // A part that is empty, not a number or outside 0–255
                                        // throws here. blash records it and the loop goes on, so
                                        // every bad part is seen but nothing is stored; "10,,20"
                                        // fails on its empty middle part.
                                        byte bytTmp = Convert.ToByte(strLevels[i]);
                                        bytLevels[i] = bytTmp;
                                    }
                                    catch { blash = true; dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red; dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Color.Red; }
                                }
                                if (!blash)
                                {
                                    tempCommonRS232.isSaveLevelOutput = true;
                                    // Take keeps one byte per part, so "10,20" stores two bytes,
                                    // not sixteen.
                                    tempCommonRS232.LevelOutput = bytLevels.Take(strLevels.Length).ToArray();
                                }
                            }
                            else
                            {
                                strLevels = strOutPutLevels.Split(' ');
                                // Above 17 parts this returns without marking red. At exactly 17
                                // the seventeenth part finds no slot in the 16-byte buffer, and
                                // its exception is caught like a bad number, so the cell turns
                                // red.
                                if (strLevels.Length > 17)
                                {
                                    return;
                                }
                                for (int i = 0; i < strLevels.Length; i++)
                                {
                                    try
                                    {
                                        byte bytTmp = Convert.ToByte(strLevels[i]);
                                        bytLevels[i] = bytTmp;
                                    }
                                    catch { blash = true; dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red; dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.SelectionBackColor = Color.Red; }
                                }
                                if (!blash)
                                {
                                    tempCommonRS232.isSaveLevelOutput = true;
                                    tempCommonRS232.LevelOutput = bytLevels.Take(strLevels.Length).ToArray();
                                }
                            }
                        }
                        catch
                        {
                            // Any other exception during parsing clears the save flag, so levels
                            // accepted earlier are no longer marked for saving.
                            tempCommonRS232.isSaveLevelOutput = false;
                        }
                    }
                }
            }
        }
        #endregion
        #region 解决datagridview在单元格自适应的问题
        /// <summary>
        /// Only the ID and Levels columns get select-all and the key filter; Enable and Remark edit
        /// normally.
        /// </summary>
        private void dgvChannels_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dgvChannels.CurrentCellAddress.X == iColumnID1 || dgvChannels.CurrentCellAddress.X == iColumnID2 ||
                dgvChannels.CurrentCellAddress.X == iColumnID3 || dgvChannels.CurrentCellAddress.X == iColumnID4 ||
                dgvChannels.CurrentCellAddress.X == iColumnLevels)
            {
                // Editing a cell marked red starts in the row's own colour, taken from its Channel
                // ID cell.
                if (e.CellStyle.BackColor == Color.Red)
                {
                    e.CellStyle.BackColor = dgvChannels.Rows[dgvChannels.CurrentCellAddress.Y].Cells[iColumnID].Style.BackColor;
                }
                CellEdit = (DataGridViewTextBoxEditingControl)e.Control;
                // Selecting all lets typing replace the old value at once; with MaxInputLength 2,
                // an ID cell would otherwise have no room for new digits.
                CellEdit.SelectAll();
                // The handler is attached to the editing control, not to a column, so
                // Cells_KeyPress checks the current column itself on every key.
                CellEdit.KeyPress += new KeyPressEventHandler(Cells_KeyPress);
            }
        }
        private void Cells_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (dgvChannels.CurrentCellAddress.X == iColumnID1 || dgvChannels.CurrentCellAddress.X == iColumnID2 ||
                dgvChannels.CurrentCellAddress.X == iColumnID3 || dgvChannels.CurrentCellAddress.X == iColumnID4)
            {
                // Key 8 is backspace. With MaxInputLength 2, an ID cell takes at most two hex
                // digits, which CellValueChanged then pads and upper-cases.
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8) || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || (e.KeyChar >= 'A' && e.KeyChar <= 'F'))
                {
                }
                else
                {
                    // Setting Handled drops the key before it reaches the text box.
                    e.Handled = true;
                }
            }
            else if (dgvChannels.CurrentCellAddress.X == iColumnLevels)
            {
                // Levels also accept commas as separators; spaces are not let through here.
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8) || (e.KeyChar >= 'a' && e.KeyChar <= 'f') || (e.KeyChar >= 'A' && e.KeyChar <= 'F') || (e.KeyChar == ','))
                {
                }
                else
                {
                    e.Handled = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Checks the current Levels cell without changing it. The text is split the same way as in
        /// CellValueChanged, each part is parsed as Int16, and one message box appears per part
        /// outside 0–255 or not a number; "10,300,x" shows two messages.
        /// </summary>
        private void OutputLevelsChecked()
        {
            if (this.dgvChannels.CurrentCellAddress.X == iColumnLevels)
            {
                if (this.dgvChannels.Rows[dgvChannels.CurrentCellAddress.Y].Cells[dgvChannels.CurrentCellAddress.X].Value != null)
                {
                    string OutPutLevel = this.dgvChannels.Rows[dgvChannels.CurrentCellAddress.Y].Cells[dgvChannels.CurrentCellAddress.X].Value.ToString();
                    string[] NoName;
                    try
                    {
                        if (OutPutLevel.Contains(","))
                        {
                            NoName = OutPutLevel.Split(',');
                            for (int i = 0; i < NoName.Length; i++)
                            {
                                try
                                {
                                    // Parsing as Int16 lets values from 256 up to 32767 reach the
                                    // range test; larger or empty parts throw and go to the catch.
                                    if (Convert.ToInt16(NoName[i]) > 255 || Convert.ToInt16(NoName[i]) < 0)
                                        MessageBox.Show("请输入0-255之间的数字！");
                                }
                                catch { MessageBox.Show("请输入0-255之间的数字！"); }
                            }
                        }
                        else
                        {
                            NoName = OutPutLevel.Split(' ');
                            for (int i = 0; i < NoName.Length; i++)
                            {
                                try
                                {
                                    if (Convert.ToInt16(NoName[i]) > 255 || Convert.ToInt16(NoName[i]) < 0)
                                        MessageBox.Show("请输入0-255之间的数字！");
                                }
                                catch { MessageBox.Show("请输入0-255之间的数字！"); }
                            }
                        }
                    }
                    catch { MessageBox.Show("请输入0-255之间的数字！"); }
                }
            }
        }

        /// <summary>
        /// Points tempCommonRS232 at the clicked row's record; CellValueChanged replaces it with
        /// its own lookup on each edit.
        /// </summary>
        private void dgvChannels_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                isShowLevelOutputFinished = false;
                int InRow = dgvChannels.CurrentRow.Index;

                var myAttribute = from P in myCommonConfig.myCommonRS232 where P.bytLargeType == LargeType && P.byteSmalType == SmallType select P;
                List<CommonRS232> oAttribute = myAttribute.ToList();
                // The match is the InRow-th record, in list order, of the current large and small
                // type. If the click hits no row, or there are fewer matching records than rows,
                // the empty catch leaves the previous record in place.
                tempCommonRS232 = oAttribute[InRow];

            }
            catch { }
        }
    }
}
