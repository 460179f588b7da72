/*
 * Binds a panel of backlight, button-LED, standby and sleep-group controls to one Relay or Dimmer
 * instance taken from the shared CsConst device lists. DisplayLedAndSleepGroupInfo copies device
 * fields into the controls while isRead is true, so the change events it triggers only refresh
 * labels and visibility. After that, each user edit writes straight back into the same device
 * object. When both device fields are set, the relay is the one read and, in most handlers, the
 * only one written. The sleep list maps its 32 items onto the bits of araySleep bytes 1 to 4, and
 * byte 0 holds the allow-sleep flag.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserLEDConfigurationControl : UserControl
    {
        /// <summary>
        /// Looks up the device in CsConst.myRelays or CsConst.myDimmers by DIndex and keeps the
        /// list's own instance, so edits land on that list entry rather than on tmp. When no entry
        /// matches, or the list is null, the field stays null and no handler writes any device
        /// value; labels and visibility still update.
        /// </summary>
        public UserLEDConfigurationControl(object tmp)
        {
            InitializeComponent();
            oRelay = null;
            if (tmp is Relay)
            {
                if (CsConst.myRelays != null)
                {
                    foreach (Relay dr in CsConst.myRelays)
                    {
                        if (dr.DIndex == ((Relay)tmp).DIndex)
                        {
                            oRelay = dr;
                            break;
                        }
                    }
                }
            }
            if (tmp is Dimmer)
            {
                if (CsConst.myDimmers != null)
                {
                    foreach (Dimmer dr in CsConst.myDimmers)
                    {
                        if (dr.DIndex == ((Dimmer)tmp).DIndex)
                        {
                            oDimmer = dr;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Item e.Index maps to bit e.Index % 8 of araySleep[e.Index / 8 + 1]; for example, item 10
        /// sets bit 2 of byte 2. NewValue converts to 1 only for Checked, so Unchecked and
        /// Indeterminate both clear the bit. Unlike the other handlers, this one writes to both
        /// devices when both are set. It also fires during showSleepMode, where isRead stops the
        /// write.
        /// </summary>
        private void chBlistSleep_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {

                if (isRead) return;

                if (oRelay != null)
                {
                    try
                    {
                        if (Convert.ToByte(e.NewValue) == 1)
                            oRelay.araySleep[e.Index / 8 + 1] = RENVETOSysPF.SetBit(oRelay.araySleep[e.Index / 8 + 1], (e.Index % 8));
                        else
                            oRelay.araySleep[e.Index / 8 + 1] = RENVETOSysPF.ClearBit(oRelay.araySleep[e.Index / 8 + 1], (e.Index % 8));

                    }
                    catch (Exception exx)
                    {
                        MessageBox.Show(exx.ToString());
                    }
                }
                if (oDimmer != null)
                {
                    try
                    {
                        if (Convert.ToByte(e.NewValue) == 1)
                            oDimmer.araySleep[e.Index / 8 + 1] = RENVETOSysPF.SetBit(oDimmer.araySleep[e.Index / 8 + 1], (e.Index % 8));
                        else
                            oDimmer.araySleep[e.Index / 8 + 1] = RENVETOSysPF.ClearBit(oDimmer.araySleep[e.Index / 8 + 1], (e.Index % 8));

                    }
                    catch (Exception exx)
                    {
                        MessageBox.Show(exx.ToString());
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Fills the sleep list with 32 entries numbered 1 to 32, each prefixed with the text read
        /// from the default INI file under section public, key 01412. Setting the column width to
        /// half the list width gives two columns. The count must stay 32 because showSleepMode sets
        /// items 0 to 31 by index.
        /// </summary>
        private void UserLEDConfigurationControl_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            chBlistSleep.Items.Clear();
            chBlistSleep.ColumnWidth = (chBlistSleep.Width / 2);

            for (int i = 1; i < 33; i++)
            {
                chBlistSleep.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "01412", "") + "  " + i.ToString());
            }
        }

        /// <summary>
        /// Copies the device state into the controls. isRead is raised first so the events raised
        /// by these assignments skip their write-back, and it is lowered on both the normal and the
        /// failure path. A stored value outside a control's range leaves that control at its
        /// previous value. If any step throws, the catch skips every later step, including
        /// showSleepMode.
        /// </summary>
        public void DisplayLedAndSleepGroupInfo()
        {
            if (oRelay != null)
            {
                try
                {
                    isRead = true;
                    if ((Convert.ToInt32(oRelay.Backlight) <= this.sb1.Maximum)) this.sb1.Value = oRelay.Backlight;
                    if ((Convert.ToInt32(oRelay.Ledlight) <= this.sb2.Maximum)) this.sb2.Value = oRelay.Ledlight;
                    // sb3 runs 0 to 10 in steps of ten percent; a stored value of 10 or more is treated
                    // as a percentage and divided by ten, e.g. 70 shows as 7, matching
                    // sb3_ValueChanged which stores Value * 10.
                    if ((Convert.ToInt32(oRelay.otherInfo.bytBacklight) < this.sb3.Maximum)) this.sb3.Value = oRelay.otherInfo.bytBacklight;
                    else
                        this.sb3.Value = (byte)(oRelay.otherInfo.bytBacklight / 10);

                    // Standby brightness is accepted only up to 100, the reach of the scroll bar.
                    if (oRelay.otherInfo.bytLigthDelayState <= 100) this.sbLightDelayState.Value = oRelay.otherInfo.bytLigthDelayState;

                    // Both 0 and 100 read as Always ON, although rb3 writes back only 100. Any
                    // other value selects Eco Mode, and the delay box is updated only when the
                    // value fits its 10 to 99 range; for example, 5 checks Eco Mode but leaves the
                    // previous delay shown.
                    if (oRelay.otherInfo.bytBacklightTime == 0 || oRelay.otherInfo.bytBacklightTime == 100)
                    {
                        rb3.Checked = true;
                    }
                    else
                    {
                        if ((Convert.ToInt32(oRelay.otherInfo.bytBacklightTime) >= Convert.ToInt32(tbLCDelay.Minimum)) && (Convert.ToInt32(oRelay.otherInfo.bytBacklightTime) <= Convert.ToInt32(tbLCDelay.Maximum)))
                            tbLCDelay.Value = oRelay.otherInfo.bytBacklightTime;
                        rb4.Checked = true;
                    }

                    this.chbAutoLock.Checked = (oRelay.otherInfo.AutoLock == 1);
                    // Runs while isRead is still true, so checking list items here does not
                    // rewrite araySleep.
                    showSleepMode();
                    isRead = false;
                }
                catch
                {
                    isRead = false;
                }
            }
            else if (oDimmer != null)
            {
                try
                {
                    isRead = true;
                    if ((Convert.ToInt32(oDimmer.Backlight) <= this.sb1.Maximum)) this.sb1.Value = oDimmer.Backlight;
                    if ((Convert.ToInt32(oDimmer.Ledlight) <= this.sb2.Maximum)) this.sb2.Value = oDimmer.Ledlight;
                    // Same mapping as the relay branch, including dividing stored sb3 values of 10
                    // or more by ten.
                    if ((Convert.ToInt32(oDimmer.otherInfo.bytBacklight) < this.sb3.Maximum)) this.sb3.Value = oDimmer.otherInfo.bytBacklight;
                    else
                        this.sb3.Value = (byte)(oDimmer.otherInfo.bytBacklight / 10);

                    if (oDimmer.otherInfo.bytLigthDelayState <= 100) this.sbLightDelayState.Value = oDimmer.otherInfo.bytLigthDelayState;

                    if (oDimmer.otherInfo.bytBacklightTime == 0 || oDimmer.otherInfo.bytBacklightTime == 100)
                    {
                        rb3.Checked = true;
                    }
                    else
                    {
                        if ((Convert.ToInt32(oDimmer.otherInfo.bytBacklightTime) >= Convert.ToInt32(tbLCDelay.Minimum)) && (Convert.ToInt32(oDimmer.otherInfo.bytBacklightTime) <= Convert.ToInt32(tbLCDelay.Maximum)))
                            tbLCDelay.Value = oDimmer.otherInfo.bytBacklightTime;
                        rb4.Checked = true;
                    }

                    this.chbAutoLock.Checked = (oDimmer.otherInfo.AutoLock == 1);
                    showSleepMode();
                    isRead = false;
                }
                catch
                {
                    isRead = false;
                }
            }
        }

        /// <summary>
        /// Returns true when there is no device or when the chosen device has no otherInfo. The
        /// write handlers use it as a guard even for Backlight and Ledlight, which sit on the
        /// device itself. It does not test araySleep.
        /// </summary>
        private bool isNull()
        {
            bool b = false;
            if (oRelay == null && oDimmer == null)
            {
                b = true;
            }
            if (oRelay != null)
            {
                if (oRelay.otherInfo == null)
                    b = true;
            }
            if (oDimmer != null)
            {
                if (oDimmer.otherInfo == null)
                    b = true;
            }
            return b;
        }

        /// <summary>
        /// Builds a 32-character string of sleep bits and checks each list item from it. Any
        /// failure, such as a short araySleep or a list not yet filled, is swallowed and leaves the
        /// remaining items unchanged.
        /// </summary>
        private void showSleepMode()
        {
            try
            {
                string strbyte = "";
                bool b = isNull();
                if (b)
                    return;
                if (oRelay != null)
                    chbSleep.Checked = (oRelay.araySleep[0] == 1);
                else if (oDimmer != null)
                    chbSleep.Checked = (oDimmer.araySleep[0] == 1);

                // Each of bytes 1 to 4 becomes base-2 text that must be eight characters long,
                // read from index 7 down to 0 so that bit 0 comes first. For example, byte 5, as
                // 00000101, reads out as 10100000, which checks items 0 and 2 of that group of
                // eight.
                for (int i = 0; i < 4; i++)
                {
                    string stry = "";
                    if (oRelay != null)
                        stry = GlobalClass.AddLeftZero(Convert.ToString(oRelay.araySleep[i + 1], 2), 8);
                    else if (oDimmer != null)
                        stry = GlobalClass.AddLeftZero(Convert.ToString(oDimmer.araySleep[i + 1], 2), 8);
                    for (int j = 7; j >= 0; j--)
                    {
                        string strbyte1 = stry.Substring(j, 1);
                        strbyte = strbyte + strbyte1;
                    }
                }

                for (int i = 0; i < 32; i++)
                {
                    chBlistSleep.SetItemChecked(i, (Convert.ToInt16(strbyte.Substring(i, 1)) == 1));
                }
            }
            catch { }
        }

        /// <summary>
        /// The label tracks the bar even while loading, but the device value is written only for
        /// user changes. With the bar's default range of 0 to 100, byte.Parse cannot overflow.
        /// </summary>
        private void sb1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.lbv1.Text = this.sb1.Value.ToString() + "%";
                if (isRead) return;

                bool b = isNull();
                if (b)
                    return;

                if (oRelay != null)
                    oRelay.Backlight = byte.Parse(this.sb1.Value.ToString());
                else if (oDimmer != null)
                    oDimmer.Backlight = byte.Parse(this.sb1.Value.ToString());

            }
            catch { }
        }

        /// <summary>
        /// Same pattern as sb1 but for the button LED level, stored in Ledlight.
        /// </summary>
        private void sb2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.lbv2.Text = this.sb2.Value.ToString() + "%";
                if (isRead) return;
                bool b = isNull();
                if (b)
                    return;
                if (oRelay != null)
                    oRelay.Ledlight = byte.Parse(this.sb2.Value.ToString());
                else if (oDimmer != null)
                    oDimmer.Ledlight = byte.Parse(this.sb2.Value.ToString());
            }
            catch { }
        }

        /// <summary>
        /// The box limits values to 10 to 99, so a delay written here never equals 0 or 100 and
        /// always reads back as Eco Mode.
        /// </summary>
        private void tbLCDelay_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                bool b = isNull();
                if (b)
                    return;

                if (oRelay != null)
                    oRelay.otherInfo.bytBacklightTime = (byte)tbLCDelay.Value;
                else if (oDimmer != null)
                    oDimmer.otherInfo.bytBacklightTime = (byte)tbLCDelay.Value;
            }
            catch { }
        }

        /// <summary>
        /// Shows the Eco Mode settings only while rb4 is checked. Switching options raises both
        /// this handler and rb4_CheckedChanged, which has the same body, so the same value is
        /// written twice. Always ON stores 100, and Eco Mode stores the current delay.
        /// </summary>
        private void rb3_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                lbLCDelay.Visible = rb4.Checked;
                tbLCDelay.Visible = rb4.Checked;
                ls1.Visible = rb4.Checked;
                lbStandby.Visible = rb4.Checked;
                sb3.Visible = rb4.Checked;
                lbv3.Visible = rb4.Checked;
                chbAutoLock.Visible = rb4.Checked;

                if (isRead) return;

                bool b = isNull();
                if (b)
                    return;
                if (rb3.Checked)
                {
                    if (oRelay != null)
                        oRelay.otherInfo.bytBacklightTime = 100;
                    else if (oDimmer != null)
                        oDimmer.otherInfo.bytBacklightTime = 100;
                }
                else if (rb4.Checked)
                {
                    if (oRelay != null)
                        oRelay.otherInfo.bytBacklightTime = (byte)(tbLCDelay.Value);
                    else if (oDimmer != null)
                        oDimmer.otherInfo.bytBacklightTime = (byte)(tbLCDelay.Value);
                }
            }
            catch { }
        }

        /// <summary>
        /// Identical to rb3_CheckedChanged, so whichever radio button's event runs last, the
        /// resulting state is the same.
        /// </summary>
        private void rb4_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                lbLCDelay.Visible = rb4.Checked;
                tbLCDelay.Visible = rb4.Checked;
                ls1.Visible = rb4.Checked;
                lbStandby.Visible = rb4.Checked;
                sb3.Visible = rb4.Checked;
                lbv3.Visible = rb4.Checked;
                chbAutoLock.Visible = rb4.Checked;

                if (isRead) return;

                bool b = isNull();
                if (b)
                    return;
                if (rb3.Checked)
                {
                    if (oRelay != null)
                        oRelay.otherInfo.bytBacklightTime = 100;
                    else if (oDimmer != null)
                        oDimmer.otherInfo.bytBacklightTime = 100;
                }
                else if (rb4.Checked)
                {
                    if (oRelay != null)
                        oRelay.otherInfo.bytBacklightTime = (byte)(tbLCDelay.Value);
                    else if (oDimmer != null)
                        oDimmer.otherInfo.bytBacklightTime = (byte)(tbLCDelay.Value);
                }
            }
            catch { }
        }

        /// <summary>
        /// Stores tenths as a percent: bar position 7 shows 70% and stores 70, which
        /// DisplayLedAndSleepGroupInfo divides back to 7.
        /// </summary>
        private void sb3_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.lbv3.Text = (sb3.Value * 10).ToString() + "%";
                if (isRead) return;
                bool b = isNull();
                if (b)
                    return;

                if (oRelay != null)
                    oRelay.otherInfo.bytBacklight = Convert.ToByte((sb3.Value * 10));
                else if (oDimmer != null)
                    oDimmer.otherInfo.bytBacklight = Convert.ToByte((sb3.Value * 10));
            }
            catch { }
        }

        /// <summary>
        /// AutoLock is stored as 1 or 0, matching the == 1 test used when loading.
        /// </summary>
        private void chbAutoLock_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                bool b = isNull();
                if (b)
                    return;

                if (chbAutoLock.Checked)
                {
                    if (oRelay != null)
                        oRelay.otherInfo.AutoLock = 1;
                    else if (oDimmer != null)
                        oDimmer.otherInfo.AutoLock = 1;
                }
                else
                {
                    if (oRelay != null)
                        oRelay.otherInfo.AutoLock = 0;
                    else if (oDimmer != null)
                        oDimmer.otherInfo.AutoLock = 0;
                }

            }
            catch { }
        }

        /// <summary>
        /// Stores the percentage exactly as shown; the bar's range of 0 to 100 fits in a byte.
        /// </summary>
        private void sbLightDelayState_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.lbLightDelayStateValue.Text = sbLightDelayState.Value.ToString() + "%";
                if (isRead) return;
                bool b = isNull();
                if (b)
                    return;

                if (oRelay != null)
                    oRelay.otherInfo.bytLigthDelayState = Convert.ToByte(sbLightDelayState.Value);
                else if (oDimmer != null)
                    oDimmer.otherInfo.bytLigthDelayState = Convert.ToByte(sbLightDelayState.Value);
            }
            catch { }
        }

        /// <summary>
        /// Shows or hides the sleep list first, then stores the flag in araySleep[0] as 1 or 0. It
        /// checks araySleep for null instead of calling isNull, so it works even when otherInfo is
        /// missing, and it writes only the relay when both devices are set.
        /// </summary>
        private void chbSleep_CheckedChanged(object sender, EventArgs e)
        {
            chBlistSleep.Visible = chbSleep.Checked;
            if (isRead) return;
            if (oRelay != null)
            {
                if (oRelay.araySleep != null)
                    oRelay.araySleep[0] = Convert.ToByte(chbSleep.Checked);
            }
            else if (oDimmer != null)
            {
                if (oDimmer.araySleep != null)
                    oDimmer.araySleep[0] = Convert.ToByte(chbSleep.Checked);
            }
        }
    }
}
