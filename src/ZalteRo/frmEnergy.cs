/*
 * Shows the configuration view for one energy-module device. A click in the left list selects a
 * page (pages 1 to 4 are handled), and each click rebuilds the right-hand panels around the shared
 * EnergyModule EM. The first visit to a page, or a Read click, sends a read request through
 * tbDown_Click, and Save sends a write; a request is built only when CsConst.MyEditMode is 1.
 * MyActivePage ties these steps together: the list click sets it, then the request builder and the
 * alarm-preset handler read it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Linq;

namespace ZalteRo
{
    public partial class frmEnergy : Form
    {
        /// <summary>
        /// Replaced by the constructor's myEM, so the page controls and the alarm-preset handler
        /// all work on the caller's object.
        /// </summary>
        private EnergyModule EM = new EnergyModule();
        private string myDevName = null;
        private byte SubNetID;
        private byte DeviceID;
        public int mintIDIndex = -1;
        /// <summary>
        /// The default -1 matches no entry in minEnergyModuleDeviceType, so no pages are listed or
        /// built until the constructor sets it.
        /// </summary>
        private int mywdDeviceType = -1;

        private System.Windows.Forms.Panel panel5;
        private Button btnRefreshPage1;
        private Button btnSaveAndClose1;
        private Button btnSavePage1;
        private System.Windows.Forms.Panel p1;
        private System.Windows.Forms.Panel p2;
        private Splitter splitter1;
        private System.Windows.Forms.Panel p3;
        private System.Windows.Forms.Panel p4;
        private System.Windows.Forms.Panel panel1;
        private Label lbUnit;
        private Label label2;
        public TextBox tbPreset;
        private Label label1;
        public ComboBox cbAlarmType;
        private System.Windows.Forms.Panel plTarget;


        /// <summary>
        /// The part of strName before the first backslash is split on '-' into SubNetID and
        /// DeviceID, e.g. "1-23\Meter" gives 1 and 23. If parsing fails (no '-', or a value over
        /// 255), the catch leaves both at 0 and the title unchanged.
        /// </summary>
        public frmEnergy(EnergyModule myEM, string strName, int wdDeviceType, int intDIndex)
        {
            try
            {
                
                InitializeComponent();
                this.EM = myEM;
                this.myDevName = strName;
                this.mintIDIndex = intDIndex;
                this.mywdDeviceType = wdDeviceType;
                string strTmpDeviceID = strName.Split('\\')[0].ToString();
                this.SubNetID = Convert.ToByte(strTmpDeviceID.Split('-')[0]);
                this.DeviceID = Convert.ToByte(strTmpDeviceID.Split('-')[1]);
                this.Text = strName;
            }
            catch
            { }


        }

        /// <summary>
        /// The four alarm types come from keys "00004" to "00007" of section EnergyModuleText;
        /// their order gives the indices 0 to 3 that the unit label and tbPreset_TextChanged switch
        /// on.
        /// </summary>
        private void frmEnergy_Load(object sender, EventArgs e)
        {
            loadList();

            for (int intType = 4; intType < 8; intType++)
                cbAlarmType.Items.Add(CsConst.mstrINIDefault.IniReadValue("EnergyModuleText", "0000" + intType.ToString(), ""));

        }

        private void loadList()
        {
            try
            {

                RENVETOSysPF.DisposePanel(p1);

                string[] strMenuItem = new string[] { };
                // Device types not listed leave strMenuItem empty, so the list stays blank.
                if (EnergyModuleDeviceType.minEnergyModuleDeviceType.Contains(mywdDeviceType))
                {
                    strMenuItem = CsConst.mstrINIDefault.IniReadValuesInALlSectionStr("EnergyModule");
                }

                for (int i = 0; i < strMenuItem.Length; i++)
                {
                    UserZoneItem tempControl = new UserZoneItem();
                    if (strMenuItem[i] == 
                        CsConst.mstrINIDefault.IniReadValue("EnergyModule", "00000", ""))
                    {

                    }

                    tempControl.btnDelete.Visible = false;
                    tempControl.btnEdit.Visible = false;
                    tempControl.lbName.Text = strMenuItem[i];
                    // 1-based, so it matches the page numbers that temp_UserControlClick switches
                    // on.
                    tempControl.ItemIndex = i + 1;
                    tempControl.Dock = DockStyle.Top;
                    tempControl.UserControlClick += new UserZoneItem.EventHandler(temp_UserControlClick);
                    p1.Controls.Add(tempControl);
                    // Each new item moves to index 0, and WinForms docks lower indices last, so
                    // Top docking shows the items in INI order.
                    p1.Controls.SetChildIndex(tempControl, 0);
                }

            }
            catch
            { }



        }

        int MyActivePage = 1;

        /// <summary>
        /// isLoadFinshed stays false while panels are rebuilt and turns true only if the build
        /// completes; an exception shows a message box and leaves p4 hidden.
        /// </summary>
        private void temp_UserControlClick(object sender, EventArgs e)
        {
            EM.isLoadFinshed = false;
            try
            {
                p4.Visible = false;
             
                try
                {
                    // For a boxed int from btnRefreshPage1_Click, 'as' yields null and the
                    // property access throws, so the catch converts the int instead, e.g.
                    // (object)3 gives page 3.
                    MyActivePage = (sender as UserZoneItem).ItemIndex;
                }
                catch
                {
                    MyActivePage = Convert.ToInt16(sender);
                }

                RENVETOSysPF.DisposePanel(p2);
                RENVETOSysPF.DisposePanel(p3);
                RENVETOSysPF.DisposePanel(plTarget);

                p2.Visible = false;

                if (MyActivePage == 1 && EnergyModuleDeviceType.minEnergyModuleDeviceType.Contains(mywdDeviceType))
                {
                    // A page reads from the device only on its first visit; later visits reuse the
                    // data in EM until Read clears the flag. The flag is set even if the read
                    // failed, because tbDown_Click swallows errors.
                    if (!EM.isLoadLocalFinished)
                    {
                        tbDown_Click(0);
                        EM.isLoadLocalFinished = true;
                    }
                    TargetsView tv = new TargetsView(EM);
                    tv.Dock  = DockStyle.Fill;
                    plTarget.Controls.Add(tv);
                    // The byte argument is the page number minus one, so 0 to 3 across pages 1 to
                    // 4.
                    UserControlEnergyParamSetting tempControlSet = new UserControlEnergyParamSetting(EM, (byte)0, tbPreset, cbAlarmType, plTarget, tv);
                    tempControlSet.Dock = DockStyle.Fill;
                    p3.Controls.Add(tempControlSet);
                }

                if (MyActivePage == 2 && EnergyModuleDeviceType.minEnergyModuleDeviceType.Contains(mywdDeviceType))
                {
                    if (!EM.isLoadModbusFinished)
                    {
                        tbDown_Click(0);
                        EM.isLoadModbusFinished = true;
                    }

                    p2.Visible = true;
                    UserControlEnergyBasicInfo tempControl = new UserControlEnergyBasicInfo(EM, 1);
                    tempControl.Dock = DockStyle.Fill;
                    p2.Controls.Add(tempControl);

                    TargetsView tv = new TargetsView(EM);
                    tv.Dock = DockStyle.Fill;
                    plTarget.Controls.Add(tv);
                    
                    UserControlEnergyParamSetting tempControlSet = new UserControlEnergyParamSetting(EM, (byte)1, tbPreset, cbAlarmType, plTarget, tv);
                    tempControlSet.Dock = DockStyle.Fill;
                    p3.Controls.Add(tempControlSet);
                }
                else if (MyActivePage == 3 && EnergyModuleDeviceType.minEnergyModuleDeviceType.Contains(mywdDeviceType))
                {
                    if (!EM.isLoadM_BusFinished)
                    {
                        tbDown_Click(0);
                        EM.isLoadM_BusFinished = true;
                    }

                    p2.Visible = true;
                    UserControlEnergyBasicInfo tempControl = new UserControlEnergyBasicInfo(EM, 2);
                    tempControl.Dock = DockStyle.Fill;
                    p2.Controls.Add(tempControl);

                    TargetsView tv = new TargetsView(EM);
                    tv.Dock = DockStyle.Fill;
                    plTarget.Controls.Add(tv);

                    UserControlEnergyParamSetting tempControlSet = new UserControlEnergyParamSetting(EM, (byte)2, tbPreset, cbAlarmType, plTarget, tv);
                    tempControlSet.Dock = DockStyle.Fill;
                    p3.Controls.Add(tempControlSet);

                }
                else if (MyActivePage == 4 && EnergyModuleDeviceType.minEnergyModuleDeviceType.Contains(mywdDeviceType))
                {
                    if (!EM.isLoadImpulseFinished)
                    {
                        tbDown_Click(0);
                        EM.isLoadImpulseFinished = true;
                    }

                    TargetsView tv = new TargetsView(EM);
                    tv.Dock = DockStyle.Fill;
                    plTarget.Controls.Add(tv);

                    UserControlEnergyParamSetting tempControlSet = new UserControlEnergyParamSetting(EM, (byte)3, tbPreset, cbAlarmType, plTarget, tv);
                    tempControlSet.Dock = DockStyle.Fill;
                    p3.Controls.Add(tempControlSet);
                }

                // p4 holds the alarm row and the targets view and is shown only once a page is
                // built.
                p4.Visible = true;
                EM.isLoadFinshed = true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
            }

        }

        /// <summary>
        /// bytTag 0 is a read and 1 a write. It is stored in CsConst.MyUpload2Down, and
        /// FrmDownloadShow opens modally. Any exception is swallowed.
        /// </summary>
        private void tbDown_Click(byte bytTag)
        {
            try
            {

                if (CsConst.MyEditMode == 1)//在线模式
                {
                    Cursor.Current = Cursors.WaitCursor;
                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    // Nine bytes: subnet, device, device type high and low, page, mintIDIndex high
                    // and low, page minus one, and 0. For example, device type 4700 on page 2
                    // gives 18 and 92 (18*256+92=4700), then 2, and 1 in the eighth byte.
                    // MyActivePage must be set before this call.
                    byte[] MyUPload2DownByte = new byte[] { SubNetID, DeviceID, (byte)((int)mywdDeviceType / 256), (byte)((int)mywdDeviceType % 256), (byte)MyActivePage, (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256), (byte)(MyActivePage - 1), 0 };

                    CsConst.MyUPload2DownLists.Add(MyUPload2DownByte);
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow frmShow = new FrmDownloadShow();
                    if (bytTag == 0) //read
                        frmShow.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                    frmShow.ShowDialog();

                }
                else
                {
                    // In offline mode a read goes straight to the display update, and a write does
                    // nothing.
                    if (bytTag == 0) //read
                        UpdateDisplayInformationAccordingly(null, null);
                }



            }
            catch
            { }

        }

        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Clears the active page's loaded flag and re-enters temp_UserControlClick with the boxed
        /// page number, so that page reads again and is rebuilt. A page outside 1 to 4 does
        /// nothing.
        /// </summary>
        private void btnRefreshPage1_Click(object sender, EventArgs e)
        {
            if (MyActivePage == 1)
            {
                EM.isLoadLocalFinished = false;
                temp_UserControlClick((object)1, null);
            }
            else if (MyActivePage == 2)
            {
                EM.isLoadModbusFinished = false;
                temp_UserControlClick((object)2, null);
            }
            else if (MyActivePage == 3)
            {
                EM.isLoadM_BusFinished = false;
                temp_UserControlClick((object)3, null);
            }
            else if (MyActivePage == 4)
            {
                EM.isLoadImpulseFinished = false;
                temp_UserControlClick((object)4, null);
            }
        }

        private void cbAlarmType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows mA and 1 shows W; every other index, including -1 for no selection,
            // shows V.
            if (cbAlarmType.SelectedIndex == 0)
                lbUnit.Text = "mA";
            else if (cbAlarmType.SelectedIndex == 1)
                lbUnit.Text = "W";
            else
                lbUnit.Text = "V";
        }

        private void btnSavePage1_Click(object sender, EventArgs e)
        {
            try
            {
                tbDown_Click(1);
            }
            catch
            { }
        }

        /// <summary>
        /// Writes the preset into the channel at EM.iChannelNoNowSelected of the active page's
        /// array (oLocal, oModbus, oM_Bus, oImpulse for pages 1 to 4); the alarm type index picks
        /// iAlarmValue1 to iAlarmValue4. For example, "150" on page 2 with index 1 sets
        /// oModbus[channel]'s iAlarmValue2 to 150. Code that assigns tbPreset.Text also runs this
        /// handler.
        /// </summary>
        private void tbPreset_TextChanged(object sender, EventArgs e)
        {
            short presetValue;
            // Empty text, or text outside -32768 to 32767 such as "40000", changes nothing in EM.
            if (!short.TryParse(tbPreset.Text, out presetValue)) return;

            if (MyActivePage == 1)
            {
                if (cbAlarmType.SelectedIndex == 0)
                {
                    EM.oLocal[EM.iChannelNoNowSelected].channelInfo.alarmPreset.iAlarmValue1 = Convert.ToInt16(tbPreset.Text);
                }
                else if (cbAlarmType.SelectedIndex == 1)
                {
                    EM.oLocal[EM.iChannelNoNowSelected].channelInfo.alarmPreset.iAlarmValue2 = Convert.ToInt16(tbPreset.Text);
                }
                else if (cbAlarmType.SelectedIndex == 2)
                {
                    EM.oLocal[EM.iChannelNoNowSelected].channelInfo.alarmPreset.iAlarmValue3 = Convert.ToInt16(tbPreset.Text);
                }
                else if (cbAlarmType.SelectedIndex == 3)
                {
                    EM.oLocal[EM.iChannelNoNowSelected].channelInfo.alarmPreset.iAlarmValue4 = Convert.ToInt16(tbPreset.Text);
                }
                // Set whenever the text parsed, even when no alarm type is selected and no value
                // was written.
                EM.oLocal[EM.iChannelNoNowSelected].channelInfo.alarmPreset.isSaveAlarmPreset = true;
            }
            else if (MyActivePage == 2)
            {
                if (cbAlarmType.SelectedIndex == 0)
                {
                    EM.oModbus[EM.iChannelNoNowSelected].channelInfo.alarmPreset.iAlarmValue1 = Convert.ToInt16(tbPreset.Text);
                }
                else if (cbAlarmType.SelectedIndex == 1)
                {
                    EM.oModbus[EM.iChannelNoNowSelected].channelInfo.alarmPreset.iAlarmValue2 = Convert.ToInt16(tbPreset.Text);
                }
                else if (cbAlarmType.SelectedIndex == 2)
                {
                    EM.oModbus[EM.iChannelNoNowSelected].channelInfo.alarmPreset.iAlarmValue3 = Convert.ToInt16(tbPreset.Text);
                }
                else if (cbAlarmType.SelectedIndex == 3)
                {
                    EM.oModbus[EM.iChannelNoNowSelected].channelInfo.alarmPreset.iAlarmValue4 = Convert.ToInt16(tbPreset.Text);
                }
                EM.oModbus[EM.iChannelNoNowSelected].channelInfo.alarmPreset.isSaveAlarmPreset = true;
            }
            else if (MyActivePage == 3)
            {
                if (cbAlarmType.SelectedIndex == 0)
                {
                    EM.oM_Bus[EM.iChannelNoNowSelected].channelInfo.alarmPreset.iAlarmValue1 = Convert.ToInt16(tbPreset.Text);
                }
                else if (cbAlarmType.SelectedIndex == 1)
                {
                    EM.oM_Bus[EM.iChannelNoNowSelected].channelInfo.alarmPreset.iAlarmValue2 = Convert.ToInt16(tbPreset.Text);
                }
                else if (cbAlarmType.SelectedIndex == 2)
                {
                    EM.oM_Bus[EM.iChannelNoNowSelected].channelInfo.alarmPreset.iAlarmValue3 = Convert.ToInt16(tbPreset.Text);
                }
                else if (cbAlarmType.SelectedIndex == 3)
                {
                    EM.oM_Bus[EM.iChannelNoNowSelected].channelInfo.alarmPreset.iAlarmValue4 = Convert.ToInt16(tbPreset.Text);
                }
                EM.oM_Bus[EM.iChannelNoNowSelected].channelInfo.alarmPreset.isSaveAlarmPreset = true;
            }
            else if (MyActivePage == 4)
            {
                if (cbAlarmType.SelectedIndex == 0)
                {
                    EM.oImpulse[EM.iChannelNoNowSelected].channelInfo.alarmPreset.iAlarmValue1 = Convert.ToInt16(tbPreset.Text);
                }
                else if (cbAlarmType.SelectedIndex == 1)
                {
                    EM.oImpulse[EM.iChannelNoNowSelected].channelInfo.alarmPreset.iAlarmValue2 = Convert.ToInt16(tbPreset.Text);
                }
                else if (cbAlarmType.SelectedIndex == 2)
                {
                    EM.oImpulse[EM.iChannelNoNowSelected].channelInfo.alarmPreset.iAlarmValue3 = Convert.ToInt16(tbPreset.Text);
                }
                else if (cbAlarmType.SelectedIndex == 3)
                {
                    EM.oImpulse[EM.iChannelNoNowSelected].channelInfo.alarmPreset.iAlarmValue4 = Convert.ToInt16(tbPreset.Text);
                }
                EM.oImpulse[EM.iChannelNoNowSelected].channelInfo.alarmPreset.isSaveAlarmPreset = true;
            }
        }
    }
}
