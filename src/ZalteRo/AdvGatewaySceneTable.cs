/*
 * Shows an AdvanceGateway's scene rows in a grid and places a per-row editor over each row's
 * Param2 cell, with the editor kind chosen by the row's hidden target type and property. When a
 * row is added, its hidden Value cell (four comma-separated bytes) is packed into one number and
 * given to a userSwitch, SingleChn2, userRGB, userText or plain CheckBox. When that editor
 * changes, temp_TextChanged packs its text back into the same four-byte form and writes it to the
 * Value cell. Editors live in dgvTable.Controls, named "Control" plus ControCount, and carry their
 * row index as RowIndex or, for CheckBox, in Tag. Scroll, resize and row removal walk that
 * collection and re-place each editor through RENVETOSysPF.addcontrols, so each stored row index
 * must stay in step with the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Timers;
using System.ServiceModel;
using System.Management;

namespace ZalteRo
{
    /// <summary>
    /// 控制情景控制器使用
    /// </summary>
    public class AdvGatewaySceneTable : UserControl
    {
        #region 集合

        #region 內建成員
        /// <summary>
        /// Besides the grid's own child controls, its Controls collection holds every per-row
        /// editor created in dgvTable_RowsAdded, and all layout and cleanup code finds editors by
        /// scanning it.
        /// </summary>
        public RowMergeView dgvTable;
        #endregion

        #region 外建成員
        /// <summary>
        /// Header check box that ticks or clears column 0 of every row; dgvTable_SizeChanged keeps
        /// it centred over that column's header.
        /// </summary>
        private CheckBox chbAll;
        #endregion
        #endregion

        #region 內建類別定義
        /// <summary>
        /// True only while AdvGatewaySceneTable_Load is filling in display text, then set back to
        /// false.
        /// </summary>
        public bool isRead = false;
        /// <summary>
        /// 用來生成控件時設置LOCATION使用，和新增加清除元件時使用。
        /// </summary>
        public int ControCount = 0;
        private bool isHideName = false;        //隱藏名稱
        private bool isLogic = false;           //比較
        #endregion

        #region 公用屬性設定0000000000000

        #region 引數類別公用屬性

        /// <summary>
        /// These indexes follow the order in which InitializeComponent adds the columns: 0 check
        /// box, 1 Subnet ID, 2 Device ID, 3 Name, 4 Param1, 5 Type, 6 Properties, 7 Compare, 8
        /// Param2, 9 sid, 10 bytTargetType, 11 bytPropertie, 12 Value. Changing the order or these
        /// numbers alone breaks every cell lookup.
        /// </summary>
        public int SubnetIDIndex = 1;
        public int DeviceIDIndex = 2;
        public int Param1Index = 4;
        public int CompareIndex = 7;
        /// <summary>
        /// Points at the Param2 column; every addcontrols call passes it, so all editors are
        /// positioned against that column.
        /// </summary>
        public int ControlIndex = 8;
        public int SidIndex = 9;
        public int intTargetTypeIndex = 10;
        public int intPropertieIndex = 11;
        /// <summary>
        /// Hidden Value column that holds the row's setting as four comma-separated bytes; it is
        /// read when a row is added and rewritten by temp_TextChanged.
        /// </summary>
        public int ValueIndex = 12;
        #endregion
            
        #endregion 公用屬性設定0000000000000

        #region 宣告資料集
        //宣告資料集
        private DataGridViewCheckBoxColumn cl1;
        private DataGridViewTextBoxColumn cl2;
        private DataGridViewTextBoxColumn cl3;
        private DataGridViewTextBoxColumn cl4;
        private DataGridViewTextBoxColumn cl5;
        private DataGridViewTextBoxColumn cl11;
        private DataGridViewTextBoxColumn cl12;
        /// <summary>
        /// Compare column offering =, &gt; and &lt;; it starts hidden and only the logic
        /// constructor shows it.
        /// </summary>
        private DataGridViewComboBoxColumn cl13;
        /// <summary>
        /// Param2 column; while it is hidden, dgvTable_RowsAdded builds no editor for new rows.
        /// </summary>
        private DataGridViewTextBoxColumn cl6;
        private DataGridViewTextBoxColumn cl7;
        private DataGridViewTextBoxColumn cl8;
        private DataGridViewTextBoxColumn cl9;
        //宣告資料集
        private DataGridViewTextBoxColumn cl14;
        #endregion

        /// <summary>
        /// 建構子
        /// </summary>
        public AdvGatewaySceneTable()
        {
            InitializeComponent();
        }

        #region 函數
        /// <summary>
        /// 設定是否使用標題名稱
        /// </summary>
        /// <param name="blisdidename"></param>
        public AdvGatewaySceneTable(bool blisdidename)
        {
            InitializeComponent();
            // Hides the Name column when true; this has to come after InitializeComponent, because
            // cl4 is created there.
            isHideName = blisdidename;
            //若為true 則隱藏名稱
            if (isHideName) cl4.Visible = false;
        }
        public AdvGatewaySceneTable(bool blisLogic, AdvanceGateway temp)
        {
            InitializeComponent();
            isLogic = blisLogic;
            // Shows the Compare column (CompareIndex 7) only when blisLogic is true.
            if (isLogic) cl13.Visible = true;
        }
        /// <summary>
        /// Copies the header box state into the check-box cell (column 0) of every row, including
        /// rows that have no editor.
        /// </summary>
        private void chbAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chbAll.Checked)
            {
                for (int i = 0; i < dgvTable.RowCount; i++)
                {
                    dgvTable.Rows[i].Cells[0].Value = true;
                }
            }
            else
            {
                for (int i = 0; i < dgvTable.RowCount; i++)
                {
                    dgvTable.Rows[i].Cells[0].Value = false;
                }
            }
        }

        /// <summary>
        /// 當dgvTable的列數增多時，自動生成控件
        /// </summary>
        private void dgvTable_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Any parse failure, such as an empty cell or a Value string with fewer than four
            // fields, stops editor creation for this row; the exception is only logged, and the
            // layout refresh at the end still runs.
            try
            {
                // Target type and property come from hidden columns 10 and 11, and together they
                // pick the editor kind through AdvanceGateway.getControlID.
                int intTargetType = Convert.ToInt32(dgvTable[intTargetTypeIndex, e.RowIndex].Value.ToString());
                int intPropertie = Convert.ToInt32(dgvTable[intPropertieIndex, e.RowIndex].Value.ToString());
                int intControl = AdvanceGateway.getControlID(intTargetType, intPropertie);
                string strValue = dgvTable[ValueIndex, e.RowIndex].Value.ToString();
                string strControl = dgvTable[ControlIndex, e.RowIndex].Value.ToString();
                // An editor is built only when the Param2 text differs from the string read
                // through CsConst.mstrINIDefault and the Param2 column is visible; otherwise
                // ControCount is not advanced.
                if (strControl != CsConst.mstrINIDefault.IniReadValue("Public", "99351", "") && cl6.Visible)
                {
                    //【01/00/0/255】
                    string[] strArr = strValue.Split(',');
                    byte A = Convert.ToByte(strArr[0]);
                    byte R = Convert.ToByte(strArr[1]);
                    byte G = Convert.ToByte(strArr[2]);
                    byte B = Convert.ToByte(strArr[3]);
                    // Packs the four bytes into one number, high byte first, e.g. "1,0,0,255"
                    // gives (1<<24)+255 = 16777471; widening A to Int64 keeps a first byte of 128
                    // or more from making the sum negative.
                    strValue = (((Convert.ToInt64(A) << 24) + (R << 16) + (G << 8) + B)).ToString();
                    string strhead1 = AdvanceGateway.getHint1(intTargetType, intPropertie);
                    // The item list is split on '-' and only the switch editor in case 1 uses it,
                    // as its choices.
                    string[] strBody = AdvanceGateway.getItemList(intTargetType, intPropertie).Split('-');
                    switch (intControl)
                    {
                        case 1:
                            // Case 1: the packed number is checked by HDLPF.IsNumStringMode
                            // against 0 and the switch's item count before it becomes the editor
                            // text.
                            userSwitch userSwitch1 = new userSwitch(e.RowIndex, true, strBody);
                            //生成控件/////////////////
                            userSwitch1.Name = "Control" + ControCount.ToString();
                            userSwitch1.UserControlTextChanged += new userSwitch.TextChangedEventHandler(temp_TextChanged);//註冊控件TEXTCHAENG事件
                            dgvTable.Controls.Add(userSwitch1); //添加用戶控件到DataGridView
                            // The editor stays hidden until RENVETOSysPF.addcontrols places it
                            // over the Param2 cell in this row.
                            userSwitch1.Visible = false;

                            //將控件與dgvTable綁定Resize()
                            RENVETOSysPF.addcontrols(ControlIndex, e.RowIndex, userSwitch1, dgvTable, 5, 1);

                            userSwitch1.setHeadText(strhead1);
                            userSwitch1.UserControlText = HDLPF.IsNumStringMode(strValue, 0, userSwitch1.cbSwitch.Items.Count);
                            break;
                        case 2:
                            // Case 2: single-channel editor whose packed value is bounded by the
                            // control's own MinValue and MaxValue.
                            SingleChn2 SingleChn2 = new SingleChn2(e.RowIndex);
                            //生成控件/////////////////
                            SingleChn2.Name = "Control" + ControCount.ToString();
                            SingleChn2.UserControlTextChanged += new SingleChn2.TextChangedEventHandler(temp_TextChanged);//註冊控件TEXTCHAENG事件
                            dgvTable.Controls.Add(SingleChn2); //添加用戶控件到DataGridView
                            SingleChn2.Visible = false;

                            //將控件與dgvTable綁定Resize()
                            RENVETOSysPF.addcontrols(ControlIndex, e.RowIndex, SingleChn2, dgvTable, 5, 1);

                            SingleChn2.setHeadText(strhead1);
                            SingleChn2.UserControlText = HDLPF.IsNumStringMode(strValue, SingleChn2.MinValue, SingleChn2.MaxValue);
                            break;
                        case 3:
                            // Case 3 gives userRGB the text "0,A,R,G", dropping the last byte;
                            // e.g. a stored "10,20,30,40" is shown as "0,10,20,30", and
                            // temp_TextChanged shifts fields 1 to 3 back into the top three bytes.
                            userRGB userRGB3 = new userRGB(e.RowIndex, true);
                            //生成控件/////////////////
                            userRGB3.Name = "Control" + ControCount.ToString();
                            userRGB3.UserControlTextChanged += new userRGB.TextChangedEventHandler(temp_TextChanged);//註冊控件TEXTCHAENG事件
                            //【0/01/0/255】
                            strValue = "0," + A.ToString() + "," + R.ToString() + "," + G.ToString();
                            userRGB3.UserControlText = strValue;
                            dgvTable.Controls.Add(userRGB3); //添加用戶控件到DataGridView
                            userRGB3.Visible = false;

                            //將控件與dgvTable綁定Resize()
                            RENVETOSysPF.addcontrols(ControlIndex, e.RowIndex, userRGB3, dgvTable, 5, 1);
                            break;
                        case 4:
                            // Case 4 rotates the bytes to "B,A,R,G", so a stored "10,20,30,40"
                            // appears as "40,10,20,30"; temp_TextChanged's non-isJustRGB branch
                            // adds field 0 back as the low byte, which restores the original
                            // order.
                            userRGB userRGB4 = new userRGB(e.RowIndex);
                            //生成控件/////////////////
                            userRGB4.Name = "Control" + ControCount.ToString();
                            userRGB4.UserControlTextChanged += new userRGB.TextChangedEventHandler(temp_TextChanged);//註冊控件TEXTCHAENG事件
                            //【w,r,g,b】
                            strValue = (B.ToString() + "," + A.ToString() + "," + R.ToString() + "," + G.ToString());
                            userRGB4.UserControlText = strValue;
                            dgvTable.Controls.Add(userRGB4); //添加用戶控件到DataGridView
                            userRGB4.Visible = false;

                            //將控件與dgvTable綁定Resize()
                            RENVETOSysPF.addcontrols(ControlIndex, e.RowIndex, userRGB4, dgvTable, 5, 1);
                            break;
                        case 5:
                            // Case 5: text editor that gets the hint as its caption and a value
                            // bounded to 0 to 255.
                            userText userText = new userText(e.RowIndex,strhead1);
                            //生成控件/////////////////
                            userText.Name = "Control" + ControCount.ToString();
                            userText.UserControlTextChanged += new userText.TextChangedEventHandler(temp_TextChanged);//註冊控件TEXTCHAENG事件
                            userText.UserControlText = HDLPF.IsNumStringMode(strValue, 0, 255);
                            dgvTable.Controls.Add(userText); //添加用戶控件到DataGridView
                            userText.Visible = false;

                            //將控件與dgvTable綁定Resize()
                            RENVETOSysPF.addcontrols(ControlIndex, e.RowIndex, userText, dgvTable, 5, 1);
                            break;
                        case 6:
                            // Case 6 uses a plain CheckBox, so its row index is kept in Tag rather
                            // than a RowIndex property, and every handler that locates editors
                            // reads Tag for this type.
                            CheckBox CheckBox = new CheckBox();
                            CheckBox.BackColor = Color.White;
                            CheckBox.Tag = e.RowIndex;
                            CheckBox.Name = "Control" + ControCount.ToString();
                            CheckBox.Text = strhead1;
                            // Convert.ToByte then ToBoolean: a 0 leaves the box unchecked, and any
                            // other byte value checks it.
                            CheckBox.Checked = Convert.ToBoolean(Convert.ToByte(HDLPF.IsNumStringMode(strValue, 0, 1)));
                            dgvTable.Controls.Add(CheckBox); //添加用戶控件到DataGridView
                            CheckBox.Visible = false;
                            // The handler is attached after Checked is set, so the initial
                            // assignment does not write back to the Value cell.
                            CheckBox.CheckedChanged += new EventHandler(temp_TextChanged);//註冊控件TEXTCHAENG事件
                            //對CheckBox而言將控件與dgvTable綁定Resize()
                            RENVETOSysPF.addcontrols(ControlIndex, e.RowIndex, CheckBox, dgvTable, 5, 1);
                            break;

                    }
                    // Advances once for every row that passes the check above, even when
                    // getControlID returns a kind outside 1 to 6, so names stay unique until
                    // clearAllSceneControl resets the count.
                    ControCount++;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            // Runs for every added row, even after a failure, so the header box and all existing
            // editors are re-placed after the grid grows.
            dgvTable_SizeChanged(null, null);
        }

        /// <summary>
        /// 控件文字內容發生改變的時候，將這個改變的值賦予給表格的指定儲存格
        /// </summary>
        private void temp_TextChanged(object sender, EventArgs e)
        {
            // Change handler shared by every editor kind: it takes the row index and one packed
            // number from the sender, then splits that number into the four-byte text stored in
            // the Value column.
            int index = 0;
            string strValue = "";
            try
            {
                if (sender is userSwitch)
                {
                    index = (sender as userSwitch).RowIndex;//取得此次事件的表格索引
                    strValue = (sender as userSwitch).UserControlText.ToString();
                }
                else if (sender is SingleChn2)
                {
                    index = (sender as SingleChn2).RowIndex;
                    strValue = (sender as SingleChn2).UserControlText.ToString();
                }
                else if (sender is userRGB)
                {
                    index = (sender as userRGB).RowIndex;
                    strValue = (sender as userRGB).UserControlText.ToString();
                    // userRGB text has four comma fields; fields 1 to 3 become the top three
                    // bytes, and field 0 is added as the low byte only when isJustRGB is false.
                    if ((sender as userRGB).isJustRGB)
                    {
                        strValue = ((Convert.ToInt32(Convert.ToByte(strValue.Split(',')[1])) << 24)
                                    + (Convert.ToByte(strValue.Split(',')[2]) << 16)
                                    + (Convert.ToByte(strValue.Split(',')[3]) << 8)).ToString();
                    }
                    else
                    {
                        strValue = (
                            (Convert.ToInt32(Convert.ToByte(strValue.Split(',')[1])) << 24)
                            + (Convert.ToByte(strValue.Split(',')[2]) << 16)
                            + (Convert.ToByte(strValue.Split(',')[3]) << 8)
                            + (Convert.ToByte(strValue.Split(',')[0]))).ToString();
                    }
                }
                else if (sender is userText)
                {
                    index = (sender as userText).RowIndex;
                    strValue = (sender as userText).UserControlText.ToString();
                }
                else if (sender is CheckBox)
                {
                    index = Convert.ToInt32((sender as CheckBox).Tag);
                    // Checked becomes "1" or "0", which is stored below as "0,0,0,1" or "0,0,0,0".
                    strValue = Convert.ToByte((sender as CheckBox).Checked).ToString();
                }
                // Unpacks the number into four bytes, high byte first; e.g. a switch value of 3 is
                // stored as "0,0,0,3". Masking with 0xff000000 still yields the top byte when a
                // first field of 128 or more has made the int sum above negative.
                long a = Convert.ToInt64(strValue);
                byte A = (byte)((a & 0xff000000) >> 24);//A
                byte R = (byte)((a & 0x00ff0000) >> 16);//R
                byte G = (byte)((a & 0x0000ff00) >> 8);//G
                byte B = (byte)(a & 0x000000ff);//B
                strValue = A.ToString() + "," + R.ToString() + "," + G.ToString() + "," + B.ToString();
                dgvTable[ValueIndex, index].Value = strValue;
            }
            catch (Exception ex)
            {
                // On failure the Value cell keeps its old text, and only the value and the row are
                // logged.
                Debug.WriteLine(strValue.ToString() + "-" + index.ToString());
                Debug.WriteLine(ex.ToString());
            }

        }

        private void AdvGatewaySceneTable_Load(object sender, EventArgs e)
        {
            isRead = true;
            //顯示畫面內的文字
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            isRead = false;
        }

        /// <summary>
        /// Hides every editor, then passes each editor's stored row back to addcontrols, so its
        /// position is worked out again for the scrolled grid.
        /// </summary>
        private void dgvTable_Scroll(object sender, ScrollEventArgs e)
        {
            //當表格水平滾動的時候控件的索引位置也要改變
            try
            {
                setAllVisible(false);//隱藏現今所有控件，方便調整控件位置
                // These type checks mirror the editor kinds in dgvTable_RowsAdded; a new kind must
                // also be added here, in dgvTable_SizeChanged and in dgvTable_RowsRemoved.
                for (int i = 0; i < dgvTable.Controls.Count; i++)
                {
                    //若為自定義控件則更新
                    if (dgvTable.Controls[i] as userSwitch != null)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex, (dgvTable.Controls[i] as userSwitch).RowIndex, dgvTable.Controls[i], dgvTable, 5, 1);
                    }
                    else if (dgvTable.Controls[i] as SingleChn2 != null)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex, (dgvTable.Controls[i] as SingleChn2).RowIndex, dgvTable.Controls[i], dgvTable, 5, 1);
                    }
                    else if (dgvTable.Controls[i] as userRGB != null)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex, (dgvTable.Controls[i] as userRGB).RowIndex, dgvTable.Controls[i], dgvTable, 5, 1);
                    }
                    else if (dgvTable.Controls[i] as userText != null)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex, (dgvTable.Controls[i] as userText).RowIndex, dgvTable.Controls[i], dgvTable, 5, 1);
                    }
                    else if (dgvTable.Controls[i] as CheckBox != null)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex, Convert.ToInt32((dgvTable.Controls[i] as CheckBox).Tag), dgvTable.Controls[i], dgvTable, 5, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void dgvTable_SizeChanged(object sender, EventArgs e)
        {
            //當表格大小改變的時候控件的位置也要改變
            try
            {
                // Centres the 20-pixel header box over column 0, e.g. a 60-pixel column gives 30 -
                // 10 + 2 = 22. Top uses the box width, which gives the same result because the box
                // is square: 40 / 2 - 20 / 2 = 10.
                chbAll.Left = cl1.Width / 2 - chbAll.Width / 2+2;
                chbAll.Top = dgvTable.ColumnHeadersHeight / 2 - chbAll.Width / 2;
                for (int i = 0; i < dgvTable.Controls.Count; i++)
                {
                    //若為自定義控件則更新
                    if (dgvTable.Controls[i] as SingleChn2 != null)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex, (dgvTable.Controls[i] as  SingleChn2).RowIndex, dgvTable.Controls[i], dgvTable, 5, 1);
                    }
                    else if (dgvTable.Controls[i] as userSwitch != null)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex, (dgvTable.Controls[i] as userSwitch).RowIndex, dgvTable.Controls[i], dgvTable, 5, 1);
                    }
                    else if (dgvTable.Controls[i] as userRGB != null)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex, (dgvTable.Controls[i] as userRGB).RowIndex, dgvTable.Controls[i], dgvTable, 5, 1);
                    }
                    else if (dgvTable.Controls[i] as userText != null)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex, (dgvTable.Controls[i] as userText).RowIndex, dgvTable.Controls[i], dgvTable, 5, 1);
                    }
                    else if (dgvTable.Controls[i] as CheckBox != null)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex, Convert.ToInt32((dgvTable.Controls[i] as CheckBox).Tag), dgvTable.Controls[i], dgvTable, 5, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Hides every child whose name contains "Control", which matches the names given in
        /// dgvTable_RowsAdded.
        /// </summary>
        private void setAllVisible(bool TF)
        {
            try
            {
                for (int i = 0; i < dgvTable.Controls.Count; i++)
                {
                    if (dgvTable.Controls[i].Name.Contains("Control"))
                    {
                        dgvTable.Controls[i].Visible = false; //隱藏所有用戶控件
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Empties the grid, disposes every named editor and restarts editor numbering at zero.
        /// </summary>
        public void clearAllSceneControl()
        {
            try
            {
                dgvTable.Rows.Clear();
                ControCount = 0;
                // The loop stops at two children, leaving the grid's own controls; the removed
                // flag ends it when no named editor is left, even if more than two children
                // remain.
                while (dgvTable.Controls.Count > 2)
                {
                    bool removed = false;
                    // Each pass removes one editor and then rescans from the start, because a
                    // removal shifts the indexes of later children.
                    for (int i = 0; i < dgvTable.Controls.Count; i++)
                    {
                        Control c = dgvTable.Controls[i];
                        if (c.Name.Contains("Control"))
                        {
                            dgvTable.Controls.Remove(c);//移除
                            c.Dispose();//刪除
                            removed = true;
                            break;
                        }
                    }
                    if (!removed) break;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void dgvTable_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            //刪除控件
            try
            {
                // Removes the deleted row's editor first, then moves every editor below it up one
                // row; e.g. deleting row 2 disposes row 2's editor and renumbers the editors of
                // rows 3 and 4 to 2 and 3. Shifting first would let the editor moved into the
                // deleted index be the one disposed.
                int nowRow = e.RowIndex; ;
                for (int i = 0; i < dgvTable.Controls.Count; i++)
                {
                    if (dgvTable.Controls[i] as SingleChn2 != null)
                    {
                        if ((dgvTable.Controls[i] as SingleChn2).RowIndex == nowRow)
                        {
                            Control c = dgvTable.Controls[i];
                            c.Visible = false;
                            dgvTable.Controls.RemoveAt(i);//移除
                            c.Dispose();//刪除  
                            // Stops at the first match, since dgvTable_RowsAdded gives each added
                            // row at most one editor.
                            break;
                        }
                    }
                    else if (dgvTable.Controls[i] as userSwitch != null)
                    {
                        if ((dgvTable.Controls[i] as userSwitch).RowIndex == nowRow)
                        {
                            Control c = dgvTable.Controls[i];
                            c.Visible = false;
                            dgvTable.Controls.RemoveAt(i);//移除
                            c.Dispose();//刪除  
                            break;
                        }
                    }
                    else if (dgvTable.Controls[i] as userRGB != null)
                    {
                        if ((dgvTable.Controls[i] as userRGB).RowIndex == nowRow)
                        {
                            Control c = dgvTable.Controls[i];
                            c.Visible = false;
                            dgvTable.Controls.RemoveAt(i);//移除
                            c.Dispose();//刪除  
                            break;
                        }
                    }
                    else if (dgvTable.Controls[i] as userText != null)
                    {
                        if ((dgvTable.Controls[i] as userText).RowIndex == nowRow)
                        {
                            Control c = dgvTable.Controls[i];
                            c.Visible = false;
                            dgvTable.Controls.RemoveAt(i);//移除
                            c.Dispose();//刪除 
                            break;
                        }
                    }
                    else if (dgvTable.Controls[i] as CheckBox != null)
                    {
                        if (Convert.ToInt32((dgvTable.Controls[i] as CheckBox).Tag) == nowRow)
                        {
                            Control c = dgvTable.Controls[i];
                            c.Visible = false;
                            dgvTable.Controls.RemoveAt(i);//移除
                            c.Dispose();//刪除
                            break;
                        }
                    }
                }
                // Editors below the removed row get their row index lowered by one and are
                // re-placed at that row.
                for (int i = 0; i < dgvTable.Controls.Count; i++)
                {
                    if (dgvTable.Controls[i] as SingleChn2 != null)
                    {
                        if ((dgvTable.Controls[i] as SingleChn2).RowIndex > nowRow)
                        {
                            (dgvTable.Controls[i] as SingleChn2).RowIndex = (dgvTable.Controls[i] as SingleChn2).RowIndex - 1;
                            RENVETOSysPF.addcontrols(ControlIndex, (dgvTable.Controls[i] as SingleChn2).RowIndex, dgvTable.Controls[i], dgvTable, 5, 1);
                        }
                    }
                    else if (dgvTable.Controls[i] as userSwitch != null)
                    {
                        if ((dgvTable.Controls[i] as userSwitch).RowIndex > nowRow)
                        {
                            (dgvTable.Controls[i] as userSwitch).RowIndex = (dgvTable.Controls[i] as userSwitch).RowIndex - 1;
                            RENVETOSysPF.addcontrols(ControlIndex, (dgvTable.Controls[i] as userSwitch).RowIndex, dgvTable.Controls[i], dgvTable, 5, 1);
                        }
                    }
                    else if (dgvTable.Controls[i] as userRGB != null)
                    {
                        if ((dgvTable.Controls[i] as userRGB).RowIndex > nowRow)
                        {
                            (dgvTable.Controls[i] as userRGB).RowIndex = (dgvTable.Controls[i] as userRGB).RowIndex - 1;
                            RENVETOSysPF.addcontrols(ControlIndex, (dgvTable.Controls[i] as userRGB).RowIndex, dgvTable.Controls[i], dgvTable, 5, 1);
                        }
                    }
                    else if (dgvTable.Controls[i] as userText != null)
                    {
                        if ((dgvTable.Controls[i] as userText).RowIndex > nowRow)
                        {
                            (dgvTable.Controls[i] as userText).RowIndex = (dgvTable.Controls[i] as userText).RowIndex - 1;
                            RENVETOSysPF.addcontrols(ControlIndex, (dgvTable.Controls[i] as userText).RowIndex, dgvTable.Controls[i], dgvTable, 5, 1);
                        }
                    }
                    else if (dgvTable.Controls[i] as CheckBox != null)
                    {
                        // For a CheckBox, the row index is read and rewritten through Tag.
                        if (Convert.ToInt32((dgvTable.Controls[i] as CheckBox).Tag) > nowRow)
                        {
                            (dgvTable.Controls[i] as CheckBox).Tag = Convert.ToInt32((dgvTable.Controls[i] as CheckBox).Tag) - 1;
                            RENVETOSysPF.addcontrols(ControlIndex, (Convert.ToInt32((dgvTable.Controls[i] as CheckBox).Tag)), dgvTable.Controls[i], dgvTable, 5, 1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        #endregion

        #region 組件設計工具產生的代碼
        /// <summary> 
        /// 清理所有正在使用的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源，則為 true；否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The editors are child controls of dgvTable, so base.Dispose disposes them along with
            // the grid.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// 設計工具支援所需的方法 - 不要使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvGatewaySceneTable));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.chbAll = new System.Windows.Forms.CheckBox();
            this.dgvTable = new RowMergeView();
            this.cl1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl13 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cl6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).BeginInit();
            this.SuspendLayout();
            // 
            // chbAll
            // 
            this.chbAll.BackColor = System.Drawing.Color.Gainsboro;
            this.chbAll.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chbAll.Location = new System.Drawing.Point(15, 11);
            this.chbAll.Name = "chbAll";
            this.chbAll.Size = new System.Drawing.Size(20, 20);
            this.chbAll.TabIndex = 53;
            this.chbAll.UseVisualStyleBackColor = false;
            this.chbAll.CheckedChanged += new System.EventHandler(this.chbAll_CheckedChanged);
            // 
            // dgvTable
            // 
            this.dgvTable.AllowDrop = true;
            this.dgvTable.AllowUserToAddRows = false;
            this.dgvTable.AllowUserToDeleteRows = false;
            this.dgvTable.AllowUserToResizeColumns = false;
            this.dgvTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTable.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTable.ColumnHeadersHeight = 40;
            this.dgvTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1,
            this.cl2,
            this.cl3,
            this.cl4,
            this.cl5,
            this.cl11,
            this.cl12,
            this.cl13,
            this.cl6,
            this.cl7,
            this.cl8,
            this.cl9,
            this.cl14});
            this.dgvTable.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTable.EnableHeadersVisualStyles = false;
            this.dgvTable.Location = new System.Drawing.Point(0, 0);
            this.dgvTable.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.dgvTable.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("dgvTable.MergeColumnNames")));
            this.dgvTable.MultiSelect = false;
            this.dgvTable.Name = "dgvTable";
            this.dgvTable.RowHeadersVisible = false;
            this.dgvTable.RowHeadersWidth = 48;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvTable.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTable.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvTable.RowTemplate.Height = 40;
            this.dgvTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTable.Size = new System.Drawing.Size(864, 481);
            this.dgvTable.TabIndex = 52;
            this.dgvTable.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvTable_RowsAdded);
            this.dgvTable.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvTable_RowsRemoved);
            this.dgvTable.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvTable_Scroll);
            this.dgvTable.SizeChanged += new System.EventHandler(this.dgvTable_SizeChanged);
            // 
            // cl1
            // 
            this.cl1.FillWeight = 40.08139F;
            this.cl1.HeaderText = "";
            this.cl1.Name = "cl1";
            // 
            // cl2
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl2.DefaultCellStyle = dataGridViewCellStyle4;
            this.cl2.FillWeight = 58.87025F;
            this.cl2.HeaderText = "Subnet ID";
            this.cl2.MaxInputLength = 3;
            this.cl2.Name = "cl2";
            this.cl2.ReadOnly = true;
            this.cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl3
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl3.DefaultCellStyle = dataGridViewCellStyle5;
            this.cl3.FillWeight = 58.98495F;
            this.cl3.HeaderText = "Device ID";
            this.cl3.MaxInputLength = 3;
            this.cl3.Name = "cl3";
            this.cl3.ReadOnly = true;
            this.cl3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl4
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl4.DefaultCellStyle = dataGridViewCellStyle6;
            this.cl4.FillWeight = 132.6451F;
            this.cl4.HeaderText = "Name";
            this.cl4.MaxInputLength = 20;
            this.cl4.Name = "cl4";
            this.cl4.ReadOnly = true;
            this.cl4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl5
            // 
            this.cl5.FillWeight = 57.00949F;
            this.cl5.HeaderText = "Param1";
            this.cl5.Name = "cl5";
            this.cl5.ReadOnly = true;
            this.cl5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl11
            // 
            this.cl11.FillWeight = 74.8595F;
            this.cl11.HeaderText = "Type";
            this.cl11.Name = "cl11";
            this.cl11.ReadOnly = true;
            this.cl11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl12
            // 
            this.cl12.FillWeight = 79.47385F;
            this.cl12.HeaderText = "Properties";
            this.cl12.Name = "cl12";
            this.cl12.ReadOnly = true;
            this.cl12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl13
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl13.DefaultCellStyle = dataGridViewCellStyle7;
            this.cl13.FillWeight = 60F;
            this.cl13.HeaderText = "Compare";
            this.cl13.Items.AddRange(new object[] {
            "=",
            ">",
            "<"});
            this.cl13.Name = "cl13";
            this.cl13.Visible = false;
            // 
            // cl6
            // 
            this.cl6.FillWeight = 258.1765F;
            this.cl6.HeaderText = "Param2";
            this.cl6.Name = "cl6";
            this.cl6.ReadOnly = true;
            this.cl6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl7
            // 
            this.cl7.HeaderText = "sid";
            this.cl7.Name = "cl7";
            this.cl7.ReadOnly = true;
            this.cl7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl7.Visible = false;
            // 
            // cl8
            // 
            this.cl8.HeaderText = "bytTargetType";
            this.cl8.Name = "cl8";
            this.cl8.ReadOnly = true;
            this.cl8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl8.Visible = false;
            // 
            // cl9
            // 
            this.cl9.HeaderText = "bytPropertie";
            this.cl9.Name = "cl9";
            this.cl9.ReadOnly = true;
            this.cl9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl9.Visible = false;
            // 
            // cl14
            // 
            this.cl14.HeaderText = "Value";
            this.cl14.Name = "cl14";
            this.cl14.ReadOnly = true;
            this.cl14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl14.Visible = false;
            // 
            // AdvGatewaySceneTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chbAll);
            this.Controls.Add(this.dgvTable);
            this.Name = "AdvGatewaySceneTable";
            this.Size = new System.Drawing.Size(864, 481);
            this.Load += new System.EventHandler(this.AdvGatewaySceneTable_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

}
