/*
 * Handles this design window's context-menu, toolbar and drag-start events. The two menu handlers
 * read subnet, device, channel and device type from the selected row of the curtain or music grid,
 * build a "subnet-device\room" node name, and pass it to RENVETOSysPF to open and show a control
 * form unless the type is unsupported. The remark button runs a modal FrmProcess guarded by the
 * isReadRemark flag. Mouse-down handlers on the lighting and button grids start a copy drag
 * carrying the grid itself. Exceptions are swallowed, so a missing row or bad cell ends the action
 * quietly.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 简易工程图窗口
    /// </summary>
    public partial class FrmEasyDesign : Form
    {
        #region 功能菜单1

        /// <summary>
        /// 功能菜单1：打开当前通道对应的郝控件窗口
        /// </summary>
        private void tsmCFun1_Click(object sender, EventArgs e)
        {
            try
            {
                // Cells come from the current row by fixed column: 1 subnet, 2 device, 5 room, 7
                // channel, 9 device type; a value outside 0–255 in columns 1 or 2 makes
                // Convert.ToByte throw.
                byte bytSubnetID = Convert.ToByte(dgvCurtain[1, dgvCurtain.CurrentRow.Index].Value.ToString());
                byte bytDeviceID = Convert.ToByte(dgvCurtain[2, dgvCurtain.CurrentRow.Index].Value.ToString());
                int intChannelNum = Convert.ToInt32(dgvCurtain[7, dgvCurtain.CurrentRow.Index].Value.ToString());
                int intDeviceType = Convert.ToInt32(dgvCurtain[9, dgvCurtain.CurrentRow.Index].Value.ToString());

                string strRoomName = dgvCurtain[5, dgvCurtain.CurrentRow.Index].Value.ToString();
                // Strips the trailing bracket part from the room name, e.g. "Hall [3]" splits to
                // "Hall " and "3]"; removing "3]" leaves "Hall [", dropping the last character and
                // trimming gives "Hall", so the node name becomes "1-20\Hall".
                string[] strArray = strRoomName.Split('[');
                // Replace removes every occurrence of the last segment, not only the final one;
                // with no '[' the whole name is removed and the Substring below throws, which the
                // catch absorbs.
                strRoomName = strRoomName.Replace(strArray[strArray.Length - 1], "");
                strRoomName = strRoomName.Substring(0, strRoomName.Length - 1).Trim();
                string strNodeName = bytSubnetID.ToString() + "-" + bytDeviceID.ToString() + "\\" + strRoomName;

                // Unsupported device types get a warning text read from the INI "public" section
                // and no form is opened.
                if (CsConst.UnSurportDeviceTypeList.Contains(intDeviceType))
                {
                    DialogResult File = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99428", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                Form CtlForms = null;
                // The same node name is used both to pick the form and as its title or key in
                // FormShow.
                CtlForms = RENVETOSysPF.OpenRightFormAccordingItsDeviceType(strNodeName, intDeviceType, intChannelNum);
                RENVETOSysPF.FormShow(CtlForms, strNodeName);
            }
            catch { }
        }

        /// <summary>
        /// 功能菜单1：打开当前通道对应的郝控件窗口
        /// </summary>
        private void tsmMFun1_Click(object sender, EventArgs e)
        {
            try
            {
                byte bytSubnetID = Convert.ToByte(dgvMusic[1, dgvMusic.CurrentRow.Index].Value.ToString());
                byte bytDeviceID = Convert.ToByte(dgvMusic[2, dgvMusic.CurrentRow.Index].Value.ToString());
                int intChannelNum = Convert.ToInt32(dgvMusic[7, dgvMusic.CurrentRow.Index].Value.ToString());
                int intDeviceType = Convert.ToInt32(dgvMusic[9, dgvMusic.CurrentRow.Index].Value.ToString());
                // Unlike the curtain handler, the music room name in column 5 is used as it is,
                // with no bracket trimming.
                string strNodeName = bytSubnetID.ToString() + "-" + bytDeviceID.ToString() + "\\" + dgvMusic[5, dgvMusic.CurrentRow.Index].Value.ToString();

                if (CsConst.UnSurportDeviceTypeList.Contains(intDeviceType))
                {
                    DialogResult File = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99428", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                Form CtlForms = null;
                CtlForms = RENVETOSysPF.OpenRightFormAccordingItsDeviceType(strNodeName, intDeviceType, intChannelNum);
                RENVETOSysPF.FormShow(CtlForms, strNodeName);
            }
            catch { }
        }

        #endregion


        #region 工具栏


        /// <summary>
        /// 工具栏：读取所有设备的备注
        /// </summary>
        private void tsbAllRemark_Click(object sender, EventArgs e)
        {
            try
            {
                // Blocks a second run while a remark read is already in progress.
                if (isReadRemark) //正在读取备注
                    return;

                // Skips when the button, lighting, relay and curtain grids are all empty; the
                // music grid is not checked.
                if (dgvButton.RowCount <= 0 && dgvLighting.RowCount <= 0 && dgvRelay.RowCount <= 0 && dgvCurtain.RowCount <= 0)
                    return;

                if (MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99380", ""), ""
                , MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    // The flag stays set for as long as the modal progress dialog is open and is
                    // cleared only after ShowDialog returns.
                    isReadRemark = true;
                    FrmProcess pro = new FrmProcess(this, true, true);
                    pro.ShowDialog();
                    isReadRemark = false;
                }
            }
            catch { }
        }


        #endregion


        #region 各列表的事件 

        
        /// <summary>
        /// 灯光：将指定的通道拖到地图模块的通道上
        /// </summary>
        private void dgvLighting_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A drag starts only on a left click landing in the column whose index is held in
                // intChannelIndex.
                if (e.Button != MouseButtons.Left)
                    return;

                DataGridView.HitTestInfo hti = ((DataGridView)sender).HitTest(e.X, e.Y);
                int intRow = hti.RowIndex;

                if (hti.ColumnIndex != intChannelIndex)
                    return;

                DataGridView dgd = (DataGridView)sender;
                if (dgd == null)
                    return;

                ((DataGridView)sender).DoDragDrop(dgd, DragDropEffects.Copy);
            }
            catch { }
        }

        private void dgvDMX_Scroll(object sender, ScrollEventArgs e)
        {
            // Any scroll of the DMX grid hides DMXtxtLight; nothing in this handler shows it
            // again.
            DMXtxtLight.Visible = false;
        }

        /// <summary>
        /// 情景面板：将指定的按键拖到地图模块的按键上
        /// </summary>
        private void dgvButton_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left)
                    return;

                DataGridView.HitTestInfo hti = ((DataGridView)sender).HitTest(e.X, e.Y);
                int intRow = hti.RowIndex;

                // Only a click in the first column, index 0, starts a drag from the button grid.
                if (hti.ColumnIndex != 0)
                    return;

                DataGridView dgd = (DataGridView)sender;
                if (dgd == null)
                    return;

                ((DataGridView)sender).DoDragDrop(dgd, DragDropEffects.Copy);
            }
            catch { }
        }


        #endregion


        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not when called
            // with disposing false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
