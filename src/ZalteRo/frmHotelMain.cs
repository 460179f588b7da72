/*
 * Provides the Windows Forms editor for one hotel host device, kept in a HotelModule. The
 * constructor takes the subnet and device IDs from the device name. Load fills the combo boxes
 * from INI text, wires the input handlers and removes tabs the device type lacks; Shown then adds
 * the overlay editors and fills the form from the module or from a read, depending on the edit
 * mode. bIsReading is set while controls are filled programmatically, so value handlers write
 * nothing back. The five logic editors write their conditions into myHotelLogicTmp, and the
 * dgDeviceList row layout decides both the used-channel list and how an enable flag maps back to
 * the module's lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ServiceModel;
using System.Diagnostics;
using NPOI.HSSF.UserModel;
using NPOI.SS;
using NPOI.SS.Formula.Eval;

namespace ZalteRo
{
    public partial class frmHotelMain : Form
    {
        /// <summary>
        /// Keeps the module and name, then derives the bus address from the name: the text before
        /// the first backslash is split on '-', so "1-20\Room" gives bytSubID 1 and bytDevID 20.
        /// byte.Parse throws on a non-numeric part or a value above 255, and nothing here catches
        /// it, so a malformed name makes construction fail.
        /// </summary>
        public frmHotelMain(HotelModule tmpHotelModule, string strName, int intDeviceType,int intDIndex)
        {
            InitializeComponent();
            myHotelModule = tmpHotelModule;
            mystrName = strName;
            // The strName parameter is reused to hold only the address part; the full name stays
            // in mystrName for the status label and the window title.
            strName = mystrName.Split('\\')[0].ToString();
            bytSubID = byte.Parse(strName.Split('-')[0]);
            bytDevID = byte.Parse(strName.Split('-')[1]);
            mywdDeviceType = intDeviceType;
            myintDIndex = intDIndex;
            tsl31.Text = mystrName;
            this.Text = mystrName;
        }

        private void frmHotelMain_Load(object sender, EventArgs e)
        {
            // Enables dropping onto the channel grid before the rest of the form is set up.
            DgChns.AllowDrop = true;
            InitialFormCtrlsTextOrItems();
        }

        /// <summary>
        /// 初始化文本或者下拉框的值
        /// </summary>
        private void InitialFormCtrlsTextOrItems()
        {
            try
            {
                // Raised so that handlers fired by filling items and attaching controls below do
                // not write back into the module; the flag is cleared after the catch, so it is
                // reset even when a step throws.
                bIsReading = true;
                // Device types with 120 dry channels get the first key column merged across rows
                // in dgvKey.
                if(HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(mywdDeviceType))
                {
                    dgvKey.MergeColumnNames.Add(clK1.Name.ToString());
                }
                clInputType.Items.Clear();
                clInputType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99571", ""));
                clInputType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99572", ""));
                cboAlarmType.Items.Clear();
                // Each of these loops builds INI keys by appending the index to a fixed prefix, so
                // prefix "0311" with i = 0..2 reads keys "03110", "03111" and "03112"; a missing
                // key yields an empty item, and item order follows the key order.
                for (int i = 0; i < 3; i++)
                {
                    cboAlarmType.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0311" + i, ""));
                }

                cboCardType.Items.Clear();
                for (int i = 0; i < 3; i++)
                {
                    cboCardType.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0312" + i, ""));
                }

                // Device types whose dry-output brightness has a range show the min and max
                // columns in place of the single LED column.
                if (HotelHostDeviceTypeList.HotelHostDryOutBrightnessWithRange.Contains(mywdDeviceType))
                {
                    clLed.Visible = false;
                    clMax.Visible = true;
                    clMin.Visible = true;
                }

                cbLED.Items.Clear();
                for (int i = 0; i < 6; i++)
                {
                    cbLED.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0027" + i, ""));
                }
                // Selecting index 0 here happens while bIsReading is set, so any change handler on
                // cbLED sees a read in progress.
                cbLED.SelectedIndex = 0;

                clACType.Items.Clear();
                for (int i = 0; i < 3; i++)
                {
                    clACType.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0343" + i, ""));
                }

                cbPanleType.Items.Clear();
                cbPanleType.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "03490", ""));
                cbPanleType.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "03491", ""));

                cbSleepMode.Items.Clear();
                for (int i = 0; i < 3; i++)
                {
                    cbSleepMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0350" + i, ""));
                }

                cbCloseBacklight.Items.Clear();
                for (int i = 0; i < 3; i++)
                {
                    cbCloseBacklight.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0351" + i, ""));
                }
                cbBalcony.Items.Clear();
                cbBalcony.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "03520", ""));
                cbBalcony.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "03521", ""));
                cbCard1.Items.Clear();
                cbCard1.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "03540", ""));
                cbCard1.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "03541", ""));

                cbRestrore.Items.Clear();
                // Each item joins two INI texts with numbers: for i = 1..3 the restore entries
                // carry 29, 30 and 31 (28 + i), and the cycle entries below carry 21, 22 and 23
                // (20 + i).
                for (int i = 1; i < 4; i++)
                {
                    cbRestrore.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "99287", "") + i + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99582", "") + (28 + i) + ")");
                }

                cbCycle.Items.Clear();
                for (int i = 1; i < 4; i++)
                {
                    cbCycle.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "99286", "") + i + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99582", "") + (20 + i) + ")");
                }
                
               

                // The IP, router and mask editors share one handler, so a change in any of the
                // three goes through the same update path.
                txtIP.UserControlValueChanged += new IPAddressNew.TextBoxChangedHandle(txtIP_UserControlValueChanged);
                txtRouter.UserControlValueChanged += new IPAddressNew.TextBoxChangedHandle(txtIP_UserControlValueChanged);
                txtMask.UserControlValueChanged += new IPAddressNew.TextBoxChangedHandle(txtIP_UserControlValueChanged);
                // The AC type and AC count columns show only for device types in the logic list,
                // the same test that keeps or removes the logic and ECO tabs below.
                clACType.Visible = HotelHostDeviceTypeList.HotelHostHasLogicDeviceTypeList.Contains(mywdDeviceType);
                clControlACNum.Visible = HotelHostDeviceTypeList.HotelHostHasLogicDeviceTypeList.Contains(mywdDeviceType);


                #region 设备编辑界面
                // Clears the logic panels before the logic editors are docked into them.
                RENVETOSysPF.DisposePanel(PnlLogic1);
                RENVETOSysPF.DisposePanel(PnlLogic2);
                RENVETOSysPF.DisposePanel(PnlLogic3);
                RENVETOSysPF.DisposePanel(PnlLogic4);
                RENVETOSysPF.DisposePanel(PnlLogic4);

                // Fill docking makes each logic editor take up its whole panel once it is added
                // below.
                UserHotelLogic1.Dock = DockStyle.Fill;
                UserHotelLogic2.Dock = DockStyle.Fill;
                UserHotelLogic3.Dock = DockStyle.Fill;
                UserHotelLogic4.Dock = DockStyle.Fill;
                UserHotelLogic5.Dock = DockStyle.Fill;
                
                // Each editor raises two events: a type change, which stores the condition type,
                // and a value change, which stores the condition data; the handler pairs are
                // numbered to match the editors 1 to 5.
                UserHotelLogic1.UserControlValueChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic1_UserControlValueChanged);
                UserHotelLogic1.UserControlTypeChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic1_UserControlTypeChanged);
                UserHotelLogic2.UserControlValueChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic2_UserControlValueChanged);
                UserHotelLogic2.UserControlTypeChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic2_UserControlTypeChanged);
                UserHotelLogic3.UserControlValueChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic3_UserControlValueChanged);
                UserHotelLogic3.UserControlTypeChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic3_UserControlTypeChanged);
                UserHotelLogic4.UserControlValueChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic4_UserControlValueChanged);
                UserHotelLogic4.UserControlTypeChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic4_UserControlTypeChanged);
                UserHotelLogic5.UserControlValueChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic5_UserControlValueChanged);
                UserHotelLogic5.UserControlTypeChanged += new UserHotelLogic.TextChangedEventHandler(UserHotelLogic5_UserControlTypeChanged);
                
                // Editor n goes into panel n, so the editor numbering and the condition numbering
                // in myHotelLogicTmp stay aligned.
                PnlLogic1.Controls.Add(UserHotelLogic1);
                PnlLogic2.Controls.Add(UserHotelLogic2);
                PnlLogic3.Controls.Add(UserHotelLogic3);
                PnlLogic4.Controls.Add(UserHotelLogic4);
                PnlLogic5.Controls.Add(UserHotelLogic5);
                #endregion
                #region
                // Every numeric text box below gets the same shared KeyPress and KeyUp handlers
                // from HDLPF, so they all filter keys in the same way.
                txtCustomScene1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtCustomScene1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtCustomScene3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtCustomScene3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtCustomScene5.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtCustomScene5.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtCustomScene2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtCustomScene2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtCustomScene4.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtCustomScene4.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtCustomScene6.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtCustomScene6.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtDelay.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtDelay.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtSleepDelay.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtSleepDelay.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtBusSleepGroup.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtBusSleepGroup.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtSleepScene1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtSleepScene1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtSleepScene2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtSleepScene2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtSleepScene3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtSleepScene3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtKeyM1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtKeyM1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtKeyM2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtKeyM2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtKeyM3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtKeyM3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtKeyM4.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtKeyM4.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtKeyN1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtKeyN1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtKeyN2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtKeyN2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtKeyN3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtKeyN3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtKeyN4.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtKeyN4.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtCard1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtCard1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtCard2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtCard2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtCard3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtCard3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtCard4.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtCard4.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtCard5.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtCard5.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtAC1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtAC1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtAC2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtAC2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtAC3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtAC3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtAC4.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtAC4.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtBalcony1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtBalcony1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtBalcony2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtBalcony2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtBalcony3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtBalcony3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtCycle1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtCycle1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtCycle2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtCycle2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtCycle3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtCycle3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtCycle4.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtCycle4.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                txtCycle5.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
                txtCycle5.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
                #endregion

                // Tabs are removed, not hidden, so later code that looks up these pages must allow
                // for them being absent for some device types.
                if (!HotelHostDeviceTypeList.HotelHostWithDoorBellSetting.Contains(mywdDeviceType))
                {
                    tabHotel.TabPages.Remove(tabDoorbell);
                }

                // Devices without logic support lose both the logic tab and the ECO tab.
                if (!HotelHostDeviceTypeList.HotelHostHasLogicDeviceTypeList.Contains(mywdDeviceType))
                {
                    tabHotel.TabPages.Remove(tabLogic);
                    tabHotel.TabPages.Remove(TabECO);
                }

                // Devices without dry contacts lose the dry tab and the min-value controls beside
                // it.
                if (HotelHostDeviceTypeList.HotelHostWithoutDryDeviceTypeList.Contains(mywdDeviceType))
                {
                    lbMin.Visible = false;
                    sbMin.Visible = false;
                    lbv4.Visible = false;
                    tabHotel.TabPages.Remove(tabDry);
                }
            }
            catch
            { }
            // Cleared outside the try, so controls filled during a failed setup still end with
            // reads turned off.
            bIsReading = false;
        }

        /// <summary>
        /// 用户编辑界面的值改变的时候
        /// </summary>
        private void UserHotelLogic5_UserControlTypeChanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike the value handler below, this one does not test bIsReading, so a type
                // change is written to myHotelLogicTmp and marks it for saving even while a logic
                // is being shown; when no logic is selected the change is dropped.
                if (myHotelLogicTmp != null)
                {
                    myHotelLogicTmp.bytLogicCondition5Type = UserHotelLogic5.bytLogicType;
                    myHotelLogicTmp.isSaveLogic = true;
                }

            }
            catch { }
        }
        /// <summary>
        /// 用户编辑界面的值改变的时候
        /// </summary>
        private void UserHotelLogic5_UserControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading) return;   // a logic being shown (showLogicCondition) changes nothing
                if (myHotelLogicTmp != null)
                {
                    // The editor's data array reference is stored as condition 5's value, and
                    // isSaveLogic marks the logic for writing.
                    myHotelLogicTmp.bytCondition5Value = UserHotelLogic5.arayData;
                    myHotelLogicTmp.isSaveLogic = true;
                }

            }
            catch { }

        }

        /// <summary>
        /// Same as the editor 5 type handler, for condition 4: it stores the type with no
        /// bIsReading test and sets isSaveLogic.
        /// </summary>
        private void UserHotelLogic4_UserControlTypeChanged(object sender, EventArgs e)
        {
            try
            {
                if (myHotelLogicTmp != null)
                {
                    myHotelLogicTmp.bytLogicCondition4Type = UserHotelLogic4.bytLogicType;
                    myHotelLogicTmp.isSaveLogic = true;
                }

            }
            catch { }
        }
        /// <summary>
        /// 用户编辑界面的值改变的时候
        /// </summary>
        private void UserHotelLogic4_UserControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading) return;   // a logic being shown (showLogicCondition) changes nothing
                if (myHotelLogicTmp != null)
                {
                    // Stores editor 4's data as condition 4's value and marks the logic for
                    // saving.
                    myHotelLogicTmp.bytCondition4Value = UserHotelLogic4.arayData;
                    myHotelLogicTmp.isSaveLogic = true;
                }

            }
            catch { }

        }

        /// <summary>
        /// Stores editor 3's logic type into condition 3 and marks the logic for saving, with no
        /// bIsReading test.
        /// </summary>
        private void UserHotelLogic3_UserControlTypeChanged(object sender, EventArgs e)
        {
            try
            {
                if (myHotelLogicTmp != null)
                {
                    myHotelLogicTmp.bytLogicCondition3Type = UserHotelLogic3.bytLogicType;
                    myHotelLogicTmp.isSaveLogic = true;
                }

            }
            catch { }
        }

        /// <summary>
        /// 用户编辑界面的值改变的时候
        /// </summary>
        private void UserHotelLogic3_UserControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading) return;   // a logic being shown (showLogicCondition) changes nothing
                if (myHotelLogicTmp != null)
                {
                    // Stores editor 3's data as condition 3's value and marks the logic for
                    // saving.
                    myHotelLogicTmp.bytCondition3Value = UserHotelLogic3.arayData;
                    myHotelLogicTmp.isSaveLogic = true;
                }

            }
            catch { }

        }

        /// <summary>
        /// Stores editor 2's logic type into condition 2 and marks the logic for saving, with no
        /// bIsReading test.
        /// </summary>
        private void UserHotelLogic2_UserControlTypeChanged(object sender, EventArgs e)
        {
            try
            {
                if (myHotelLogicTmp != null)
                {
                    myHotelLogicTmp.bytLogicCondition2Type = UserHotelLogic2.bytLogicType;
                    myHotelLogicTmp.isSaveLogic = true;
                }

            }
            catch { }
        }
        /// <summary>
        /// 用户编辑界面的值改变的时候
        /// </summary>
        private void UserHotelLogic2_UserControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading) return;   // a logic being shown (showLogicCondition) changes nothing
                if (myHotelLogicTmp != null)
                {
                    // Stores editor 2's data as condition 2's value and marks the logic for
                    // saving.
                    myHotelLogicTmp.bytCondition2Value = UserHotelLogic2.arayData;
                    myHotelLogicTmp.isSaveLogic = true;
                }

            }
            catch { }

        }

        /// <summary>
        /// 用户编辑界面的值改变的时候
        /// </summary>
        private void UserHotelLogic1_UserControlTypeChanged(object sender, EventArgs e)
        {
            try
            {
                if (myHotelLogicTmp != null)
                {
                    // Stores editor 1's logic type into condition 1 and marks the logic for
                    // saving, even while bIsReading is set.
                    myHotelLogicTmp.bytLogicCondition1Type = UserHotelLogic1.bytLogicType;
                    myHotelLogicTmp.isSaveLogic = true;
                }

            }
            catch { }
        }
        /// <summary>
        /// 用户编辑界面的值改变的时候
        /// </summary>
        private void UserHotelLogic1_UserControlValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading) return;   // a logic being shown (showLogicCondition) changes nothing
                if (myHotelLogicTmp != null)
                {
                    // Stores editor 1's data as condition 1's value and marks the logic for
                    // saving.
                    myHotelLogicTmp.bytCondition1Value = UserHotelLogic1.arayData;
                    myHotelLogicTmp.isSaveLogic = true;
                }

            }
            catch { }
        }

        /// <summary>
        /// Shared by the IP, router and mask editors; a change made by the user passes on to
        /// UpdateOtherInformationIfChangesFromForm, while changes made while filling the form are
        /// ignored.
        /// </summary>
        private void txtIP_UserControlValueChanged(object sender, IPAddressNew.TextChangeEventArgs e)
        {
            try
            {
                if (bIsReading) return;
                UpdateOtherInformationIfChangesFromForm();
            }
            catch
            { }
        }

        /// <summary>
        /// Runs after Load, so the combo items and tabs exist before the overlay editors are added
        /// and data is shown.
        /// </summary>
        private void frmHotelMain_Shown(object sender, EventArgs e)
        {
            try
            {
                SetCtrlsVisbleWithDifferentDeviceType();

                // Edit mode 0 builds the device grid from the module already in memory; mode 1
                // works page by page; any other mode only sets up the controls.
                if (CsConst.MyEditMode == 0)
                {
                    LoadBasicInformationToForm();
                }
                else if (CsConst.MyEditMode == 1)
                {
                    // Page numbers are 1-based, while MyRead2UpFlags is indexed from 0, hence the
                    // minus one.
                    MyActivePage = 1;
                    // A page not yet read triggers tsbDown_Click(0); a page already read is only
                    // redisplayed from the module.
                    if (!myHotelModule.MyRead2UpFlags[MyActivePage - 1])
                    {
                        tsbDown_Click(0);
                    }
                    else
                    {
                        UpdateDisplayInformationAccordingly(null, null);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Must run once, from Shown: each call creates new remark, key-type and series editors and
        /// attaches their handlers again.
        /// </summary>
        private void SetCtrlsVisbleWithDifferentDeviceType()
        {
            if (myHotelModule == null) return;
            // The scene and delay editors are placed inside their grids and start hidden, so they
            // can be shown over a cell when it is edited.
            DgChns.Controls.Add(txtScene);
            txtScene.Visible = false;
            txtDryDelay.UserControlTextChanged += new TimeText.TextChangedEventHandler(txtDryDelay_TextChanged);
            dgvKey.Controls.Add(txtDryDelay);
            txtDryDelay.Visible = false;

            // The dry-mode column items depend on the device type and are loaded before any rows
            // use them.
            RENVETOSysPF.LoadDrynModeWithDifferentDeviceType(clK3, mywdDeviceType);

            // These three editors are created here, not in the designer, and are added to the
            // button grid as overlays.
            txtKeyRemark = new TextBox();
            dgButton.Controls.Add(txtKeyRemark);

            cbKeyType = new ComboBox();
            // The key-type choices depend on the device type, and DropDownList limits input to
            // those choices.
            RENVETOSysPF.LoadButtonModeWithDifferentDeviceType(cbKeyType, mywdDeviceType);
            cbKeyType.DropDownStyle = ComboBoxStyle.DropDownList;
            dgButton.Controls.Add(cbKeyType);

            txtSeries = new TimeText(".");
            dgButton.Controls.Add(txtSeries);

            cbKeyType.SelectedIndexChanged += new EventHandler(cbKeyType_SelectedIndexChanged);
            txtKeyRemark.TextChanged += new EventHandler(txtKeyRemark_TextChanged);
            txtSeries.UserControlTextChanged += new TimeText.TextChangedEventHandler(txtSeries_TextChanged);

            // Calls setAllVisble with false once all overlays are in place.
            setAllVisble(false);
        }

        /// <summary>
        /// 重新根据用户数据，加载界面。
        /// </summary>
        private void LoadBasicInformationToForm()
        {
            try
            {
                // The selected row is remembered before the grid is cleared, so the same index can
                // be selected again after the rebuild.
                int iCurrentRowIndex = -1;
                if (dgDeviceList.CurrentCell != null) iCurrentRowIndex = dgDeviceList.CurrentCell.RowIndex;

                bIsReading = true;
                // When there is no module this returns with bIsReading still set, because the
                // reset at the end is skipped.
                if (myHotelModule == null) return;

                dgDeviceList.Rows.Clear();

                // A missing doorbell or device list is created empty, so the rows below can always
                // be built.
                if (myHotelModule.hotelDoorbell == null) myHotelModule.hotelDoorbell = new HotelModule.Doorbell();
                // Row 0 is always the doorbell: it gets the enable value, is then made zero height
                // and has its cells replaced.
                object[] objData = new object[] { "" ,myHotelModule.hotelDoorbell.Enable 
                    ,"","","","","",""
                };
                dgDeviceList.Rows.Add(objData);
                dgDeviceList.Rows[0].Height = 0;
                //屏蔽单击某行
                for (int j = 0; j < 8; j++)
                {
                    // Each of the 8 cells in row 0 becomes a read-only blank text cell in white on
                    // white, so the row can't be clicked and shows nothing. Its enable cell then
                    // holds "", not a bool, so iniUseChannel skips the doorbell row.
                    dgDeviceList.Rows[0].Cells[j].ReadOnly = true;
                    DataGridViewCell dgcellTmp = new DataGridViewTextBoxCell();
                    dgcellTmp.Style.BackColor = Color.Wheat;
                    dgcellTmp.Value = "";
                    dgcellTmp.Style.BackColor = Color.White;
                    dgDeviceList.Rows[0].Cells[j] = dgcellTmp;
                    dgDeviceList.Rows[0].Cells[j].Style.ForeColor = Color.White;
                    dgDeviceList.Rows[0].Cells[j].Style.SelectionBackColor = Color.White;
                    dgDeviceList.Rows[0].Cells[j].Style.SelectionForeColor = Color.White;
                }
                // Grid columns: 0 label, 1 enable, 2 remark, 3 to 7 channel numbers. AC rows take
                // ModesAndFan items 4, 3, 2, 0 and 1 into columns 3 to 7, labelled "1-", "2-" and
                // so on plus ControlTypeList[1].
                if (myHotelModule.AcLists == null) myHotelModule.AcLists = new List<HotelModule.AC>();
                byte byNum = 1;
                foreach (HotelModule.AC acItem in myHotelModule.AcLists)
                {
                    objData = new object[] { byNum.ToString() + "-" + ControlTypeList[1],acItem.Enable, 
                    acItem.Remark,acItem.ModesAndFan[4],acItem.ModesAndFan[3],acItem.ModesAndFan[2],acItem.ModesAndFan[0],acItem.ModesAndFan[1]};
                    dgDeviceList.Rows.Add(objData);
                    byNum++;
                }

                // Curtain rows fill columns 3 to 5 with "-", column 6 with FardwardAndBackWard[1]
                // and column 7 with FardwardAndBackWard[0]; numbering restarts at 1 for each
                // device kind.
                if (myHotelModule.ExistedCurtains == null) myHotelModule.ExistedCurtains = new List<HotelModule.Curtain>();
                byNum = 1;
                foreach (HotelModule.Curtain curtainItem in myHotelModule.ExistedCurtains)
                {
                    objData = new object[] { byNum.ToString() + "-" + ControlTypeList[2],curtainItem.Enable, 
                    curtainItem.Remark,"-","-","-",curtainItem.FardwardAndBackWard[1],curtainItem.FardwardAndBackWard[0]};
                    dgDeviceList.Rows.Add(objData);
                    byNum++;
                }

                // Fan rows have "-" in columns 3 to 6 and only FanRelay[0] in column 7.
                if (myHotelModule.FanList == null) myHotelModule.FanList = new List<HotelModule.Fan>();
                byNum = 1;
                foreach (HotelModule.Fan fanItem in myHotelModule.FanList)
                {
                    objData = new object[] { byNum.ToString() + "-" + ControlTypeList[3],fanItem.Enable, 
                    fanItem.Remark,"-","-","-","-",fanItem.FanRelay[0]};
                    dgDeviceList.Rows.Add(objData);
                    byNum++;
                }


                // Rebuilt after every grid load, so the used-channel list always matches the rows
                // just shown.
                iniUseChannel();

                // The saved index is applied to the new rows; a grid that now has fewer rows makes
                // this throw, and the catch below resets bIsReading.
                if(iCurrentRowIndex!=-1)dgDeviceList.Rows[iCurrentRowIndex].Selected  = true;

            }
            catch
            { bIsReading = false; }
            bIsReading = false;
        }

        /// <summary>
        /// Collects the distinct channel numbers used by enabled rows of dgDeviceList. Example: an
        /// enabled AC row with 5, 6, 7, 0, 0 in columns 3 to 7 adds 5, 6 and 7; a disabled row adds
        /// nothing.
        /// </summary>
        private void iniUseChannel()
        {
            try
            {
                // Replaced with a new list on each call, not cleared, so no channels remain from
                // the previous rows.
                myHotelModule.UsedChnByOtherLoadType = new List<byte>();
                for (int i = 0; i < dgDeviceList.RowCount; i++)
                {
                    // Enable values are compared as text, so a bool true ("True") matches and the
                    // blank doorbell cell does not. A null cell value throws here, and the empty
                    // catch leaves the list with only the rows read so far.
                    if (dgDeviceList[1, i].Value.ToString().ToLower() == "true")
                    {
                        for (int j = 3; j <= 7; j++)
                        {
                            string strValue = dgDeviceList[j, i].Value.ToString();
                            // "-" marks a column the device kind does not use, and "0" means no
                            // channel, so neither counts.
                            if (strValue != "-" && strValue != "0")
                            {
                                // Convert.ToByte throws on text above 255 or non-numeric text,
                                // which also ends the scan through the empty catch.
                                byte bytValue = Convert.ToByte(dgDeviceList[j, i].Value.ToString());
                                if (!myHotelModule.UsedChnByOtherLoadType.Contains(bytValue))
                                {
                                    myHotelModule.UsedChnByOtherLoadType.Add(bytValue);
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 从界面载入数据
        /// </summary>
        private void UpdateSelectedFlagInformationToForm(int iRowIndex, bool bIsEnable)
        {
            // Writes one row's enable flag from dgDeviceList back into the module and mirrors it
            // into the AC or curtain grid. The fixed ranges assume the row layout from
            // LoadBasicInformationToForm with 4 AC rows and 6 curtain rows after the doorbell.
            try
            {
                bIsReading = true;
                if (myHotelModule == null) return;

                // Row 0 is the doorbell, which has no matching list entry.
                if (iRowIndex == 0)
                {
                    if (myHotelModule.hotelDoorbell == null) myHotelModule.hotelDoorbell = new HotelModule.Doorbell();
                    myHotelModule.hotelDoorbell.Enable = bIsEnable;
                }
                else if (iRowIndex >= 1 && iRowIndex <= 4)
                {
                    // Rows 1 to 4 map to AcLists indexes 0 to 3; a list created empty here makes
                    // the index below throw, which the catch logs.
                    if (myHotelModule.AcLists == null) myHotelModule.AcLists = new List<HotelModule.AC>();

                    myHotelModule.AcLists[iRowIndex - 1].Enable = bIsEnable;
                    if (dgAc.Rows.Count > 0)
                    {
                        // The AC grid stores the flag as text ("True" or "False"), and only when
                        // that grid already has rows.
                        dgAc.Rows[iRowIndex - 1].Cells[1].Value = bIsEnable.ToString();
                    }
                }
                else if (iRowIndex >= 5 && iRowIndex <= 10)
                {
                    // Rows 5 to 10 map to curtains 0 to 5: row 7, for example, sets
                    // ExistedCurtains[2].
                    if (myHotelModule.ExistedCurtains == null) myHotelModule.ExistedCurtains = new List<HotelModule.Curtain>();

                    myHotelModule.ExistedCurtains[iRowIndex - 5].Enable = bIsEnable;
                    if (dgCurtain.Rows.Count > 0)
                    {
                        dgCurtain.Rows[iRowIndex - 5].Cells[1].Value = bIsEnable.ToString();
                    }
                }
                else
                {
                    // Any row from 11 on maps to FanList[iRowIndex - 11], so row 11 is the first
                    // fan.
                    if (myHotelModule.FanList == null) myHotelModule.FanList = new List<HotelModule.Fan>();

                    myHotelModule.FanList[iRowIndex - 11].Enable = bIsEnable;
                    if (dgCurtain.Rows.Count > 0)
                    {
                        dgCurtain.Rows[iRowIndex - 5].Cells[1].Value = bIsEnable.ToString();
                    }
                }

                
            }
            catch (Exception ee)
            {
                // Errors go only to the debug output; the user sees nothing, and the module may be
                // left partly updated.
                Debug.WriteLine(ee.ToString());
            }
            // Reached after both success and a caught exception; an early return for a null module
            // skips it.
            bIsReading = false;
        }

    }
}
