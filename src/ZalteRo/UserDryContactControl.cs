/*
 * Shows and edits the per-key settings of one dry-contact input device in a grid, with a side
 * panel for LED output voltage, minimum dimming value and buttons that open related setting forms.
 * A constructor stores one device model (MS04, Relay, Dimmer or MHRCU) or a bare MS04Key list,
 * plus the device's subnet, ID, type, index and name. Load hides columns and buttons that the
 * device type does not support and attaches three hidden editors to the grid. ShowKeyInfo fills
 * the grid and side controls from the model's MSKeys while isLoad is true, so the change handlers
 * do not write those values back. After that, grid edits, overlay editors, the slider and the
 * radio buttons write into the same model objects and set their isSave flags; every handler picks
 * the first non-null model in the order myDry, myRelayDry, myDimmer, myMHRCU.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace ZalteRo
{
    public partial class UserDryContactControl : UserControl
    {
        #region------------------------Variable definition----------------------
        /// <summary>
        /// Created, placed and wired by InitializeComponent like the other controls; the slider
        /// carries the minimum dimming value and the two radios carry the LED output mode of the
        /// active model.
        /// </summary>
        public System.Windows.Forms.HScrollBar sbMin;
        public System.Windows.Forms.RadioButton rb12V;
        public System.Windows.Forms.RadioButton rb5V;
        /// <summary>
        /// Subnet and device IDs are used only when opening the broadcast temperature form; DIndex
        /// also goes to the input/output brightness form.
        /// </summary>
        private byte SubnetID;
        private byte DeviceID;
        private int DeviceType;
        /// <summary>
        /// Passed unchanged to the other setting forms and not used by this control itself.
        /// </summary>
        private int DIndex;
        private string MyDevName = null;
        /// <summary>
        /// Fallback key list that ShowKeyInfo displays when none of the four device models is set.
        /// </summary>
        List<MS04Key> myDryKey = null;
        /// <summary>
        /// The constructors set at most one of these four models; a null model means "not this kind
        /// of device" everywhere below.
        /// </summary>
        MS04 myDry = null;
        Relay myRelayDry = null;
        Dimmer myDimmer = null;
        MHRCU myMHRCU = null;

        /// <summary>
        /// Overlay editors that dgvKey_CellClick moves over the ON delay, OFF delay and long-press
        /// cells; their change handlers push the edited value into the grid cell.
        /// </summary>
        TimeText txtONDelay = new TimeText(":");
        TimeText txtOFFDelay = new TimeText(":");
        TextBox txtPress = new TextBox();
        /// <summary>
        /// True while ShowKeyInfo loads values into controls, so dgvKey_CellValueChanged and
        /// sbMin_ValueChanged skip writing them back into the model.
        /// </summary>
        bool isLoad = false;
        /// <summary>
        /// Column positions in dgvKey; they match the order in which the designer adds the columns
        /// (0 ID, 1 Remark, 2 Mode, then these), and the row arrays built in ShowKeyInfo use the
        /// same order.
        /// </summary>
        int ONDelayIndex = 3;
        int OFFDelayIndex = 4;
        int PressTimeIndex = 5;

        int EnableIndex1 = 6;
        int EnableIndex2 = 7;

        #endregion


        #region------Initialization----------
        /// <summary>
        /// Leaves every model null; ShowKeyInfo then has only myDryKey to read.
        /// </summary>
        public UserDryContactControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Accepts an untyped model and keeps it only if it is an MS04 or an MHRCU; this is the
        /// only constructor that sets myMHRCU, and any other object leaves every model null.
        /// </summary>
        public UserDryContactControl(object temp, int devicetype, int dindex, byte bytSub, byte bytDev, string strname)
        {
            InitializeComponent();
            if (temp is MS04)
            {
                myDry = (MS04)temp;
            }
            else if (temp is MHRCU)
            {
                myMHRCU = (MHRCU)temp;
            }

            this.DeviceType = devicetype;
            this.DIndex = dindex;
            this.SubnetID = bytSub;
            this.DeviceID = bytDev;
            this.MyDevName = strname;
        }

        /// <summary>
        /// An argument statically typed as MS04 binds to this overload rather than the object one;
        /// the effect on the fields is the same.
        /// </summary>
        public UserDryContactControl(MS04 temp, int devicetype, int dindex, byte bytSub, byte bytDev, string strname)
        {
            InitializeComponent();
            myDry = temp;
            this.DeviceType = devicetype;
            this.DIndex = dindex;
            this.SubnetID = bytSub;
            this.DeviceID = bytDev;
            this.MyDevName = strname;
        }

        /// <summary>
        /// Only the bare key list is kept, so bIsNullMS04KeyList returns true and the overlay
        /// editors never write into the grid.
        /// </summary>
        public UserDryContactControl(List<MS04Key> temp, int devicetype, int dindex, byte bytSub, byte bytDev, string strname)
        {
            InitializeComponent();
            myDryKey = temp;
            this.DeviceType = devicetype;
            this.DIndex = dindex;
            this.SubnetID = bytSub;
            this.DeviceID = bytDev;
            this.MyDevName = strname;
        }

        public UserDryContactControl(Relay temp, int devicetype, int dindex, byte bytSub, byte bytDev, string strname)
        {
            InitializeComponent();
            myRelayDry = temp;
            this.DeviceType = devicetype;
            this.DIndex = dindex;
            this.SubnetID = bytSub;
            this.DeviceID = bytDev;
            this.MyDevName = strname;
        }

        public UserDryContactControl(Dimmer temp, int devicetype, int dindex, byte bytSub, byte bytDev, string strname)
        {
            InitializeComponent();
            myDimmer = temp;
            this.DeviceType = devicetype;
            this.DIndex = dindex;
            this.SubnetID = bytSub;
            this.DeviceID = bytDev;
            this.MyDevName = strname;
        }

        /// <summary>
        /// Runs once when the control is first loaded; ShowKeyInfo relies on the mode combo items
        /// and editor wiring set up here.
        /// </summary>
        private void UserDryContactControl_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // Typing in the long-press box updates the grid cell through txtPress_TextChanged; key
            // filtering is delegated to the shared HDLPF handlers.
            txtPress.TextChanged += new EventHandler(txtPress_TextChanged);
            txtPress.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtPress.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtPress.Visible = false;

            txtONDelay.Visible = false;
            // The ON delay editor reports through txtScene_TextChanged, the OFF delay editor
            // through its own handler.
            txtONDelay.UserControlTextChanged += new TimeText.TextChangedEventHandler(txtScene_TextChanged);
            txtOFFDelay.Visible = false;
            txtOFFDelay.UserControlTextChanged += new TimeText.TextChangedEventHandler(txtOFFDelay_UserControlTextChanged);

            // The editors live inside the grid's own Controls collection so
            // RENVETOSysPF.addcontrols can place them over a cell. They stay hidden until
            // dgvKey_CellClick shows one.
            dgvKey.Controls.Add(txtONDelay);
            dgvKey.Controls.Add(txtOFFDelay);
            dgvKey.Controls.Add(txtPress);

            // Fills the Mode combo column with the modes for this device type; ShowKeyInfo maps
            // each key's mode onto these item strings.
            RENVETOSysPF.LoadDrynModeWithDifferentDeviceType(clK3, DeviceType);

            bool bIsMS041Key = Enumerable.Contains(MS04DeviceTypeList.MS04WithoutKeyDoorbellEnable, DeviceType);
            bool bIsMS04IModuleWithTemperature = Enumerable.Contains(MS04DeviceTypeList.MS04IModuleWithTemperature, DeviceType);
            // True when the device type is not in the IO module list, and then the Setting button
            // is shown.
            bool bIsMS04IOModule = !Enumerable.Contains(MS04DeviceTypeList.MS04IOModuleDeviceTypeList, DeviceType);


            // The long-press column is shown only for device types in the mode-11 list, the same
            // list ShowKeyInfo checks before it fills that column.
            clPress.Visible = Enumerable.Contains(MS04DeviceTypeList.MSO4IModuleWithMode11, DeviceType);
            btnMS38.Visible = Enumerable.Contains(MS04DeviceTypeList.MS04DryContactWithOutputInput, DeviceType);
            btnMode.Visible = bIsMS04IOModule;
            gbOutputMode.Visible = bIsMS04IModuleWithTemperature;
            btnBroadcastTemp.Visible = bIsMS04IModuleWithTemperature;


            // Device types in this list get neither the Enable/disable nor the Enable lock check
            // column.
            if (bIsMS041Key)
            {
                clEnable1.Visible = false;
                clEnable2.Visible = false;
            }

            // The minimum dimming group is hidden for IO module device types.
            if (Enumerable.Contains(MS04DeviceTypeList.MS04IOModuleDeviceTypeList, DeviceType))
            {
                gbMin.Visible = false;
            }
        }
        #endregion


        #region-------------------Click event----------------
        /// <summary>
        /// Called before an editor is positioned so that at most one overlay editor is visible at a
        /// time.
        /// </summary>
        private void setAllControlVisible(bool TF)
        {
            txtONDelay.Visible = TF;
            txtPress.Visible = TF;
            txtOFFDelay.Visible = TF;
        }

        /// <summary>
        /// Copies the OFF delay editor's value into the OFF delay cell of the current row; the cell
        /// change then reaches dgvKey_CellValueChanged, which parses the text and stores it in
        /// ONOFFDelay[0].
        /// </summary>
        void txtOFFDelay_UserControlTextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bIsNullMS04KeyList())
                {
                    if (dgvKey.CurrentCell.RowIndex == -1 || dgvKey.CurrentCell.ColumnIndex == -1)
                        return;

                    // The editor is still hidden when dgvKey_CellClick loads the cell value into
                    // it, so that load does not write back into the grid; only changes made while
                    // it is shown do.
                    if (txtOFFDelay.Visible)
                    {
                        dgvKey[OFFDelayIndex, dgvKey.CurrentCell.RowIndex].Value = HDLPF.GetStringFromTime(Convert.ToInt32(txtOFFDelay.UserControlText), ":");
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the long-press editor text back into the long-press cell through the same
        /// HDLPF.IsNumStringMode call, with 2 and 20, that ShowKeyInfo and dgvKey_CellClick use.
        /// </summary>
        void txtPress_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bIsNullMS04KeyList())
                {
                    if (dgvKey.CurrentCell.RowIndex == -1 || dgvKey.CurrentCell.ColumnIndex == -1)
                        return;

                    if (txtPress.Visible)
                    {
                        dgvKey[PressTimeIndex, dgvKey.CurrentCell.RowIndex].Value = HDLPF.IsNumStringMode(txtPress.Text, 2, 20);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// True when none of myDry, myRelayDry, myDimmer and myMHRCU is set.
        /// </summary>
        private bool bIsNullMS04KeyList()
        {
            // Starts as true so that any failure while checking counts as "no model".
            bool isN = true;
            try
            {
                if (myDry != null || myRelayDry != null || myDimmer != null || myMHRCU != null)
                    isN = false;
                return isN;
            }
            catch
            {
                return isN;
            }
        }

        /// <summary>
        /// Handler for the ON delay editor: formats the editor's integer value as a time string and
        /// stores it in the ON delay cell of the current row, from where dgvKey_CellValueChanged
        /// saves it into ONOFFDelay[1].
        /// </summary>
        void txtScene_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bIsNullMS04KeyList())
                {
                    if (dgvKey.CurrentCell.RowIndex == -1 || dgvKey.CurrentCell.ColumnIndex == -1)
                        return;

                    if (txtONDelay.Visible)
                    {
                        dgvKey[ONDelayIndex, dgvKey.CurrentCell.RowIndex].Value = HDLPF.GetStringFromTime(Convert.ToInt32(txtONDelay.UserControlText), ":");
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the targets form for the key in the selected row of whichever model is set; a
        /// missing current row throws, and the empty catch ends the click without opening anything.
        /// </summary>
        private void btnCMD_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = true;
                // Skips opening when a form with this name is already open, so only one targets
                // window exists at a time.
                isOpen = RENVETOSysPF.IsAlreadyOpenedForm("FrmPanelKeyTarget");

                if (!isOpen)
                {
                    if (myRelayDry != null)
                    {
                        // The row index is also the key index, because ShowKeyInfo adds one row
                        // per MSKeys entry in list order.
                        FrmPanelKeyTarget frm = new FrmPanelKeyTarget(MyDevName, myRelayDry, 0, dgvKey.CurrentRow.Index, DeviceType,0);
                        frm.Show();
                    }
                    else if(myDry!=null)
                    {
                        FrmPanelKeyTarget frm = new FrmPanelKeyTarget(MyDevName, myDry, 0, dgvKey.CurrentRow.Index, DeviceType,0);
                        frm.Show();
                    }
                    else if (myDimmer != null)
                    {
                        FrmPanelKeyTarget frm = new FrmPanelKeyTarget(MyDevName, myDimmer, 0, dgvKey.CurrentRow.Index, DeviceType,0);
                        frm.Show();
                    }
                    else if(myMHRCU!=null)
                    {
                        FrmPanelKeyTarget frm = new FrmPanelKeyTarget(MyDevName, myMHRCU, 0, dgvKey.CurrentRow.Index, DeviceType,0);
                        frm.Show();
                    }
                    
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the button setup form as a modal dialog for the active model; nothing happens when
        /// no model is set.
        /// </summary>
        private void btnMode_Click(object sender, EventArgs e)
        {
            if (myRelayDry!=null)
            {
                frmButtonSetup frm = new frmButtonSetup(myRelayDry, MyDevName, null,DeviceType,null);
                frm.ShowDialog();
            }
            else if(myDry!=null)
            {
                frmButtonSetup frm = new frmButtonSetup(myDry, MyDevName, null,DeviceType,null);
                frm.ShowDialog();
            }
            else if(myDimmer!=null)
            {
                frmButtonSetup frm = new frmButtonSetup(myDimmer, MyDevName, null,DeviceType,null);
                frm.ShowDialog();
            }
            else if(myMHRCU!=null)
            {
                frmButtonSetup frm = new frmButtonSetup(myMHRCU, MyDevName, null,DeviceType,null);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the input/output brightness form once; it always receives myDry, even when another
        /// model is the active one.
        /// </summary>
        private void btnMS38_Click(object sender, EventArgs e)
        {
            try
            {
                bool isOpen = true;
                isOpen = RENVETOSysPF.IsAlreadyOpenedForm("FrmMSTypeAndBrightness");

                if (!isOpen)
                {
                    FrmMSTypeAndBrightness frm = new FrmMSTypeAndBrightness(MyDevName, myDry, DeviceType, DIndex);
                    frm.Show();
                }
            }
            catch { }
        }

        /// <summary>
        /// Modal form that receives the subnet and device IDs, the index and myDry.
        /// </summary>
        private void btnBroadcastTemp_Click(object sender, EventArgs e)
        {
            frmDryContactBroadCastTemperatureSetting frm = new frmDryContactBroadCastTemperatureSetting(SubnetID, DeviceID, DIndex, myDry, DeviceType);
            frm.ShowDialog();
        }
        #endregion


        #region-------------Method---------------
        /// <summary>
        /// Rebuilds the grid and side controls from the current model; call it after Load so that
        /// the Mode column already holds its items.
        /// </summary>
        public void ShowKeyInfo()
        {
            try
            {
                isLoad = true;
                // isLoad is set before clearing so that the rows added below do not trigger writes
                // back into the model.
                dgvKey.Rows.Clear();

                List<MS04Key> keyList = null;

                // Source priority is myDry, then myRelayDry, then myDimmer, then myMHRCU, and
                // myDryKey only when all four are null.
                if (myDry != null)
                {
                    keyList = myDry.MSKeys;
                }
                else if (myRelayDry != null)
                {
                    keyList = myRelayDry.MSKeys;
                }
                else if (myDimmer != null)
                {
                    keyList = myDimmer.MSKeys;
                }
                else if (myMHRCU != null)
                {
                    keyList = myMHRCU.MSKeys;
                }
                else
                {
                    keyList = myDryKey;
                }
                for (int i = 0; i < keyList.Count; i++)
                {
                    MS04Key li = keyList[i];
                    // Snapshot of the Mode combo item strings, passed to the converter so that it
                    // can return the item text that matches the key's mode.
                    string[] strItemPanelModeList=new string[clK3.Items.Count];
                    for(int j=0;j<clK3.Items.Count;j++)
                    {
                        strItemPanelModeList[j]=clK3.Items[j].ToString();
                    }
                    
                    // strModeShow is shown in the Mode cell; a text that is not in the combo items
                    // is still written to the cell.
                    string strModeShow = DryMode.ConvertorKeyModeToPublicModeGroup(li.Mode, true,strItemPanelModeList);
                    //假如能找到这个办法
                    int iSelect = 3;
                    if (clK3.Items.Contains(strModeShow))
                    {
                        iSelect = clK3.Items.IndexOf(strModeShow);
                    }

                    // Eight values, one for each grid column in designer order, including the
                    // hidden long-press column.
                    object[] ms04 = new object[8];

                    ms04[0] = li.ID.ToString();

                    ms04[1] = li.Remark;

                    ms04[2] = strModeShow;
                    // Both delay cells and the long-press cell start as the invalid marker and are
                    // replaced only in the cases below.
                    string strONDelay = CsConst.mstrInvalid;
                    string strOFFDelay = CsConst.mstrInvalid;
                    string strPressTime = CsConst.mstrInvalid;
                    //两种情况，第一种是模式不对，应为N/A，第二种是延迟为0，没有数值
                    if (li.Mode == 0 || iSelect == -1)
                    {
                        // ONOFFDelay[1] holds the ON delay and ONOFFDelay[0] the OFF delay;
                        // dgvKey_CellValueChanged writes them back to the same slots.
                        strONDelay = HDLPF.GetStringFromTime(li.ONOFFDelay[1], ":");
                        strOFFDelay = HDLPF.GetStringFromTime(li.ONOFFDelay[0], ":");
                    }
                    else
                        if (li.Mode == 11 && Enumerable.Contains(MS04DeviceTypeList.MSO4IModuleWithMode11, DeviceType))
                        {
                            // For mode 11 on supporting device types, ONOFFDelay[0] is shown as
                            // the long-press time instead of an OFF delay.
                            strPressTime = HDLPF.IsNumStringMode(li.ONOFFDelay[0].ToString(), 2, 20);

                        }
                    ms04[3] = strONDelay;
                    ms04[4] = strOFFDelay;
                    ms04[5] = strPressTime;
                    //Note:MS04 the 16 bite value is Remark Change Flag,default value is 1.
                    ms04[6] = (li.bytEnable == 1);
                    // The lock check box reflects bytReflag, the second stored flag, in the same
                    // way: only the value 1 counts as checked.
                    ms04[7] = (li.bytReflag == 1);

                    // isLoad is still true here, so the CellValueChanged raised for the new row
                    // returns at once.
                    dgvKey.Rows.Add(ms04);
                }

                if (myDry != null)
                {
                    // The range check is inclusive at Minimum and exclusive at Maximum; with
                    // designer defaults of 0 and 100, a dimmerLow of 100 leaves the slider where
                    // it was.
                    if (sbMin.Minimum <= myDry.dimmerLow && myDry.dimmerLow < sbMin.Maximum)
                        sbMin.Value = (int)myDry.dimmerLow;
                }
                else if (myRelayDry != null)
                {
                    if (sbMin.Minimum <= myRelayDry.dimmerLow && myRelayDry.dimmerLow < sbMin.Maximum)
                        sbMin.Value = (int)myRelayDry.dimmerLow;
                }
                else if (myDimmer != null)
                {
                    if (sbMin.Minimum <= myDimmer.dimmerLow && myDimmer.dimmerLow < sbMin.Maximum)
                        sbMin.Value = (int)myDimmer.dimmerLow;
                }
                else if (myMHRCU != null)
                {
                    if (sbMin.Minimum <= myMHRCU.dimmerLow && myMHRCU.dimmerLow < sbMin.Maximum)
                        sbMin.Value = (int)myMHRCU.dimmerLow;
                }
                else//这个else是我加的，以前不带dimmerlow的空指针
                {
                    // With no model at all the slider is reset to zero.
                    sbMin.Value = 0;
                }

                // Setting Value to the value it already has raises no ValueChanged, so the handler
                // is called directly to refresh the label; isLoad stops it from writing to a
                // model.
                sbMin_ValueChanged(sbMin, null);
                // The LED mode is read from myDry only; 0 selects 5V, 1 selects 12V, and any other
                // value leaves the radios unchanged.
                if (myDry.bLedOutputMode == 0)
                {
                    rb5V.Checked = true;
                }
                else if (myDry.bLedOutputMode == 1)
                {
                    rb12V.Checked = true;
                }
            }
            catch
            { }

            // Placed after the try/catch so that a failure while loading still clears the flag and
            // later edits are saved.
            isLoad = false;
        }
        #endregion

        /// <summary>
        /// Saves an edited grid cell into the matching key object of the active model, picked by
        /// row index, and sets that field's isSave flag.
        /// </summary>
        private void dgvKey_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Ignores the changes caused by ShowKeyInfo filling the grid.
                if (isLoad)
                    return;
                // Header cells report index -1 and carry no key.
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                    return;
                if (dgvKey[e.ColumnIndex, e.RowIndex].Value == null)
                    return;

                //the modified physical zone click check box event need to enable or disable other selected rows have the same check event.
                for (int i = 0; i < dgvKey.SelectedRows.Count; i++)
                {
                    // Copies the edited value to the same column of every selected row, so a
                    // change applies to the whole full-row selection.
                    dgvKey.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvKey[e.ColumnIndex, e.RowIndex].Value;
                }

                // Every branch below works from this text form of the cell; check boxes give
                // "True" or "False".
                string strValueTemp = dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString();
                // Column 1 is Remark; the text goes to the key and isSaveRemark marks it as
                // changed.
                if (e.ColumnIndex == 1)
                {
                    if (myDry != null)
                    {
                        myDry.MSKeys[e.RowIndex].Remark = strValueTemp;
                        myDry.MSKeys[e.RowIndex].isSaveRemark = true;
                    }
                    else if (myRelayDry != null)
                    {
                        myRelayDry.MSKeys[e.RowIndex].Remark = strValueTemp;
                        myRelayDry.MSKeys[e.RowIndex].isSaveRemark = true;
                    }
                    else if (myDimmer != null)
                    {
                        myDimmer.MSKeys[e.RowIndex].Remark = strValueTemp;
                        myDimmer.MSKeys[e.RowIndex].isSaveRemark = true;
                    }
                    else if (myMHRCU != null)
                    {
                        myMHRCU.MSKeys[e.RowIndex].Remark = strValueTemp;
                        myMHRCU.MSKeys[e.RowIndex].isSaveRemark = true;
                    }
                }
                else if (e.ColumnIndex == 2)
                {
                    // Column 2 is Mode; the selected combo text is converted back to a mode
                    // number, and the delay cells follow it: mode 0 shows the stored delays, any
                    // other mode shows the invalid marker.
                    string strLD;
                    string strSD;
                    if (myDry != null)
                    {
                        myDry.MSKeys[e.RowIndex].Mode = DryMode.ConvertorKeyModesToPublicModeGroup(dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString());
                        // Delay cells can be edited only in mode 0.
                        dgvKey[ONDelayIndex, e.RowIndex].ReadOnly = !(myDry.MSKeys[e.RowIndex].Mode == 0);
                        dgvKey[OFFDelayIndex, e.RowIndex].ReadOnly = !(myDry.MSKeys[e.RowIndex].Mode == 0);
                        if (myDry.MSKeys[e.RowIndex].Mode == 0)
                        {
                            //按钮状态切换
                            strLD = HDLPF.GetStringFromTime(myDry.MSKeys[e.RowIndex].ONOFFDelay[1], ":");
                            strSD = HDLPF.GetStringFromTime(myDry.MSKeys[e.RowIndex].ONOFFDelay[0], ":");
                            dgvKey[ONDelayIndex, e.RowIndex].Value = strLD;
                            dgvKey[OFFDelayIndex, e.RowIndex].Value = strSD;
                        }
                        else
                        {
                            dgvKey[ONDelayIndex, e.RowIndex].Value = CsConst.mstrInvalid;
                            dgvKey[OFFDelayIndex, e.RowIndex].Value = CsConst.mstrInvalid;
                        }
                    }
                    else if (myRelayDry != null)
                    {
                        myRelayDry.MSKeys[e.RowIndex].Mode = DryMode.ConvertorKeyModesToPublicModeGroup(dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString());
                        dgvKey[ONDelayIndex, e.RowIndex].ReadOnly = !(myRelayDry.MSKeys[e.RowIndex].Mode == 0);
                        dgvKey[OFFDelayIndex, e.RowIndex].ReadOnly = !(myRelayDry.MSKeys[e.RowIndex].Mode == 0);
                        if (myRelayDry.MSKeys[e.RowIndex].Mode == 0)
                        {
                            //按钮状态切换
                            strLD = HDLPF.GetStringFromTime(myRelayDry.MSKeys[e.RowIndex].ONOFFDelay[1], ":");
                            strSD = HDLPF.GetStringFromTime(myRelayDry.MSKeys[e.RowIndex].ONOFFDelay[0], ":");
                            dgvKey[ONDelayIndex, e.RowIndex].Value = strLD;
                            dgvKey[OFFDelayIndex, e.RowIndex].Value = strSD;
                        }
                        else
                        {
                            dgvKey[ONDelayIndex, e.RowIndex].Value = CsConst.mstrInvalid;
                            dgvKey[OFFDelayIndex, e.RowIndex].Value = CsConst.mstrInvalid;
                        }
                    }
                    else if (myDimmer != null)
                    {
                        myDimmer.MSKeys[e.RowIndex].Mode = DryMode.ConvertorKeyModesToPublicModeGroup(dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString());
                        dgvKey[ONDelayIndex, e.RowIndex].ReadOnly = !(myDimmer.MSKeys[e.RowIndex].Mode == 0);
                        dgvKey[OFFDelayIndex, e.RowIndex].ReadOnly = !(myDimmer.MSKeys[e.RowIndex].Mode == 0);
                        if (myDimmer.MSKeys[e.RowIndex].Mode == 0)
                        {
                            //按钮状态切换
                            strLD = HDLPF.GetStringFromTime(myDimmer.MSKeys[e.RowIndex].ONOFFDelay[1], ":");
                            strSD = HDLPF.GetStringFromTime(myDimmer.MSKeys[e.RowIndex].ONOFFDelay[0], ":");
                            dgvKey[ONDelayIndex, e.RowIndex].Value = strLD;
                            dgvKey[OFFDelayIndex, e.RowIndex].Value = strSD;
                        }
                        else
                        {
                            dgvKey[ONDelayIndex, e.RowIndex].Value = CsConst.mstrInvalid;
                            dgvKey[OFFDelayIndex, e.RowIndex].Value = CsConst.mstrInvalid;
                        }
                    }
                    else if (myMHRCU != null)
                    {
                        myMHRCU.MSKeys[e.RowIndex].Mode = DryMode.ConvertorKeyModesToPublicModeGroup(dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString());
                        dgvKey[ONDelayIndex, e.RowIndex].ReadOnly = !(myMHRCU.MSKeys[e.RowIndex].Mode == 0);
                        dgvKey[OFFDelayIndex, e.RowIndex].ReadOnly = !(myMHRCU.MSKeys[e.RowIndex].Mode == 0);
                        if (myMHRCU.MSKeys[e.RowIndex].Mode == 0)
                        {
                            //按钮状态切换
                            strLD = HDLPF.GetStringFromTime(myMHRCU.MSKeys[e.RowIndex].ONOFFDelay[1], ":");
                            strSD = HDLPF.GetStringFromTime(myMHRCU.MSKeys[e.RowIndex].ONOFFDelay[0], ":");
                            dgvKey[ONDelayIndex, e.RowIndex].Value = strLD;
                            dgvKey[OFFDelayIndex, e.RowIndex].Value = strSD;
                        }
                        else
                        {
                            dgvKey[ONDelayIndex, e.RowIndex].Value = CsConst.mstrInvalid;
                            dgvKey[OFFDelayIndex, e.RowIndex].Value = CsConst.mstrInvalid;
                        }
                    }
                }
                else
                {
                    int sValue;
                    // Parses the "MM:SS" text back into an integer and stores it in ONOFFDelay[1],
                    // the ON delay slot, then sets isSaveDelay1.
                    if (e.ColumnIndex == ONDelayIndex)
                    {
                        sValue = HDLPF.GetTimeIntegerFromString(strValueTemp, ':');
                        if (myDry != null)
                        {
                            myDry.MSKeys[e.RowIndex].ONOFFDelay[1] = sValue;
                            myDry.MSKeys[e.RowIndex].isSaveDelay1 = true;
                        }
                        else if (myRelayDry != null)
                        {
                            myRelayDry.MSKeys[e.RowIndex].ONOFFDelay[1] = sValue;
                            myRelayDry.MSKeys[e.RowIndex].isSaveDelay1 = true;
                        }
                        else if (myDimmer != null)
                        {
                            myDimmer.MSKeys[e.RowIndex].ONOFFDelay[1] = sValue;
                            myDimmer.MSKeys[e.RowIndex].isSaveDelay1 = true;
                        }
                        else if (myMHRCU != null)
                        {
                            myMHRCU.MSKeys[e.RowIndex].ONOFFDelay[1] = sValue;
                            myMHRCU.MSKeys[e.RowIndex].isSaveDelay1 = true;
                        }
                    }
                    else if (e.ColumnIndex == OFFDelayIndex)
                    {
                        // Same parsing for the OFF delay, stored in ONOFFDelay[0] with
                        // isSaveDelay0.
                        sValue = HDLPF.GetTimeIntegerFromString(strValueTemp, ':');
                        if (myDry != null)
                        {
                            myDry.MSKeys[e.RowIndex].ONOFFDelay[0] = sValue;
                            myDry.MSKeys[e.RowIndex].isSaveDelay0 = true;
                        }
                        else if (myRelayDry != null)
                        {
                            myRelayDry.MSKeys[e.RowIndex].ONOFFDelay[0] = sValue;
                            myRelayDry.MSKeys[e.RowIndex].isSaveDelay0 = true;
                        }
                        else if (myDimmer != null)
                        {
                            myDimmer.MSKeys[e.RowIndex].ONOFFDelay[0] = sValue;
                            myDimmer.MSKeys[e.RowIndex].isSaveDelay0 = true;
                        }
                        else if (myMHRCU != null)
                        {
                            myMHRCU.MSKeys[e.RowIndex].ONOFFDelay[0] = sValue;
                            myMHRCU.MSKeys[e.RowIndex].isSaveDelay0 = true;
                        }
                    }
                    else if (e.ColumnIndex == PressTimeIndex)
                    {
                        // Long press shares ONOFFDelay[0] and isSaveDelay0 with the OFF delay.
                        // Which one the slot means depends on the key's mode.
                        sValue = Convert.ToInt32(HDLPF.IsNumStringMode(strValueTemp, 2, 20));
                        // Convert.ToInt32 throws on a non-numeric result, and the empty catch then
                        // leaves the key unchanged.
                        if (myDry != null)
                        {
                            myDry.MSKeys[e.RowIndex].ONOFFDelay[0] = sValue;
                            myDry.MSKeys[e.RowIndex].isSaveDelay0 = true;
                        }
                        else if (myRelayDry != null)
                        {
                            myRelayDry.MSKeys[e.RowIndex].ONOFFDelay[0] = sValue;
                            myRelayDry.MSKeys[e.RowIndex].isSaveDelay0 = true;
                        }
                        else if (myDimmer != null)
                        {
                            myDimmer.MSKeys[e.RowIndex].ONOFFDelay[0] = sValue;
                            myDimmer.MSKeys[e.RowIndex].isSaveDelay0 = true;
                        }
                        else if (myMHRCU != null)
                        {
                            myMHRCU.MSKeys[e.RowIndex].ONOFFDelay[0] = sValue;
                            myMHRCU.MSKeys[e.RowIndex].isSaveDelay0 = true;
                        }
                    }
                    //Note:MS04 the 16 bite value is Remark Change Flag,default value is 1.
                    else if (e.ColumnIndex == EnableIndex1)
                    {
                        // The Enable/disable box maps to bytEnable: "true" in any letter case
                        // gives 0x01 and anything else gives 0.
                        if (myDry != null)
                        {
                            if (strValueTemp.ToLower() == "true")
                                myDry.MSKeys[e.RowIndex].bytEnable = 0x01;
                            else
                                myDry.MSKeys[e.RowIndex].bytEnable = 0;
                        }
                        else if (myRelayDry != null)
                        {
                            if (strValueTemp.ToLower() == "true")
                                myRelayDry.MSKeys[e.RowIndex].bytEnable = 0x01;
                            else
                                myRelayDry.MSKeys[e.RowIndex].bytEnable = 0;
                        }       
                        else if (myDimmer != null)
                        {
                            if (strValueTemp.ToLower() == "true")
                                myDimmer.MSKeys[e.RowIndex].bytEnable = 0x01;
                            else
                                myDimmer.MSKeys[e.RowIndex].bytEnable = 0;
                        }
                        else if (myMHRCU != null)
                        {
                            if (strValueTemp.ToLower() == "true")
                                myMHRCU.MSKeys[e.RowIndex].bytEnable = 0x01;
                            else
                                myMHRCU.MSKeys[e.RowIndex].bytEnable = 0;
                        }
                    }
                    else if (e.ColumnIndex == EnableIndex2)
                    {
                        // The Enable lock box maps to bytReflag with the same true-to-0x01 rule.
                        if (myDry != null)
                        {
                            if (strValueTemp.ToLower() == "true")
                                myDry.MSKeys[e.RowIndex].bytReflag = 0x01;
                            else
                                myDry.MSKeys[e.RowIndex].bytReflag = 0;
                        }
                        else if (myRelayDry != null)
                        {
                            if (strValueTemp.ToLower() == "true")
                                myRelayDry.MSKeys[e.RowIndex].bytReflag = 0x01;
                            else
                                myRelayDry.MSKeys[e.RowIndex].bytReflag = 0;
                        }
                        else if (myDimmer != null)
                        {
                            if (strValueTemp.ToLower() == "true")
                                myDimmer.MSKeys[e.RowIndex].bytReflag = 0x01;
                            else
                                myDimmer.MSKeys[e.RowIndex].bytReflag = 0;
                        }
                        else if (myMHRCU != null)
                        {
                            if (strValueTemp.ToLower() == "true")
                                myMHRCU.MSKeys[e.RowIndex].bytReflag = 0x01;
                            else
                                myMHRCU.MSKeys[e.RowIndex].bytReflag = 0;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Commits every dirty edit at once, so check box and combo changes reach
        /// dgvKey_CellValueChanged as soon as they are clicked rather than when the cell loses
        /// focus.
        /// </summary>
        private void dgvKey_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // 下面这一句将单元格的脏值(用户的键入/更改)提交到单元格，如果不处理擦除不掉
            dgvKey.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Shows the overlay editor that belongs to the clicked cell; a click in any other column
        /// only hides the editors.
        /// </summary>
        private void dgvKey_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Hides all editors first; a header click has row index -1, the grid indexing
                // below then throws, and the click ends with every editor hidden.
                setAllControlVisible(false);

                if (e.ColumnIndex == ONDelayIndex)
                {
                    // Cells holding "N/A" get no editor, so a delay that is not valid for the
                    // key's mode cannot be edited.
                    if (dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString() != "N/A")
                    {
                        // The cell text is converted into the editor's value while the editor is
                        // hidden, so its change handler does not write back; addcontrols then
                        // places and shows it over the cell.
                        txtONDelay.UserControlText = HDLPF.GetTimeFromString(dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString(), ':');
                        RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, txtONDelay, dgvKey, true);
                    }
                }
                else if (e.ColumnIndex == OFFDelayIndex)
                {
                    if (dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString() != "N/A")
                    {
                        txtOFFDelay.UserControlText = HDLPF.GetTimeFromString(dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString(), ':');
                        RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, txtOFFDelay, dgvKey, true);
                    }
                }
                else if (e.ColumnIndex == PressTimeIndex)
                {
                    if (dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString() != "N/A")
                    {
                        txtPress.Text = HDLPF.IsNumStringMode(dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString(), 2, 20);
                        RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, txtPress, dgvKey, true);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Both radios share this handler, so a switch runs it once per radio; each run reads the
        /// current Checked states, and the last run leaves the mode matching the checked button.
        /// </summary>
        private void rb5V_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // There is no isLoad check, so when ShowKeyInfo sets a radio from myDry the same
                // mode is written straight back; myMHRCU is not handled here.
                if (myDry != null)
                {
                    if (rb5V.Checked)
                    {
                        myDry.bLedOutputMode = 0;
                    }
                    else if (rb12V.Checked)
                    {
                        myDry.bLedOutputMode = 1;
                    }
                }
                else if (myRelayDry != null)
                {
                    if (rb5V.Checked)
                    {
                        myRelayDry.bLedOutputMode = 0;
                    }
                    else if (rb12V.Checked)
                    {
                        myRelayDry.bLedOutputMode = 1;
                    }
                }
                else if (myDimmer != null)
                {
                    if (rb5V.Checked)
                    {
                        myDimmer.bLedOutputMode = 0;
                    }
                    else if (rb12V.Checked)
                    {
                        myDimmer.bLedOutputMode = 1;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Shows the slider value and stores it as dimmerLow in the active model.
        /// </summary>
        private void sbMin_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The label is updated before the isLoad check, so it also follows values set by
                // ShowKeyInfo.
                lbv4.Text = sbMin.Value.ToString();

                if (isLoad)
                    return;
                if (myDry == null && myRelayDry == null && myDimmer == null && myMHRCU == null)
                    return;
                if (myDry != null)
                {
                    // The slider value parses as a byte only within 0 to 255; a larger value
                    // throws, and the empty catch leaves dimmerLow unchanged.
                    myDry.dimmerLow = byte.Parse(sbMin.Value.ToString());
                }
                else if (myRelayDry != null)
                {
                    myRelayDry.dimmerLow = byte.Parse(sbMin.Value.ToString());
                }
                else if (myDimmer != null)
                {
                    myDimmer.dimmerLow = byte.Parse(sbMin.Value.ToString());
                }
                else if (myMHRCU != null)
                {
                    myMHRCU.dimmerLow = byte.Parse(sbMin.Value.ToString());
                }
            }
            catch { }
        }


    }
}
