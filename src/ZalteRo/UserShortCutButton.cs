/*
 * Edits one numbered shortcut slot of a CommonBasicInfo with a check box for its enable bit and a
 * list of hint values for its setting. Slot n uses bit n-1 of arayShortCut[0] and the byte
 * arayShortCut[n]. For example, slot 3 uses bit 2 and arayShortCut[3]. Both handlers write
 * straight into that array and set isSaveShortCut. Load fills the controls with isSetValue raised,
 * so those writes are skipped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace ZalteRo
{
    public partial class UserShortCutButton : UserControl
    {
        public int ShortCutID;
        public UserShortCutButton()
        {
            InitializeComponent();
        }
        public UserShortCutButton(int shortid, List<string> ListHint, CommonBasicInfo temp)
        {
            InitializeComponent();
            ShortCutID = shortid;

            cbShort.Items.AddRange(ListHint.ToArray());

            myCommonBasicInfo = temp;
        }

        public CommonBasicInfo myCommonBasicInfo;
        bool isSetValue = false;

        private void UserShortCutButton_Load(object sender, EventArgs e)
        {
            isSetValue = true;
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // Appends the slot number to the caption set by LoadControlsText, e.g. "Shortcut"
            // becomes "Shortcut3:".
            lbShortCut.Text += ShortCutID.ToString() + ":";
            lbShortCut.Checked = RENVETOSysPF.GetBit(myCommonBasicInfo.arayShortCut[0], ShortCutID - 1) == 1;
            // The stored byte is matched by its text against the hints; a stored 12 selects the
            // item "12".
            cbShort.SelectedIndex = cbShort.Items.IndexOf(myCommonBasicInfo.arayShortCut[ShortCutID].ToString());
            // If no hint matches, index 0 is shown, and the slot is reset to 0 and flagged for
            // saving only when it held something else.
            if (cbShort.SelectedIndex < 0)
            {
                cbShort.SelectedIndex = 0;
                if (myCommonBasicInfo.arayShortCut[ShortCutID] != 0)
                {
                    myCommonBasicInfo.arayShortCut[ShortCutID] = 0;
                    myCommonBasicInfo.isSaveShortCut = true;
                }
                
            }
            
            isSetValue = false;
        }

        private void cbShort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // Index 0 stands for none and stores 0 whatever its text; other items must read as
            // numbers from 0 to 255 for Convert.ToByte.
            if (cbShort.SelectedIndex > 0) myCommonBasicInfo.arayShortCut[ShortCutID] =  Convert.ToByte( cbShort.Text);
            else myCommonBasicInfo.arayShortCut[ShortCutID] = 0;
             myCommonBasicInfo.isSaveShortCut = true;
        }

     

        private void lbShortCut_CheckedChanged(object sender, EventArgs e)
        {
            // Runs before the guard so the list follows the box even while Load sets it.
            cbShort.Enabled = lbShortCut.Checked;
            if (isSetValue) return;
            if (lbShortCut.Checked) myCommonBasicInfo.arayShortCut[0] = RENVETOSysPF.SetBit(myCommonBasicInfo.arayShortCut[0], ShortCutID - 1);
            else myCommonBasicInfo.arayShortCut[0] = RENVETOSysPF.ClearBit(myCommonBasicInfo.arayShortCut[0], ShortCutID - 1);
            myCommonBasicInfo.isSaveShortCut = true;
        }
    }
}
