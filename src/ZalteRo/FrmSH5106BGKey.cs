/*
 * Shows a device's keys in a grid, fills that grid from the oSH5106BG object's myRENVETOButton
 * list, and writes user edits back into that list. On load the form reads the subnet and device
 * IDs from strName, fills the Mode combo column, then starts a read. tsbDown_Click puts one 9-byte
 * request in CsConst.MyUPload2DownLists and shows FrmDownloadShow with tag 0 for read or 1 for
 * save, but only when CsConst.MyEditMode is 1. When a read's dialog closes, showList rebuilds the
 * grid. While isRead is true, CellValueChanged ignores changes, so filling the grid from code is
 * not written back as user edits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmSH5106BGKey : Form
    {
        string strName;
        private byte SubnetID = 0x00;
        private byte DeviceID = 0x00;
        private int DeviceType;

        SH5106BG oSH5106BG;

        /// <summary>
        /// Sent as the high and low bytes at positions 5 and 6 of the request in tsbDown_Click.
        /// </summary>
        public int mintIDIndex = -1;

        public FrmSH5106BGKey() { InitializeComponent(); }
        public FrmSH5106BGKey(string strname, SH5106BG temp, int devicetype,int DIndex)
        {
            InitializeComponent();
            strName = strname;
            oSH5106BG = temp;
            DeviceType = devicetype;
            mintIDIndex = DIndex;
        }
        bool isRead = false;
       
        private void FrmSH5106BGKey_Load(object sender, EventArgs e)
        {
            isRead = true;
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            #region 初始化下拉框
            // strName is split as "subnet-device\remark", so "1-25\Hall" gives SubnetID 1,
            // DeviceID 25 and remark "Hall"; a string without '\' or '-', or with numbers over
            // 255, throws here.
            string strsub = strName.Split('\\')[0].ToString();
            SubnetID = Convert.ToByte(strsub.Split('-')[0]);
            DeviceID = Convert.ToByte(strsub.Split('-')[1]);
            lbSubValue.Text = SubnetID.ToString();
            lbDevValue.Text = DeviceID.ToString();
            lbRemarkValue.Text = strName.Split('\\')[1].ToString();
            this.Text = strName;

            RENVETOSysPF.LoadButtonModeWithDifferentDeviceType(clK3, DeviceType);
            #endregion
            
            isRead = false;
            // Sends the first read with tag 0, so the grid is filled as soon as the form opens.
            btnSure_Click(null, null);
        }
       
        private void showList()
        {
           
            try
            {
                isRead = true;
                dgvKey.Rows.Clear();
                for (int i = 0; i < oSH5106BG.myRENVETOButton.Count; i++)
                {
                    // Buttons with an ID above 96 get no grid row.
                    if (oSH5106BG.myRENVETOButton[i].ID > 96)
                    {
                        continue;
                    }
                    // Each group of six IDs shares one INI key, and the suffix is the position
                    // within the group; for ID 8, (8-1)/6 = 1 gives key "03201" and (8-1)%6+1 = 2
                    // gives the suffix "-2".
                    string strName = CsConst.mstrINIDefault.IniReadValue("public", "032" + ((oSH5106BG.myRENVETOButton[i].ID - 1) / 6).ToString("D2"), "") + "-" + ((oSH5106BG.myRENVETOButton[i].ID - 1) % 6 + 1);
                    string strMode = ButtonMode.ConvertorKeyModeToPublicModeGroup(oSH5106BG.myRENVETOButton[i].Mode);

                    // A mode that is not among the combo items is shown as the first item.
                    if (!clK3.Items.Contains(strMode))
                    {
                        strMode = clK3.Items[0].ToString();
                    }

                    object[] temp =
                    {
                        strName,                        //按键名字
                        oSH5106BG.myRENVETOButton[i].Remark,//备注
                        strMode                         //逻辑类型
                    };
                    dgvKey.Rows.Add(temp);
                }
            }
            catch
            {
            }
            isRead = false;
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }
        private void tsbDown_Click(byte bytTag)
        {
            #region 下载参数
            try
            {
                if (CsConst.MyEditMode == 1)
                {

                    #region 拼凑消息字
                    Cursor.Current = Cursors.WaitCursor;        //光标设置为等待
                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    // DeviceType and mintIDIndex are split into a high byte and a low byte;
                    // DeviceType 300 becomes 1 and 44.
                    byte[] temp = new byte[]
                    {
                        SubnetID,                       //子网ID
                        DeviceID,                       //设备ID
                        (byte)(int)(this.DeviceType/256),   //设备类型
                        (byte)(this.DeviceType%256),        //设备类型
                        0x09,//头指针                  
                       (byte)(mintIDIndex/256),
                       (byte)(mintIDIndex%256),
                       0x00,
                       0x00
                    };
                    CsConst.MyUPload2DownLists.Add(temp);
                    #endregion
                    // Tells FrmDownloadShow which way to transfer. Only a read (tag 0) hooks the
                    // closing event to refresh the grid.
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow oFrm = new FrmDownloadShow();
                    if (bytTag == 0)
                        oFrm.FormClosing += new FormClosingEventHandler(this.Frm_FormClosing);
                    oFrm.ShowDialog();
                }
                else
                {
                    // Outside edit mode 1 nothing is sent, and a read just redraws the grid from
                    // the data already in memory.
                    if (bytTag == 0)
                        this.Frm_FormClosing(null, null);
                }
            }
            catch { }
            #endregion
        }

        private void Frm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            showList();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            tsbDown_Click(1);
        }

        private void dgvKey_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead)
                    return;
                if (e.ColumnIndex < 0||e.RowIndex<0)
                    return;

                // Turns a null value into an empty string so that ToString below does not throw.
                if (dgvKey[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvKey[e.ColumnIndex, e.RowIndex].Value = "";

                string strValue = dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString();
                // Copies the edited value into every selected row, so one edit applies to a
                // multi-row selection.
                for (int i = 0; i < dgvKey.SelectedRows.Count; i++)
                {
                    dgvKey.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvKey[e.ColumnIndex, e.RowIndex].Value;
                }

                // The column index picks the field that changes: column 1 is Remark, column 2 is
                // Mode, and column 0 is read-only.
                if (e.ColumnIndex == 1)
                {
                    // The row index is used as the list index, so rows must stay in the same order
                    // as myRENVETOButton.
                    oSH5106BG.myRENVETOButton[e.RowIndex].Remark = strValue;
                    oSH5106BG.myRENVETOButton[e.RowIndex].isSaveRemark = true;
                }
                else if (e.ColumnIndex == 2)
                {
                    string strSelect = dgvKey[2, e.RowIndex].Value.ToString();
                    // Turns the combo text back into a key mode. isSaveRemark is set after both
                    // Mode and Remark edits.
                    oSH5106BG.myRENVETOButton[e.RowIndex].Mode = ButtonMode.ConvertorKeyModesToPublicModeGroup(strSelect);
                    oSH5106BG.myRENVETOButton[e.RowIndex].isSaveRemark = true;
                }
            }
            catch { }
        }

        private void dgvKey_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Commits the edit as soon as the cell is dirty, so a combo choice raises
                // CellValueChanged at once instead of waiting for the cell to lose focus.
                dgvKey.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            catch { }
        }

        private void dgvKey_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

    }
}
