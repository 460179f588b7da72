/*
 * Edits the keys of one device and the control targets behind each key. The left grid lists the
 * keys of the device object (Panel, EnviroPanel, MHRCU, MS04 or Logic). Selecting a row sets
 * ButtonID and Myobj, and GetObjectTargetInfo then shows the options for the key mode, sets the
 * target range and fills the TargetsView grid from cached lists. With nothing cached,
 * btnSure_Click starts a worker that drains CsConst.TargetsBuf while a modal FrmDownloadShow runs
 * the request in CsConst.MyUPload2DownLists; saving queues changed rows into the same buffer. The
 * shared isLoad flag blocks re-entrant handlers while code changes controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public class UserControlDeviceControl : UserControl
    {
        /// <summary>
        /// Shared by every instance of the control. BackGroundReadTargets replaces it with a new
        /// worker on each read, so it only refers to the latest one.
        /// </summary>
        private static BackgroundWorker SearchDevices = null;
        /// <summary>
        /// 同时把保存后获取到的目标数据传递到父窗体
        /// </summary>
        /// <param name="Dgv"></param>
        /// <param name="isLoadTarget"></param>
        public delegate void ShowTargetDelegate(DataGridView Dgv, bool isLoadTarget);
        /// <summary>
        /// Raised with the target grid and true after a read, after a save, after a key selection
        /// that found cached targets, and after the option radio changes, so the parent form can
        /// show the same target rows.
        /// </summary>
        public event ShowTargetDelegate ShowTargetEvent;
        public bool isExtend = false;
        public int DeviceType;
        public Byte SubnetID;
        public Byte DeviceID;
        /// <summary>
        /// Device index found in CsConst.myOnlines by subnet and device ID. It selects the device
        /// entry in the CsConst device lists and is sent as bytes 6 and 7 of every read and save
        /// request header.
        /// </summary>
        public int DIndex;
        public string DevicestrIP;
        /// <summary>
        /// The key-level object whose targets are shown: a RENVETOButton or MS04Key from a key
        /// list, or a Logic.LogicBlock. dgvButton_SelectionChanged sets it, and the mode, remark
        /// and target code all branch on its runtime type.
        /// </summary>
        public object Myobj;
        /// <summary>
        /// Target grid hosted in pnlTarget. It is null until the Load handler creates it.
        /// </summary>
        public TargetsView myTagetsView;

        /// <summary>
        /// Stops the remark resend timer when true. SendChannelRemark clears it before each send,
        /// and SendRemakTimer_Tick reads it.
        /// </summary>
        private bool isGetRemarkRequest = false;
        /// <summary>
        /// Mode text last accepted by cbMode_SelectedIndexChanged. It is used to put the combo back
        /// when writing a new mode to the device fails.
        /// </summary>
        private string strCurModeText = "";
        /// <summary>
        /// Re-entrancy guard. It is set while code fills grids or changes radios and combos, so the
        /// SelectionChanged, SelectedIndexChanged, CheckedChanged and TextChanged handlers return
        /// at once instead of starting reads or sends of their own.
        /// </summary>
        public bool isLoad = false;
        /// <summary>
        /// True from the start of BackGroundReadTargets until the read worker completes.
        /// </summary>
        public bool isReadTarget = false;
        /// <summary>
        /// Number of remark resends made by SendRemakTimer_Tick. It is capped at 4 and reset by
        /// each edit and by txtTimer_Tick.
        /// </summary>
        private int SendRemarkCount = 0;
        /// <summary>
        /// Number of the selected key, taken from the first grid column; for logic devices it is
        /// the block index chosen in cbBlock. It goes into the remark, read and save packets, in
        /// some of them minus one for devices that count keys from zero.
        /// </summary>
        public Byte ButtonID = 0;

        #region 控件

        /// <summary>
        /// Remark editor and mode chooser. Both are created in the Load handler and added hidden to
        /// dgvButton's own Controls.
        /// </summary>
        public TextBox txtRemark;
        private ComboBox cbMode;

        #endregion

        /// <summary>
        /// Whole device object passed to the constructor. Its runtime type decides how Load builds
        /// the key list and how a selected row is mapped to Myobj.
        /// </summary>
        public object myDeviceObj = null;

        /// <summary>
        /// Highest target number allowed for the current key and option, set in
        /// GetObjectTargetInfo. It clamps the range boxes, limits the rows added to the target grid
        /// and bounds the check in txtTo_Leave.
        /// </summary>
        private int MaxCount = 0;
        /// <summary>
        /// Which MHRCU list is shown: 0 before a choice, 1 for the key list, 2 for the remarks of
        /// logic block 0. dgvButton_SelectionChanged maps rows by this value.
        /// </summary>
        private Byte bytSelectedRcuType = 0;
        /// <summary>
        /// EnviroPanel page whose keys are shown. 0 means none, so the first click on any page
        /// button loads that page.
        /// </summary>
        private Byte bytSelectedPageID = 0;
        #region 多语言控件声明

        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel P3;
        public Button btnSave;
        private TextBox txtTo;
        private TextBox txtFrm;
        private Label lbTarget;
        public Button btnSure;
        /// <summary>
        /// Both timers tick every 2000 ms. txtTimer delays the first remark send after typing
        /// stops, and SendRemakTimer repeats that send.
        /// </summary>
        private System.Windows.Forms.Timer txtTimer;
        private System.Windows.Forms.Timer SendRemakTimer;
        private RadioButton rbCombinationOFF;
        private RadioButton rbCombinationON;
        private RadioButton rbLongPress;
        private RadioButton rbLong;
        private RadioButton rbShort;
        private RadioButton rbR2;
        private RadioButton rbR1;
        private RadioButton rbL2;
        private RadioButton rbL1;
        private RadioButton rbOn;
        private RadioButton rbOff;
        private RadioButton rb2;
        private RadioButton rb1;
        private Button btnClock;
        private RadioButton rbHigh;
        private RadioButton rbLow;
        private Label lbMaxCount;
        private RadioButton rbDryOFF;
        private RadioButton rbDryON;
        private System.Windows.Forms.Panel P5;
        private System.Windows.Forms.Panel P7;
        private System.Windows.Forms.Panel P6;
        private Label lbBlock;
        private ComboBox cbBlock;
        public DataGridView dgvButton;
        public System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel P8;
        private Label lbTo;
        /// <summary>
        /// Container that owns the two timers; Dispose releases it.
        /// </summary>
        private IContainer components = null;

        #endregion

        private System.Windows.Forms.Panel P9;
        private System.Windows.Forms.Panel P10;
        private System.Windows.Forms.Panel P4;
        public System.Windows.Forms.Panel pnlTarget;

        #region MyRegion

        private DataGridViewTextBoxColumn clS1;
        private DataGridViewTextBoxColumn clS2;
        private DataGridViewTextBoxColumn clS3;
        #endregion


        /// <summary>
        /// Designer constructor. Only the controls are built, so SubnetID, DeviceID, DIndex and
        /// myDeviceObj keep their defaults.
        /// </summary>
        public UserControlDeviceControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the device address and object. DIndex is taken from the first CsConst.myOnlines
        /// entry with the same subnet and device ID, so such an entry is expected to exist before
        /// the control is built.
        /// </summary>
        public UserControlDeviceControl(object obj, Byte subnetID, Byte deviceid, int devicetype, string devicestrip)
        {
            InitializeComponent();
            SubnetID = subnetID;
            DeviceID = deviceid;
            DeviceType = devicetype;
            DevicestrIP = devicestrip;
            myDeviceObj = obj;
            DIndex = CsConst.myOnlines.Where(P => P.bytSub == SubnetID && P.bytDev == DeviceID).FirstOrDefault().intDIndex;
        }

        #region 界面事件
        /// <summary>
        /// Builds the key list for the device object. isLoad stays true during the build, so the
        /// SelectionChanged events fired by Rows.Add return without reading targets. It is cleared
        /// at the end, except that a failed EnviroPanel page-count read returns early with isLoad
        /// already reset and skips the final layout of the range boxes.
        /// </summary>
        private void UserKeyControl_Load(object sender, EventArgs e)
        {
            isLoad = true;
            // Set for MHRCU devices when the key list count differs from the expected 24 or 20. It
            // makes the key modes be read again before the list is shown.
            bool HaveManyButton = false;//MHRCU按键大于24个
            #region 批量控件初始化
            // The remark box and mode combo are created here, before LoadControlsText runs over
            // the control, and their handlers are wired only after that call.
            txtRemark = new TextBox();
            cbMode = new ComboBox();
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            txtRemark.TextChanged += new EventHandler(txtRemark_TextChanged);
            cbMode.SelectedIndexChanged += new EventHandler(cbMode_SelectedIndexChanged);
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

            txtRemark.Visible = false;
            cbMode.Visible = false;
            dgvButton.Controls.Add(txtRemark);
            dgvButton.Controls.Add(cbMode);
            // The target view is given the range boxes and the hidden count label, so it works on
            // the same start, end and limit that GetObjectTargetInfo sets.
            myTagetsView = new TargetsView(DeviceType, txtFrm, txtTo, lbMaxCount, true);
            myTagetsView.Dock = DockStyle.Fill;
            myTagetsView.dgvTarget.ColumnHeadersHeight = 30;
            myTagetsView.dgvTarget.RowTemplate.Height = 30;
            pnlTarget.Controls.Add(myTagetsView);
            // Both range boxes use the shared HDLPF key filters as well as their own KeyDown and
            // Leave handlers from InitializeComponent.
            txtFrm.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtFrm.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtTo.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtTo.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            #endregion

            if ((dgvButton.Rows.Count > 0))
            {
                dgvButton.Rows.Clear();
            }

            // Four-key panel. Each row holds the ID, the remark and the key mode converted to the
            // text of its public mode group. A converted text that is not among the combo items is
            // replaced by the first item, so the combo needs at least one item after
            // LoadButtonModeWithDifferentDeviceType.
            if (myDeviceObj is Panel)//四键面板
            {
                RENVETOSysPF.LoadButtonModeWithDifferentDeviceType(cbMode, DeviceType);
                Panel temp = (Panel)myDeviceObj;
                for (int i = 0; i < temp.PanelKey.Count; i++)
                {
                    string curMode = ButtonMode.ConvertorKeyModeToPublicModeGroup(temp.PanelKey[i].Mode);
                    if (!cbMode.Items.Contains(curMode))
                        curMode = cbMode.Items[0].ToString();

                    // The three values fill the ID, Remark and Mode columns, clS1 to clS3, in that
                    // order.
                    object[] obj1 = new object[] { temp.PanelKey[i].ID.ToString(), temp.PanelKey[i].Remark, curMode };
                    dgvButton.Rows.Add(obj1);
                }
            }
            else if (myDeviceObj is EnviroPanel)
            {
                // EnviroPanel: no key rows are built yet. The page count is read first and one
                // button is made per page; rows appear only when a page button is clicked
                // (tsbTmp_Click).
                RENVETOSysPF.LoadButtonModeWithDifferentDeviceType(cbMode, DeviceType);
                EnviroPanel temp = (EnviroPanel)myDeviceObj;
                bytSelectedPageID = 0;
                RENVETOSysPF.DisposePanel(P6);
                // If the page count cannot be read, isLoad is reset here before returning, because
                // the final reset at the end of the method is skipped.
                if (!temp.ReadColorPagesCount(SubnetID, DeviceID, DeviceType))
                {
                    isLoad = false;
                    return;
                }

                // Pages are numbered from 1. Each button's Tag holds its page number as text, and
                // its caption joins an INI text with the number, so page 3 shows that text
                // followed by -3. Moving each new button to index 0 of P6.Controls sets its
                // z-order and so its place among the left-docked buttons.
                for (int i = 1; i <= temp.TotalPages; i++)
                {
                    Button TsbTmp = new Button();
                    TsbTmp.Text = CsConst.mstrINIDefault.IniReadValue("public", "00048", "") + "-" + i.ToString();
                    TsbTmp.Dock = DockStyle.Left;
                    TsbTmp.Width = 55;
                    TsbTmp.Name = "tsb" + (P6.Controls.Count + 1).ToString();
                    TsbTmp.Dock = System.Windows.Forms.DockStyle.Left;
                    TsbTmp.Tag = i.ToString();
                    TsbTmp.Click += new EventHandler(tsbTmp_Click);
                    P6.Controls.Add(TsbTmp);
                    P6.Controls.SetChildIndex(TsbTmp, 0);
                }
            }
            else if (myDeviceObj is MHRCU)
            {
                // MHRCU: types in HDLRCUDeviceTypeSpecial3527 first get two selector buttons, Tag
                // 1 for the key list and Tag 2 for the logic remarks. The key grid and target area
                // stay hidden until RcuTypeTmp_Click. Other types show the key list at once as
                // type 1.
                MHRCU rcu = (MHRCU)myDeviceObj;
                bytSelectedRcuType = 0;
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeSpecial3527.Contains(DeviceType))
                {
                    dgvButton.Visible = false;
                    P5.Visible = false;
                    RENVETOSysPF.DisposePanel(P6);

                    for (int i = 1; i <= 2; i++)
                    {
                        Button TsbTmp = new Button();

                        if (i == 1)
                            TsbTmp.Text = CsConst.mstrINIDefault.IniReadValue("public", "00203", "");
                        else if (i == 2)
                            TsbTmp.Text = CsConst.mstrINIDefault.IniReadValue("public", "99313", "");
                        TsbTmp.Dock = DockStyle.Left;
                        TsbTmp.Width = 120;
                        TsbTmp.Name = "tsb" + (P6.Controls.Count + 1).ToString();
                        TsbTmp.Dock = System.Windows.Forms.DockStyle.Left;
                        TsbTmp.Tag = i.ToString();
                        TsbTmp.Click += new EventHandler(RcuTypeTmp_Click);
                        P6.Controls.Add(TsbTmp);
                        P6.Controls.SetChildIndex(TsbTmp, 0);
                    }
                }
                else
                {
                    bytSelectedRcuType = 1;

                    // Expected key count: 24, or 20 for types in RENVETOMxRCUDevieTypeLists.
                    int MaxNum = 24;

                    if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(DeviceType))
                    {
                        MaxNum = 20;
                    }
                    // Keys are sorted by ID while rows are numbered by position.
                    // dgvButton_SelectionChanged later finds the key whose ID equals the row
                    // number, so the list is expected to hold IDs 1 to n.
                    rcu.MSKeys = rcu.MSKeys.OrderBy(P => P.ID).ToList();
                    if ((rcu.MSKeys == null || rcu.MSKeys.Count != MaxNum))
                    {
                        HaveManyButton = true;
                    }
                    // With an unexpected count, the modal FrmDownloadShow is shown with
                    // frmTargetTmp_TaskEvent subscribed; that handler rereads the key modes. Rows
                    // are built from rcu.MSKeys after the dialog closes.
                    if (HaveManyButton)
                    {
                        FrmDownloadShow myfrm = new FrmDownloadShow();
                        myfrm.TaskEvent += new FrmDownloadShow.BoolTaskDelegate(frmTargetTmp_TaskEvent);
                        myfrm.ShowDialog();
                    }

                    // Dry-contact mode names are loaded into the combo and copied to CurModes. The
                    // converter receives CurModes so it can map each stored mode to one of these
                    // texts.
                    RENVETOSysPF.LoadDrynModeWithDifferentDeviceType(cbMode, DeviceType);
                    string[] CurModes = new string[cbMode.Items.Count];
                    cbMode.Items.CopyTo(CurModes, 0);
                    for (int i = 0; i < rcu.MSKeys.Count; i++)
                    {
                        string curMode = DryMode.ConvertorKeyModeToPublicModeGroup(rcu.MSKeys[i].Mode, true, CurModes);
                        if (!cbMode.Items.Contains(curMode))
                            curMode = cbMode.Items[0].ToString();
                        object[] obj1 = new object[] { (i + 1).ToString(), rcu.MSKeys[i].Remark, curMode };
                        dgvButton.Rows.Add(obj1);
                    }
                }


            }
            else if (myDeviceObj is MS04)
            {
                // MS04: same row layout as the MHRCU key list, numbered by position from 1, with
                // the same fallback to the first combo item.
                MS04 obj = (MS04)myDeviceObj;

                RENVETOSysPF.LoadDrynModeWithDifferentDeviceType(cbMode, DeviceType);
                string[] CurModes = new string[cbMode.Items.Count];
                cbMode.Items.CopyTo(CurModes, 0);
                for (int i = 0; i < obj.MSKeys.Count; i++)
                {
                    string curMode = DryMode.ConvertorKeyModeToPublicModeGroup(obj.MSKeys[i].Mode, true, CurModes);
                    if (!cbMode.Items.Contains(curMode))
                        curMode = cbMode.Items[0].ToString();
                    object[] obj1 = new object[] { (i + 1).ToString(), obj.MSKeys[i].Remark, curMode };
                    dgvButton.Rows.Add(obj1);
                }


            }
            else if (myDeviceObj is Logic)//逻辑模块
            {
                // Logic module: the Mode column is hidden and the block chooser is shown. Each
                // item is the block number followed directly by its remark, so block index 0 with
                // remark Hall reads 1Hall. The rows come from cbBlock_SelectedIndexChanged.
                clS3.Visible = false;
                Logic temp = (Logic)myDeviceObj;
                lbBlock.Visible = true;
                cbBlock.Visible = true;
                cbBlock.Items.Clear();
                for (byte i = 0; i < temp.MyDesign.Length; i++)
                {
                    cbBlock.Items.Add((i + 1).ToString() + temp.MyDesign[i].Remark);
                }




            }


            isLoad = false;
            // Lays the range controls out left to right from the label's width. With the designer
            // sizes, lbTarget at 10 and 103 wide puts txtFrm at 128 and lbTo at 128+35+5 = 168.
            // txtTo then sits at 168+12+5 = 185, and P9 becomes 185+35+5 = 225 wide.
            txtFrm.Left = lbTarget.Left + lbTarget.Width + 15;
            lbTo.Left = txtFrm.Left + txtFrm.Width + 5;
            txtTo.Left = lbTo.Left + lbTo.Width + 5;
            P9.Width = txtTo.Left + txtTo.Width + 5;

        }



        /// <summary>
        /// Subscribed to the dialog's TaskEvent in the Load handler. It rereads the MHRCU key modes
        /// and writes any exception to the debug output.
        /// </summary>
        void frmTargetTmp_TaskEvent()
        {
            try
            {
                if (myDeviceObj is MHRCU)
                {


                    MHRCU rcu = (MHRCU)myDeviceObj;

                    if (!rcu.readButtonMode())
                        return;


                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// 切换显示环境按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTmp_Click(object sender, EventArgs e)
        {
            try
            {
                // Page buttons carry their page number in Tag. Clicking the page already shown
                // returns without a reread.
                string tags = (sender as Button).Tag.ToString();

                Byte bytTmp = Convert.ToByte(tags);

                if (bytSelectedPageID == bytTmp)
                    return;

                bytSelectedPageID = bytTmp;
                // Every button in the page strip gets the strip colour back, and then the clicked
                // one is highlighted.
                for (int i = 0; i < (sender as Button).Parent.Controls.Count; i++)
                {
                    if ((sender as Button).Parent.Controls[i] is Button)
                    {
                        ((sender as Button).Parent.Controls[i] as Button).BackColor = (sender as Button).Parent.BackColor;
                    }
                }
                (sender as Button).BackColor = SystemColors.Highlight;

                EnviroPanel temp = (EnviroPanel)myDeviceObj;

                // The dialog is given the page number, and frmEnviroPanle_TaskEvent4, which reads
                // that page's keys, is subscribed to its TaskEvent4. The grid is rebuilt only
                // after the modal dialog closes.
                FrmDownloadShow frm = new FrmDownloadShow(SubnetID, DeviceID, bytTmp, DeviceType);

                frm.TaskEvent4 += new FrmDownloadShow.TaskDelegate4(frmEnviroPanle_TaskEvent4);

                frm.ShowDialog();
                dgvButton.Rows.Clear();
                // Only keys whose PageID equals the chosen page become rows, with the same mode
                // fallback as in the Load handler.
                for (int i = 0; i < temp.MyKeys.Count; i++)
                {
                    if (temp.MyKeys[i].PageID == bytSelectedPageID)
                    {
                        string curMode = ButtonMode.ConvertorKeyModeToPublicModeGroup(temp.MyKeys[i].Mode);
                        if (!cbMode.Items.Contains(curMode))
                            curMode = cbMode.Items[0].ToString();
                        object[] obj = new object[] { temp.MyKeys[i].ID.ToString(), temp.MyKeys[i].Remark, curMode };
                        dgvButton.Rows.Add(obj);
                    }
                }

                // Runs the selection handling for the current row, so Myobj, ButtonID and the
                // target grid follow the new page.
                if (dgvButton.RowCount > 0)
                {
                    dgvButton_SelectionChanged(dgvButton, null);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }




        /// <summary>
        /// Reads one EnviroPanel page: its icons, a remark for each key icon that has no key yet,
        /// and then all key modes. The parameters shadow the fields of the same names.
        /// </summary>
        void frmEnviroPanle_TaskEvent4(Byte SubnetID, Byte DeviceID, Byte PageID, int DeviceType)
        {
            try
            {
                if (myDeviceObj is EnviroPanel)
                {
                    EnviroPanel temp = (EnviroPanel)myDeviceObj;
                    // Icons with IDs 3 to 38, or 3 to 62 on 60-button panels, count as keys. The
                    // key number is IconID - 2, so icon 3 is key 1, icon 38 is key 36 and icon 62
                    // is key 60.
                    Byte MinID = 3;
                    Byte MaxID = 38;
                    if (EnviroNewDeviceTypeList.EnviroPanelHas60Buttons.Contains(DeviceType))
                    {
                        MinID = 3;
                        MaxID = 62;
                    }
                    if (!temp.ReadOnePageInfo(PageID))
                        return;
                    for (int I = 0; I < temp.IconsInPage.Count; I++)
                    {
                        if (temp.IconsInPage[I].PageID == PageID && MinID <= temp.IconsInPage[I].IconID && temp.IconsInPage[I].IconID <= MaxID)
                        {
                            // A remark is read only for icons that have no key in MyKeys yet. The
                            // first failed read ends the method without reading modes, and any
                            // exception is swallowed.
                            if (temp.MyKeys.Where(P => P.IconID == temp.IconsInPage[I].IconID).Count() <= 0)
                                if (!temp.readButtonRemark(true, true, Convert.ToByte(temp.IconsInPage[I].IconID - 2)))
                                    return;
                        }
                    }
                    if (!temp.readButtonModeFromDevice())
                        return;
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Handles a mode change and is also the refresh path that the option radio handlers call.
        /// A changed mode is written to Myobj and sent by SetKeyMode; on failure the combo and
        /// Myobj.Mode go back to strCurModeText. The target grid is then rebuilt, and a device read
        /// starts when no cached targets exist.
        /// </summary>
        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoad) return;

                // A visible combo with no selection is ignored. When the combo is hidden, the call
                // comes from a radio handler and only refreshes the targets.
                if (cbMode.Visible && cbMode.SelectedIndex < 0) return;
                // isLoad stays set until the rebuild ends, so resetting SelectedIndex below and
                // the radio changes made in GetObjectTargetInfo do not re-enter.
                isLoad = true;
                myTagetsView.dgvTarget.Rows.Clear();
                if (cbMode.Visible)
                {

                    if (Myobj is RENVETOButton || Myobj is MS04Key)
                    {
                        string strLastModeText = strCurModeText;
                        bool modeChange = false;
                        // MS04Key is tested before RENVETOButton, so a key that matches both types
                        // takes the dry-contact mode conversion.
                        if (Myobj is MS04Key)
                        {

                            if ((Myobj as MS04Key).Mode != DryMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text))
                            {
                                modeChange = true;
                                (Myobj as MS04Key).Mode = DryMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text);
                            }
                        }
                        else if (Myobj is RENVETOButton)
                        {

                            if ((Myobj as RENVETOButton).Mode != ButtonMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text))
                            {
                                modeChange = true;
                                (Myobj as RENVETOButton).Mode = ButtonMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text);
                            }
                        }

                        if (modeChange)
                        {
                            if (!SetKeyMode())
                            {
                                // If strLastModeText is not in the list, for example while it is
                                // still empty before any accepted change, IndexOf gives -1 and the
                                // combo is left with no selection.
                                cbMode.SelectedIndex = cbMode.Items.IndexOf(strLastModeText);
                                if (Myobj is RENVETOButton)
                                    (Myobj as RENVETOButton).Mode = ButtonMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text);
                                else if (Myobj is MS04Key)
                                    (Myobj as MS04Key).Mode = DryMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text);
                                isLoad = false;
                                return;
                            }
                        }
                    }

                }

                // Stored only after a successful write, so a later failure reverts to the last
                // mode the device accepted.
                strCurModeText = cbMode.Text;
                GetObjectTargetInfo();
            }
            catch
            {

            }
            isLoad = false;

            // Runs after isLoad is cleared, so the read it starts is not blocked. An empty target
            // grid means nothing is cached for this key and option.
            if (myTagetsView.dgvTarget.RowCount <= 0)
                btnSure_Click(btnSure, null);

            myTagetsView.setAllControlVisible(false);

        }
        /// <summary>
        /// Works in two stages. First the mode of Myobj picks which option radios show, whether the
        /// range boxes are editable, and MaxCount. Then the target grid is filled from the targets
        /// Myobj already holds, filtered to the window of the checked option. Nothing is read from
        /// the device here. Any exception goes to the debug output and leaves the grid as far as it
        /// got.
        /// </summary>
        private void GetObjectTargetInfo()
        {
            try
            {
                #region 设置参数


                // Every option control is hidden and both range boxes are enabled first, so each
                // mode below starts from the same state and shows only its own pair.
                P4.Visible = false;

                rbDryON.Visible = false;
                rbDryOFF.Visible = false;
                rb1.Visible = false;
                rb2.Visible = false;
                btnClock.Visible = false;
                txtFrm.Enabled = true;
                txtTo.Enabled = true;
                rbLong.Visible = false;
                rbShort.Visible = false;
                rbLongPress.Visible = false;
                rbOn.Visible = false;
                rbOff.Visible = false;
                rbLow.Visible = false;
                rbHigh.Visible = false;
                rbCombinationOFF.Visible = false;
                rbCombinationON.Visible = false;
                btnClock.Visible = false;
                rbL1.Visible = false;
                rbL2.Visible = false;
                rbR1.Visible = false;
                rbR2.Visible = false;
                if (Myobj is RENVETOButton)
                {
                    // Dry-contact key modes: 4 to 7 allow a free range, 0 and 9 show ON/OFF, 10
                    // shows Low/High, and 11 shows short/long press. Any other mode fixes the
                    // range to 1-1.
                    if (Myobj is MS04Key)
                    {
                        MS04Key but = (MS04Key)Myobj;
                        if (but.Mode == 4 || but.Mode == 5 || but.Mode == 6 || but.Mode == 7)
                        {
                            txtFrm.Enabled = true;
                            txtTo.Enabled = true;
                        }
                        else if (but.Mode == 0)
                        {
                            // The first option is checked when neither is, so the pair is shown
                            // with one option selected.
                            if (!rbDryON.Checked && !rbDryOFF.Checked) rbDryON.Checked = true;
                            rbDryON.Visible = true;
                            rbDryOFF.Visible = true;
                            P4.Visible = true;
                            // The second radio is placed 5 px right of the first, and P4 is sized
                            // to hold both. With the designer sizes, rbDryON at 6 and 44 wide puts
                            // rbDryOFF at 55 and makes P4 55+47+5 = 107 wide.
                            rbDryOFF.Left = rbDryON.Left + rbDryON.Width + 5;
                            P4.Width = rbDryOFF.Left + rbDryOFF.Width + 5;
                        }
                        else if (but.Mode == 9)
                        {
                            if (!rbDryON.Checked && !rbDryOFF.Checked) rbDryON.Checked = true;
                            rbDryON.Visible = true;
                            rbDryOFF.Visible = true;
                            P4.Visible = true;
                            rbDryOFF.Left = rbDryON.Left + rbDryON.Width + 5;
                            P4.Width = rbDryOFF.Left + rbDryOFF.Width + 5;
                        }
                        else if (but.Mode == 10)//电平触发
                        {
                            if (!rbLow.Checked && !rbHigh.Checked) rbLow.Checked = true;
                            rbLow.Visible = true;
                            rbHigh.Visible = true;
                            P4.Visible = true;
                            rbHigh.Left = rbLow.Left + rbLow.Width + 5;
                            P4.Width = rbHigh.Left + rbHigh.Width + 5;
                        }
                        else if (but.Mode == 11)
                        {
                            if (!rbShort.Checked && !rbLongPress.Checked) rbShort.Checked = true;
                            rbShort.Visible = true;
                            rbLongPress.Visible = true;
                            P4.Visible = true;
                            rbLongPress.Left = rbShort.Left + rbShort.Width + 5;
                            P4.Width = rbLongPress.Left + rbLongPress.Width + 5;
                        }
                        else
                        {

                            txtFrm.Enabled = false;
                            txtFrm.Text = "1";
                            txtTo.Enabled = false;
                            txtTo.Text = "1";

                        }

                        // The limit defaults to 99 and is then lowered by device type. The RCU
                        // check is a separate if, so a type that is also in the later lists takes
                        // their value. Wireless small devices get 20 in mode 0 and 40 otherwise.
                        MaxCount = 99;

                        if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(DeviceType))
                        {
                            MaxCount = 49;
                        }
                        if (MS04DeviceTypeList.MS04WirelessSmallDevicesDeviceTypeList.Contains(DeviceType))
                        {
                            if (but.Mode == 0)
                            {
                                MaxCount = 20;
                            }
                            else
                            {
                                MaxCount = 40;
                            }
                        }
                        else if (MS04DeviceTypeList.MS04HotelMixModule.Contains(DeviceType))
                        {
                            MaxCount = 48;
                        }
                        else if (MS04DeviceTypeList.MS04DryContactMS38DryType.Contains(DeviceType))//目标类型MS38=49
                        {
                            MaxCount = 49;
                        }
                        else if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                        {
                            MaxCount = 20;
                        }
                        else if (MS04DeviceTypeList.MS04DryContactWithMax49TargetsCountDeviceType.Contains(DeviceType))
                        {
                            MaxCount = 49;
                        }
                    }
                    else
                    {
                        // Panel key modes. Modes 0-3, 6, 8, 15 and 20 allow one target only. Mode
                        // 10 does the same with rb1, while rb2 opens the range. Mode 13 shows the
                        // clock button, 14 caps the end at 49 and shows ON/OFF, and 18 and 19 show
                        // four options and make P3 60 px high.
                        RENVETOButton but = Myobj as RENVETOButton;
                        //设置正常非场景
                        if (but.Mode == 0 || but.Mode == 1 || but.Mode == 2 || but.Mode == 3 || but.Mode == 6 || but.Mode == 15
                            || but.Mode == 8 || but.Mode == 20)
                        {
                            txtFrm.Enabled = false;
                            txtFrm.Text = "1";
                            txtTo.Enabled = false;
                            txtTo.Text = "1";
                            MaxCount = 1;
                        }
                        else if (but.Mode == 9)
                        {
                            if (!rbOn.Checked && !rbOff.Checked) rbOn.Checked = true;
                            rbOff.Visible = true;
                            rbOn.Visible = true;
                            P4.Visible = true;
                            rbOff.Left = rbOn.Left + rbOn.Width + 5;
                            P4.Width = rbOff.Left + rbOff.Width + 5;
                        }
                        else if (but.Mode == 10)
                        {
                            if (!rb1.Checked && !rb2.Checked) rb1.Checked = true;
                            rb1.Visible = true;
                            rb2.Visible = true;
                            P4.Visible = true;

                            if (rb1.Checked)
                            {
                                txtFrm.Enabled = false;
                                txtFrm.Text = "1";
                                txtTo.Enabled = false;
                                txtTo.Text = "1";
                                MaxCount = 1;
                            }
                            else if (rb2.Checked)
                            {
                                txtFrm.Enabled = true;
                                txtTo.Enabled = true;
                            }

                            rb2.Left = rb1.Left + rb1.Width + 5;
                            P4.Width = rb2.Left + rb2.Width + 5;
                        }
                        else if (but.Mode == 11)
                        {
                            if (!rb1.Checked && !rb2.Checked) rb1.Checked = true;
                            rb1.Visible = true;
                            rb2.Visible = true;
                            P4.Visible = true;
                            rb2.Left = rb1.Left + rb1.Width + 5;
                            P4.Width = rb2.Left + rb2.Width + 5;
                        }
                        else if (but.Mode == 13)//定时
                        {
                            btnClock.Visible = true;
                        }
                        else if (but.Mode == 14)//普通开关
                        {
                            MaxCount = 49;
                            // A non-numeric end box makes Convert.ToInt32 throw. The outer catch
                            // then ends the whole method before the grid is filled.
                            if (Convert.ToInt32(txtTo.Text) > 49) txtTo.Text = "49";

                            if (!rbDryON.Checked && !rbDryOFF.Checked) rbDryON.Checked = true;
                            rbDryON.Visible = true;
                            rbDryOFF.Visible = true;
                            P4.Visible = true;
                            rbDryOFF.Left = rbDryON.Left + rbDryON.Width + 5;
                            P4.Width = rbDryOFF.Left + rbDryOFF.Width + 5;
                        }
                        else if (but.Mode == 16)
                        {
                            if (!rbShort.Checked && !rbLong.Checked) rbShort.Checked = true;
                            rbShort.Visible = true;
                            rbLong.Visible = true;
                            P4.Visible = true;
                            rbLong.Left = rbShort.Left + rbShort.Width + 5;
                            P4.Width = rbLong.Left + rbLong.Width + 5;
                        }
                        else if (but.Mode == 17)
                        {
                            if (!rbShort.Checked && !rbLongPress.Checked) rbShort.Checked = true;
                            rbShort.Visible = true;
                            rbLongPress.Visible = true;
                            P4.Visible = true;
                            rbLongPress.Left = rbShort.Left + rbShort.Width + 5;
                            P4.Width = rbLongPress.Left + rbLongPress.Width + 5;
                        }
                        else if (but.Mode == 18 || but.Mode == 19)
                        {
                            if (!rbL1.Checked && !rbL2.Checked && !rbR1.Checked && !rbR2.Checked) rbR1.Checked = true;
                            rbL1.Visible = true;
                            rbL2.Visible = true;
                            rbR1.Visible = true;
                            rbR2.Visible = true;
                            P4.Visible = true;
                            P3.Height = 60;
                        }
                        else if (but.Mode == 21)
                        {
                            if (!rbCombinationON.Checked && !rbCombinationOFF.Checked) rbCombinationON.Checked = true;
                            rbCombinationON.Visible = true;
                            rbCombinationOFF.Visible = true;
                            P4.Visible = true;
                            rbCombinationOFF.Left = rbCombinationON.Left + rbCombinationON.Width + 5;
                            P4.Width = rbCombinationOFF.Left + rbCombinationOFF.Width + 5;
                        }
                        else
                        {
                            txtFrm.Enabled = true;
                            txtTo.Enabled = true;
                        }

                        // Limits per mode: 4, 5 and 7 give 99; 9, 11, 16, 17, 21, and 10 with rb2
                        // give 49; 18 and 19 give 24. MaxCount is a field, so other modes keep the
                        // value set earlier in this call or left by the previous call.
                        if (but.Mode == 4 || but.Mode == 5 || but.Mode == 7)
                            MaxCount = 99;
                        else if (but.Mode == 10)
                        {
                            if (rb2.Checked)
                                MaxCount = 49;
                        }
                        else if (but.Mode == 9 || but.Mode == 11
                            || but.Mode == 16 || but.Mode == 17)
                            MaxCount = 49;
                        else if (but.Mode == 18 || but.Mode == 19)
                            MaxCount = 24;
                        else if (but.Mode == 21)
                            MaxCount = 49;


                    }

                }
                else if (Myobj is Logic.LogicBlock)
                {
                    // Logic blocks allow 20 targets.
                    MaxCount = 20;
                }
                lbMaxCount.Text = MaxCount.ToString();
                #endregion

                #region 开始读取目标数据


                // isGetStart marks options whose targets are stored after an offset, and
                // byStarIndex holds that offset.
                bool isGetStart = false;
                Byte byStarIndex = 0;
                List<UVCMD.ControlTargets> tmp = null;
                //情景触发
                if (!txtFrm.Enabled && !txtTo.Enabled)
                {
                    // With both boxes disabled there is a single target, so the label range
                    // becomes 1-1. A label with a dash keeps the part before it, so Target
                    // no.(1-99): becomes Target no.(1-1):. A label without a dash gets (1-1):
                    // appended.
                    if (lbTarget.Text.Contains("-"))
                    {
                        lbTarget.Text = lbTarget.Text.Split('-')[0].ToString() + "-" + "1" + "):";
                    }
                    else
                    {
                        lbTarget.Text = lbTarget.Text + "(1-1):";
                    }
                    MaxCount = 1;
                }
                else
                {
                    if (lbTarget.Text.Contains("-"))
                    {
                        // The same rewrite uses the real limit, so MaxCount 49 turns Target
                        // no.(1-99): into Target no.(1-49):.
                        lbTarget.Text = lbTarget.Text.Split('-')[0].ToString() + "-" + MaxCount.ToString() + "):";
                    }
                    else
                    {
                        lbTarget.Text = lbTarget.Text + "(1-" + MaxCount.ToString() + "):";
                    }

                    // A start or end beyond the limit resets the range to 1..MaxCount, so MaxCount
                    // 24 with end 49 gives 1 and 24. Text that is not a byte makes Convert.ToByte
                    // throw into the outer catch.
                    if (Convert.ToByte(txtFrm.Text) > MaxCount || Convert.ToByte(txtTo.Text) > MaxCount)
                    {
                        txtFrm.Text = "1";
                        txtTo.Text = MaxCount.ToString();
                    }
                }


                if (Myobj is RENVETOButton)
                {
                    // KeyTargets holds the first option's targets, and second options sit after an
                    // offset in the same list. Double click, ON and long jog start after 49; left
                    // long press after 24; right short after 48; right long after 72. For MS04
                    // keys, OFF, long press, low level and combination OFF use KeyOffTargets
                    // instead.
                    tmp = (Myobj as RENVETOButton).KeyTargets;
                    if (rb2.Visible && rb2.Checked)
                    {
                        isGetStart = true;
                        byStarIndex = 49;
                    }
                    else if (rbOn.Visible && rbOn.Checked)
                    {
                        isGetStart = true;
                        byStarIndex = 49;
                    }
                    else if (rbL1.Visible && rbL1.Checked)
                    {
                        isGetStart = true;
                        byStarIndex = 24;
                    }
                    else if (rbR2.Visible && rbR2.Checked)
                    {
                        isGetStart = true;
                        byStarIndex = 48;
                    }
                    else if (rbL2.Visible && rbL2.Checked)
                    {
                        isGetStart = true;
                        byStarIndex = 72;
                    }
                    else if (rbLong.Checked && rbLong.Visible)
                    {
                        isGetStart = true;
                        byStarIndex = 49;
                    }
                    else if (rbDryOFF.Visible && rbDryOFF.Checked)
                    {
                        isGetStart = true;
                        byStarIndex = 49;
                        if (Myobj is MS04Key)
                        {
                            tmp = (Myobj as MS04Key).KeyOffTargets;

                            #region MyRegion

                            // Types that answer through the E000 command keep these targets after
                            // 100, or after 50 on the hotel mix module, instead of after 49.
                            if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//增加点击干接点总设备数
                            {
                                Byte TargetIndex = 100;
                                if (MS04DeviceTypeList.MS04HotelMixModule.Contains(DeviceType))//酒店混合模块
                                {
                                    TargetIndex = 50;
                                }
                                byStarIndex = TargetIndex;

                            }
                            #endregion




                        }
                    }
                    else if (rbLongPress.Visible && rbLongPress.Checked)
                    {
                        isGetStart = true;
                        byStarIndex = 49;
                        if (Myobj is MS04Key)
                        {
                            tmp = (Myobj as MS04Key).KeyOffTargets;

                            #region MyRegion

                            if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//增加长按干接点总设备数
                            {
                                Byte TargetIndex = 100;
                                if (MS04DeviceTypeList.MS04HotelMixModule.Contains(DeviceType))//酒店混合模块
                                {
                                    TargetIndex = 50;
                                }

                                byStarIndex = TargetIndex;
                            }
                            #endregion

                        }
                    }
                    else if (rbLow.Visible && rbLow.Checked)
                    {
                        isGetStart = true;
                        // Low level sets no offset of its own, so outside the E000 types its
                        // window starts from 0.
                        if (Myobj is MS04Key)
                        {
                            tmp = (Myobj as MS04Key).KeyOffTargets;

                            #region MyRegion

                            if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//增加低电平总设备数
                            {
                                Byte TargetIndex = 100;
                                if (MS04DeviceTypeList.MS04HotelMixModule.Contains(DeviceType))//酒店混合模块
                                {
                                    TargetIndex = 50;
                                }
                                byStarIndex = TargetIndex;
                            }
                            #endregion

                        }
                    }
                    else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                    {
                        isGetStart = true;
                        byStarIndex = 49;
                        if (Myobj is MS04Key)
                        {
                            tmp = (Myobj as MS04Key).KeyOffTargets;
                        }
                    }


                    // txtTo is set to the count of all cached targets before filtering, and then
                    // the list is cut to the IDs in the option's window. With an offset the lower
                    // bound moves up by one, so rb2 with MaxCount 49 keeps IDs 50 to 98. Without
                    // an offset, IDs 0 to MaxCount pass.
                    if (tmp != null && tmp.Count > 0)
                    {
                        txtTo.Text = tmp.Count.ToString();

                        List<UVCMD.ControlTargets> TargetsTmp = tmp.Where(P => P.ID >= byStarIndex && P.ID <= (byStarIndex + MaxCount)).ToList();
                        if (isGetStart)
                            TargetsTmp = tmp.Where(P => P.ID >= byStarIndex + 1 && P.ID <= (byStarIndex + MaxCount)).ToList();
                        if (TargetsTmp != null && TargetsTmp.Count > 0)
                        {
                            for (int i = 0; i < TargetsTmp.Count; i++)
                            {
                                UVCMD.ControlTargets temp = TargetsTmp[i];
                                string FunType = "";
                                // The function type text comes from the DB lookup of the stored
                                // type. MS04 types outside the IO, E000 and MS42 lists first
                                // convert the type through GetIDAccordinglyRightControlType.
                                FunType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(temp.Type);
                                if (Myobj is MS04Key)
                                {
                                    if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(DeviceType))//IO模块有直接读取目标类型
                                    {

                                    }
                                    else
                                    {
                                        if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//增加点击干接点总设备数
                                        {

                                        }
                                        else if (MS04DeviceTypeList.MS04WithNewTargetTypeButOldCMD.Contains(DeviceType))//MS42
                                        {

                                        }
                                        else
                                        {
                                            FunType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(RENVETOSysPF.GetIDAccordinglyRightControlType(temp.Type));
                                        }
                                    }
                                }
                                string param1 = "0";
                                string param2 = "0";
                                string param3 = "0";
                                string param4 = "0";
                                param1 = temp.Param1.ToString();
                                param2 = temp.Param2.ToString();
                                param3 = temp.Param3.ToString();
                                param4 = temp.Param4.ToString();
                                //特殊设置
                                RENVETOSysPF.SetParams(ref FunType, ref param1, ref param2, ref param3, ref param4, DeviceType);

                                // The shown index is the stored ID, minus the offset for second
                                // options, so rb2 ID 50 shows as 1. Otherwise, MS04 keys outside
                                // the E000 list store IDs from 0 and show ID + 1, so ID 0 is
                                // target 1.
                                string tmpIndex = temp.ID.ToString();
                                if (rb2.Visible && rb2.Checked)
                                {
                                    tmpIndex = (temp.ID - byStarIndex).ToString();
                                }
                                else if (rbOn.Visible && rbOn.Checked)
                                {
                                    tmpIndex = (temp.ID - byStarIndex).ToString();
                                }
                                else if (rbL1.Visible && rbL1.Checked)
                                {
                                    tmpIndex = (temp.ID - byStarIndex).ToString();
                                }
                                else if (rbR2.Visible && rbR2.Checked)
                                {
                                    tmpIndex = (temp.ID - byStarIndex).ToString();
                                }
                                else if (rbL2.Visible && rbL2.Checked)
                                {
                                    tmpIndex = (temp.ID - byStarIndex).ToString();
                                }
                                else if (rbLong.Checked && rbLong.Visible)
                                {
                                    tmpIndex = (temp.ID - byStarIndex).ToString();
                                }
                                else if (rbLongPress.Visible && rbLongPress.Checked)
                                {
                                    tmpIndex = (temp.ID - byStarIndex).ToString();
                                }
                                else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                                {
                                    tmpIndex = (temp.ID - byStarIndex).ToString();
                                }
                                else if (rbDryOFF.Visible && rbDryOFF.Checked)
                                {
                                    tmpIndex = (temp.ID - byStarIndex).ToString();
                                }
                                else
                                {
                                    if (Myobj is MS04Key)
                                    {
                                        if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                                        {
                                            tmpIndex = (temp.ID + 1).ToString();
                                        }
                                        else
                                        {
                                            if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                                            {

                                            }
                                            else
                                            {
                                                tmpIndex = (temp.ID + 1).ToString();
                                            }
                                        }
                                    }


                                }

                                // Rows beyond MaxCount are dropped even when more targets match.
                                if (myTagetsView.dgvTarget.RowCount < MaxCount)
                                {
                                    object[] obj = new object[] {
                                tmpIndex,
                                temp.SubnetID.ToString(),
                                temp.DeviceID.ToString(),
                                FunType,
                                param1,
                                param2,
                                param3,
                                param4};
                                    myTagetsView.dgvTarget.Rows.Add(obj);
                                }
                            }
                        }
                    }
                }
                else if (Myobj is Logic.LogicBlock)
                {

                    // Logic block targets are kept in ArmCmds, one slot per key row. A null slot
                    // is replaced by an empty list so the slot holds a list afterwards. A sorted
                    // copy is shown, and the stored order stays unchanged.
                    if (dgvButton.RowCount >= 0 && (Myobj as Logic.LogicBlock).ArmCmds != null && (Myobj as Logic.LogicBlock).ArmCmds.Length > dgvButton.CurrentRow.Index)
                    {
                        if ((Myobj as Logic.LogicBlock).ArmCmds[dgvButton.CurrentRow.Index] == null)
                            (Myobj as Logic.LogicBlock).ArmCmds[dgvButton.CurrentRow.Index] = new List<UVCMD.ControlTargets>();
                        if ((Myobj as Logic.LogicBlock).ArmCmds[dgvButton.CurrentRow.Index].Count > 0)
                        {
                            List<UVCMD.ControlTargets> CurArms = (Myobj as Logic.LogicBlock).ArmCmds[dgvButton.CurrentRow.Index];
                            CurArms = CurArms.OrderBy(P => P.ID).ToList();

                            for (int i = 0; i < CurArms.Count; i++)
                            {
                                UVCMD.ControlTargets temp = CurArms[i];
                                // Logic targets convert the stored type through
                                // GetIDAccordinglyRightControlType before the DB lookup, and their
                                // ID is shown unchanged.
                                string FunType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(RENVETOSysPF.GetIDAccordinglyRightControlType(temp.Type));
                                string param1 = "0";
                                string param2 = "0";
                                string param3 = "0";
                                string param4 = "0";
                                param1 = temp.Param1.ToString();
                                param2 = temp.Param2.ToString();
                                param3 = temp.Param3.ToString();
                                param4 = temp.Param4.ToString();
                                RENVETOSysPF.SetParams(ref FunType, ref param1, ref param2, ref param3, ref param4, DeviceType);
                                string tmpIndex = temp.ID.ToString();
                                if (myTagetsView.dgvTarget.RowCount < MaxCount)
                                {
                                    object[] obj = new object[] {
                                tmpIndex,
                                temp.SubnetID.ToString(),
                                temp.DeviceID.ToString(),
                                FunType,
                                param1,
                                param2,
                                param3,
                                param4};
                                    myTagetsView.dgvTarget.Rows.Add(obj);
                                }
                            }
                        }
                    }
                }


                #endregion
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }



        }
        /// <summary>
        /// 设置某键功能
        /// </summary>
        private bool SetKeyMode()
        {
            // Sends the new mode of the selected key. For dry-contact keys the device is looked up
            // by DIndex in CsConst.myDrys, then in CsConst.myRcuMixModules, and the modes of all
            // its keys go out in one packet, one byte per key in list order. Panels save through
            // their own SaveButtonModeToDeviceFrmBuf. It returns false only when queuing or saving
            // fails; an exception is logged and still yields true.
            bool isSure = false;
            try
            {
                if (Myobj is RENVETOButton)
                {
                    if (Myobj is MS04Key)
                    {
                        MS04 myDry = null;
                        MHRCU myRcu = null;



                        if (CsConst.myDrys.Where(P => P.DIndex == DIndex).Count() > 0)
                        {
                            myDry = CsConst.myDrys.Where(P => P.DIndex == DIndex).FirstOrDefault();

                        }
                        else if (CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).Count() > 0)
                        {
                            myRcu = CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).FirstOrDefault();

                        }

                        Byte[] tmp = null;
                        if (myDry != null)
                        {
                            tmp = new Byte[myDry.MSKeys.Count];
                            for (int i = 0; i < myDry.MSKeys.Count; i++)
                            {
                                tmp[i] = myDry.MSKeys[i].Mode;
                            }

                        }
                        else if (myRcu != null)
                        {
                            tmp = new Byte[myRcu.MSKeys.Count];
                            for (int i = 0; i < myRcu.MSKeys.Count; i++)
                            {
                                tmp[i] = myRcu.MSKeys[i].Mode;
                            }
                        }
                        // isCheckF5orF8 is set for this send and cleared again when queuing fails.
                        // After a send is queued, the code waits through HDLUDP.TimeBetwnNext(70)
                        // before going on.
                        CsConst.isCheckF5orF8 = true;
                        if (CsConst.mySends.AddBufToSndList(tmp, 53767,
                    SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(70);


                        }
                        else
                        {
                            CsConst.isCheckF5orF8 = false; return false;
                        }
                    }
                    else
                    {

                        EnviroPanel myEviroPanel = null;
                        Panel myPanel = null;
                        // New-style EnviroPanel types are looked up in CsConst.myEnviroPanels and
                        // all others in CsConst.myPanels. With no match, neither save runs and the
                        // method returns true.
                        if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                        {
                            myEviroPanel = CsConst.myEnviroPanels.Where(P => P.DIndex == DIndex).FirstOrDefault();

                        }
                        else
                            myPanel = CsConst.myPanels.Where(P => P.DIndex == DIndex).FirstOrDefault();

                        if (myPanel != null)
                        {
                            if (!myPanel.SaveButtonModeToDeviceFrmBuf())
                            {
                                return false;
                            }


                        }
                        else if (myEviroPanel != null)
                        {
                            if (!myEviroPanel.SaveButtonModeToDeviceFrmBuf())
                            {
                                return false;
                            }

                        }



                    }
                }

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            isSure = true;
            return isSure;
        }
        /// <summary>
        /// 设置按键描述
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Debounces remark edits. Each keystroke stops a pending resend series, restarts
                // txtTimer's 2000 ms wait and writes the text into Myobj at once. The packet
                // therefore leaves 2 s after typing stops, while the cached remark is already
                // current.
                if (isLoad) return;

                if (SendRemakTimer.Enabled)
                {
                    SendRemarkCount = 0;
                    SendRemakTimer.Enabled = false;
                }
                // Turning the timer off before turning it on restarts its interval, which is what
                // delays the send after each keystroke.
                if (txtTimer.Enabled)
                    txtTimer.Enabled = false;

                txtTimer.Enabled = true;

                UpdataChannelInfo();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void txtTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Sends the remark once and stops. SendChannelRemark itself starts SendRemakTimer
                // for the repeats.
                SendRemarkCount = 0;
                SendChannelRemark();
                txtTimer.Enabled = false;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void SendRemakTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Repeats the send every 2 s until isGetRemarkRequest is set or four resends are
                // made; with the first send from txtTimer_Tick, that is at most five packets.
                // Trace: ticks one to four raise the count to 1 through 4 and send each time, and
                // the fifth tick sees 4 and stops the timer.
                if (!isGetRemarkRequest)
                {
                    if (SendRemarkCount >= 4)
                    {
                        SendRemakTimer.Enabled = false;
                        return;
                    }
                    SendRemarkCount++;
                    SendChannelRemark();
                }
                else
                {
                    SendRemakTimer.Enabled = false;
                }



            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        #endregion

        #region 设置描述
        /// <summary>
        /// 发送广播设置按键描述
        /// </summary>
        private void SendChannelRemark()
        {
            try
            {
                // Each send clears the reply flag and makes sure the resend timer is running.
                isGetRemarkRequest = false;
                if (!SendRemakTimer.Enabled)
                    SendRemakTimer.Enabled = true;

                if (Myobj is RENVETOButton)
                {
                    if (Myobj is MS04Key)
                    {
                        // Dry-contact key packet of 22 bytes: byte 0 is the zero-based key number,
                        // byte 1 is zero, and CopyRemarkBufferToSendBuffer copies the remark bytes
                        // from index 2. ButtonID 0 would make Convert.ToByte(-1) throw, and the
                        // catch only logs it.
                        byte[] tmp1 = new byte[22];
                        tmp1[0] = Convert.ToByte(ButtonID - 1);
                        tmp1[1] = 0;
                        byte[] tmp = new byte[20];
                        tmp = HDLUDP.StringToByte(txtRemark.Text);
                        RENVETOSysPF.CopyRemarkBufferToSendBuffer(tmp, tmp1, 2);
                        CsConst.mySends.AddBufToSndList(tmp1, 53792,
                           SubnetID, DeviceID, false, false, false, false, DevicestrIP);
                    }
                    else
                    {
                        // Panel key packet sent with command 0xE006. Byte 0 is the key number,
                        // followed by up to 20 remark bytes from index 1. Longer remarks are cut
                        // at 20 bytes, and shorter ones leave zero bytes behind them.
                        byte[] tmp = null;
                        int cmdType = 0xE006;
                        if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                        {
                            // New-style EnviroPanels use 24 bytes with three values after the
                            // remark: 4, 0, 36, or 8, 0, 60 on 60-button panels.
                            tmp = new byte[24];
                            tmp[0] = ButtonID;
                            byte[] ValueByte = HDLUDP.StringToByte(txtRemark.Text);
                            if (ValueByte.Length > 20)
                                Array.Copy(ValueByte, 0, tmp, 1, 20);
                            else
                                Array.Copy(ValueByte, 0, tmp, 1, ValueByte.Length);

                            tmp[21] = 4;
                            tmp[22] = 0;
                            tmp[23] = 36;
                            if (EnviroNewDeviceTypeList.EnviroPanelHas60Buttons.Contains(DeviceType))
                            {
                                tmp[21] = 8;
                                tmp[22] = 0;
                                tmp[23] = 60;
                            }


                        }
                        else
                        {
                            tmp = new byte[21];
                            tmp[0] = ButtonID;
                            byte[] ValueByte = HDLUDP.StringToByte(txtRemark.Text);
                            if (ValueByte.Length > 20)
                                Array.Copy(ValueByte, 0, tmp, 1, 20);
                            else
                                Array.Copy(ValueByte, 0, tmp, 1, ValueByte.Length);
                        }
                        CsConst.mySends.AddBufToSndList(tmp, cmdType,
                           SubnetID, DeviceID, false, false, false, false, DevicestrIP);

                    }

                }
                else if (Myobj is Logic.LogicBlock)
                {

                    // Logic packet of 22 bytes: byte 0 is zero, byte 1 is the key number, and the
                    // remark starts at index 2 with the same 20-byte cut.
                    byte[] tmp = new byte[22];
                    tmp[0] = 0;
                    tmp[1] = ButtonID;
                    byte[] ValueByte = HDLUDP.StringToByte(txtRemark.Text);
                    if (ValueByte.Length > 20)
                        Array.Copy(ValueByte, 0, tmp, 2, 20);
                    else
                        Array.Copy(ValueByte, 0, tmp, 2, ValueByte.Length);

                    CsConst.mySends.AddBufToSndList(tmp, 55854,
                    SubnetID, DeviceID, false, false, false, false, DevicestrIP);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 更新通道数据
        /// </summary>
        private void UpdataChannelInfo()
        {
            try
            {
                // Keeps the cached remark of the selected key or block equal to the edit box. With
                // no selection, nothing changes.
                if (Myobj != null)
                {
                    if (Myobj is RENVETOButton)
                    {
                        (Myobj as RENVETOButton).Remark = txtRemark.Text;
                    }
                    else if (Myobj is Logic.LogicBlock)
                    {
                        (Myobj as Logic.LogicBlock).Remark = txtRemark.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }



        }
        /// <summary>
        /// 后台读取目标
        /// </summary>
        private void BackGroundReadTargets()
        {
            try
            {
                // Starts the read worker, then builds one 30-byte request header in
                // CsConst.MyUPload2DownLists and shows the modal FrmDownloadShow with mode 4. The
                // worker must be running before the dialog, because it moves replies from
                // CsConst.TargetsBuf into the grid while the dialog is open. If building the
                // header throws, isStopDealReadTargets is set so the worker loop ends.
                isReadTarget = true;
                CsConst.isStopDealReadTargets = false;
                CsConst.isEndDealTargetsBackground = false;
                // A fresh queue and an empty grid keep replies from an earlier read out of this
                // one.
                CsConst.TargetsBuf = new Queue<byte[]>();
                myTagetsView.dgvTarget.Rows.Clear();


                myTagetsView.setAllControlVisible(false);

                // 在后台执行进度条
                SearchDevices = new BackgroundWorker();
                SearchDevices.DoWork += new DoWorkEventHandler(calculationWorker_DoWork);
                SearchDevices.ProgressChanged += new ProgressChangedEventHandler(calculationWorker_ProgressChanged);
                SearchDevices.WorkerReportsProgress = true;
                SearchDevices.WorkerSupportsCancellation = true;
                SearchDevices.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted);
                SearchDevices.RunWorkerAsync();

                Cursor.Current = Cursors.Default;

                // Header layout: bytes 0-1 are the subnet and device ID, 2-3 the command with the
                // high byte first, 4-5 the device type, 6-7 DIndex, 8-9 the start and end target,
                // and extra bytes follow from 10. For example, command 0xE000 gives 0xE0 and 0x00,
                // and DIndex 300 gives 1 and 44.
                CsConst.MyUPload2DownLists = new List<byte[]>();
                byte[] tmp = new byte[30];
                tmp[0] = SubnetID;
                tmp[1] = DeviceID;
                // Read command: 0xE000 for panel keys, 0xDA1C for logic blocks, 0xD21C for
                // dry-contact keys, 0x1CEE for IO modules, and 0xE000 again for the E000
                // dry-contact types.
                int getCmd = 0xE000;
                if (Myobj is Logic.LogicBlock)
                {
                    getCmd = 0xDA1C;
                }
                if (Myobj is MS04Key)
                {
                    getCmd = 0xD21C;

                    #region MyRegion

                    if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(DeviceType))//IO模块
                    {
                        getCmd = 0x1CEE;
                    }
                    else if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//增加点击干接点总设备数
                    {
                        getCmd = 0xE000;
                    }

                    #endregion

                }

                tmp[2] = Convert.ToByte(getCmd / 256);
                tmp[3] = Convert.ToByte(getCmd % 256);
                tmp[4] = Convert.ToByte(DeviceType / 256);
                tmp[5] = Convert.ToByte(DeviceType % 256);
                tmp[6] = Convert.ToByte(DIndex / 256);
                tmp[7] = Convert.ToByte(DIndex % 256);
                tmp[8] = Convert.ToByte(txtFrm.Text);
                tmp[9] = Convert.ToByte(txtTo.Text);

                // Second options shift the range by the offset their targets are stored at. Right
                // long press with 1-24 asks for 73-96, and double click with 1-49 asks for 50-98.
                // A sum above 255 makes Convert.ToByte throw.
                if (rb2.Visible && rb2.Checked)
                {
                    tmp[8] = Convert.ToByte(tmp[8] + 49);
                    tmp[9] = Convert.ToByte(tmp[9] + 49);
                }
                else if (rbOn.Visible && rbOn.Checked)
                {
                    tmp[8] = Convert.ToByte(tmp[8] + 49);
                    tmp[9] = Convert.ToByte(tmp[9] + 49);
                }
                else if (rbL1.Visible && rbL1.Checked)
                {
                    tmp[8] = Convert.ToByte(tmp[8] + 24);
                    tmp[9] = Convert.ToByte(tmp[9] + 24);
                }
                else if (rbR2.Visible && rbR2.Checked)
                {
                    tmp[8] = Convert.ToByte(tmp[8] + 48);
                    tmp[9] = Convert.ToByte(tmp[9] + 48);
                }
                else if (rbL2.Visible && rbL2.Checked)
                {
                    tmp[8] = Convert.ToByte(tmp[8] + 72);
                    tmp[9] = Convert.ToByte(tmp[9] + 72);
                }
                else if (rbLong.Checked && rbLong.Visible)
                {
                    tmp[8] = Convert.ToByte(tmp[8] + 49);
                    tmp[9] = Convert.ToByte(tmp[9] + 49);
                }
                else if (rbLongPress.Visible && rbLongPress.Checked)
                {
                    tmp[8] = Convert.ToByte(tmp[8] + 49);
                    tmp[9] = Convert.ToByte(tmp[9] + 49);
                }
                else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                {
                    tmp[8] = Convert.ToByte(tmp[8] + 49);
                    tmp[9] = Convert.ToByte(tmp[9] + 49);
                }
                else if (rbDryOFF.Visible && rbDryOFF.Checked)
                {
                    tmp[8] = Convert.ToByte(tmp[8] + 49);
                    tmp[9] = Convert.ToByte(tmp[9] + 49);
                }

                // Default extra bytes at 10 to 12: 27, 2 and the key number.
                tmp[10] = 27;
                tmp[11] = 2;
                tmp[12] = ButtonID;//目标对应的功能键编号
                if (Myobj is Logic.LogicBlock)
                {
                    // Logic blocks use 29, 3, 0, and byte 13 numbers the key as block * 20 + row +
                    // 1, so block 2 with row index 4 gives 45. A sum above 255 throws
                    // OverflowException, which the catch turns into stopping the worker.
                    tmp[10] = 29;
                    tmp[11] = 3;
                    tmp[12] = 0;
                    tmp[13] = Convert.ToByte(ButtonID * 20 + dgvButton.CurrentRow.Index + 1);
                    tmp[15] = 0;
                }

                else if (Myobj is MS04Key)
                {
                    // Dry-contact keys start again from the raw box values, dropping the offsets
                    // added above, and then apply their own offsets per device type.
                    tmp[8] = Convert.ToByte(txtFrm.Text);
                    tmp[9] = Convert.ToByte(txtTo.Text);
                    if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                    {
                        // IO modules count targets from 0, so 1-10 becomes 0-9. Byte 13 is 1 for
                        // the OFF option and 0 otherwise.
                        tmp[8] = Convert.ToByte(tmp[8] - 1);
                        tmp[9] = Convert.ToByte(tmp[9] - 1);

                        tmp[10] = 28;
                        tmp[11] = 3;
                        tmp[12] = ButtonID;
                        tmp[13] = 0;
                        if (rbDryOFF.Visible && rbDryOFF.Checked)
                        {
                            tmp[13] = 1;
                        }
                        else if (rbDryON.Visible && rbDryON.Checked)
                        {
                            tmp[13] = 0;
                        }
                    }
                    else if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//增加点击干接点总设备数
                    {
                        // E000 types shift the OFF, long press and low level ranges by 100, or by
                        // 50 on the hotel mix module. For example, 1-5 with OFF on that module
                        // asks for 51-55.
                        Byte TargetIndex = 100;
                        if (MS04DeviceTypeList.MS04HotelMixModule.Contains(DeviceType))//酒店混合模块
                        {
                            TargetIndex = 50;
                        }
                        if (rbDryON.Visible && rbDryOFF.Visible)
                        {
                            if (rbDryOFF.Visible && rbDryOFF.Checked)
                            {
                                tmp[8] = Convert.ToByte(tmp[8] + TargetIndex);
                                tmp[9] = Convert.ToByte(tmp[9] + TargetIndex);
                            }
                        }
                        if (rbShort.Visible && rbLongPress.Visible)
                        {
                            if (rbLongPress.Visible && rbLongPress.Checked)
                            {
                                tmp[8] = Convert.ToByte(tmp[8] + TargetIndex);
                                tmp[9] = Convert.ToByte(tmp[9] + TargetIndex);
                            }
                        }
                        if (rbLow.Visible && rbHigh.Visible)
                        {
                            if (rbLow.Visible && rbLow.Checked)
                            {
                                tmp[8] = Convert.ToByte(tmp[8] + TargetIndex);
                                tmp[9] = Convert.ToByte(tmp[9] + TargetIndex);
                            }
                        }
                        tmp[10] = 27;
                        tmp[11] = 2;
                        tmp[12] = ButtonID;

                    }
                    else
                    {
                        // Other dry-contact types use a zero-based range and key number. Byte 13
                        // starts at 1 and becomes 0 for OFF, long press or low level.
                        tmp[8] = Convert.ToByte(tmp[8] - 1);
                        tmp[9] = Convert.ToByte(tmp[9] - 1);
                        tmp[10] = 29;
                        tmp[11] = 3;
                        tmp[12] = Convert.ToByte(ButtonID - 1);
                        tmp[13] = 1;
                        if (rbDryON.Visible && rbDryOFF.Visible)
                        {
                            if (rbDryOFF.Visible && rbDryOFF.Checked)
                            {
                                tmp[13] = 0;
                            }
                            else if (rbDryON.Visible && rbDryON.Checked)
                            {
                                tmp[13] = 1;
                            }
                        }
                        if (rbShort.Visible && rbLongPress.Visible)
                        {
                            if (rbLongPress.Visible && rbLongPress.Checked)
                            {
                                tmp[13] = 0;
                            }
                            else if (rbShort.Visible && rbShort.Checked)
                            {
                                tmp[13] = 1;
                            }
                        }
                        if (rbLow.Visible && rbHigh.Visible)
                        {
                            if (rbLow.Visible && rbLow.Checked)
                            {
                                tmp[13] = 0;
                            }
                            else if (rbHigh.Visible && rbHigh.Checked)
                            {
                                tmp[13] = 1;
                            }
                        }
                    }
                }
                else
                {
                    // New-style EnviroPanels add bytes 14 to 17: 3, then 5 (or 4 on 36-button
                    // panels), the key number, and 60 (or 36 on 36-button panels).
                    if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                    {
                        byte ButtonSum = 5;
                        if (EnviroNewDeviceTypeList.EnviroPanelHas36Buttons.Contains(DeviceType))
                            ButtonSum = 4;
                        tmp[14] = 3;
                        tmp[15] = Convert.ToByte(ButtonSum);
                        tmp[16] = (ButtonID);
                        tmp[17] = 60;
                        if (ButtonSum == 4)
                            tmp[17] = 36;


                    }
                }
                // The header is queued and mode 4 is set before the dialog is shown. The method
                // returns only after the modal dialog closes.
                CsConst.MyUPload2DownLists.Add(tmp);

                CsConst.MyUpload2Down = 4;//读取目标数据

                FrmDownloadShow fmm = new FrmDownloadShow();
                fmm.ShowDialog();
            }
            catch (Exception ex)
            {
                CsConst.isStopDealReadTargets = true;
                Debug.WriteLine(ex.ToString());
            }


        }

        /// <summary>
        /// Runs on the worker thread and turns each reply buffer queued in CsConst.TargetsBuf into
        /// a row of the target grid.
        /// </summary>
        private void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {

            try
            {
                // Recomputes the offset GetObjectTargetInfo uses for the checked option, so read
                // rows are numbered like cached ones. The offset is 49 for double click, ON, long
                // jog, long press, OFF and combination OFF, and 24, 48 or 72 for left long, right
                // short or right long. For the E000 dry-contact OFF, long-press and low options it
                // is 100, or 50 on the hotel mix module.
                Byte TargetIndex = 0;
                if (rb2.Visible && rb2.Checked)
                {
                    TargetIndex = 49;
                }
                else if (rbOn.Visible && rbOn.Checked)
                {
                    TargetIndex = 49;
                }
                else if (rbL1.Visible && rbL1.Checked)
                {
                    TargetIndex = 24;
                }
                else if (rbR2.Visible && rbR2.Checked)
                {
                    TargetIndex = 48;
                }
                else if (rbL2.Visible && rbL2.Checked)
                {
                    TargetIndex = 72;
                }
                else if (rbLong.Checked && rbLong.Visible)
                {
                    TargetIndex = 49;
                }
                else if (rbDryOFF.Visible && rbDryOFF.Checked)
                {
                    TargetIndex = 49;
                    if (Myobj is MS04Key)
                    {
                        if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//增加干接点总设备数
                        {
                            Byte TargetCount = 100;
                            if (MS04DeviceTypeList.MS04HotelMixModule.Contains(DeviceType))//酒店混合模块
                            {
                                TargetCount = 50;
                            }
                            TargetIndex = TargetCount;
                        }
                    }

                }
                else if (rbLongPress.Visible && rbLongPress.Checked)
                {
                    TargetIndex = 49;
                    if (Myobj is MS04Key)
                    {
                        if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//增加干接点总设备数
                        {
                            Byte TargetCount = 100;
                            if (MS04DeviceTypeList.MS04HotelMixModule.Contains(DeviceType))//酒店混合模块
                            {
                                TargetCount = 50;
                            }
                            TargetIndex = TargetCount;
                        }
                    }

                }
                else if (rbLow.Visible && rbLow.Checked)
                {
                    if (Myobj is MS04Key)
                    {
                        if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//增加干接点总设备数
                        {
                            Byte TargetCount = 100;
                            if (MS04DeviceTypeList.MS04HotelMixModule.Contains(DeviceType))//酒店混合模块
                            {
                                TargetCount = 50;
                            }
                            TargetIndex = TargetCount;

                        }
                    }
                }
                else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                {
                    TargetIndex = 49;

                }

                // The worker keeps draining TargetsBuf until CsConst.isStopDealReadTargets is set
                // (by the download dialog, or when the request cannot be built). The flag is
                // cleared before the worker starts, so the loop
                // cannot end at once from a previous run.
                while (!CsConst.isStopDealReadTargets)
                {
                    while (CsConst.TargetsBuf.Count > 0)
                    {
                        byte[] databuffer;
                        // Dequeue runs under a lock on the queue object. Each buffer is one
                        // target: byte 0 the index, 1 the type, 2 the subnet, 3 the device, and 4
                        // to 7 the parameters.
                        lock (CsConst.TargetsBuf) databuffer = CsConst.TargetsBuf.Dequeue();
                        if (databuffer != null)
                        {
                            string FunType = "";
                            // The type is looked up as in the cached path: logic blocks, and MS04
                            // types outside the IO, E000 and MS42 lists, convert it first.
                            FunType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToInt32(databuffer[1]));



                            if (Myobj is Logic.LogicBlock)
                                FunType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(RENVETOSysPF.GetIDAccordinglyRightControlType(databuffer[1]));
                            if (Myobj is MS04Key)
                            {
                                if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(DeviceType))//IO模块
                                {

                                }
                                else
                                {

                                    if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//增加点击干接点总设备数
                                    {

                                    }
                                    else if (MS04DeviceTypeList.MS04WithNewTargetTypeButOldCMD.Contains(DeviceType))//MS42
                                    {

                                    }
                                    else
                                    {
                                        FunType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(RENVETOSysPF.GetIDAccordinglyRightControlType(databuffer[1]));
                                    }
                                }

                            }
                            string param1 = "0";
                            string param2 = "0";
                            string param3 = "0";
                            string param4 = "0";
                            param1 = databuffer[4].ToString();
                            param2 = databuffer[5].ToString();
                            param3 = databuffer[6].ToString();
                            param4 = databuffer[7].ToString();
                            //特殊设置
                            RENVETOSysPF.SetParams(ref FunType, ref param1, ref param2, ref param3, ref param4, DeviceType);
                            // Offset options subtract their offset from the index, so raw 53 with
                            // the hotel-mix OFF offset 50 shows as 3. For MS04 keys on IO modules
                            // and on non-E000 types, the index is then replaced by raw + 1, so raw
                            // 0 shows as 1 whichever option is checked.
                            string tmpIndex = databuffer[0].ToString();
                            if (rb2.Visible && rb2.Checked)
                            {
                                tmpIndex = (databuffer[0] - TargetIndex).ToString();
                            }
                            else if (rbOn.Visible && rbOn.Checked)
                            {
                                tmpIndex = (databuffer[0] - TargetIndex).ToString();
                            }
                            else if (rbL1.Visible && rbL1.Checked)
                            {
                                tmpIndex = (databuffer[0] - TargetIndex).ToString();
                            }
                            else if (rbR2.Visible && rbR2.Checked)
                            {
                                tmpIndex = (databuffer[0] - TargetIndex).ToString();
                            }
                            else if (rbL2.Visible && rbL2.Checked)
                            {
                                tmpIndex = (databuffer[0] - TargetIndex).ToString();
                            }
                            else if (rbLong.Checked && rbLong.Visible)
                            {
                                tmpIndex = (databuffer[0] - TargetIndex).ToString();
                            }
                            else if (rbLongPress.Visible && rbLongPress.Checked)
                            {
                                tmpIndex = (databuffer[0] - TargetIndex).ToString();
                            }
                            else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                            {
                                tmpIndex = (databuffer[0] - TargetIndex).ToString();
                            }
                            else if (rbDryOFF.Visible && rbDryOFF.Checked)
                            {
                                tmpIndex = (databuffer[0] - TargetIndex).ToString();
                            }

                            if (Myobj is MS04Key)
                            {
                                if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                                {
                                    tmpIndex = (databuffer[0] + 1).ToString();
                                }
                                else
                                {
                                    if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                                    {

                                    }
                                    else
                                    {
                                        tmpIndex = (databuffer[0] + 1).ToString();
                                    }
                                }
                            }

                            object[] obj = new object[] {
                                tmpIndex,
                                databuffer[2].ToString(),
                                databuffer[3].ToString(),
                                FunType,
                                param1,
                                param2,
                                param3,
                                param4};

                            // Rows are added on the grid's own thread through Invoke, because this
                            // code runs on the worker thread. Invoke waits until the row has been
                            // added.
                            FlushClient fc = new FlushClient(ThreadFunction);

                            // invokes the delegate, since the thread that 
                            // created the form is different from the one
                            // that will use this delegate.

                            myTagetsView.dgvTarget.Invoke(fc, new object[] { obj });

                            databuffer = null;




                        }

                    }


                }



            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        //程序委托声明  
        private delegate void FlushClient(object[] tmp1);

        /// <summary>
        /// 委托执行程序 
        /// </summary>
        /// <param name="obj">目标行数据</param>
        private void ThreadFunction(object[] obj)
        {

            // Runs on the UI thread, called through Invoke from the worker.
            myTagetsView.dgvTarget.Rows.Add(obj);

        }

        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Marks the read as finished. The worker ends only after isStopDealReadTargets has
                // been set.
                isReadTarget = false;


            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        //process the progress
        private void calculationWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            try
            {

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void P4_VisibleChanged(object sender, EventArgs e)
        {
            // Makes the header strip 60 px high instead of 30 while the option radios are shown,
            // so the second row of the four-option layout fits.
            if (P4.Visible)
                P3.Height = 60;
            else
                P3.Height = 30;

        }
        /// <summary>
        /// 读取目标值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSure_Click(object sender, EventArgs e)
        {
            // Logic devices need a chosen block before a read. The event fires after
            // BackGroundReadTargets returns, which is after its modal dialog closes.
            if (cbBlock.Visible && cbBlock.SelectedIndex < 0) return;
            BackGroundReadTargets();
            if (ShowTargetEvent != null)
                //把读到的目标数据传递到父窗体
                ShowTargetEvent(myTagetsView.dgvTarget, true);


        }

        #region 保存目标给设备
        /// <summary>
        /// 保存目标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnSave_Click(object sender, EventArgs e)
        {
            // Saves the target grid, but only in edit mode 1 and with at least one row. Each row
            // becomes a byte array through GetReadyCMDDataFromDataGrid. Rows equal to the cached
            // target with the same ID are skipped, and the rest are reshaped for the device kind,
            // queued in CsConst.TargetsBuf and sent by BackGroundSaveTargets. An exception stops
            // the loop; the button is re-enabled and the event raised either way.
            if (cbBlock.Visible && cbBlock.SelectedIndex < 0) return;
            if (myTagetsView.dgvTarget.RowCount <= 0)
            {
            }
            else
            {


                try
                {
                    if (CsConst.MyEditMode == 1)
                    {
                        // A new queue keeps replies from an earlier read out of the save.
                        CsConst.isEndDealTargetsBackground = false;
                        CsConst.TargetsBuf = new Queue<byte[]>();
                        btnSave.Enabled = false;
                        myTagetsView.setAllControlVisible(false);
                        for (int i = 0; i < myTagetsView.dgvTarget.RowCount; i++)
                        {
                            Byte[] arayTmp = RENVETOSysPF.GetReadyCMDDataFromDataGrid(myTagetsView.dgvTarget, i, DeviceType);

                            if (Myobj is Logic.LogicBlock)
                            {
                                List<UVCMD.ControlTargets> CurArms = (Myobj as Logic.LogicBlock).ArmCmds[dgvButton.CurrentRow.Index];
                                // Layout of the array from the grid: byte 1 the ID, 2 the type, 3
                                // the subnet, 4 the device, and 5 to 8 the parameters. A row that
                                // equals the cached one in all of these is not sent again.
                                if (CurArms != null && CurArms.Count > 0 && CurArms.Where(P => P.ID == arayTmp[1]).Count() > 0)
                                {
                                    UVCMD.ControlTargets temp = CurArms.Where(P => P.ID == arayTmp[1]).FirstOrDefault();
                                    if (temp.Type == arayTmp[2] && temp.SubnetID == arayTmp[3] && temp.DeviceID == arayTmp[4] &&
                                        temp.Param1 == arayTmp[5] && temp.Param2 == arayTmp[6] &&
                                        temp.Param3 == arayTmp[7] && temp.Param4 == arayTmp[8])
                                    {
                                        continue;

                                    }
                                }
                                // Logic rows are rebuilt into 10 bytes. The type through the
                                // parameters (old bytes 2 to 8) move to 3 to 9, byte 1 is block *
                                // 20 + row + 1 as in the read request, and byte 2 is the shown
                                // target number. GetValueAfterChangeType then converts the type at
                                // byte 3.
                                Byte[] tmp = new byte[7];
                                Array.Copy(arayTmp, 2, tmp, 0, tmp.Length);
                                arayTmp = new byte[10];
                                Array.Copy(tmp, 0, arayTmp, 3, tmp.Length);

                                arayTmp[0] = 0;
                                arayTmp[1] = Convert.ToByte(ButtonID * 20 + dgvButton.CurrentRow.Index + 1);
                                arayTmp[2] = Convert.ToByte(myTagetsView.dgvTarget[0, i].Value.ToString());

                                arayTmp[3] = RENVETOSysPF.GetValueAfterChangeType(arayTmp[3]);
                            }
                            else if (Myobj is RENVETOButton)
                            {
                                if (Myobj is MS04Key)
                                {
                                    // Uses the same list choice as GetObjectTargetInfo, so the
                                    // unchanged check compares against the option's own targets.
                                    List<UVCMD.ControlTargets> tmp = (Myobj as MS04Key).KeyTargets;
                                    if (rbDryOFF.Visible && rbDryOFF.Checked)
                                        tmp = (Myobj as MS04Key).KeyOffTargets;
                                    else if (rbLow.Visible && rbLow.Checked)
                                        tmp = (Myobj as MS04Key).KeyOffTargets;
                                    else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                                        tmp = (Myobj as MS04Key).KeyOffTargets;
                                    else if (rbLongPress.Visible && rbLongPress.Checked)
                                        tmp = (Myobj as MS04Key).KeyOffTargets;

                                    if (tmp != null && tmp.Count > 0 && tmp.Where(P => P.ID == arayTmp[1]).Count() > 0)
                                    {
                                        UVCMD.ControlTargets temp = tmp.Where(P => P.ID == arayTmp[1]).FirstOrDefault();
                                        if (temp.Type == arayTmp[2] && temp.SubnetID == arayTmp[3] && temp.DeviceID == arayTmp[4] &&
                                            temp.Param1 == arayTmp[5] && temp.Param2 == arayTmp[6] &&
                                            temp.Param3 == arayTmp[7] && temp.Param4 == arayTmp[8])
                                        {
                                            continue;

                                        }
                                    }
                                    // Key byte: the key number for IO and E000 types, and
                                    // zero-based for the rest.
                                    if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                                    {
                                        arayTmp[0] = ButtonID;
                                    }
                                    else if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//增加干接点输出组总数量
                                    {
                                        arayTmp[0] = ButtonID;
                                    }
                                    else
                                    {
                                        arayTmp[0] = Convert.ToByte(ButtonID - 1);
                                    }

                                    // Target byte: the shown number minus one, since these devices
                                    // count from 0, while E000 types keep the shown number.
                                    // Offsets then follow the read layout: a non-E000 long press
                                    // on row 3 becomes 2 + 49 = 51, and a hotel-mix long press on
                                    // row 3 becomes 3 + 50 = 53.
                                    arayTmp[1] = Convert.ToByte(Convert.ToInt32(myTagetsView.dgvTarget[0, i].Value.ToString()) - 1);

                                    #region MyRegion

                                    if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//增加干接点总设备数
                                    {
                                        arayTmp[1] = Convert.ToByte(myTagetsView.dgvTarget[0, i].Value.ToString());
                                    }

                                    #endregion


                                    Byte TargetIndex = 100;
                                    if (MS04DeviceTypeList.MS04HotelMixModule.Contains(DeviceType))//酒店混合模块
                                    {
                                        TargetIndex = 50;
                                    }

                                    if (rb2.Visible && rb2.Checked)
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                    else if (rbLong.Checked && rbLong.Visible)
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                    else if (rbLongPress.Visible && rbLongPress.Checked)
                                    {
                                        if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//增加长按干接点总设备数
                                        {
                                            arayTmp[1] = Convert.ToByte(arayTmp[1] + TargetIndex);
                                        }
                                        else
                                        {
                                            arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                        }
                                    }
                                    else if (rbDryOFF.Visible && rbDryOFF.Checked)
                                    {
                                        if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//增加干接点关OFF总设备数
                                        {
                                            arayTmp[1] = Convert.ToByte(arayTmp[1] + TargetIndex);
                                        }
                                    }
                                    else if (rbLow.Visible && rbLow.Checked)
                                    {
                                        if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//增加低电平总设备数
                                        {
                                            arayTmp[1] = Convert.ToByte(arayTmp[1] + TargetIndex);
                                        }
                                    }
                                    else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);




                                    // RCU types convert the type and insert an ON/OFF byte. The
                                    // result is the key, then 1 (or 0 for OFF), then the eight
                                    // bytes from index 1 of the old array.
                                    if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(DeviceType))
                                    {
                                        arayTmp[2] = RENVETOSysPF.GetValueAfterChangeType(arayTmp[2]);
                                        Byte[] buff = new byte[arayTmp.Length];
                                        Array.Copy(arayTmp, 0, buff, 0, buff.Length);
                                        arayTmp = new byte[10];
                                        arayTmp[0] = buff[0];
                                        if (rbDryON.Visible && rbDryON.Checked)
                                            arayTmp[1] = 1;
                                        else if (rbDryOFF.Visible && rbDryOFF.Checked)
                                            arayTmp[1] = 0;
                                        else
                                            arayTmp[1] = 1;
                                        Array.Copy(buff, 1, arayTmp, 2, 8);
                                    }
                                    else
                                    {
                                        if (MS04DeviceTypeList.RENVETODryContactDeviceType.Contains(DeviceType))
                                        {
                                            Byte[] buff = new byte[arayTmp.Length];
                                            Array.Copy(arayTmp, 0, buff, 0, buff.Length);
                                            // IO modules use the opposite flag: 0 for ON or no
                                            // option, and 1 for OFF.
                                            if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                                            {
                                                arayTmp = new byte[10];
                                                arayTmp[0] = buff[0];

                                                if (rbDryON.Visible && rbDryON.Checked)
                                                    arayTmp[1] = 0;
                                                else if (rbDryOFF.Visible && rbDryOFF.Checked)
                                                    arayTmp[1] = 1;
                                                else
                                                    arayTmp[1] = 0;
                                                Array.Copy(buff, 1, arayTmp, 2, 8);
                                            }
                                            else
                                            {
                                                // E000 types send the array exactly as built above.
                                                if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                                                {

                                                }
                                                else
                                                {
                                                    // Other dry-contact types: byte 1 is 1 for ON, short
                                                    // press or high level and 0 for OFF, long press or
                                                    // low level. Byte 2 is the target, and byte 3 is the
                                                    // type, converted except on MS42 types. Bytes 4 to 9
                                                    // hold the subnet, the device and the parameters.
                                                    arayTmp = new byte[10];
                                                    arayTmp[0] = buff[0];
                                                    if (rbDryON.Visible && rbDryOFF.Visible)
                                                    {
                                                        if (rbDryON.Visible && rbDryON.Checked)
                                                            arayTmp[1] = 1;
                                                        else if (rbDryOFF.Visible && rbDryOFF.Checked)
                                                            arayTmp[1] = 0;


                                                    }
                                                    else if (rbShort.Visible && rbLongPress.Visible)
                                                    {
                                                        if (rbShort.Visible && rbShort.Checked)
                                                            arayTmp[1] = 1;
                                                        else if (rbLongPress.Visible && rbLongPress.Checked)
                                                            arayTmp[1] = 0;
                                                    }
                                                    else if (rbLow.Visible && rbHigh.Visible)
                                                    {
                                                        if (rbHigh.Visible && rbHigh.Checked)
                                                            arayTmp[1] = 1;
                                                        else if (rbLow.Visible && rbLow.Checked)
                                                            arayTmp[1] = 0;
                                                    }
                                                    else
                                                        arayTmp[1] = 1;
                                                    arayTmp[2] = buff[1];

                                                    if (MS04DeviceTypeList.MS04WithNewTargetTypeButOldCMD.Contains(DeviceType))//MS42
                                                    {

                                                    }
                                                    else
                                                    {
                                                        arayTmp[3] = RENVETOSysPF.GetValueAfterChangeType(buff[2]);
                                                    }

                                                    Array.Copy(buff, 3, arayTmp, 4, 6);

                                                }
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // Panel keys: byte 0 is the key number, and byte 1 is the
                                    // shown number plus the option's offset, as in the read
                                    // request.
                                    List<UVCMD.ControlTargets> tmp = (Myobj as RENVETOButton).KeyTargets;

                                    if (tmp != null && tmp.Count > 0 && tmp.Where(P => P.ID == arayTmp[1]).Count() > 0)
                                    {
                                        UVCMD.ControlTargets temp = tmp.Where(P => P.ID == arayTmp[1]).FirstOrDefault();
                                        if (temp.Type == arayTmp[2] && temp.SubnetID == arayTmp[3] && temp.DeviceID == arayTmp[4] &&
                                            temp.Param1 == arayTmp[5] && temp.Param2 == arayTmp[6] &&
                                            temp.Param3 == arayTmp[7] && temp.Param4 == arayTmp[8])
                                        {
                                            continue;

                                        }
                                    }
                                    arayTmp[0] = ButtonID;

                                    arayTmp[1] = Convert.ToByte(myTagetsView.dgvTarget[0, i].Value.ToString());

                                    if (rb2.Visible && rb2.Checked)
                                    {
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                    }
                                    else if (rbOn.Visible && rbOn.Checked)
                                    {
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                    }
                                    else if (rbL1.Visible && rbL1.Checked)
                                    {
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + 24);
                                    }
                                    else if (rbR2.Visible && rbR2.Checked)
                                    {
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + 48);
                                    }
                                    else if (rbL2.Visible && rbL2.Checked)
                                    {
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + 72);
                                    }
                                    else if (rbLong.Checked && rbLong.Visible)
                                    {
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                    }
                                    else if (rbLongPress.Visible && rbLongPress.Checked)
                                    {
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                    }
                                    else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                                    {
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                    }

                                }
                            }
                            // Skipped rows are not queued, so the save header counts only changed
                            // rows.
                            CsConst.TargetsBuf.Enqueue(arayTmp);

                        }
                        // Runs once, after all rows have been queued.
                        BackGroundSaveTargets();
                    }



                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.ToString());
                }
                btnSave.Enabled = true;
                Cursor.Current = Cursors.Default;

                if (ShowTargetEvent != null)
                    //把读到的目标数据传递到父窗体
                    ShowTargetEvent(myTagetsView.dgvTarget, true);
            }

        }
        private void BackGroundSaveTargets()
        {
            try
            {
                // Builds the save header with the same layout as the read header and shows the
                // modal dialog with mode 5. Byte 8 is 1, and byte 9 is the number of queued rows,
                // which is 0 when every row matched the cache.
                CsConst.MyUPload2DownLists = new List<byte[]>();
                byte[] tmp = new byte[30];
                tmp[0] = SubnetID;
                tmp[1] = DeviceID;
                // Save commands: 0xE002 for panel keys and the E000 dry-contact types, 0xDA1E for
                // logic blocks, 0xD21E for other dry-contact keys, and 0x1CEC for IO modules.
                int getCmd = 0xE002;
                if (Myobj is Logic.LogicBlock)
                {
                    getCmd = 0xDA1E;
                }
                else if (Myobj is MS04Key)
                {
                    getCmd = 0xD21E;
                    #region MyRegion

                    if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(DeviceType))//IO模块
                    {
                        getCmd = 0x1CEC;
                    }
                    else if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//增加干接点总设备数
                    {
                        getCmd = 0xE002;
                    }

                    #endregion

                }
                tmp[2] = Convert.ToByte(getCmd / 256);
                tmp[3] = Convert.ToByte(getCmd % 256);
                tmp[4] = Convert.ToByte(DeviceType / 256);
                tmp[5] = Convert.ToByte(DeviceType % 256);
                tmp[6] = Convert.ToByte(DIndex / 256);
                tmp[7] = Convert.ToByte(DIndex % 256);
                tmp[8] = 1;//保存 00 01 命令0000 保存sql
                tmp[9] = Convert.ToByte(CsConst.TargetsBuf.Count);
                CsConst.MyUPload2DownLists.Add(tmp);

                CsConst.MyUpload2Down = 5;

                FrmDownloadShow fmm = new FrmDownloadShow();
                fmm.ShowDialog();

                btnSave.Enabled = true;
                Cursor.Current = Cursors.Default;

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }



        }
        #endregion

        private void rbCombinationOFF_CheckedChanged(object sender, EventArgs e)
        {
            // Only one radio of each pair is wired. Both radios of a group raise CheckedChanged on
            // a switch, so this one handler sees changes in both directions. While the radio is
            // visible, the change refreshes the targets through cbMode_SelectedIndexChanged, whose
            // mode test finds nothing changed and only rebuilds the grid.
            if (isLoad) return;
            if (rbCombinationOFF.Visible)
                cbMode_SelectedIndexChanged(cbMode, null);
            if (ShowTargetEvent != null)
                //把读到的目标数据传递到父窗体
                ShowTargetEvent(myTagetsView.dgvTarget, true);

        }

        private void rbLongPress_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for the short/long press pair: it refreshes the targets, which switches
            // to KeyOffTargets for dry-contact keys.
            if (isLoad) return;
            if (rbLongPress.Visible)
                cbMode_SelectedIndexChanged(cbMode, null);
            if (ShowTargetEvent != null)
                //把读到的目标数据传递到父窗体
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }

        private void rbLow_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for the Low/High level pair.
            if (isLoad) return;
            if (rbLow.Visible)
                cbMode_SelectedIndexChanged(cbMode, null);
            if (ShowTargetEvent != null)
                //把读到的目标数据传递到父窗体
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }

        private void rbLong_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for the short/long jog pair, whose long option reads targets after 49.
            if (isLoad) return;
            if (rbLong.Visible)
                cbMode_SelectedIndexChanged(cbMode, null);
            if (ShowTargetEvent != null)
                //把读到的目标数据传递到父窗体
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }

        private void rbDryOFF_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for the dry-contact ON/OFF pair.
            if (isLoad) return;
            if (rbDryOFF.Visible)
                cbMode_SelectedIndexChanged(cbMode, null);
            if (ShowTargetEvent != null)
                //把读到的目标数据传递到父窗体
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }

        private void rbR1_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the four press options. A switch raises it for the radio turned off and
            // for the one turned on, so the parent gets the event only for the newly checked
            // radio, while the refresh runs for both.
            if (isLoad) return;
            if (rbR1.Visible && rbL1.Visible && rbR2.Visible && rbL2.Visible)
                cbMode_SelectedIndexChanged(cbMode, null);
            if ((sender as RadioButton).Checked)
            {
                if (ShowTargetEvent != null)
                    //把读到的目标数据传递到父窗体
                    ShowTargetEvent(myTagetsView.dgvTarget, true);
            }
        }

        private void rbOff_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            // Same pattern for the panel ON/OFF pair, whose ON option reads targets after 49.
            if (rbOff.Visible)
                cbMode_SelectedIndexChanged(cbMode, null);
            if (ShowTargetEvent != null)
                //把读到的目标数据传递到父窗体
                ShowTargetEvent(myTagetsView.dgvTarget, true);

        }

        private void rb2_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            // Same pattern for the rb1/rb2 pair; in mode 10 the rb2 refresh also opens the range
            // to 49.
            if (rb2.Visible)
                cbMode_SelectedIndexChanged(cbMode, null);
            if (ShowTargetEvent != null)
                //把读到的目标数据传递到父窗体
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }

        private void btnClock_Click(object sender, EventArgs e)
        {
            try
            {
                // Names the clock form after the panel found by DIndex in CsConst.myPanels. If no
                // panel matches, the exception is swallowed and nothing opens.
                FrmEditClock frm = new FrmEditClock(CsConst.myPanels.Where(P => P.DIndex == DIndex).FirstOrDefault().DeviceName, (RENVETOButton)Myobj, DeviceType, ButtonID, DevicestrIP);
                frm.ShowDialog();
            }
            catch
            {

            }
        }
        /// <summary>
        /// 选择按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void dgvButton_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Maps the selected row to ButtonID and Myobj and shows its targets. The first
                // column holds the key number, and the key with that ID is chosen. MHRCU logic
                // rows use ButtonID 0 and block 0. Logic rows take the block by row index and keep
                // the ButtonID set in cbBlock_SelectedIndexChanged.
                if (cbBlock.Visible && cbBlock.SelectedIndex < 0) return;
                if (isLoad) return;

                // isLoad is set after clearing, so the radio changes made by GetObjectTargetInfo
                // do not call back into cbMode_SelectedIndexChanged.
                myTagetsView.dgvTarget.Rows.Clear();
                isLoad = true;
                if (myDeviceObj is Panel)
                {
                    ButtonID = Convert.ToByte(dgvButton[0, dgvButton.CurrentRow.Index].Value.ToString());
                    Myobj = (myDeviceObj as Panel).PanelKey.Where(P => P.ID == ButtonID).FirstOrDefault();

                }
                else if (myDeviceObj is EnviroPanel)
                {
                    ButtonID = Convert.ToByte(dgvButton[0, dgvButton.CurrentRow.Index].Value.ToString());
                    Myobj = (myDeviceObj as EnviroPanel).MyKeys.Where(P => P.ID == ButtonID).FirstOrDefault();

                }
                else if (myDeviceObj is MS04)//MS04读取开关量
                {
                    ButtonID = Convert.ToByte(dgvButton[0, dgvButton.CurrentRow.Index].Value.ToString());
                    Myobj = (myDeviceObj as MS04).MSKeys.Where(P => P.ID == ButtonID).FirstOrDefault();

                }
                else if (myDeviceObj is MHRCU)
                {
                    if (bytSelectedRcuType == 1)
                    {
                        ButtonID = Convert.ToByte(dgvButton[0, dgvButton.CurrentRow.Index].Value.ToString());
                        Myobj = (myDeviceObj as MHRCU).MSKeys.Where(P => P.ID == ButtonID).FirstOrDefault();

                    }
                    else if (bytSelectedRcuType == 2)
                    {
                        ButtonID = 0;

                        Myobj = (myDeviceObj as MHRCU).myNewLogic.MyDesign[0];

                    }

                }
                else if (myDeviceObj is Logic)
                {
                    Myobj = (myDeviceObj as Logic).MyDesign[dgvButton.CurrentRow.Index];
                }

                GetObjectTargetInfo();


            }
            catch
            {

            }
            isLoad = false;

            // Runs after isLoad is cleared. An empty grid starts a device read, which raises
            // ShowTargetEvent itself; otherwise the cached rows are passed to the parent.
            if (myTagetsView.dgvTarget.RowCount <= 0)
            {
                btnSure_Click(btnSure, null);
            }
            else
            {
                if (ShowTargetEvent != null)
                    //把读到的目标数据传递到父窗体
                    ShowTargetEvent(myTagetsView.dgvTarget, true);
            }

            myTagetsView.setAllControlVisible(false);
        }

        private void RcuTypeTmp_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid and target area become visible on any click. Clicking the type that is
                // already shown then returns.
                dgvButton.Visible = true;
                P5.Visible = true;
                string tags = (sender as Button).Tag.ToString();

                Byte bytTmp = Convert.ToByte(tags);

                if (bytSelectedRcuType == bytTmp)
                    return;

                bytSelectedRcuType = bytTmp;

                for (int i = 0; i < (sender as Button).Parent.Controls.Count; i++)
                {
                    if ((sender as Button).Parent.Controls[i] is Button)
                    {
                        ((sender as Button).Parent.Controls[i] as Button).BackColor = (sender as Button).Parent.BackColor;
                    }
                }
                (sender as Button).BackColor = SystemColors.Highlight;
                MHRCU temp = (MHRCU)myDeviceObj;
                string ip = temp.DevicestrIP;
                // The dialog is given the chosen type as its page argument, which
                // frmMHRCU_TaskEvent4 receives as bytPageID: 1 reads the key modes and 2 reads the
                // logic table.
                FrmDownloadShow frm = new FrmDownloadShow(SubnetID, DeviceID, bytTmp, DeviceType);

                frm.TaskEvent4 += new FrmDownloadShow.TaskDelegate4(frmMHRCU_TaskEvent4);

                frm.ShowDialog();
                dgvButton.Rows.Clear();
                // Type 1 lists the keys with their mode. Type 2 lists 32 remark rows of logic
                // block 0 with the Mode column hidden, and a Remarks array of any other length is
                // replaced by 32 empty slots.
                if (bytSelectedRcuType == 1)
                {
                    clS3.Visible = true;
                    RENVETOSysPF.LoadDrynModeWithDifferentDeviceType(cbMode, DeviceType);
                    string[] CurModes = new string[cbMode.Items.Count];
                    cbMode.Items.CopyTo(CurModes, 0);
                    for (int i = 0; i < temp.MSKeys.Count; i++)
                    {
                        string curMode = DryMode.ConvertorKeyModeToPublicModeGroup(temp.MSKeys[i].Mode, true, CurModes);
                        if (!cbMode.Items.Contains(curMode))
                            curMode = cbMode.Items[0].ToString();
                        object[] obj = new object[] { (i + 1).ToString(), temp.MSKeys[i].Remark, curMode };
                        dgvButton.Rows.Add(obj);
                    }
                }
                else if (bytSelectedRcuType == 2)
                {
                    clS3.Visible = false;
                    int TotalCount = 32;

                    if (temp.myNewLogic.MyDesign[0].Remarks == null ||
                        temp.myNewLogic.MyDesign[0].Remarks.Length != TotalCount)
                        temp.myNewLogic.MyDesign[0].Remarks = new string[TotalCount];
                    for (int i = 0; i < temp.myNewLogic.MyDesign[0].Remarks.Length; i++)
                    {
                        object[] obj = new object[] { (i + 1).ToString(), temp.myNewLogic.MyDesign[0].Remarks[i], "" };
                        dgvButton.Rows.Add(obj);
                    }

                }


                // Loads the targets of the current row of the new list.
                if (dgvButton.RowCount > 0)
                {
                    dgvButton_SelectionChanged(dgvButton, null);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        void frmMHRCU_TaskEvent4(Byte SubnetID, Byte DeviceID, Byte bytPageID, int DeviceType)
        {
            try
            {
                // Page 1 rereads the key modes only when the count is not 24 (20 for the MxRCU
                // types), then sorts them by ID. Page 2 creates the logic object, its one-block
                // design and block 0 if any is missing, then reads the IDs and remarks of table 0,
                // stopping at the first failure.
                int MaxNum = 24;

                if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(DeviceType))
                {
                    MaxNum = 20;
                }
                if (myDeviceObj is MHRCU)
                {
                    MHRCU rcu = (MHRCU)myDeviceObj;
                    if (bytPageID == 1)
                    {
                        if ((rcu.MSKeys == null || rcu.MSKeys.Count != MaxNum))
                        {
                            if (!rcu.readButtonMode())
                                return;

                        }

                        if (rcu.MSKeys != null && rcu.MSKeys.Count > 0)
                            rcu.MSKeys = rcu.MSKeys.OrderBy(P => P.ID).ToList();
                    }
                    else if (bytPageID == 2)
                    {
                        if (rcu.myNewLogic == null)
                            rcu.myNewLogic = new Logic();
                        if (rcu.myNewLogic.MyDesign == null)
                            rcu.myNewLogic.MyDesign = new Logic.LogicBlock[1];
                        if (rcu.myNewLogic.MyDesign[0] == null)
                        {
                            rcu.myNewLogic.MyDesign[0] = new Logic.LogicBlock();
                        }

                        if (!rcu.myNewLogic.readDesignTableIDs(SubnetID, DeviceID, 0, DeviceType))
                            return;

                        if (!rcu.myNewLogic.readTableRemark(SubnetID, DeviceID, 0, DeviceType))
                            return;


                    }
                }


            }
            catch
            {
                return;
            }


        }

        private void cbBlock_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // ButtonID becomes the zero-based block index, which the read and save packets use
                // as block * 20 + row + 1.
                if (isLoad) return;
                isLoad = true;
                ButtonID = Convert.ToByte(cbBlock.SelectedIndex);
                // frmTmp_TaskEvent, which reads the block's table, is subscribed to the dialog.
                // Rows are built from the block's Remarks after the dialog closes, and null
                // entries are stored back as empty strings.
                FrmDownloadShow frm = new FrmDownloadShow();
                frm.TaskEvent += new FrmDownloadShow.BoolTaskDelegate(frmTmp_TaskEvent);
                frm.ShowDialog();
                dgvButton.Rows.Clear();
                for (int i = 0; i < (myDeviceObj as Logic).MyDesign[cbBlock.SelectedIndex].Remarks.Length; i++)
                {
                    if ((myDeviceObj as Logic).MyDesign[cbBlock.SelectedIndex].Remarks[i] == null)
                        (myDeviceObj as Logic).MyDesign[cbBlock.SelectedIndex].Remarks[i] = "";
                    object[] obj = new object[] { (i + 1).ToString(), (myDeviceObj as Logic).MyDesign[cbBlock.SelectedIndex].Remarks[i], "" };
                    dgvButton.Rows.Add(obj);
                }
            }
            catch
            {

            }
            // isLoad is cleared before the selection handling runs, so the target read is not
            // blocked.
            isLoad = false;

            if (dgvButton.RowCount > 0)
            {
                dgvButton_SelectionChanged(dgvButton, null);
            }


        }
        void frmTmp_TaskEvent()
        {
            try
            {
                if (myDeviceObj is Logic)
                {
                    // The block number is the combo index. The remark read runs only after the ID
                    // read succeeds.
                    if (!(myDeviceObj as Logic).readDesignTableIDs(SubnetID, DeviceID, (Byte)cbBlock.SelectedIndex, DeviceType))
                        return;
                    if (!(myDeviceObj as Logic).readTableRemark(SubnetID, DeviceID, (Byte)cbBlock.SelectedIndex, DeviceType))
                        return;
                }
            }
            catch
            {

            }
        }

        private void txtFrm_KeyDown(object sender, KeyEventArgs e)
        {
            // Wired to both range boxes: Enter starts a read. btnSure_Click does not use its
            // arguments, so null is passed for both.
            if (e.KeyCode == Keys.Enter)
            {
                btnSure_Click(null, null);
            }
        }

        private void txtFrm_Leave(object sender, EventArgs e)
        {
            try
            {
                // When HDLPF.IsRightNumStringMode rejects the start against the bounds 1 and the
                // current end, an empty start becomes 1 and any other value is copied to the end
                // box, which takes the focus. A non-numeric end makes Convert.ToInt32 throw, and
                // the check is skipped.
                string str1 = txtFrm.Text;
                int intTo = Convert.ToInt32(txtTo.Text);
                if (HDLPF.IsRightNumStringMode(str1, 1, intTo))
                {
                    txtFrm.SelectionStart = txtFrm.Text.Length;
                }
                else
                {
                    if (txtFrm.Text == null || txtFrm.Text == "")
                    {
                        txtFrm.Text = "1";
                    }
                    else
                    {
                        txtTo.Text = txtFrm.Text;
                        txtTo.Focus();
                        txtTo.SelectionStart = txtTo.Text.Length;
                    }


                }
            }
            catch
            {

            }
        }

        private void txtTo_Leave(object sender, EventArgs e)
        {
            try
            {
                // The end box is replaced by what HDLPF.IsNumStringMode returns for the bounds
                // start and MaxCount. A non-numeric start leaves the end box as typed.
                string str2 = txtTo.Text;
                int intFrom = Convert.ToInt32(txtFrm.Text);
                txtTo.Text = HDLPF.IsNumStringMode(str2, intFrom, MaxCount);
            }
            catch
            {

            }
            txtTo.SelectionStart = txtTo.Text.Length;
        }




        protected override void Dispose(bool disposing)
        {
            // Disposes the container holding the two timers before disposing the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计器生成


        /// <summary>
        /// Layout of the control. The key grid on the left is read-only, selects one full row at a
        /// time and takes remarks of up to 20 characters. On the right sit the range boxes, the
        /// option radios in P4 and the Read and Save buttons above pnlTarget. Typed ranges stay
        /// within two digits, matching the largest MaxCount of 99.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.P1 = new System.Windows.Forms.Panel();
            this.P7 = new System.Windows.Forms.Panel();
            this.dgvButton = new System.Windows.Forms.DataGridView();
            this.clS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P6 = new System.Windows.Forms.Panel();
            this.lbBlock = new System.Windows.Forms.Label();
            this.cbBlock = new System.Windows.Forms.ComboBox();
            this.lbMaxCount = new System.Windows.Forms.Label();
            this.rbLong = new System.Windows.Forms.RadioButton();
            this.rbHigh = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.btnClock = new System.Windows.Forms.Button();
            this.rbOn = new System.Windows.Forms.RadioButton();
            this.rbOff = new System.Windows.Forms.RadioButton();
            this.rbR1 = new System.Windows.Forms.RadioButton();
            this.rbLow = new System.Windows.Forms.RadioButton();
            this.rbLongPress = new System.Windows.Forms.RadioButton();
            this.rbDryON = new System.Windows.Forms.RadioButton();
            this.rbDryOFF = new System.Windows.Forms.RadioButton();
            this.rbL2 = new System.Windows.Forms.RadioButton();
            this.rbR2 = new System.Windows.Forms.RadioButton();
            this.rbShort = new System.Windows.Forms.RadioButton();
            this.rbL1 = new System.Windows.Forms.RadioButton();
            this.rbCombinationON = new System.Windows.Forms.RadioButton();
            this.rbCombinationOFF = new System.Windows.Forms.RadioButton();
            this.P2 = new System.Windows.Forms.Panel();
            this.P5 = new System.Windows.Forms.Panel();
            this.pnlTarget = new System.Windows.Forms.Panel();
            this.P3 = new System.Windows.Forms.Panel();
            this.P8 = new System.Windows.Forms.Panel();
            this.P10 = new System.Windows.Forms.Panel();
            this.btnSure = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.P4 = new System.Windows.Forms.Panel();
            this.P9 = new System.Windows.Forms.Panel();
            this.lbTarget = new System.Windows.Forms.Label();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.txtFrm = new System.Windows.Forms.TextBox();
            this.lbTo = new System.Windows.Forms.Label();
            this.txtTimer = new System.Windows.Forms.Timer(this.components);
            this.SendRemakTimer = new System.Windows.Forms.Timer(this.components);
            this.P1.SuspendLayout();
            this.P7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvButton)).BeginInit();
            this.P6.SuspendLayout();
            this.P2.SuspendLayout();
            this.P5.SuspendLayout();
            this.P3.SuspendLayout();
            this.P8.SuspendLayout();
            this.P10.SuspendLayout();
            this.P4.SuspendLayout();
            this.P9.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.P7);
            this.P1.Controls.Add(this.P6);
            this.P1.Dock = System.Windows.Forms.DockStyle.Left;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(324, 401);
            this.P1.TabIndex = 0;
            // 
            // P7
            // 
            this.P7.Controls.Add(this.dgvButton);
            this.P7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P7.Location = new System.Drawing.Point(0, 30);
            this.P7.Name = "P7";
            this.P7.Size = new System.Drawing.Size(324, 371);
            this.P7.TabIndex = 5;
            // 
            // dgvButton
            // 
            this.dgvButton.AllowUserToAddRows = false;
            this.dgvButton.AllowUserToDeleteRows = false;
            this.dgvButton.AllowUserToResizeColumns = false;
            this.dgvButton.AllowUserToResizeRows = false;
            this.dgvButton.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvButton.BackgroundColor = System.Drawing.Color.White;
            this.dgvButton.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvButton.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvButton.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvButton.ColumnHeadersHeight = 22;
            this.dgvButton.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clS1,
            this.clS2,
            this.clS3});
            this.dgvButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvButton.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvButton.EnableHeadersVisualStyles = false;
            this.dgvButton.Location = new System.Drawing.Point(0, 0);
            this.dgvButton.MultiSelect = false;
            this.dgvButton.Name = "dgvButton";
            this.dgvButton.ReadOnly = true;
            this.dgvButton.RowHeadersVisible = false;
            this.dgvButton.RowTemplate.Height = 30;
            this.dgvButton.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvButton.Size = new System.Drawing.Size(324, 371);
            this.dgvButton.TabIndex = 3;
            this.dgvButton.SelectionChanged += new System.EventHandler(this.dgvButton_SelectionChanged);
            // 
            // clS1
            // 
            this.clS1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clS1.FillWeight = 63.95937F;
            this.clS1.Frozen = true;
            this.clS1.HeaderText = "ID";
            this.clS1.Name = "clS1";
            this.clS1.ReadOnly = true;
            this.clS1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clS1.Width = 36;
            // 
            // clS2
            // 
            this.clS2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.clS2.DefaultCellStyle = dataGridViewCellStyle2;
            this.clS2.FillWeight = 121.2293F;
            this.clS2.HeaderText = "Remark";
            this.clS2.MaxInputLength = 20;
            this.clS2.Name = "clS2";
            this.clS2.ReadOnly = true;
            this.clS2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clS3
            // 
            this.clS3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.clS3.DefaultCellStyle = dataGridViewCellStyle3;
            this.clS3.FillWeight = 114.8112F;
            this.clS3.HeaderText = "Mode";
            this.clS3.Name = "clS3";
            this.clS3.ReadOnly = true;
            this.clS3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clS3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clS3.Width = 120;
            // 
            // P6
            // 
            this.P6.Controls.Add(this.lbBlock);
            this.P6.Controls.Add(this.cbBlock);
            this.P6.Controls.Add(this.lbMaxCount);
            this.P6.Dock = System.Windows.Forms.DockStyle.Top;
            this.P6.Location = new System.Drawing.Point(0, 0);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(324, 30);
            this.P6.TabIndex = 4;
            // 
            // lbBlock
            // 
            this.lbBlock.AutoSize = true;
            this.lbBlock.Location = new System.Drawing.Point(5, 5);
            this.lbBlock.Name = "lbBlock";
            this.lbBlock.Size = new System.Drawing.Size(42, 17);
            this.lbBlock.TabIndex = 1;
            this.lbBlock.Text = "Block:";
            this.lbBlock.Visible = false;
            // 
            // cbBlock
            // 
            this.cbBlock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBlock.FormattingEnabled = true;
            this.cbBlock.Location = new System.Drawing.Point(53, 3);
            this.cbBlock.Name = "cbBlock";
            this.cbBlock.Size = new System.Drawing.Size(241, 23);
            this.cbBlock.TabIndex = 0;
            this.cbBlock.Visible = false;
            this.cbBlock.SelectedIndexChanged += new System.EventHandler(this.cbBlock_SelectedIndexChanged);
            // 
            // lbMaxCount
            // 
            this.lbMaxCount.AutoSize = true;
            this.lbMaxCount.Location = new System.Drawing.Point(306, 7);
            this.lbMaxCount.Name = "lbMaxCount";
            this.lbMaxCount.Size = new System.Drawing.Size(15, 17);
            this.lbMaxCount.TabIndex = 44;
            this.lbMaxCount.Text = "0";
            this.lbMaxCount.Visible = false;
            // 
            // rbLong
            // 
            this.rbLong.AutoSize = true;
            this.rbLong.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbLong.Location = new System.Drawing.Point(138, 5);
            this.rbLong.Name = "rbLong";
            this.rbLong.Size = new System.Drawing.Size(73, 21);
            this.rbLong.TabIndex = 52;
            this.rbLong.TabStop = true;
            this.rbLong.Text = "Long jog";
            this.rbLong.UseVisualStyleBackColor = true;
            this.rbLong.Visible = false;
            this.rbLong.CheckedChanged += new System.EventHandler(this.rbLong_CheckedChanged);
            // 
            // rbHigh
            // 
            this.rbHigh.AutoSize = true;
            this.rbHigh.Location = new System.Drawing.Point(138, 5);
            this.rbHigh.Name = "rbHigh";
            this.rbHigh.Size = new System.Drawing.Size(52, 21);
            this.rbHigh.TabIndex = 57;
            this.rbHigh.TabStop = true;
            this.rbHigh.Text = "High";
            this.rbHigh.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Font = new System.Drawing.Font("Calibri", 10F);
            this.rb1.Location = new System.Drawing.Point(6, 5);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(63, 21);
            this.rb1.TabIndex = 43;
            this.rb1.TabStop = true;
            this.rb1.Text = "Switch";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.Visible = false;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Font = new System.Drawing.Font("Calibri", 10F);
            this.rb2.Location = new System.Drawing.Point(138, 6);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(94, 21);
            this.rb2.TabIndex = 44;
            this.rb2.TabStop = true;
            this.rb2.Text = "Double Click";
            this.rb2.UseVisualStyleBackColor = true;
            this.rb2.Visible = false;
            this.rb2.CheckedChanged += new System.EventHandler(this.rb2_CheckedChanged);
            // 
            // btnClock
            // 
            this.btnClock.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnClock.Location = new System.Drawing.Point(6, 2);
            this.btnClock.Name = "btnClock";
            this.btnClock.Size = new System.Drawing.Size(70, 25);
            this.btnClock.TabIndex = 56;
            this.btnClock.Text = "Set clock";
            this.btnClock.UseVisualStyleBackColor = true;
            this.btnClock.Click += new System.EventHandler(this.btnClock_Click);
            // 
            // rbOn
            // 
            this.rbOn.AutoSize = true;
            this.rbOn.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbOn.Location = new System.Drawing.Point(6, 6);
            this.rbOn.Name = "rbOn";
            this.rbOn.Size = new System.Drawing.Size(44, 21);
            this.rbOn.TabIndex = 46;
            this.rbOn.TabStop = true;
            this.rbOn.Text = "ON";
            this.rbOn.UseVisualStyleBackColor = true;
            this.rbOn.Visible = false;
            // 
            // rbOff
            // 
            this.rbOff.AutoSize = true;
            this.rbOff.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbOff.Location = new System.Drawing.Point(138, 4);
            this.rbOff.Name = "rbOff";
            this.rbOff.Size = new System.Drawing.Size(47, 21);
            this.rbOff.TabIndex = 45;
            this.rbOff.TabStop = true;
            this.rbOff.Text = "OFF";
            this.rbOff.UseVisualStyleBackColor = true;
            this.rbOff.Visible = false;
            this.rbOff.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // 
            // rbR1
            // 
            this.rbR1.AutoSize = true;
            this.rbR1.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbR1.Location = new System.Drawing.Point(6, 5);
            this.rbR1.Name = "rbR1";
            this.rbR1.Size = new System.Drawing.Size(112, 21);
            this.rbR1.TabIndex = 49;
            this.rbR1.TabStop = true;
            this.rbR1.Text = "Left short press";
            this.rbR1.UseVisualStyleBackColor = true;
            this.rbR1.Visible = false;
            this.rbR1.CheckedChanged += new System.EventHandler(this.rbR1_CheckedChanged);
            // 
            // rbLow
            // 
            this.rbLow.AutoSize = true;
            this.rbLow.Location = new System.Drawing.Point(6, 5);
            this.rbLow.Name = "rbLow";
            this.rbLow.Size = new System.Drawing.Size(49, 21);
            this.rbLow.TabIndex = 58;
            this.rbLow.TabStop = true;
            this.rbLow.Text = "Low";
            this.rbLow.UseVisualStyleBackColor = true;
            this.rbLow.CheckedChanged += new System.EventHandler(this.rbLow_CheckedChanged);
            // 
            // rbLongPress
            // 
            this.rbLongPress.AutoSize = true;
            this.rbLongPress.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbLongPress.Location = new System.Drawing.Point(138, 5);
            this.rbLongPress.Name = "rbLongPress";
            this.rbLongPress.Size = new System.Drawing.Size(85, 21);
            this.rbLongPress.TabIndex = 53;
            this.rbLongPress.TabStop = true;
            this.rbLongPress.Text = "Long press";
            this.rbLongPress.UseVisualStyleBackColor = true;
            this.rbLongPress.Visible = false;
            this.rbLongPress.CheckedChanged += new System.EventHandler(this.rbLongPress_CheckedChanged);
            // 
            // rbDryON
            // 
            this.rbDryON.AutoSize = true;
            this.rbDryON.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbDryON.Location = new System.Drawing.Point(6, 5);
            this.rbDryON.Name = "rbDryON";
            this.rbDryON.Size = new System.Drawing.Size(44, 21);
            this.rbDryON.TabIndex = 60;
            this.rbDryON.TabStop = true;
            this.rbDryON.Text = "ON";
            this.rbDryON.UseVisualStyleBackColor = true;
            this.rbDryON.Visible = false;
            // 
            // rbDryOFF
            // 
            this.rbDryOFF.AutoSize = true;
            this.rbDryOFF.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbDryOFF.Location = new System.Drawing.Point(138, 4);
            this.rbDryOFF.Name = "rbDryOFF";
            this.rbDryOFF.Size = new System.Drawing.Size(47, 21);
            this.rbDryOFF.TabIndex = 59;
            this.rbDryOFF.TabStop = true;
            this.rbDryOFF.Text = "OFF";
            this.rbDryOFF.UseVisualStyleBackColor = true;
            this.rbDryOFF.Visible = false;
            this.rbDryOFF.CheckedChanged += new System.EventHandler(this.rbDryOFF_CheckedChanged);
            // 
            // rbL2
            // 
            this.rbL2.AutoSize = true;
            this.rbL2.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbL2.Location = new System.Drawing.Point(138, 37);
            this.rbL2.Name = "rbL2";
            this.rbL2.Size = new System.Drawing.Size(115, 21);
            this.rbL2.TabIndex = 48;
            this.rbL2.TabStop = true;
            this.rbL2.Text = "Right long press";
            this.rbL2.UseVisualStyleBackColor = true;
            this.rbL2.Visible = false;
            this.rbL2.CheckedChanged += new System.EventHandler(this.rbR1_CheckedChanged);
            // 
            // rbR2
            // 
            this.rbR2.AutoSize = true;
            this.rbR2.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbR2.Location = new System.Drawing.Point(6, 37);
            this.rbR2.Name = "rbR2";
            this.rbR2.Size = new System.Drawing.Size(120, 21);
            this.rbR2.TabIndex = 50;
            this.rbR2.TabStop = true;
            this.rbR2.Text = "Right short press";
            this.rbR2.UseVisualStyleBackColor = true;
            this.rbR2.Visible = false;
            this.rbR2.CheckedChanged += new System.EventHandler(this.rbR1_CheckedChanged);
            // 
            // rbShort
            // 
            this.rbShort.AutoSize = true;
            this.rbShort.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbShort.Location = new System.Drawing.Point(6, 5);
            this.rbShort.Name = "rbShort";
            this.rbShort.Size = new System.Drawing.Size(88, 21);
            this.rbShort.TabIndex = 51;
            this.rbShort.TabStop = true;
            this.rbShort.Text = "Short press";
            this.rbShort.UseVisualStyleBackColor = true;
            this.rbShort.Visible = false;
            // 
            // rbL1
            // 
            this.rbL1.AutoSize = true;
            this.rbL1.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbL1.Location = new System.Drawing.Point(138, 5);
            this.rbL1.Name = "rbL1";
            this.rbL1.Size = new System.Drawing.Size(107, 21);
            this.rbL1.TabIndex = 47;
            this.rbL1.TabStop = true;
            this.rbL1.Text = "Left long press";
            this.rbL1.UseVisualStyleBackColor = true;
            this.rbL1.Visible = false;
            this.rbL1.CheckedChanged += new System.EventHandler(this.rbR1_CheckedChanged);
            // 
            // rbCombinationON
            // 
            this.rbCombinationON.AutoSize = true;
            this.rbCombinationON.Location = new System.Drawing.Point(6, 5);
            this.rbCombinationON.Name = "rbCombinationON";
            this.rbCombinationON.Size = new System.Drawing.Size(44, 21);
            this.rbCombinationON.TabIndex = 54;
            this.rbCombinationON.TabStop = true;
            this.rbCombinationON.Text = "ON";
            this.rbCombinationON.UseVisualStyleBackColor = true;
            // 
            // rbCombinationOFF
            // 
            this.rbCombinationOFF.AutoSize = true;
            this.rbCombinationOFF.Location = new System.Drawing.Point(138, 6);
            this.rbCombinationOFF.Name = "rbCombinationOFF";
            this.rbCombinationOFF.Size = new System.Drawing.Size(47, 21);
            this.rbCombinationOFF.TabIndex = 55;
            this.rbCombinationOFF.TabStop = true;
            this.rbCombinationOFF.Text = "OFF";
            this.rbCombinationOFF.UseVisualStyleBackColor = true;
            this.rbCombinationOFF.CheckedChanged += new System.EventHandler(this.rbCombinationOFF_CheckedChanged);
            // 
            // P2
            // 
            this.P2.Controls.Add(this.P5);
            this.P2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P2.Location = new System.Drawing.Point(324, 0);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(696, 401);
            this.P2.TabIndex = 1;
            // 
            // P5
            // 
            this.P5.Controls.Add(this.pnlTarget);
            this.P5.Controls.Add(this.P3);
            this.P5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P5.Location = new System.Drawing.Point(0, 0);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(696, 401);
            this.P5.TabIndex = 59;
            // 
            // pnlTarget
            // 
            this.pnlTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTarget.Location = new System.Drawing.Point(0, 30);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.Size = new System.Drawing.Size(696, 371);
            this.pnlTarget.TabIndex = 60;
            // 
            // P3
            // 
            this.P3.Controls.Add(this.P8);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 0);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(696, 30);
            this.P3.TabIndex = 0;
            // 
            // P8
            // 
            this.P8.Controls.Add(this.P10);
            this.P8.Controls.Add(this.P4);
            this.P8.Controls.Add(this.P9);
            this.P8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P8.Location = new System.Drawing.Point(0, 0);
            this.P8.Name = "P8";
            this.P8.Size = new System.Drawing.Size(696, 30);
            this.P8.TabIndex = 0;
            // 
            // P10
            // 
            this.P10.Controls.Add(this.btnSure);
            this.P10.Controls.Add(this.btnSave);
            this.P10.Dock = System.Windows.Forms.DockStyle.Left;
            this.P10.Location = new System.Drawing.Point(553, 0);
            this.P10.Name = "P10";
            this.P10.Size = new System.Drawing.Size(152, 30);
            this.P10.TabIndex = 63;
            // 
            // btnSure
            // 
            this.btnSure.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSure.Location = new System.Drawing.Point(2, 2);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(70, 25);
            this.btnSure.TabIndex = 12;
            this.btnSure.Text = "Read";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSave.Location = new System.Drawing.Point(76, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 25);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // P4
            // 
            this.P4.AutoScroll = true;
            this.P4.Controls.Add(this.rbL2);
            this.P4.Controls.Add(this.rbLong);
            this.P4.Controls.Add(this.rbR1);
            this.P4.Controls.Add(this.rbLow);
            this.P4.Controls.Add(this.rb2);
            this.P4.Controls.Add(this.rbR2);
            this.P4.Controls.Add(this.rbL1);
            this.P4.Controls.Add(this.rbLongPress);
            this.P4.Controls.Add(this.rbOn);
            this.P4.Controls.Add(this.rbShort);
            this.P4.Controls.Add(this.rbCombinationOFF);
            this.P4.Controls.Add(this.rb1);
            this.P4.Controls.Add(this.rbOff);
            this.P4.Controls.Add(this.rbDryON);
            this.P4.Controls.Add(this.rbCombinationON);
            this.P4.Controls.Add(this.rbDryOFF);
            this.P4.Controls.Add(this.rbHigh);
            this.P4.Controls.Add(this.btnClock);
            this.P4.Dock = System.Windows.Forms.DockStyle.Left;
            this.P4.Location = new System.Drawing.Point(281, 0);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(272, 30);
            this.P4.TabIndex = 62;
            this.P4.Visible = false;
            // 
            // P9
            // 
            this.P9.Controls.Add(this.lbTarget);
            this.P9.Controls.Add(this.txtTo);
            this.P9.Controls.Add(this.txtFrm);
            this.P9.Controls.Add(this.lbTo);
            this.P9.Dock = System.Windows.Forms.DockStyle.Left;
            this.P9.Location = new System.Drawing.Point(0, 0);
            this.P9.Name = "P9";
            this.P9.Size = new System.Drawing.Size(281, 30);
            this.P9.TabIndex = 0;
            // 
            // lbTarget
            // 
            this.lbTarget.AutoSize = true;
            this.lbTarget.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTarget.Location = new System.Drawing.Point(10, 6);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Size = new System.Drawing.Size(103, 17);
            this.lbTarget.TabIndex = 7;
            this.lbTarget.Text = "Target no.(1-99):";
            // 
            // txtTo
            // 
            this.txtTo.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtTo.Location = new System.Drawing.Point(242, 1);
            this.txtTo.MaxLength = 2;
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(35, 24);
            this.txtTo.TabIndex = 11;
            this.txtTo.Text = "1";
            this.txtTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFrm_KeyDown);
            this.txtTo.Leave += new System.EventHandler(this.txtTo_Leave);
            // 
            // txtFrm
            // 
            this.txtFrm.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtFrm.Location = new System.Drawing.Point(183, 1);
            this.txtFrm.MaxLength = 2;
            this.txtFrm.Name = "txtFrm";
            this.txtFrm.Size = new System.Drawing.Size(35, 24);
            this.txtFrm.TabIndex = 10;
            this.txtFrm.Text = "1";
            this.txtFrm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFrm_KeyDown);
            this.txtFrm.Leave += new System.EventHandler(this.txtFrm_Leave);
            // 
            // lbTo
            // 
            this.lbTo.AutoSize = true;
            this.lbTo.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTo.Location = new System.Drawing.Point(224, 4);
            this.lbTo.Name = "lbTo";
            this.lbTo.Size = new System.Drawing.Size(12, 17);
            this.lbTo.TabIndex = 9;
            this.lbTo.Text = "-";
            // 
            // txtTimer
            // 
            this.txtTimer.Interval = 2000;
            this.txtTimer.Tick += new System.EventHandler(this.txtTimer_Tick);
            // 
            // SendRemakTimer
            // 
            this.SendRemakTimer.Interval = 2000;
            this.SendRemakTimer.Tick += new System.EventHandler(this.SendRemakTimer_Tick);
            // 
            // UserControlDeviceControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "UserControlDeviceControl";
            this.Size = new System.Drawing.Size(1020, 401);
            this.Load += new System.EventHandler(this.UserKeyControl_Load);
            this.P1.ResumeLayout(false);
            this.P7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvButton)).EndInit();
            this.P6.ResumeLayout(false);
            this.P6.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P5.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.P8.ResumeLayout(false);
            this.P10.ResumeLayout(false);
            this.P4.ResumeLayout(false);
            this.P4.PerformLayout();
            this.P9.ResumeLayout(false);
            this.P9.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
