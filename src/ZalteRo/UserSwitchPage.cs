/*
 * Edits one numbered link-page slot of a CommonBasicInfo with a check box for its enable bit and a
 * list that chooses the page. Slot n uses bit n-1 of arayLinkPage[0] and arayLinkPage[n], which
 * stores the list index itself rather than an item's text. The choices come from the INI section
 * FourCunPanleSwitchHint, read only for device types in
 * FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType. Handlers write into the array and
 * set isSaveLinkPage, except while Load fills the controls under isSetValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserSwitchPage : UserControl
    {
        public int LinkID;
        public UserSwitchPage()
        {
            InitializeComponent();
        }
        public UserSwitchPage(int linkid,int DeviceType, CommonBasicInfo temp)
        {
            InitializeComponent();
            LinkID = linkid;
            // Other device types leave the list empty.
            cbLink.Items.Clear();
            if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
            {
                cbLink.Items.AddRange(CsConst.mstrINIDefault.IniReadValuesInALlSectionStr("FourCunPanleSwitchHint"));
            }
            myCommonBasicInfo = temp;
        }

        public CommonBasicInfo myCommonBasicInfo;
        bool isSetValue = false;
        private void UserSwitchPage_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            isSetValue = true;
            // The number is added after LoadControlsText has set the caption, e.g. "Link page"
            // becomes "Link page3:".
            lbLink.Text += LinkID.ToString() + ":";
            lbLink.Checked = RENVETOSysPF.GetBit(myCommonBasicInfo.arayLinkPage[0], LinkID - 1) == 1;
            // The stored byte is used as the index; a stored 3 with five hints selects the fourth
            // one.
            if (myCommonBasicInfo.arayLinkPage[LinkID] < cbLink.Items.Count) cbLink.SelectedIndex = myCommonBasicInfo.arayLinkPage[LinkID];

            else if (cbLink.Items.Count > 0)
            {
                // With an out-of-range value, index 0 is set; with no hints for other device
                // types, the list is empty and nothing is selected.
                cbLink.SelectedIndex = 0;
                // The reset is flagged for saving only when the slot held a value other than 0.
                if (myCommonBasicInfo.arayLinkPage[LinkID] != 0)
                {
                    myCommonBasicInfo.arayLinkPage[LinkID] = 0;
                    myCommonBasicInfo.isSaveLinkPage = true;
                }
            }
            isSetValue = false;
        }

        private void cbLink_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // The selected position is stored, so reordering the INI hints changes what stored
            // values mean.
            myCommonBasicInfo.arayLinkPage[LinkID] = Convert.ToByte(cbLink.SelectedIndex);
            myCommonBasicInfo.isSaveLinkPage = true;
        }

        private void lbLink_CheckedChanged(object sender, EventArgs e)
        {
            // Set before the guard so the list's enabled state follows the box during Load too.
            cbLink.Enabled = lbLink.Checked;
            if (isSetValue) return;
            if (lbLink.Checked) myCommonBasicInfo.arayLinkPage[0] = RENVETOSysPF.SetBit(myCommonBasicInfo.arayLinkPage[0], LinkID - 1);
            else myCommonBasicInfo.arayLinkPage[0] = RENVETOSysPF.ClearBit(myCommonBasicInfo.arayLinkPage[0], LinkID - 1);
            myCommonBasicInfo.isSaveLinkPage = true;
        }
    }
}
