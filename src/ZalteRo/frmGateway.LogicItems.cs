/*
 * Edits the logic entry selected in dgvLogic, which is stored in
 * myGateway.logicLists.fileNameList. The handlers add and delete output groups, output objects,
 * input items and time entries, and set the lunar-calendar flag, the trigger flag and the sunrise
 * type and time. Most handlers find the entry by taking the UID in column 3 of the current grid
 * row and searching fileNameList for a matching strUID. Each handler changes that entry's UIDInfo
 * and sets isSave. Three layout routines place the panel controls in wrapping rows and set each
 * control's Tag to its position in the panel. The delete handlers use that Tag as the list index,
 * so panel order must match list order. The scroll handlers save offsets that the input and output
 * layouts restore afterwards.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Net.Sockets;

namespace ZalteRo
{
    public partial class frmGateway : Form
    {
        #region -  - //

        private void btnAddNewOutput_Click(object sender, EventArgs e)
        {
            try
            {
                // Both guards are needed because the code below indexes fileNameList with
                // CurSelectedLogicIndex, which only means something while a grid row is selected.
                if (dgvLogic.RowCount == 0) return;
                if (dgvLogic.CurrentRow == null) return;

                // At most 99 output objects per group. The message template is read from the INI
                // file and filled in with the group box caption.
                if (pnlOutpuInfo4.Controls.Count >= 99)
                {
                    MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99345", ""), grpOutput.Text), "", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }
                // A logic entry with no output group yet gets one first through tsbOutput_Click,
                // which appends an empty group and its toolbar button, so the dialog opened below
                // has a group to add objects to.
                if (myGateway.logicLists.fileNameList[CurSelectedLogicIndex].myUIDInfo.output == null || myGateway.logicLists.fileNameList[CurSelectedLogicIndex].myUIDInfo.output.Count == 0)
                {
                    tsbOutput_Click(null, null);
                }
                FrmBindGatewayDevice frm = new FrmBindGatewayDevice(CurSelectedLogicIndex, this.myGateway, 1, CurrentSelOutputObjectIndex, true, 99, pnlOutpuInfo4.Controls.Count);
                // The close handler is attached before the modal ShowDialog call so that it runs
                // as soon as the dialog closes.
                frm.FormClosed += new FormClosedEventHandler(frmBindLogicDevice_FormClosed);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        public void pnlInput2_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Layout is skipped while the form is loading. isSizeChange stops a second pass
                // from starting while one is still running, for example when the handler is called
                // directly during a resize.
                if (this.isLoad) return;
                if (this.isSizeChange) return;
                this.isSizeChange = true;
                int panelWidth = pnlInput2.Width;
                int panelHeight = pnlInput2.Height;
                int panelLeft = 0;
                int panelTop = 0;

                int panelMaxHeight = 0;
                // Scrolling is turned off while controls are moved and turned back on afterwards.
                // The saved offsets are then reapplied so the view stays where the user left it.
                pnlInput2.AutoScroll = false;
                for (int i = 0; i < this.pnlInput2.Controls.Count; i++)
                {
                    if (this.pnlInput2.Controls[i] is UserLogicInput)
                    {
                        UserLogicInput item = this.pnlInput2.Controls[i] as UserLogicInput;
                        // The Tag is set to the control's index in pnlInput2.Controls, counting
                        // every control in the panel. tsmDelInput_Click uses this Tag as the index
                        // into uidInfo.input.
                        item.Tag = i;

                        // The control wraps to a new row when it would pass the right edge.
                        // Example: panel width 300 and controls 120×50. The first control goes at
                        // Left 10, the second at 140, and panelLeft reaches 260. For the third,
                        // 270 > 180, so it wraps to Left 10 and Top 0+50+10+10 = 70.
                        if (panelLeft + 10 > panelWidth - item.Width)
                        {
                            panelLeft = 0;

                            panelTop = panelTop + panelMaxHeight + 10;
                            // The new row's height starts from the control that opened it. The
                            // check below raises it to the tallest control in the row, and the
                            // next wrap uses that height.
                            panelMaxHeight = item.Height;
                        }
                        item.Left = panelLeft + 10;
                        item.Top = panelTop + 10;
                        panelLeft = panelLeft + item.Width + 10;

                        if (item.Height > panelMaxHeight)
                            panelMaxHeight = item.Height;
                    }
                }

                this.pnlInput2.AutoScroll = true;
                this.isSizeChange = false;
                // The offsets are the positive NewValue values saved by pnlInput2_Scroll. The
                // AutoScrollPosition setter takes positive values.
                this.pnlInput2.AutoScrollPosition = new Point(Input_X_Value, Input_Y_Value);
            }
            catch (Exception exc)
            {
                Debug.WriteLine(exc.ToString());
            }
        }

        private void tsmDelInput_Click(object sender, EventArgs e)
        {
            try
            {
                // If no entry's strUID matches the grid UID, logicIndex stays 0 and the first
                // entry is the one edited.
                string strUID = dgvLogic[3, dgvLogic.CurrentRow.Index].Value.ToString();
                int logicIndex = 0;
                for (int i = 0; i < myGateway.logicLists.fileNameList.Count; i++)
                {
                    if (myGateway.logicLists.fileNameList[i].myUIDInfo.strUID == strUID)
                    {
                        logicIndex = i;
                        break;
                    }
                }
                AdvanceGateway.UIDInfo uidInfo = myGateway.logicLists.fileNameList[logicIndex].myUIDInfo;
                // SourceControl is the control that was right-clicked to open the context menu, so
                // the item deleted is the one under the mouse.
                UserLogicInput octcontrol = ((sender as ToolStripMenuItem).Owner as ContextMenuStrip).SourceControl as UserLogicInput;
                int index = Convert.ToInt32(octcontrol.Tag);
                // The model item is removed first. The control is then removed and the panel laid
                // out again. The relayout gives the remaining controls new Tags that match the
                // shorter list. Example: Tags 0, 1, 2; deleting 1 leaves two items, and the
                // controls are renumbered 0 and 1.
                uidInfo.input.RemoveAt(index);
                uidInfo.isSave = true;
                octcontrol.Visible = false;
                this.pnlInput2.Controls.Remove(octcontrol);
                this.pnlInput2_SizeChanged(null, null);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        #endregion

        #region -  - //

        private void tsbOutput_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvLogic.RowCount == 0) return;
                if (dgvLogic.CurrentRow == null) return;

                List<AdvanceGateway.myoutput> myOutput = myGateway.logicLists.fileNameList[CurSelectedLogicIndex].myUIDInfo.output;
                // A null output list is created and stored back on the entry, so the new group is
                // saved on the model and not only in a local list.
                if (myOutput == null) { myOutput = new List<AdvanceGateway.myoutput>(); myGateway.logicLists.fileNameList[CurSelectedLogicIndex].myUIDInfo.output = myOutput; }
                AdvanceGateway.myoutput myoutput = new AdvanceGateway.myoutput();
                // Each new group starts with an empty objects list. tsmDelOutput_Click and the
                // bind dialog rely on that list existing.
                myoutput.objects = new List<AdvanceGateway.outputObject>();
                myOutput.Add(myoutput);

                myGateway.logicLists.fileNameList[CurSelectedLogicIndex].myUIDInfo.isSave = true;

                tsButton tmp = new tsButton();
                tmp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
                tmp.ImageTransparentColor = System.Drawing.Color.Magenta;
                // The Name holds the zero-based group index after the "tsbGroupTmp" prefix.
                // toolStripMenuItem1_Click_2 uses that prefix to find and remove the group
                // buttons. Text is one-based and Tag is zero-based: the third group gets Name
                // tsbGroupTmp2, Text "3" and Tag 2.
                tmp.Name = "tsbGroupTmp" + (myOutput.Count - 1).ToString();
                tmp.AutoSize = false;
                tmp.Size = new System.Drawing.Size(36, 36);
                tmp.Text = myOutput.Count.ToString();
                tmp.Tag = myOutput.Count - 1;
                tmp.Click += new System.EventHandler(tsbTmp_Click);
                tsOutput.Items.Add(tmp);

                // The new button's click handler is run directly, as though the user had clicked
                // it. The button is then highlighted.
                tsbTmp_Click(tmp, null);
                //刷新后确认的当前为高亮
                tmp.BackColor = System.Drawing.Color.DeepSkyBlue;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        private void tsmDelOutput_Click(object sender, EventArgs e)
        {
            try
            {
                string strUID = dgvLogic[3, dgvLogic.CurrentRow.Index].Value.ToString();
                int logicIndex = 0;
                for (int i = 0; i < myGateway.logicLists.fileNameList.Count; i++)
                {
                    if (myGateway.logicLists.fileNameList[i].myUIDInfo.strUID == strUID)
                    {
                        logicIndex = i;
                        break;
                    }
                }
                AdvanceGateway.UIDInfo uidInfo = myGateway.logicLists.fileNameList[logicIndex].myUIDInfo;
                // Output objects are shown with the same UserLogicInput control type as inputs.
                // The right-clicked one is found the same way.
                UserLogicInput octcontrol = ((sender as ToolStripMenuItem).Owner as ContextMenuStrip).SourceControl as UserLogicInput;
                int index = Convert.ToInt32(octcontrol.Tag);
                // The object is removed from the currently selected group only. The index comes
                // from the Tag set by pnlOutpuInfo4_SizeChanged.
                uidInfo.output[CurrentSelOutputObjectIndex].objects.RemoveAt(index);
                uidInfo.isSave = true;
                octcontrol.Visible = false;
                this.pnlOutpuInfo4.Controls.Remove(octcontrol);
                // The layout runs again so the remaining Tags stay in step with the objects list.
                this.pnlOutpuInfo4_SizeChanged(null, null);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Uses the same wrapping layout as pnlInput2_SizeChanged, but reads pnlOutpuInfo4 and the
        /// output scroll offsets. It has its own guard flag, so an input layout and an output
        /// layout do not block each other.
        /// </summary>
        public void pnlOutpuInfo4_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.isLoad) return;
                if (this.isOutputSizeChange) return;
                this.isOutputSizeChange = true;
                int panelWidth = this.pnlOutpuInfo4.Width;
                int panelHeight = this.pnlOutpuInfo4.Height;
                int panelLeft = 0;
                int panelTop = 0;

                int panelMaxHeight = 0;

                this.pnlOutpuInfo4.AutoScroll = false;
                for (int i = 0; i < this.pnlOutpuInfo4.Controls.Count; i++)
                {
                    if (this.pnlOutpuInfo4.Controls[i] is UserLogicInput)
                    {
                        UserLogicInput item = this.pnlOutpuInfo4.Controls[i] as UserLogicInput;
                        item.Tag = i;

                        if (panelLeft + 10 > panelWidth - item.Width)
                        {
                            panelLeft = 0;

                            panelTop = panelTop + panelMaxHeight + 10;
                            panelMaxHeight = item.Height;
                        }
                        item.Left = panelLeft + 10;
                        item.Top = panelTop + 10;
                        panelLeft = panelLeft + item.Width + 10;
                        if (item.Height > panelMaxHeight)
                            panelMaxHeight = item.Height;
                    }
                }
                this.pnlOutpuInfo4.AutoScroll = true;
                // The output offsets come from pnlOutpuInfo4_Scroll. Here they are restored before
                // the guard flag is cleared.
                this.pnlOutpuInfo4.AutoScrollPosition = new Point(Output_X_Value, Output_Y_Value);
                this.isOutputSizeChange = false;
            }
            catch (Exception exc)
            {
                Debug.WriteLine(exc.ToString());
            }
        }
        #endregion

        #region -  group- //

        private void toolStripMenuItem1_Click_2(object sender, EventArgs e)
        {
            try
            {
                string strUID = dgvLogic[3, dgvLogic.CurrentRow.Index].Value.ToString();
                int logicIndex = 0;
                for (int i = 0; i < myGateway.logicLists.fileNameList.Count; i++)
                {
                    if (myGateway.logicLists.fileNameList[i].myUIDInfo.strUID == strUID)
                    {
                        logicIndex = i;
                        break;
                    }
                }
                AdvanceGateway.UIDInfo uidInfo = myGateway.logicLists.fileNameList[logicIndex].myUIDInfo;

                // Deletes the currently selected output group together with all of its objects.
                uidInfo.output.RemoveAt(CurrentSelOutputObjectIndex);
                uidInfo.isSave = true;

                // The loop runs backwards so that RemoveAt does not shift items it has not reached
                // yet. Only items named with the group prefix are removed; other toolbar items
                // stay.
                for (int i = this.tsOutput.Items.Count - 1; i >= 0; i--)
                {
                    if (this.tsOutput.Items[i].Name.Contains("tsbGroupTmp"))
                    {
                        this.tsOutput.Items.RemoveAt(i);
                    }
                }

                if (uidInfo.output != null && uidInfo.output.Count > 0)
                {
                    // The buttons are rebuilt from scratch so that names, captions and Tags are
                    // numbered again from the shorter list. Group 2 of 3, for example, becomes
                    // group 1 of 2.
                    for (int i = 0; i < uidInfo.output.Count; i++)
                    {
                        // The rebuild stops if a logic entry starts loading.
                        if (isLoadingLogic == true)
                        {
                            break;
                        }
                        tsButton tmp = new tsButton();
                        tmp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
                        tmp.ImageTransparentColor = System.Drawing.Color.Magenta;
                        tmp.Name = "tsbGroupTmp" + i.ToString();
                        tmp.AutoSize = false;
                        tmp.Size = new System.Drawing.Size(36, 36);
                        tmp.Text = (i + 1).ToString();
                        tmp.Tag = i;
                        tmp.Click += new System.EventHandler(tsbTmp_Click);
                        this.tsOutput.Items.Add(tmp);

                    }
                    // Button k is read as Items[k+1], so the toolbar's first item is not a group
                    // button. Example: three groups with group 2 deleted leaves 3 items, and 2+1
                    // >= 3 resets the selection to 0. With group 1 deleted, 1+1 < 3, so index 1
                    // stays and now points to the former third group.
                    if (this.CurrentSelOutputObjectIndex + 1 >= tsOutput.Items.Count)
                    {
                        this.CurrentSelOutputObjectIndex = 0;
                    }
                    else if (this.tsOutput.Items.Count == 2)
                    {
                        this.CurrentSelOutputObjectIndex = 0;
                    }
                    // Nothing is selected when the last group has been deleted, because this block
                    // only runs while at least one group remains.
                    tsbTmp_Click(this.tsOutput.Items[this.CurrentSelOutputObjectIndex + 1], null);
                    this.tsOutput.Items[this.CurrentSelOutputObjectIndex + 1].BackColor = System.Drawing.Color.DeepSkyBlue;
                }

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        #endregion


        #region -  -  //

        /// <summary>  定义无效
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHideTime_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }


        /// <summary> 新增 time
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddTime_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the delete handlers, this checks for a selected row before reading column
                // 3.
                if (dgvLogic.RowCount == 0) return;
                if (dgvLogic.CurrentRow == null) return;

                string strUID = dgvLogic[3, dgvLogic.CurrentRow.Index].Value.ToString();
                int logicIndex = 0;
                for (int i = 0; i < myGateway.logicLists.fileNameList.Count; i++)
                {
                    if (myGateway.logicLists.fileNameList[i].myUIDInfo.strUID == strUID)
                    {
                        logicIndex = i;
                        break;
                    }
                }
                AdvanceGateway.UIDInfo uidInfo = myGateway.logicLists.fileNameList[logicIndex].myUIDInfo;
                // A missing time list is created before the count check. An entry with no time
                // list can then take its first time.
                if (uidInfo.time == null) uidInfo.time = new List<string>();
                // At most 8 time entries per logic entry. The message uses the same INI template
                // as the output limit, with the time label's caption.
                if (uidInfo.time.Count >= 8)
                {
                    MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99345", ""), lbTimeList.Text), "", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }
                // The dialog receives the UIDInfo object itself. The shared close handler runs
                // when the dialog closes.
                FrmAddNewTime frm = new FrmAddNewTime(uidInfo);
                frm.FormClosed += new FormClosedEventHandler(frmBindLogicDevice_FormClosed);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }


        private void toolStripMenuItem1_Click_3(object sender, EventArgs e)
        {
            try
            {
                string strUID = dgvLogic[3, dgvLogic.CurrentRow.Index].Value.ToString();
                int logicIndex = 0;
                for (int i = 0; i < myGateway.logicLists.fileNameList.Count; i++)
                {
                    if (myGateway.logicLists.fileNameList[i].myUIDInfo.strUID == strUID)
                    {
                        logicIndex = i;
                        break;
                    }
                }
                AdvanceGateway.UIDInfo uidInfo = myGateway.logicLists.fileNameList[logicIndex].myUIDInfo;
                // The control to delete is the UserTime2 that was right-clicked to open the menu.
                UserTime2 octcontrol = ((sender as ToolStripMenuItem).Owner as ContextMenuStrip).SourceControl as UserTime2;
                // Tag is the index into uidInfo.time. pnlTime6_SizeChanged renumbers it.
                int index = Convert.ToInt32(octcontrol.Tag);
                uidInfo.time.RemoveAt(index);

                uidInfo.isSave = true;
                octcontrol.Visible = false;
                this.pnlTime6.Controls.Remove(octcontrol);
                // The layout runs again so the Tags on the remaining time controls match the
                // shorter uidInfo.time list.
                this.pnlTime6_SizeChanged(null, null);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Uses the same wrapping layout as the input and output panels, but does not turn
        /// AutoScroll off and does not restore a scroll position.
        /// </summary>
        private void pnlTime6_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.isLoad) return;
                if (this.isTimeSizeChange) return;
                this.isTimeSizeChange = true;
                int panelWidth = this.pnlTime6.Width;
                int panelHeight = this.pnlTime6.Height;
                int panelLeft = 0;
                int panelTop = 0;
                int panelMaxHeight = 0;
                for (int i = 0; i < this.pnlTime6.Controls.Count; i++)
                {
                    if (this.pnlTime6.Controls[i] is UserTime2)
                    {
                        UserTime2 item = this.pnlTime6.Controls[i] as UserTime2;
                        item.Tag = i;

                        if (panelLeft + 10 > panelWidth - item.Width)
                        {
                            panelLeft = 0;

                            panelTop = panelTop + panelMaxHeight + 10;
                            panelMaxHeight = item.Height;
                        }
                        item.Left = panelLeft + 10;
                        item.Top = panelTop + 10;
                        panelLeft = panelLeft + item.Width + 10;

                        if (item.Height > panelMaxHeight)
                            panelMaxHeight = item.Height;
                    }
                }
                this.isTimeSizeChange = false;
            }
            catch (Exception exc)
            {
                Debug.WriteLine(exc.ToString());
            }
        }

       
        #endregion

        #region -  -  //

        private void chbTime_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.isLoad) return;
                // Both guards stop the checkbox from changing the model, or setting isSave, while
                // the form or a logic entry is loading and the code is setting the checkbox
                // itself.
                if (isLoadingLogic) return;
                string strUID = dgvLogic[3, dgvLogic.CurrentRow.Index].Value.ToString();
                int logicIndex = 0;
                for (int i = 0; i < myGateway.logicLists.fileNameList.Count; i++)
                {
                    if (myGateway.logicLists.fileNameList[i].myUIDInfo.strUID == strUID)
                    {
                        logicIndex = i;
                        break;
                    }
                }
                AdvanceGateway.UIDInfo uidInfo = myGateway.logicLists.fileNameList[logicIndex].myUIDInfo;
                // A missing date object is created so the flag has somewhere to be stored.
                if (uidInfo.date == null) uidInfo.date = new AdvanceGateway.mydate();
                uidInfo.date.chinese_calendar = chbTime.Checked;
                uidInfo.isSave = true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        #endregion

        #region -  - //

        /// 水平方向和竖直方向的滚动条滚动值。
        /// 实际上滚动条移动的距离应该是 -AutoScrollPosition.X | -AutoScrollPosition.Y 。

        private void pnlOutpuInfo4_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                {
                    Output_X_Value = e.NewValue;//获取水平滚动条的位置
                }
                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                {
                    Output_Y_Value = e.NewValue;//获取垂直滚动条的位置
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        private void pnlInput2_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                {
                    Input_X_Value = e.NewValue;//获取水平滚动条的位置
                }
                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                {
                    Input_Y_Value = e.NewValue;//获取垂直滚动条的位置
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        #endregion


        #region -  -  //

        private void chbTriggle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.isLoad) return;
                if (isLoadingLogic) return;
                string strUID = dgvLogic[3, dgvLogic.CurrentRow.Index].Value.ToString();
                int logicIndex = 0;
                for (int i = 0; i < myGateway.logicLists.fileNameList.Count; i++)
                {
                    if (myGateway.logicLists.fileNameList[i].myUIDInfo.strUID == strUID)
                    {
                        logicIndex = i;
                        break;
                    }
                }
                AdvanceGateway.UIDInfo uidInfo = myGateway.logicLists.fileNameList[logicIndex].myUIDInfo;
                if (uidInfo.param == null) uidInfo.param = new AdvanceGateway.myparam();
                // The flag is stored inverted: a checked box saves trigger = false and an
                // unchecked box saves trigger = true.
                uidInfo.param.trigger = !chbTriggle.Checked;
                uidInfo.isSave = true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }


        private void cbSunrise_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Visibility is set before the load guards, so the extra sunrise controls appear
                // or hide correctly even during loading. They show only for selection index 3 and
                // above.
                numSun1.Visible = cbSunrise.SelectedIndex >= 3;
                numSun2.Visible = cbSunrise.SelectedIndex >= 3;
                lb1.Visible = cbSunrise.SelectedIndex >= 3;
                lbHint.Visible = cbSunrise.SelectedIndex >= 3;
                lbHint2.Visible = cbSunrise.SelectedIndex >= 3;
                if (this.isLoad) return;
                if (isLoadingLogic) return;
                string strUID = dgvLogic[3, dgvLogic.CurrentRow.Index].Value.ToString();
                int logicIndex = 0;
                for (int i = 0; i < myGateway.logicLists.fileNameList.Count; i++)
                {
                    if (myGateway.logicLists.fileNameList[i].myUIDInfo.strUID == strUID)
                    {
                        logicIndex = i;
                        break;
                    }
                }
                AdvanceGateway.UIDInfo uidInfo = myGateway.logicLists.fileNameList[logicIndex].myUIDInfo;
                // The selection index is stored as the sunrise type. This assumes uidInfo.sunrise
                // already exists; unlike date and param, it is not created here.
                uidInfo.sunrise.type = cbSunrise.SelectedIndex;
                uidInfo.isSave = true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void txtJD_KeyPress(object sender, KeyPressEventArgs e)
        {
            //限制只能输入数字和小数点还有减号
            string strValidChar = "-1234567890.";//可以输入数字0~9和小数点输入，输入其他字符直接过滤掉。
            // Key code 8 is backspace and is always allowed. Every other key must be a digit, '.'
            // or '-'.
            if (e.KeyChar != 8)
            {//[IndexOf]该方法用于查找该字符串中是否存在括号内的字符，没找到则为“-1”，找到则为首次索引的游标位置。
                // Each keystroke is checked on its own. How many '-' or '.' characters appear, or
                // where, is not checked.
                if (strValidChar.IndexOf(e.KeyChar.ToString()) < 0)
                {
                    //处理键盘事件
                    e.Handled = true;
                }
            }
        }

        private void numSun1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.isLoad) return;
                if (isLoadingLogic) return;
                // numSun1 and numSun2 share this handler and are told apart by Name.
                if ((sender as NumericUpDown).Name == numSun1.Name.ToString())
                {
                    // When numSun1 is 2, numSun2 is forced to 0. If numSun2 changes, this handler
                    // runs again for numSun2 before this call continues.
                    if ((sender as NumericUpDown).Value == 2) { numSun2.Value = 0; }
                }
                else if ((sender as NumericUpDown).Name == numSun2.Name.ToString())
                {
                    if (numSun1.Value == 2) { (sender as NumericUpDown).Value = 0; }
                }
                string strUID = dgvLogic[3, dgvLogic.CurrentRow.Index].Value.ToString();
                int logicIndex = 0;
                for (int i = 0; i < myGateway.logicLists.fileNameList.Count; i++)
                {
                    if (myGateway.logicLists.fileNameList[i].myUIDInfo.strUID == strUID)
                    {
                        logicIndex = i;
                        break;
                    }
                }
                AdvanceGateway.UIDInfo uidInfo = myGateway.logicLists.fileNameList[logicIndex].myUIDInfo;
                {
                    // Both values are written with at least two digits and ":00" is added.
                    // Example: 1 and 5 give "01:05:00".
                    string strtime = Convert.ToInt32(numSun1.Value).ToString("D2") + ":" + Convert.ToInt32(numSun2.Value).ToString("D2") + ":00";
                    uidInfo.sunrise.time = strtime;
                    uidInfo.isSave = true;
                }
                
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// On an explicit dispose, the designer's components container is disposed before the base
        /// Form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
