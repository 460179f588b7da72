/*
 * Copies edits from the hotel module's power, energy-saving, scene and logic-definition controls
 * into the in-memory myHotelModule model, and flags each touched section for saving through its
 * isSave-style field. Almost every handler first updates the visibility or enabled state of
 * dependent controls, then returns early while bIsReading is set. This lets code fill controls
 * from the model without writing the values back or marking sections dirty. The cycle and restore
 * loaders set bIsReading themselves, fill the controls from the chosen list entry, and call the
 * dependent CheckedChanged handlers directly to sync visibility. Text fields are passed through
 * HDLPF.IsNumStringMode on Leave and parsed as bytes, and every handler swallows exceptions,
 * leaving the model as it was.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmHotelMain : Form
    {
        #region 变量、定义等

        /// <summary>
        /// Shows the key-number box only while checked. In the model, zero means this night key is
        /// unused. Checking a box whose stored key is 0 seeds it with 1 and shows that value, so a
        /// stored 7 stays 7. Unchecking stores 0.
        /// </summary>
        private void chbKeyN1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Visibility is set before the bIsReading check, so it also follows Checked values
                // assigned by code while loading.
                txtKeyN1.Visible = chbKeyN1.Checked;
                if (bIsReading)
                    return;
                if (chbKeyN1.Checked)
                {
                    // Only a zero key gets the default of 1; an existing non-zero key is kept.
                    if (myHotelModule.myHotelSleepMode.bytKeyNight1 == 0)
                        myHotelModule.myHotelSleepMode.bytKeyNight1 = 1;
                    txtKeyN1.Text = myHotelModule.myHotelSleepMode.bytKeyNight1.ToString();
                }
                else
                {
                    myHotelModule.myHotelSleepMode.bytKeyNight1 = 0;
                }
                // Both branches reach this line, so any user toggle marks the sleep-mode section
                // as changed.
                myHotelModule.myHotelSleepMode.isSave = true;
            }
            catch { }
        }


        /// <summary>
        /// Same zero-means-unused pattern as chbKeyN1, applied to bytKeyNight2 and txtKeyN2.
        /// </summary>
        private void chbKeyN2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtKeyN2.Visible = chbKeyN2.Checked;
                if (bIsReading)
                    return;
                if (chbKeyN2.Checked)
                {
                    if (myHotelModule.myHotelSleepMode.bytKeyNight2 == 0)
                        myHotelModule.myHotelSleepMode.bytKeyNight2 = 1;
                    txtKeyN2.Text = myHotelModule.myHotelSleepMode.bytKeyNight2.ToString();
                }
                else
                {
                    myHotelModule.myHotelSleepMode.bytKeyNight2 = 0;
                }
                myHotelModule.myHotelSleepMode.isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as chbKeyN1, applied to bytKeyNight3 and txtKeyN3.
        /// </summary>
        private void chbKeyN3_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtKeyN3.Visible = chbKeyN3.Checked;
                if (bIsReading)
                    return;
                if (chbKeyN3.Checked)
                {
                    if (myHotelModule.myHotelSleepMode.bytKeyNight3 == 0)
                        myHotelModule.myHotelSleepMode.bytKeyNight3 = 1;
                    txtKeyN3.Text = myHotelModule.myHotelSleepMode.bytKeyNight3.ToString();
                }
                else
                {
                    myHotelModule.myHotelSleepMode.bytKeyNight3 = 0;
                }
                myHotelModule.myHotelSleepMode.isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as chbKeyN1, applied to bytKeyNight4 and txtKeyN4.
        /// </summary>
        private void chbKeyN4_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtKeyN4.Visible = chbKeyN4.Checked;
                if (bIsReading)
                    return;
                if (chbKeyN4.Checked)
                {
                    if (myHotelModule.myHotelSleepMode.bytKeyNight4 == 0)
                        myHotelModule.myHotelSleepMode.bytKeyNight4 = 1;
                    txtKeyN4.Text = myHotelModule.myHotelSleepMode.bytKeyNight4.ToString();
                }
                else
                {
                    myHotelModule.myHotelSleepMode.bytKeyNight4 = 0;
                }
                myHotelModule.myHotelSleepMode.isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Keeps arayClosePanleKey as an unordered set of 1-based list item numbers, with 0 marking
        /// a free slot. ItemCheck is raised before the list's own state changes, so e.NewValue, not
        /// the current check state, decides the direction. Checking the item at index 2 writes 3
        /// into the first free slot; if no slot is 0, nothing is stored. Unchecking clears every
        /// slot holding that number.
        /// </summary>
        private void chbClosePanleList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                int i;
                if (e.NewValue == CheckState.Checked)
                {
                    for (i = 0; i < myHotelModule.myHotelSleepMode.arayClosePanleKey.Length; i++)
                    {
                        if (myHotelModule.myHotelSleepMode.arayClosePanleKey[i] == 0)
                        {
                            // Convert.ToByte throws for an item index of 255 or more, and the
                            // empty catch turns that into no change.
                            myHotelModule.myHotelSleepMode.arayClosePanleKey[i] = Convert.ToByte(e.Index + 1);
                            // Stops at the first free slot, so one check fills exactly one slot.
                            break;
                        }
                    }
                }
                else
                {
                    // There is no break in this loop, so duplicate entries of the same number are
                    // all cleared.
                    for (i = 0; i < myHotelModule.myHotelSleepMode.arayClosePanleKey.Length; i++)
                    {
                        if (myHotelModule.myHotelSleepMode.arayClosePanleKey[i] == Convert.ToByte(e.Index + 1))
                        {
                            myHotelModule.myHotelSleepMode.arayClosePanleKey[i] = 0;
                        }
                    }
                }
                // Set even when no slot changed, such as when the array was full.
                myHotelModule.myHotelSleepMode.isSave = true;
            }
            catch { }
        }

        #endregion

        #region 电控

        /// <summary>
        /// Enables the pnlE7 settings panel together with the checkbox and stores the feature
        /// switch as 1 or 0 in myGetElectriWithoutCard.
        /// </summary>
        private void chbCard_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The panel state is updated even during loading, so it matches the switch read
                // from the model.
                pnlE7.Enabled = chbCard.Checked;
                if (bIsReading)
                    return;
                if (chbCard.Checked)
                    myHotelModule.myGetElectriWithoutCard.bytEnable = 1;
                else
                    myHotelModule.myGetElectriWithoutCard.bytEnable = 0;
                myHotelModule.myGetElectriWithoutCard.isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Enables pnlE11 with the checkbox and stores the switch as 1 or 0 in
        /// myBalconyACECO.bytEnable.
        /// </summary>
        private void chbBalcony_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                pnlE11.Enabled = chbBalcony.Checked;
                if (bIsReading)
                    return;
                if (chbBalcony.Checked)
                    myHotelModule.myBalconyACECO.bytEnable = 1;
                else
                    myHotelModule.myBalconyACECO.bytEnable = 0;
                myHotelModule.myBalconyACECO.isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Enables pnlE12 and stores the switch in myACSleepECOMode.bytACECOEnable. This section
        /// uses its own isSaveECO flag rather than isSave.
        /// </summary>
        private void chbAC_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                pnlE12.Enabled = chbAC.Checked;
                if (bIsReading)
                    return;
                if (chbAC.Checked)
                    myHotelModule.myACSleepECOMode.bytACECOEnable = 1;
                else
                    myHotelModule.myACSleepECOMode.bytACECOEnable = 0;
                myHotelModule.myACSleepECOMode.isSaveECO = true;
            }
            catch { }
        }

        /// <summary>
        /// Writes byte 1 of bytData in the restore entry chosen in cbRestrore, the same byte
        /// cbRestrore_SelectedIndexChanged reads back. It also enables pnlE15. The combo's current
        /// selection decides which entry changes.
        /// </summary>
        private void chbRestore_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                pnlE15.Enabled = chbRestore.Checked;
                if (bIsReading)
                    return;
                if (chbRestore.Checked)
                    myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[1] = 1;
                else
                    myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[1] = 0;
                myHotelModule.myResortList[cbRestrore.SelectedIndex].isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Stores the Enable switch of the cycle-mode entry chosen in cbCycle and enables pnlE18.
        /// The entry is re-indexed through cbCycle.SelectedIndex on each access.
        /// </summary>
        private void chbCycle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                pnlE18.Enabled = chbCycle.Checked;
                if (bIsReading)
                    return;
                if (chbCycle.Checked)
                    myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].Enable = 1;
                else
                    myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].Enable = 0;
                myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
            }
            catch { }
        }

        #endregion

        #region 逻辑定义

        /// <summary>
        /// Renames the selected logic. A selection means a UserZoneItem in L4 with isClicked set.
        /// Without one, the user sees a message and nothing changes. The new name goes into
        /// myHotelLogicTmp and onto the label of each clicked item.
        /// </summary>
        private void tsmL2_Click(object sender, EventArgs e)
        {
            try
            {
                bool bSelect = false;
                for (int i = 0; i < L4.Controls.Count; i++)
                {
                    // Only UserZoneItem children are tested; any other control in L4 is skipped.
                    if (L4.Controls[i] is UserZoneItem && (L4.Controls[i] as UserZoneItem).isClicked)
                    {
                        bSelect = true;
                        break;
                    }
                }
                if (!bSelect)
                {
                    // The message text is read from the INI file's Public section under key 99288,
                    // with an empty default.
                    DialogResult result = MessageBox.Show(
                        CsConst.mstrINIDefault.IniReadValue("Public", "99288", ""),
                        "",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);
                    return;
                }
                // Cleared before the dialog, so an empty string after it closes means no new name
                // came back, and the remark is left unchanged.
                CsConst.mstrInputString = "";
                // The dialog starts from the current remark. The new name is read afterwards from
                // the shared CsConst.mstrInputString field, not from the dialog object.
                FrmModifyName dlg = new FrmModifyName(myHotelLogicTmp.LogicRemark);
                dlg.ShowDialog();
                if (CsConst.mstrInputString != "")
                {
                    // Renaming sets the entry's own isSaveRemark flag, not the module-wide
                    // isSaveLogicEnable.
                    myHotelLogicTmp.LogicRemark = CsConst.mstrInputString;
                    myHotelLogicTmp.isSaveRemark = true;
                    // Every clicked item gets the new label text, not just the first one.
                    for (int i = 0; i < L4.Controls.Count; i++)
                    {
                        if (L4.Controls[i] is UserZoneItem && (L4.Controls[i] as UserZoneItem).isClicked)
                        {
                            (L4.Controls[i] as UserZoneItem).lbName.Text = CsConst.mstrInputString;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Deletes the selected logic from both the model and the L4 panel. It uses the same
        /// selection check and message as the rename handler. The enable table is treated as
        /// 1-based by LogicID, so deleting logic 3 zeroes bytLogicEnable[2] before the entry is
        /// removed from myHotelLogic.
        /// </summary>
        private void tsmL3_Click(object sender, EventArgs e)
        {
            try
            {
                #region 校验
                // Same selection test as in tsmL2_Click: at least one clicked UserZoneItem must
                // exist.
                bool bSelect = false;
                for (int i = 0; i < L4.Controls.Count; i++)
                {
                    if (L4.Controls[i] is UserZoneItem && (L4.Controls[i] as UserZoneItem).isClicked)
                    {
                        bSelect = true;
                        break;
                    }
                }
                if (!bSelect)
                {
                    DialogResult result = MessageBox.Show(
                        CsConst.mstrINIDefault.IniReadValue("Public", "99288", ""),
                        "",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);
                    return;
                }
                #endregion

                // 设置禁用
                myHotelModule.bytLogicEnable[myHotelLogicTmp.LogicID - 1] = 0;
                // The entry is removed after its enable byte is zeroed. isSaveLogicEnable then
                // records that the enable table changed.
                myHotelModule.myHotelLogic.Remove(myHotelLogicTmp);
                myHotelModule.isSaveLogicEnable = true;

                // 删除界面
                for (int i = 0; i < L4.Controls.Count; i++)
                {
                    if (L4.Controls[i] is UserZoneItem && (L4.Controls[i] as UserZoneItem).isClicked)
                    {
                        // Only the first clicked item is removed. The break also stops the loop
                        // right after the collection's indexes shift.
                        L4.Controls.Remove(L4.Controls[i]);
                        break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Clears every logic at once, with no selection check or confirmation. It builds a zeroed
        /// enable array of the same length and an empty logic list, then empties the L4 panel
        /// through RENVETOSysPF.DisposePanel.
        /// </summary>
        private void tsmL4_Click(object sender, EventArgs e)
        {
            try
            {
                // A new byte array is zero-filled, so every logic is disabled while the table
                // keeps its length.
                myHotelModule.bytLogicEnable = new byte[myHotelModule.bytLogicEnable.Length];
                myHotelModule.myHotelLogic = new MyList<HotelModule.HotelLogic>();
                myHotelModule.isSaveLogicEnable = true;
                RENVETOSysPF.DisposePanel(L4);
            }
            catch { }
        }

        #endregion

        #region 空进回游

        /// <summary>
        /// Choice 0 enables both key boxes, txtCard1 and txtCard2, and any other choice disables
        /// them. The selected index itself is stored as bytSensorType. With no selection the index
        /// is -1, Convert.ToByte throws, and nothing is stored.
        /// </summary>
        private void cbCard1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtCard1.Enabled = cbCard1.SelectedIndex == 0;
                txtCard2.Enabled = cbCard1.SelectedIndex == 0;
                if (bIsReading)
                    return;
                myHotelModule.myGetElectriWithoutCard.bytSensorType = Convert.ToByte(cbCard1.SelectedIndex);
                myHotelModule.myGetElectriWithoutCard.isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Shows the scene number, scene delay and their labels only while checked. The same
        /// zero-means-unused rule applies to bytCallScene: checking seeds 0 with 1 and shows it,
        /// and unchecking stores 0.
        /// </summary>
        private void chbCard2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtCard4.Visible = chbCard2.Checked;
                lbCard10.Visible = chbCard2.Checked;
                lbCard6.Visible = chbCard2.Checked;
                txtCard5.Visible = chbCard2.Checked;
                lbCard11.Visible = chbCard2.Checked;
                if (bIsReading)
                    return;
                if (chbCard2.Checked)
                {
                    if (myHotelModule.myGetElectriWithoutCard.bytCallScene == 0)
                        myHotelModule.myGetElectriWithoutCard.bytCallScene = 1;
                    txtCard4.Text = myHotelModule.myGetElectriWithoutCard.bytCallScene.ToString();
                }
                else
                {
                    myHotelModule.myGetElectriWithoutCard.bytCallScene = 0;
                }
                myHotelModule.myGetElectriWithoutCard.isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Runs when focus leaves the box. The text is replaced by what HDLPF.IsNumStringMode
        /// returns for bounds 1 and 120, then parsed into bytKey1. If the result is not a valid
        /// byte, Convert.ToByte throws and the model keeps its old value.
        /// </summary>
        private void txtCard1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                txtCard1.Text = HDLPF.IsNumStringMode(txtCard1.Text, 1, 120);
                myHotelModule.myGetElectriWithoutCard.bytKey1 = Convert.ToByte(txtCard1.Text);
                myHotelModule.myGetElectriWithoutCard.isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Same as txtCard1_Leave with bounds 1 and 120, storing into bytKey2.
        /// </summary>
        private void txtCard2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                txtCard2.Text = HDLPF.IsNumStringMode(txtCard2.Text, 1, 120);
                myHotelModule.myGetElectriWithoutCard.bytKey2 = Convert.ToByte(txtCard2.Text);
                myHotelModule.myGetElectriWithoutCard.isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Same Leave pattern with bounds 1 and 255, storing into bytDelayTime.
        /// </summary>
        private void txtCard3_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                txtCard3.Text = HDLPF.IsNumStringMode(txtCard3.Text, 1, 255);
                myHotelModule.myGetElectriWithoutCard.bytDelayTime = Convert.ToByte(txtCard3.Text);
                myHotelModule.myGetElectriWithoutCard.isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Edits the same bytCallScene byte that chbCard2 seeds with 1, using bounds 1 and 255.
        /// </summary>
        private void txtCard4_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                txtCard4.Text = HDLPF.IsNumStringMode(txtCard4.Text, 1, 255);
                myHotelModule.myGetElectriWithoutCard.bytCallScene = Convert.ToByte(txtCard4.Text);
                myHotelModule.myGetElectriWithoutCard.isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Same Leave pattern with bounds 1 and 255, storing into bytCallSceneDelay.
        /// </summary>
        private void txtCard5_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                txtCard5.Text = HDLPF.IsNumStringMode(txtCard5.Text, 1, 255);
                myHotelModule.myGetElectriWithoutCard.bytCallSceneDelay = Convert.ToByte(txtCard5.Text);
                myHotelModule.myGetElectriWithoutCard.isSave = true;
            }
            catch { }
        }

        #endregion

        #region 空调节能模式

        /// <summary>
        /// Reads numAC1, whatever raised the event, into bytStartH. Convert.ToByte on a decimal
        /// rounds to a whole number and throws outside 0 to 255.
        /// </summary>
        private void numericUpDown3_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                myHotelModule.myACSleepECOMode.bytStartH = Convert.ToByte(numAC1.Value);
                myHotelModule.myACSleepECOMode.isSaveECO = true;
            }
            catch { }
        }

        /// <summary>
        /// Stores numAC2's value as the start minute, bytStartM, under the ECO flag.
        /// </summary>
        private void numAC2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                myHotelModule.myACSleepECOMode.bytStartM = Convert.ToByte(numAC2.Value);
                myHotelModule.myACSleepECOMode.isSaveECO = true;
            }
            catch { }
        }

        /// <summary>
        /// Stores numAC3's value as the end hour, bytEndH.
        /// </summary>
        private void numAC3_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                myHotelModule.myACSleepECOMode.bytEndH = Convert.ToByte(numAC3.Value);
                myHotelModule.myACSleepECOMode.isSaveECO = true;
            }
            catch { }
        }

        /// <summary>
        /// Stores numAC4's value as the end minute, bytEndM.
        /// </summary>
        private void numAC4_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                myHotelModule.myACSleepECOMode.bytEndM = Convert.ToByte(numAC4.Value);
                myHotelModule.myACSleepECOMode.isSaveECO = true;
            }
            catch { }
        }

        /// <summary>
        /// Leave pattern with bounds 1 and 10, storing into CoolRiseTemp and marking the ECO
        /// section.
        /// </summary>
        private void txtAC1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                txtAC1.Text = HDLPF.IsNumStringMode(txtAC1.Text, 1, 10);
                myHotelModule.myACSleepECOMode.CoolRiseTemp = Convert.ToByte(txtAC1.Text);
                myHotelModule.myACSleepECOMode.isSaveECO = true;
            }
            catch { }
        }

        /// <summary>
        /// Leave pattern with bounds 16 and 30, storing into bytMaxCool.
        /// </summary>
        private void txtAC2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                txtAC2.Text = HDLPF.IsNumStringMode(txtAC2.Text, 16, 30);
                myHotelModule.myACSleepECOMode.bytMaxCool = Convert.ToByte(txtAC2.Text);
                myHotelModule.myACSleepECOMode.isSaveECO = true;
            }
            catch { }
        }

        /// <summary>
        /// Leave pattern with bounds 1 and 10, storing into HeatReduceTemp.
        /// </summary>
        private void txtAC3_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                txtAC3.Text = HDLPF.IsNumStringMode(txtAC3.Text, 1, 10);
                myHotelModule.myACSleepECOMode.HeatReduceTemp = Convert.ToByte(txtAC3.Text);
                myHotelModule.myACSleepECOMode.isSaveECO = true;
            }
            catch { }
        }

        /// <summary>
        /// Leave pattern with bounds 16 and 30, storing into bytMinHeat.
        /// </summary>
        private void txtAC4_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                txtAC4.Text = HDLPF.IsNumStringMode(txtAC4.Text, 16, 30);
                myHotelModule.myACSleepECOMode.bytMinHeat = Convert.ToByte(txtAC4.Text);
                myHotelModule.myACSleepECOMode.isSaveECO = true;
            }
            catch { }
        }

        #endregion

        #region 阳台关空调

        /// <summary>
        /// Leave pattern with bounds 1 and 120, storing into myBalconyACECO.bytKeyNo.
        /// </summary>
        private void txtBalcony1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                txtBalcony1.Text = HDLPF.IsNumStringMode(txtBalcony1.Text, 1, 120);
                myHotelModule.myBalconyACECO.bytKeyNo = Convert.ToByte(txtBalcony1.Text);
                myHotelModule.myBalconyACECO.isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Shows the scene number, delay and their labels only while checked. bytCallSceneNo
        /// follows the zero-means-unused rule: checking seeds 0 with 1 and shows it, and unchecking
        /// stores 0. It then marks the balcony section as changed.
        /// </summary>
        private void chbBalcony2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtBalcony2.Visible = chbBalcony2.Checked;
                lbBalcony3.Visible = chbBalcony2.Checked;
                lbBalcony5.Visible = chbBalcony2.Checked;
                txtBalcony3.Visible = chbBalcony2.Checked;
                lbBalcony6.Visible = chbBalcony2.Checked;
                if (chbBalcony2.Checked)
                {
                    if (myHotelModule.myBalconyACECO.bytCallSceneNo == 0)
                        myHotelModule.myBalconyACECO.bytCallSceneNo = 1;
                    txtBalcony2.Text = myHotelModule.myBalconyACECO.bytCallSceneNo.ToString();
                }
                else
                {
                    myHotelModule.myBalconyACECO.bytCallSceneNo = 0;
                }
                myHotelModule.myBalconyACECO.isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Leave pattern with bounds 1 and 50, storing into bytCallSceneNo.
        /// </summary>
        private void txtBalcony2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                txtBalcony2.Text = HDLPF.IsNumStringMode(txtBalcony2.Text, 1, 50);
                myHotelModule.myBalconyACECO.bytCallSceneNo = Convert.ToByte(txtBalcony2.Text);
                myHotelModule.myBalconyACECO.isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// This one passes 0 as the lower bound, with 255 as the upper, and stores the result into
        /// CallSceneDelay.
        /// </summary>
        private void txtBalcony3_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                txtBalcony3.Text = HDLPF.IsNumStringMode(txtBalcony3.Text, 0, 255);
                myHotelModule.myBalconyACECO.CallSceneDelay = Convert.ToByte(txtBalcony3.Text);
                myHotelModule.myBalconyACECO.isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// The visibility is inverted: checking hides lbBalcony4 and cbBalcony, and unchecking
        /// shows them. The switch is stored as 1 or 0 in bytCloseACEnable.
        /// </summary>
        private void chbBalcony3_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                lbBalcony4.Visible = !chbBalcony3.Checked;
                cbBalcony.Visible = !chbBalcony3.Checked;
                if (bIsReading)
                    return;
                if (chbBalcony3.Checked)
                    myHotelModule.myBalconyACECO.bytCloseACEnable = 1;
                else
                    myHotelModule.myBalconyACECO.bytCloseACEnable = 0;
                myHotelModule.myBalconyACECO.isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Stores the combo's index directly as bytACStateWhenCloseDoor. A selection of -1 throws
        /// in Convert.ToByte, so nothing is stored.
        /// </summary>
        private void cbBalcony_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                myHotelModule.myBalconyACECO.bytACStateWhenCloseDoor = Convert.ToByte(cbBalcony.SelectedIndex);
                myHotelModule.myBalconyACECO.isSave = true;
            }
            catch { }
        }

        #endregion

        #region 房间状态场景

        /// <summary>
        /// Loads the cycle-mode entry chosen in cbCycle into the controls: its Enable switch and
        /// five scene numbers. A scene value of 0 means unused. It returns at once if a load is
        /// already running.
        /// </summary>
        private void cbCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                // Set before any control changes, so the handlers fired below only adjust
                // visibility and neither write back nor set isSave.
                bIsReading = true;
                HotelModule.HotelCycleMode m = myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex];
                chbCycle.Checked = m.Enable == 1;
                // Called directly because assigning Checked an unchanged value raises no
                // CheckedChanged, yet pnlE18 must still match the new entry.
                chbCycle_CheckedChanged(null, null);
                // For a 0 scene the box is unchecked and txtCycle1 keeps its previous text,
                // hidden; a non-zero value is both checked and shown.
                if (m.bytCallScene1 == 0)
                {
                    chbCycle1.Checked = false;
                }
                else
                {
                    chbCycle1.Checked = true;
                    txtCycle1.Text = m.bytCallScene1.ToString();
                }
                if (m.bytCallScene2 == 0)
                {
                    chbCycle2.Checked = false;
                }
                else
                {
                    chbCycle2.Checked = true;
                    txtCycle2.Text = m.bytCallScene2.ToString();
                }
                if (m.bytCallScene3 == 0)
                {
                    chbCycle3.Checked = false;
                }
                else
                {
                    chbCycle3.Checked = true;
                    txtCycle3.Text = m.bytCallScene3.ToString();
                }
                if (m.bytCallScene4 == 0)
                {
                    chbCycle4.Checked = false;
                }
                else
                {
                    chbCycle4.Checked = true;
                    txtCycle4.Text = m.bytCallScene4.ToString();
                }
                if (m.bytCallScene5 == 0)
                {
                    chbCycle5.Checked = false;
                }
                else
                {
                    chbCycle5.Checked = true;
                    txtCycle5.Text = m.bytCallScene5.ToString();
                }
                // These calls sync each txtCycleN's visibility even where Checked did not change.
                // While bIsReading is set, they do nothing else.
                chbCycle1_CheckedChanged(null, null);
                chbCycle2_CheckedChanged(null, null);
                chbCycle3_CheckedChanged(null, null);
                chbCycle4_CheckedChanged(null, null);
                chbCycle5_CheckedChanged(null, null);
            }
            catch { }
            // This runs after the catch, so an exception during loading cannot leave bIsReading
            // stuck at true. The early return at the top skips it, so an outer load keeps its
            // flag.
            bIsReading = false;
        }

        /// <summary>
        /// Zero-means-unused pattern for bytCallScene1 of the cycle entry selected in cbCycle:
        /// checking seeds 0 with 1, and unchecking stores 0.
        /// </summary>
        private void chbCycle1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtCycle1.Visible = chbCycle1.Checked;
                if (bIsReading)
                    return;
                if (chbCycle1.Checked)
                {
                    if (myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene1 == 0)
                        myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene1 = 1;
                    txtCycle1.Text = myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene1.ToString();
                }
                else
                {
                    myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene1 = 0;
                }
                myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Leave pattern with bounds 1 and 50, storing into bytCallScene1 of the selected cycle
        /// entry.
        /// </summary>
        private void txtCycle1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                txtCycle1.Text = HDLPF.IsNumStringMode(txtCycle1.Text, 1, 50);
                myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene1 = Convert.ToByte(txtCycle1.Text);
                myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as chbCycle1_CheckedChanged, applied to bytCallScene2 and txtCycle2.
        /// </summary>
        private void chbCycle2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtCycle2.Visible = chbCycle2.Checked;
                if (bIsReading)
                    return;
                if (chbCycle2.Checked)
                {
                    if (myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene2 == 0)
                        myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene2 = 1;
                    txtCycle2.Text = myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene2.ToString();
                }
                else
                {
                    myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene2 = 0;
                }
                myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Leave pattern with bounds 1 and 50, storing into bytCallScene2.
        /// </summary>
        private void txtCycle2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                txtCycle2.Text = HDLPF.IsNumStringMode(txtCycle2.Text, 1, 50);
                myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene2 = Convert.ToByte(txtCycle2.Text);
                myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as chbCycle1_CheckedChanged, applied to bytCallScene3 and txtCycle3.
        /// </summary>
        private void chbCycle3_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtCycle3.Visible = chbCycle3.Checked;
                if (bIsReading)
                    return;
                if (chbCycle3.Checked)
                {
                    if (myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene3 == 0)
                        myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene3 = 1;
                    txtCycle3.Text = myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene3.ToString();
                }
                else
                {
                    myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene3 = 0;
                }
                myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Leave pattern with bounds 1 and 50, storing into bytCallScene3.
        /// </summary>
        private void txtCycle3_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                txtCycle3.Text = HDLPF.IsNumStringMode(txtCycle3.Text, 1, 50);
                myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene3 = Convert.ToByte(txtCycle3.Text);
                myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as chbCycle1_CheckedChanged, applied to bytCallScene4 and txtCycle4.
        /// </summary>
        private void chbCycle4_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtCycle4.Visible = chbCycle4.Checked;
                if (bIsReading)
                    return;
                if (chbCycle4.Checked)
                {
                    if (myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene4 == 0)
                        myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene4 = 1;
                    txtCycle4.Text = myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene4.ToString();
                }
                else
                {
                    myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene4 = 0;
                }
                myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Leave pattern with bounds 1 and 50, storing into bytCallScene4.
        /// </summary>
        private void txtCycle4_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                txtCycle4.Text = HDLPF.IsNumStringMode(txtCycle4.Text, 1, 50);
                myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene4 = Convert.ToByte(txtCycle4.Text);
                myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as chbCycle1_CheckedChanged, applied to bytCallScene5 and txtCycle5.
        /// </summary>
        private void chbCycle5_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtCycle5.Visible = chbCycle5.Checked;
                if (bIsReading)
                    return;
                if (chbCycle5.Checked)
                {
                    if (myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene5 == 0)
                        myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene5 = 1;
                    txtCycle5.Text = myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene5.ToString();
                }
                else
                {
                    myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene5 = 0;
                }
                myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Leave pattern with bounds 1 and 50, storing into bytCallScene5.
        /// </summary>
        private void txtCycle5_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                txtCycle5.Text = HDLPF.IsNumStringMode(txtCycle5.Text, 1, 50);
                myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].bytCallScene5 = Convert.ToByte(txtCycle5.Text);
                myHotelModule.myHotelCycleMode[cbCycle.SelectedIndex].isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Fills five grids from bytData of the restore entry chosen in cbRestrore. Byte 1 is the
        /// enable switch and bytes 2 to 49 hold one flag per channel, 48 in all. Bytes 50 to 53 are
        /// the AC flags, 54 to 59 the curtain flags, 60 a field of six bits, 61 the shield switch,
        /// and 62 to 66 the fan flags.
        /// </summary>
        private void cbRestrore_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading)
                    return;
                // Suppresses write-back from the handlers below. The normalisation steps still set
                // isSave, so merely viewing an entry can mark it changed.
                bIsReading = true;
                // Every grid is cleared first, so switching entries does not add rows to those of
                // the previous entry.
                dgv1.Rows.Clear();
                dgv2.Rows.Clear();
                dgv3.Rows.Clear();
                dgv5.Rows.Clear();
                dgv4.Rows.Clear();
                // Checked follows byte 1, and the handler call keeps pnlE15 in step even when
                // Checked did not change.
                chbRestore.Checked = myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[1] == 1;
                chbRestore_CheckedChanged(null, null);
                // A byte counter is enough, since the largest loop bound is 48.
                byte i = 0;
                object[] rowData;
                string s;
                for (; i < 48; i++)
                {
                    // Any flag above 1 is reset to 0, not to 1, so a stored 5 shows as unchecked
                    // and is saved as 0.
                    if (myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[2 + i] > 1)
                    {
                        myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[2 + i] = 0;
                        myHotelModule.myResortList[cbRestrore.SelectedIndex].isSave = true;
                    }
                    // Each row holds the 1-based channel number, the channel's remark from
                    // ChnList, and whether its flag byte is exactly 1.
                    rowData = new object[] { 
						(i + 1).ToString(), 
						myHotelModule.ChnList[i].Remark, 
						(myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[2 + i] == 1) ? true : false };
                    dgv1.Rows.Add(rowData);
                }
                // The four AC flags sit at bytes 50 to 53, and their names come from AcLists.
                for (i = 0; i < 4; i++)
                {
                    if (myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[50 + i] > 1)
                    {
                        myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[50 + i] = 0;
                        myHotelModule.myResortList[cbRestrore.SelectedIndex].isSave = true;
                    }
                    rowData = new object[] { 
						(i + 1).ToString(), 
						myHotelModule.AcLists[i].Remark, 
						(myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[50 + i] == 1) ? true : false };
                    dgv2.Rows.Add(rowData);
                }
                // The six curtain flags sit at bytes 54 to 59, and their names come from
                // ExistedCurtains.
                for (i = 0; i < 6; i++)
                {
                    if (myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[54 + i] > 1)
                    {
                        myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[54 + i] = 0;
                        myHotelModule.myResortList[cbRestrore.SelectedIndex].isSave = true;
                    }
                    rowData = new object[] { 
						(i + 1).ToString(), 
						myHotelModule.ExistedCurtains[i].Remark, 
						(myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[54 + i] == 1) ? true : false };
                    dgv3.Rows.Add(rowData);
                }
                // The first column comes from INI section public under key 0353 followed by the
                // row index, so row 2 reads key 03532. The flag comes from RENVETOSysPF.GetBit on
                // byte 60 at position i, and byte 60 gets no normalisation here.
                for (i = 0; i < 6; i++)
                {
                    s = CsConst.mstrINIDefault.IniReadValue("public", "0353" + i.ToString(), "");
                    rowData = new object[] { 
						s, 
						myHotelModule.ExistedCurtains[i].Remark, 
						(RENVETOSysPF.GetBit(myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[60], i) == 1) ? true : false };
                    dgv4.Rows.Add(rowData);
                }
                // Byte 61 is normalised the same way before it sets chbShieldEnable.
                if (myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[61] > 1)
                {
                    myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[61] = 0;
                    myHotelModule.myResortList[cbRestrore.SelectedIndex].isSave = true;
                }
                chbShieldEnable.Checked = myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[61] == 1;
                // The five fan flags sit at bytes 62 to 66, and their names come from FanList.
                for (i = 0; i < 5; i++)
                {
                    if (myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[62 + i] > 1)
                    {
                        myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[62 + i] = 0;
                        myHotelModule.myResortList[cbRestrore.SelectedIndex].isSave = true;
                    }
                    rowData = new object[] { 
						(i + 1).ToString(), 
						myHotelModule.FanList[i].Remark, 
						(myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[62 + i] == 1) ? true : false };
                    dgv5.Rows.Add(rowData);
                }
            }
            catch { }
            // Cleared after the catch, so a failed load still ends with bIsReading false; the
            // early return at the top leaves it untouched.
            bIsReading = false;
        }

        #endregion

    }
}
