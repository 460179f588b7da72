/*
 * Lets the user edit one CommonMusic object that is passed into the constructor, and keeps that
 * object up to date as the user works. On Load, showMusic copies the object's values into the
 * enable checkbox, the remark box, the two checked lists and the three address boxes. After that,
 * each user edit writes straight back into the same object and sets its matching isSave flag.
 * Enable, remark and address edits also raise UserControlChannged with that object. The isSetValue
 * flag keeps the two directions apart, because filling the controls fires the same change events
 * that user edits do. The address boxes can also be filled by dragging a DataGridView row onto the
 * music panel.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;

namespace ZalteRo
{
    public partial class userMusicControl : UserControl
    {
        /// <summary>
        /// Handlers get the very CommonMusic instance this control edits, so they see every change
        /// already applied to it.
        /// </summary>
        public delegate void MusicvalueChanged(object sender, CommonMusic e);
        /// <summary>
        /// Only used to check membership in
        /// FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType, which decides whether the
        /// remark is read or written as UTF-8 bytes.
        /// </summary>
        private int DeviceType;
        /// <summary>
        /// Held by reference from the constructor, so every handler below changes the caller's
        /// object directly.
        /// </summary>
        private CommonMusic CommonMusicTmp;
        /// <summary>
        /// True only while showMusic fills the controls, so the change handlers skip writing back
        /// values that came from the object itself.
        /// </summary>
        private bool isSetValue = false;
        public event MusicvalueChanged UserControlChannged;

        /// <summary>
        /// 资源释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //构造函数
        public userMusicControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// showMusic reads CommonMusicTmp on Load, so this overload is the one that gives the
        /// control its data.
        /// </summary>
        public userMusicControl(int devicetype, CommonMusic temp)
        {
            InitializeComponent();
            DeviceType = devicetype;
            CommonMusicTmp = temp;
        }
        //窗体load
        private void userMusicControl_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
  
            // These key handlers are attached here, not in the designer, and before showMusic
            // runs, so they are in place before any values appear.
            this.txtMusic1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            this.txtMusic2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            this.txtMusic3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            this.txtMusic1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            this.txtMusic2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            this.txtMusic3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            // Runs last, after the handlers are wired.
            showMusic();
        }

        /// <summary>
        /// Shows or hides each section from the object's flags, then fills only the visible
        /// sections, all with isSetValue raised.
        /// </summary>
        private void showMusic()
        {
            try
            {
                isSetValue = true;
                // One flag drives both the enable panel and the address panel, so the check on
                // pnlEnable.Visible below also stands for the address boxes.
                pnlEnable.Visible = CommonMusicTmp.isShowPropetie;
                pnlMuisc.Visible = CommonMusicTmp.isShowPropetie;
                pnlRemark.Visible = CommonMusicTmp.ShowRemark;
                P2.Visible = CommonMusicTmp.isShwoaraySourceEnable;
                P3.Visible = CommonMusicTmp.isShowSourceChoose;
                if (pnlEnable.Visible)
                {
                    // Only the value 1 counts as checked; any other value leaves the box
                    // unchecked.
                    chbEnable.Checked = CommonMusicTmp.myTargetChannelPropetie.Enable == 1;
                    txtMusic1.Text = CommonMusicTmp.myTargetChannelPropetie.SubnetID.ToString();
                    txtMusic2.Text = CommonMusicTmp.myTargetChannelPropetie.DeviceID.ToString();
                    txtMusic3.Text = CommonMusicTmp.myTargetChannelPropetie.Channel.ToString();
                }
                if (pnlRemark.Visible)
                {
                    // For device types not in the list, the remark box stays empty even though the
                    // panel is shown.
                    if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))//信息点
                        txtRemark.Text = Encoding.UTF8.GetString(CommonMusicTmp.aryRemark);
                }
                if (P2.Visible)
                {
                    SourceEnableList.Items.Clear();
                    // The item count comes from the last element of araySourceEnable. For example,
                    // a last element of 5 adds five items read with INI keys "03690" to "03694".
                    for (int i = 0; i < CommonMusicTmp.araySourceEnable[CommonMusicTmp.araySourceEnable.Length - 1]; i++)
                    {
                        SourceEnableList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0369" + i.ToString(), ""));
                    }
                    for (int i = 0; i < SourceEnableList.Items.Count; i++)
                    {
                        // This index-to-flag order must match SourceEnableList_ItemCheck, and only
                        // indices 0 to 7 have a flag. Any extra items are added but left
                        // unchecked.
                        if (i == 0) SourceEnableList.SetItemChecked(i, CommonMusicTmp.bitEnableSDCard);
                        else if (i == 1) SourceEnableList.SetItemChecked(i, CommonMusicTmp.bitEnableNASHDD);
                        else if (i == 2) SourceEnableList.SetItemChecked(i, CommonMusicTmp.bitEnableServer);
                        else if (i == 3) SourceEnableList.SetItemChecked(i, CommonMusicTmp.bitEnableWebRadio);
                        else if (i == 4) SourceEnableList.SetItemChecked(i, CommonMusicTmp.bitEnableRadio);
                        else if (i == 5) SourceEnableList.SetItemChecked(i, CommonMusicTmp.bitEnableAudioIn);
                        else if (i == 6) SourceEnableList.SetItemChecked(i, CommonMusicTmp.bitEnableInterCom);
                        else if (i == 7) SourceEnableList.SetItemChecked(i, CommonMusicTmp.bitEnableBluetooth);
                    }
                }
                if (P3.Visible)
                {
                    SourceChooseList.Items.Clear();
                    // Same scheme as the enable list: the last element of araySourceChoose gives
                    // the count, INI keys use the "0371" prefix, and only indices 0 to 4 map to
                    // flags.
                    for (int i = 0; i < CommonMusicTmp.araySourceChoose[CommonMusicTmp.araySourceChoose.Length - 1]; i++)
                    {
                        SourceChooseList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0371" + i.ToString(), ""));
                    }
                    for (int i = 0; i < SourceChooseList.Items.Count; i++)
                    {
                        if (i == 0) SourceChooseList.SetItemChecked(i, CommonMusicTmp.bitChooseloadcal);
                        else if (i == 1) SourceChooseList.SetItemChecked(i, CommonMusicTmp.bitChooseSDCard);
                        else if (i == 2) SourceChooseList.SetItemChecked(i, CommonMusicTmp.bitChooseBlueTooth);
                        else if (i == 3) SourceChooseList.SetItemChecked(i, CommonMusicTmp.bitChooseServer);
                        else if (i == 4) SourceChooseList.SetItemChecked(i, CommonMusicTmp.bitChooseInternet);
                    }
                }
                // Called while isSetValue is still true, so it only enables or disables the
                // sections to match the checkbox and writes nothing back.
                chbEnable_CheckedChanged(null, null);
            }
            catch
            {
             }
            // Reset outside the try, so an exception part way through filling still leaves later
            // user edits active.
            isSetValue = false;
        }

        /// <summary>
        /// When pnlEnable is hidden, chbEnable reports not visible, so the sections keep their
        /// enabled state and nothing is stored.
        /// </summary>
        private void chbEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (chbEnable.Visible)
            {
                pnlRemark.Enabled = chbEnable.Checked;
                P2.Enabled = chbEnable.Checked;
                P3.Enabled = chbEnable.Checked;
                pnlMuisc.Enabled = chbEnable.Checked;
                // Placed after the enable and disable steps so that showMusic still gets the
                // sections matched to the loaded value.
                if (isSetValue) return;//不是手动输入 退出
                if (chbEnable.Checked)
                    CommonMusicTmp.myTargetChannelPropetie.Enable = 1;
                else
                    CommonMusicTmp.myTargetChannelPropetie.Enable = 0;
                CommonMusicTmp.isSavepropetie = true;
                if (UserControlChannged != null) UserControlChannged.Invoke(this, CommonMusicTmp);
            }
        }
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;

            // A fresh zeroed 20-byte buffer is made on every change. For example, "Hall" fills 4
            // bytes and leaves 16 zeros; longer text is cut at 20 bytes. For other device types
            // the remark is saved as all zeros.
            CommonMusicTmp.aryRemark = new byte[20];
            if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))//信息点
            {
                byte[] remarkBytes = Encoding.UTF8.GetBytes(txtRemark.Text);
                if (remarkBytes.Length > 20)
                    Array.Copy(remarkBytes, 0, CommonMusicTmp.aryRemark, 0, 20);
                else
                    Array.Copy(remarkBytes, 0, CommonMusicTmp.aryRemark, 0, remarkBytes.Length);
            }
            CommonMusicTmp.isSaveRemark = true;
            if (UserControlChannged != null) UserControlChannged.Invoke(this, CommonMusicTmp);
        }
        /// <summary>
        /// ItemCheck fires before the check state changes, so the new state is taken from
        /// e.NewValue. This handler only sets the save flag and raises no UserControlChannged.
        /// </summary>
        private void SourceEnableList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isSetValue) return;//不是手动输入 退出
            Boolean SelectValue = false;
            if (e.NewValue == CheckState.Checked) SelectValue = true;
            if (e.Index == 0) CommonMusicTmp.bitEnableSDCard = SelectValue;
            else if (e.Index == 1) CommonMusicTmp.bitEnableNASHDD = SelectValue;
            else if (e.Index == 2) CommonMusicTmp.bitEnableServer = SelectValue;
            else if (e.Index == 3) CommonMusicTmp.bitEnableWebRadio = SelectValue;
            else if (e.Index == 4) CommonMusicTmp.bitEnableRadio = SelectValue;
            else if (e.Index == 5) CommonMusicTmp.bitEnableAudioIn = SelectValue;
            else if (e.Index == 6) CommonMusicTmp.bitEnableInterCom = SelectValue;
            else if (e.Index == 7) CommonMusicTmp.bitEnableBluetooth = SelectValue;
            CommonMusicTmp.isSavearaySourceEnable = true;
        }
        /// <summary>
        /// The indices follow the same order showMusic uses to check SourceChooseList.
        /// </summary>
        private void SourceChooseList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isSetValue) return;//不是手动输入 退出
            Boolean SelectValue = false;
            if (e.NewValue == CheckState.Checked) SelectValue = true;
            if (e.Index == 0) CommonMusicTmp.bitChooseloadcal  = SelectValue;
            else if (e.Index == 1) CommonMusicTmp.bitChooseSDCard = SelectValue;
            else if (e.Index == 2) CommonMusicTmp.bitChooseBlueTooth  = SelectValue;
            else if (e.Index == 3) CommonMusicTmp.bitChooseServer = SelectValue;
            else if (e.Index == 4) CommonMusicTmp.bitChooseInternet = SelectValue;
            CommonMusicTmp.isSaveSourceChoose  = true;
        }
        /// <summary>
        /// An empty box leaves SubnetID unchanged, but the property is still marked for saving and
        /// the event is still raised. The text goes through HDLPF.IsNumStringMode with bounds 0 and
        /// 255 before Convert.ToByte.
        /// </summary>
        private void txtMusic1_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;//不是手动输入 退出
            if ((sender as TextBox).TextLength > 0)
            {
                CommonMusicTmp.myTargetChannelPropetie.SubnetID = Convert.ToByte(HDLPF.IsNumStringMode(txtMusic1.Text, 0, 255));
            }
            CommonMusicTmp.isSavepropetie = true;
            if (UserControlChannged != null) UserControlChannged.Invoke(this, CommonMusicTmp);
        }

        /// <summary>
        /// Same pattern as txtMusic1_TextChanged, but it stores DeviceID.
        /// </summary>
        private void txtMusic2_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;//不是手动输入 退出
            if ((sender as TextBox).TextLength > 0)
            {
                CommonMusicTmp.myTargetChannelPropetie.DeviceID = Convert.ToByte(HDLPF.IsNumStringMode(txtMusic2.Text, 0, 255));
            }
            CommonMusicTmp.isSavepropetie = true;
            if (UserControlChannged != null) UserControlChannged.Invoke(this, CommonMusicTmp);
        }

        /// <summary>
        /// Same pattern, but it stores Channel, still with bounds 0 and 255, unlike the drag-drop
        /// path, which uses 1.
        /// </summary>
        private void txtMusic3_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;//不是手动输入 退出
            if ((sender as TextBox).TextLength > 0)
            {
                CommonMusicTmp.myTargetChannelPropetie.Channel = Convert.ToByte(HDLPF.IsNumStringMode(txtMusic3.Text, 0, 255));
            }
            CommonMusicTmp.isSavepropetie = true;
            if (UserControlChannged != null) UserControlChannged.Invoke(this, CommonMusicTmp);
        }



        /// <summary>
        /// All three address boxes share this handler. Rewriting Text fires that box's TextChanged
        /// again, which stores the rewritten value, and the caret is then moved to the end.
        /// </summary>
        private void txtMusic1_Leave(object sender, EventArgs e)
        {
            if (isSetValue) return;//不是手动输入 退出
            (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255);
            (sender as TextBox).SelectionStart = (sender as TextBox).TextLength;
        }

        /// <summary>
        /// The panel's Tag is "1" in the designer, so Type is 1 and the dropped row fills the
        /// address boxes. Setting those Text values fires the TextChanged handlers, which store
        /// them and raise UserControlChannged.
        /// </summary>
        private void pnlMuisc_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // A Tag that is not a number throws here and skips the drop, but the background
                // colour is still restored below.
                int Type = Convert.ToInt32((sender as System.Windows.Forms.Panel).Tag);
                if (e.Data.GetDataPresent(typeof(DataGridView)))
                {
                    //拖拽网格
                    DataGridView TmpGrid = (DataGridView)e.Data.GetData(typeof(DataGridView));
                    // Only the first selected row is used; the break stops the loop there.
                    if (TmpGrid != null)
                    {
                        for (int i = 0; i < TmpGrid.RowCount; i++)
                        {
                            if (TmpGrid.Rows[i].Selected)
                            {
                                // Cells are read by column name. A missing column, a null value or
                                // a number over 255 throws into the catch, leaving the boxes
                                // filled so far.
                                byte subnetid = Convert.ToByte(TmpGrid.Rows[i].Cells["SubnetID"].Value.ToString());
                                byte deviceID = Convert.ToByte(TmpGrid.Rows[i].Cells["DeviceID"].Value.ToString());
                                int id = Convert.ToByte(TmpGrid.Rows[i].Cells["ChannelID"].Value.ToString());
                                int devicetype = Convert.ToInt32(TmpGrid.Rows[i].Cells["DeviceType"].Value.ToString());
                                if (Type == 1)
                                {
                                    txtMusic1.Text = subnetid.ToString();
                                    txtMusic2.Text = deviceID.ToString();
                                    // The channel goes through bounds 1 to 255 here, unlike the 0
                                    // to 255 used when typing.
                                    txtMusic3.Text = HDLPF.IsNumStringMode(id.ToString(), 1, 255);//此处没有0通道
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            (sender as System.Windows.Forms.Panel).BackColor = this.BackColor;
        }

        /// <summary>
        /// Accepts a DataGridView or RowMergeView payload as a copy and tints the panel orange.
        /// DragLeave or DragDrop puts the colour back.
        /// </summary>
        private void pnlMuisc_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(DataGridView)) ||
                   e.Data.GetDataPresent(typeof(RowMergeView)))
                {
                    e.Effect = DragDropEffects.Copy;
                    (sender as System.Windows.Forms.Panel).BackColor = Color.Orange;
                }
                else
                {
                    // Any other payload shows the no-drop cursor, and DragDrop is not raised for
                    // it.
                    e.Effect = DragDropEffects.None;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Restores the control's own background after a drag leaves the panel without dropping.
        /// </summary>
        private void pnlMuisc_DragLeave(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Panel).BackColor = this.BackColor;
        }

    }
}
