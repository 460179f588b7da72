/*
 * Turns the form's grids into device data and target frames. btnSaveBasic_Click copies the open
 * tab's grid into MyMHBRF's key list and byte arrays. On the LED tab it calls saveLEDTargetsInfo,
 * and on other tabs it uploads through tsbDown_Click(1). saveLEDTargetsInfo fills a new
 * CsConst.TargetsBuf queue with one frame per target row from GetTargetDataFromView, which packs a
 * row's texts into 9 bytes, and then starts BackGroundSaveTargets. Texts are matched against INI
 * strings read through CsConst.mstrINIDefault, so the grids must hold exactly those texts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmMHBRF : Form
    {
        /// <summary>
        /// Copies the active tab's grid edits into MyMHBRF, then either queues LED targets or
        /// uploads with tsbDown_Click(1).
        /// </summary>
        private void btnSaveBasic_Click(object sender, EventArgs e)
        {
            // On any parse error the rest of the copy is skipped, the error is shown and the
            // upload below does not run.
            try
            {
                //Keys-------------
                if (tabDLP.SelectedTab == tabKeys)
                {
                    // Hides the cell editors first, so no control is still overlaid on the grid
                    // while its values are read.
                    setAllVisible(false);
                    // Row i writes MyMHBRF.PanelKey[i], so the grid can't have more rows than
                    // PanelKey has entries.
                    for (int i = 0; i < dgvKey.RowCount; i++)
                    {
                        // A blank remark is kept as an empty string, so ToString on the next line
                        // can't throw.
                        if (dgvKey[1, i].Value == null) dgvKey[1, i].Value = "";
                        MyMHBRF.PanelKey[i].Remark = dgvKey[1, i].Value.ToString();
                        // Column 2 holds a mode text, which is mapped back by comparing it with
                        // each INI entry. Example: the text of keyMode 00014 gives Mode 14.
                        // Entries 00006, 00010 and 00011 are matched here but are not offered by
                        // cbKeyType, so rows showing those texts from elsewhere still map back.
                        String ss = dgvKey[2, i].Value.ToString();
                        // A mode text that matches none of the entries leaves the key's previous
                        // Mode unchanged.
                        if (ss == CsConst.mstrINIDefault.IniReadValue("keyMode", "00000", "")) MyMHBRF.PanelKey[i].Mode = 0;
                        else if (ss == CsConst.mstrINIDefault.IniReadValue("keyMode", "00002", "")) MyMHBRF.PanelKey[i].Mode = 2;
                        else if (ss == CsConst.mstrINIDefault.IniReadValue("keyMode", "00003", "")) MyMHBRF.PanelKey[i].Mode = 3;
                        else if (ss == CsConst.mstrINIDefault.IniReadValue("keyMode", "00001", "")) MyMHBRF.PanelKey[i].Mode = 1;
                        else if (ss == CsConst.mstrINIDefault.IniReadValue("keyMode", "00004", "")) MyMHBRF.PanelKey[i].Mode = 4;
                        else if (ss == CsConst.mstrINIDefault.IniReadValue("keyMode", "00005", "")) MyMHBRF.PanelKey[i].Mode = 5;
                        else if (ss == CsConst.mstrINIDefault.IniReadValue("keyMode", "00006", "")) MyMHBRF.PanelKey[i].Mode = 6;
                        else if (ss == CsConst.mstrINIDefault.IniReadValue("keyMode", "00007", "")) MyMHBRF.PanelKey[i].Mode = 7;
                        else if (ss == CsConst.mstrINIDefault.IniReadValue("keyMode", "00010", "")) MyMHBRF.PanelKey[i].Mode = 10;
                        else if (ss == CsConst.mstrINIDefault.IniReadValue("keyMode", "00011", "")) MyMHBRF.PanelKey[i].Mode = 11;
                        else if (ss == CsConst.mstrINIDefault.IniReadValue("keyMode", "00014", "")) MyMHBRF.PanelKey[i].Mode = 14;
                        // The delay column is read only while it is shown. With it hidden, every
                        // Delay keeps its earlier value.
                        if (clK4.Visible)
                        {
                            // A cell reading "N/A" has neither '.' nor ':', so its Delay is left
                            // unchanged below.
                            String s1 = dgvKey[3, i].Value.ToString();
                            // The unit suffix is removed before parsing. Example: "01:30(M:S)"
                            // becomes "01:30".
                            if (s1.Contains("(")) s1 = s1.Split('(')[0].ToString();
                            // Only the first key accepts a '.'-separated delay. The others need
                            // ':', or their delay is left as it was.
                            if (i == 0)
                            {
                                if (s1.Contains("."))
                                {
                                    // The '.' form is the seconds format that
                                    // cbKeyType_SelectedIndexChanged sets up for the first key on
                                    // devices with the older delay format.
                                    MyMHBRF.PanelKey[i].Delay = Convert.ToInt32(HDLPF.GetTimeFromString(s1, '.'));
                                }
                                else if (s1.Contains(":"))
                                {
                                    MyMHBRF.PanelKey[i].Delay = Convert.ToInt32(HDLPF.GetTimeFromString(s1, ':'));
                                }
                            }
                            else
                            {
                                // Keys after the first take only the minutes and seconds form set
                                // up by the delay editor.
                                if (s1.Contains(":"))
                                {
                                    MyMHBRF.PanelKey[i].Delay = Convert.ToInt32(HDLPF.GetTimeFromString(s1, ':'));
                                }
                            }
                        }
                    }
                }
                    //LED--------------------
                else if (tabDLP.SelectedTab == tabOther)
                {
                    // Six bytes per row: the RGB of column 1, then the RGB of column 2. Row 2
                    // starts at offset 12.
                    for (int i = 0; i < dgvOther.RowCount; i++)
                    {
                        // Example: row 1 fills offsets 6 to 11, the ON colour at 6 to 8 and the
                        // OFF colour at 9 to 11. The array must hold six bytes for every grid row.
                        MyMHBRF.arayButtonColor[i * 6] = dgvOther[1, i].Style.BackColor.R;
                        MyMHBRF.arayButtonColor[i * 6 + 1] = dgvOther[1, i].Style.BackColor.G;
                        MyMHBRF.arayButtonColor[i * 6 + 2] = dgvOther[1, i].Style.BackColor.B;
                        MyMHBRF.arayButtonColor[i * 6 + 3] = dgvOther[2, i].Style.BackColor.R;
                        MyMHBRF.arayButtonColor[i * 6 + 4] = dgvOther[2, i].Style.BackColor.G;
                        MyMHBRF.arayButtonColor[i * 6 + 5] = dgvOther[2, i].Style.BackColor.B;
                        // When a row's second colour is "N/A", that colour is stored as zeros
                        // whatever its back colour is.
                        if (dgvOther[2, i].Value.ToString() == "N/A")
                        {
                            MyMHBRF.arayButtonColor[i * 6 + 3] = 0;
                            MyMHBRF.arayButtonColor[i * 6 + 4] = 0;
                            MyMHBRF.arayButtonColor[i * 6 + 5] = 0;
                        }
                        // Sensitivities are copied only while their column is shown.
                        if (clO4.Visible)
                        {
                            if (dgvOther[3, i].Value.ToString() != "N/A")
                            {
                                // Row i's sensitivity goes to byte i. The text comes from
                                // NumSensitivity, so it is its value as a whole number.
                                MyMHBRF.arayButtonSensitiVity[i] = Convert.ToByte(dgvOther[3, i].Value.ToString());
                            }
                        }
                    }
                    // The balance table is stored only while its panel is shown. Otherwise
                    // arayButtonBalance keeps its earlier contents.
                    if (panel6.Visible)
                    {
                        // Byte 0 holds the row count, followed by three bytes per row. Row i fills
                        // 3i+1 to 3i+3, so row 0 uses 1 to 3.
                        MyMHBRF.arayButtonBalance[0] = Convert.ToByte(dgvBalance.RowCount);
                        // Example: with 2 rows, byte 0 is 2, row 0 fills bytes 1 to 3 and row 1
                        // fills bytes 4 to 6.
                        for (int i = 0; i < dgvBalance.RowCount; i++)
                        {
                            // The cells hold the R, G and B texts limited to 0 to 255 by
                            // BalanceTextChanged.
                            MyMHBRF.arayButtonBalance[i * 3 + 1] = Convert.ToByte(dgvBalance[1, i].Value.ToString());
                            MyMHBRF.arayButtonBalance[i * 3 + 2] = Convert.ToByte(dgvBalance[2, i].Value.ToString());
                            MyMHBRF.arayButtonBalance[i * 3 + 3] = Convert.ToByte(dgvBalance[3, i].Value.ToString());
                        }
                    }
                }
                //LIST--------------------
                else if (tabDLP.SelectedTab == tabList)
                {
                    // The time buffer is refreshed before the interval bytes, which use the same
                    // save path.
                    getTimeBuffer();
                    // Byte 0 is a flag: 1 when chbRegulation is checked, otherwise 0.
                    if (chbRegulation.Checked) MyMHBRF.arayInterval[0] = 1;
                    else MyMHBRF.arayInterval[0] = 0;
                    // Convert.ToByte throws if a numeric box allows a value above 255.
                    MyMHBRF.arayInterval[1] = Convert.ToByte(numNight1.Value);
                    // Bytes 1 to 3 take the three night values and bytes 4 to 6 the three day
                    // values, in that fixed order.
                    MyMHBRF.arayInterval[2] = Convert.ToByte(numNight2.Value);
                    MyMHBRF.arayInterval[3] = Convert.ToByte(numNight3.Value);
                    MyMHBRF.arayInterval[4] = Convert.ToByte(numDay1.Value);
                    MyMHBRF.arayInterval[5] = Convert.ToByte(numDay2.Value);
                    MyMHBRF.arayInterval[6] = Convert.ToByte(numDay3.Value);
                }
            }
            catch (Exception ex)
            {
                // Values copied before the failing step stay in MyMHBRF, but they are not uploaded
                // on this click.
                MessageBox.Show(ex.Message);
                return;
            }
            // Runs outside the try, and only after the copy above has completed.
            if (tabDLP.SelectedTab == tabLED)
            {
                // LED targets are queued only in edit mode 1. Otherwise the button does nothing on
                // this tab.
                if (CsConst.MyEditMode == 1)
                {
                    // Only builds the target queue. Key, colour and interval data are not copied
                    // on this tab.
                    saveLEDTargetsInfo();
                }
            }
            else
            {
                // Every tab other than the LED tab uploads the copied data with the argument 1.
                tsbDown_Click(1);
            }
        }

        /// <summary>
        /// Get one target data by its dgv have ID (getting from view)
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private byte[] GetTargetDataFromView(int rowIndex)
        {
            // Frame layout: [0] selected item + 1, [1] target number, [2] control type, [3]
            // subnet, [4] device, [5..8] parameters. Bytes never set for a type stay 0, so an
            // unparsed or missing value is sent as zero.
            byte[] ducData = new byte[9];
            // Any exception here is rethrown to saveLEDTargetsInfo, which stops queuing and shows
            // the message.
            try
            {
                // Example: the third item in cbO1 gives 3. With nothing selected, the index is -1
                // and the byte is 0.
                ducData[0] = Convert.ToByte(cbO1.SelectedIndex + 1);
                // The target number comes from the first column as text. A null cell throws, and
                // the exception is passed to the caller.
                ducData[1] = Convert.ToByte(myTagetsView.dgvTarget[0, rowIndex].Value.ToString());
                // Only applies when the alternate button option is both shown and chosen.
                if (rbO2.Visible && rbO2.Checked)
                {
                    // With the alternate button chosen, the target number is offset by 10. Numbers
                    // above 245 overflow and throw.
                    ducData[1] = Convert.ToByte(ducData[1] + 10);
                }
                // Columns 1 and 2 hold the subnet and device numbers as text. Each must parse to 0
                // to 255 or Convert.ToByte throws.
                ducData[3] = Convert.ToByte(myTagetsView.dgvTarget[1, rowIndex].Value.ToString());
                ducData[4] = Convert.ToByte(myTagetsView.dgvTarget[2, rowIndex].Value.ToString());
                // The control-type text in column 3 becomes the numeric code that selects the
                // branch below.
                ducData[2] = Convert.ToByte(RENVETOSysPF.getIDFromControlTypeString(myTagetsView.dgvTarget[3, rowIndex].Value.ToString()));
                // Columns 4 to 7 become s1 to s4. A null cell in any of them throws before any
                // parameter is set.
                String s1 = myTagetsView.dgvTarget[4, rowIndex].Value.ToString();
                String s2 = myTagetsView.dgvTarget[5, rowIndex].Value.ToString();
                String s3 = myTagetsView.dgvTarget[6, rowIndex].Value.ToString();
                String s4 = myTagetsView.dgvTarget[7, rowIndex].Value.ToString();
                // Any "(…)" annotation is cut off so only the leading value is parsed.
                if (s1.Contains("(")) s1 = s1.Split('(')[0].ToString();
                if (s2.Contains("(")) s2 = s2.Split('(')[0].ToString();
                if (s3.Contains("(")) s3 = s3.Split('(')[0].ToString();
                if (s4.Contains("(")) s4 = s4.Split('(')[0].ToString();
                // The type code picks the branch. A code matching no branch leaves bytes 5 to 8 at
                // 0, and a value that fails a range check leaves its byte at 0.
                if (ducData[2] == 85 || ducData[2] == 86)//Control+Control(Floor/CurTemp,Shutter)
                {
                    // Both parameters are plain numbers checked against 0 to 255.
                    if (HDLPF.IsRightNumStringMode(s1, 0, 255)) ducData[5] = Convert.ToByte(s1);
                    if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                }
                else if (ducData[2] == 88)//-----------Control+ControlType(single)
                {
                    if (HDLPF.IsRightNumStringMode(s1, 0, 255)) ducData[5] = Convert.ToByte(s1);
                    // Two INI words map to 0 and 255. Any other text leaves byte 6 at 0.
                    if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00034", "")) ducData[6] = 0;
                    else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00035", "")) ducData[6] = 255;
                }
                else if (ducData[2] == 89)//-----------Control+ControlType(Delay)
                {
                    if (HDLPF.IsRightNumStringMode(s1, 0, 255)) ducData[5] = Convert.ToByte(s1);
                    if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                    // A fourth column equal to INI word 99878 selects the flagged form of the
                    // delay.
                    if (s4 == CsConst.mstrINIDefault.IniReadValue("public", "99878", ""))
                    {
                        int t;
                        t = Convert.ToInt32(HDLPF.GetTimeFromString(s3, ':'));
                        // Bit 15 flags this delay as the alternate unit chosen in the fourth
                        // column. Example: 90 becomes 0x805A, so byte 7 = 0x80 and byte 8 = 0x5A.
                        // Times of 32768 or more would collide with the flag.
                        t |= 0x8000;
                        // Big-endian split of a 16-bit value. Example: 300 gives 300 / 256 = 1 and
                        // 300 % 256 = 44. Values of 65536 or more make Convert.ToByte throw.
                        ducData[7] = Convert.ToByte(t / 256);
                        ducData[8] = Convert.ToByte(t % 256);
                    }
                    else
                    {
                        // Without ':' in the time text, bytes 7 and 8 stay 0.
                        if (s3.Contains(":"))
                        {
                            int t;
                            t = Convert.ToInt32(HDLPF.GetTimeFromString(s3, ':'));
                            ducData[7] = Convert.ToByte(t / 256);
                            ducData[8] = Convert.ToByte(t % 256);
                        }
                    }
                }
                else if (ducData[2] == 100)// Control+ControlType(ShutterGradient)
                {
                    // The gradient variants are sent as their base types, 85 and 89, with 255 in
                    // byte 5. The 100 and 101 codes exist only in the view and are never
                    // transmitted.
                    ducData[2] = 85;
                    ducData[5] = 255;
                    // Column 2 goes to byte 6. Column 1 is ignored because byte 5 is fixed at 255.
                    if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                }
                else if (ducData[2] == 101)// Control+ControlType(ShutterGradient Delay)
                {
                    ducData[2] = 89;
                    ducData[5] = 255;
                    if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                    // As in type 89, a time without ':' leaves bytes 7 and 8 at 0.
                    if (s3.Contains(":"))
                    {
                        int t;
                        t = Convert.ToInt32(HDLPF.GetTimeFromString(s3, ':'));
                        ducData[7] = Convert.ToByte(t / 256);
                        ducData[8] = Convert.ToByte(t % 256);
                    }
                }
                else if (ducData[2] == 92)//Control+Control(Light)
                {
                    if (HDLPF.IsRightNumStringMode(s1, 0, 255)) ducData[5] = Convert.ToByte(s1);
                    // Three INI words give the states 0, 1 and 2. Any other text is read as a
                    // percentage.
                    if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00036", "")) ducData[6] = 0;
                    else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00037", "")) ducData[6] = 1;
                    else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00038", "")) ducData[6] = 2;
                    else//Find %
                    {
                        // Example: "50%" gives byte 6 = 50, and channel "3" is stored as 19 in
                        // byte 5.
                        s2 = s2.Replace("%", "");
                        if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                        // Adds 16 to the channel only in the percent case, so the device can tell
                        // a level from the three named states. Channel values above 239 overflow
                        // and throw.
                        if (HDLPF.IsRightNumStringMode(s1, 0, 255)) ducData[5] = Convert.ToByte(Convert.ToByte(s1) + 16);
                    }
                }
                else if (ducData[2] == 94)//-----------Control+Control(HVAC)
                {
                    // Two INI words give 1 and 2. Any other text, including an empty one, gives 0.
                    if (s1 == CsConst.mstrINIDefault.IniReadValue("public", "99862", "")) ducData[5] = 1;
                    else if (s1 == CsConst.mstrINIDefault.IniReadValue("public", "99863", "")) ducData[5] = 2;
                    else ducData[5] = 0;
                    if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                }
                else if (ducData[2] == 95)//-----------Control+Control(Panel,AC,Floor Heating,Music,Security,Scene,Dry Contact,Ventilation)
                {
                    // Byte 5 is the subtype code taken from column 4's text. It decides how s2 and
                    // s3 are read in the checks below.
                    ducData[5] = Convert.ToByte(RENVETOSysPF.getIDFromPanelControlTypeString(s1));
                    // These subtypes take an on/off word in s2 that maps to 0 or 1, not the 0/255
                    // used by other types.
                    if (ducData[5] == 1 || ducData[5] == 11 || ducData[5] == 2 || ducData[5] == 12 || ducData[5] == 24 || ducData[5] == 3 || ducData[5] == 20)
                    {
                        if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00034", "")) ducData[6] = 0;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00035", "")) ducData[6] = 1;
                    }
                    else if (ducData[5] == 13 || ducData[5] == 14)
                    {
                        // Subtypes 13 and 14 take s2 as a plain number.
                        if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                    }
                    else if (ducData[5] == 16 || ducData[5] == 15 || ducData[5] == 17 || ducData[5] == 18)
                    {
                        if (ducData[5] == 16)
                        {
                            // For subtype 16, text containing INI word 00048 has that word removed
                            // and the rest parsed as a number. Two other INI words give 0 and 255.
                            if (s2.Contains(CsConst.mstrINIDefault.IniReadValue("public", "00048", "")))
                            {
                                s2 = s2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "00048", ""), "");
                                if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                            }
                            else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00041", "")) ducData[6] = 0;
                            else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00049", "")) ducData[6] = 255;
                        }
                        else if (ducData[5] == 15)
                        {
                            // Subtype 15 works like 16, but the word removed is INI word 99867.
                            if (s2.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99867", "")))
                            {
                                s2 = s2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "99867", ""), "");
                                if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                            }
                            else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00041", "")) ducData[6] = 0;
                            else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00049", "")) ducData[6] = 255;
                        }
                        else if (ducData[5] == 17)
                        {
                            if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00049", "")) ducData[6] = 255;
                            else if (s2.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99867", "")) && !s2.Contains("["))
                            {
                                s2 = s2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "99867", ""), "");
                                if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                            }
                            else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "99868", "")) ducData[6] = 101;
                            else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "99869", "")) ducData[6] = 102;
                            else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "99870", "")) ducData[6] = 103;
                            else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "99871", "")) ducData[6] = 104;
                            else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00049", "")) ducData[6] = 255;
                        }
                        else if (ducData[5] == 18)
                        {
                            // Subtype 18 takes a number once INI word 99867 is removed, or 0 for
                            // word 00041. Any other text leaves byte 6 at 0.
                            if (s2.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99867", "")))
                            {
                                s2 = s2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "99867", ""), "");
                                if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                            }
                            else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00041", "")) ducData[6] = 0;
                        }
                        // For subtypes 15 to 18, byte 7 takes the third column's on/off word, and
                        // stays 0 if the word doesn't match.
                        if (s3 == CsConst.mstrINIDefault.IniReadValue("public", "00042", "")) ducData[7] = 1;
                        else if (s3 == CsConst.mstrINIDefault.IniReadValue("public", "00041", "")) ducData[7] = 0;
                    }
                    else if (ducData[5] == 6)
                    {
                        // Five INI words map to 0 to 4.
                        if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00050", "")) ducData[6] = 0;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00051", "")) ducData[6] = 1;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00052", "")) ducData[6] = 2;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00053", "")) ducData[6] = 3;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00054", "")) ducData[6] = 4;
                    }
                    else if (ducData[5] == 5)
                    {
                        // Four INI words map to 0 to 3.
                        if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00060", "")) ducData[6] = 0;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00061", "")) ducData[6] = 1;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00062", "")) ducData[6] = 2;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00063", "")) ducData[6] = 3;
                    }
                    else if (ducData[5] == 9 || ducData[5] == 10 || ducData[5] == 22 || ducData[5] == 23)
                    {
                        if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                    }
                    else if (ducData[5] == 4 || ducData[5] == 7 || ducData[5] == 8 || ducData[5] == 19)
                    {
                        // The temperature unit letters are removed before parsing. Example: "24C"
                        // gives 24.
                        if (s2.Contains("C")) s2 = s2.Replace("C", "");
                        if (s2.Contains("F")) s2 = s2.Replace("F", "");
                        if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                    }
                    else if (ducData[5] == 21)
                    {
                        // Five INI words map to 1 to 5. Any other text leaves byte 6 at 0.
                        if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00070", "")) ducData[6] = 1;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00071", "")) ducData[6] = 2;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00072", "")) ducData[6] = 3;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00073", "")) ducData[6] = 4;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00074", "")) ducData[6] = 5;
                    }
                    else if (ducData[5] == 25 || ducData[5] == 26 || ducData[5] == 27 || ducData[5] == 28)
                    {
                        // Same unit-letter removal as subtypes 4, 7, 8 and 19. Example: "75F"
                        // gives 75.
                        s2 = s2.Replace("C", "");
                        s2 = s2.Replace("F", "");
                        if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                    }
                    else if (ducData[5] == 29)
                    {
                        // INI word 00048 is removed and the rest is parsed as a number.
                        s2 = s2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "00048", ""), "");
                        if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                    }
                    else if (ducData[5] == 30)
                    {
                        // Subtype 30 takes s2 directly as a number from 0 to 255.
                        if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                    }
                    // Type 24 is excluded from the third-column value, so for it byte 7 stays as
                    // set earlier, or 0.
                    if (20 <= ducData[5] && ducData[5] <= 28 && ducData[5] != 24)
                    {
                        // INI word 00049 gives 255. Otherwise s3 must be a number from 0 to 255.
                        if (s3 == CsConst.mstrINIDefault.IniReadValue("public", "00049", ""))
                        {
                            ducData[7] = 255;
                        }
                        else
                        {
                            if (HDLPF.IsRightNumStringMode(s3, 0, 255)) ducData[7] = Convert.ToByte(s3);
                        }
                    }
                    // Uses Convert.ToByte without a range check, unlike the other branches.
                    // Non-numeric text in the third column throws here and stops filling the
                    // frame. For types 20 to 28 it also overwrites the byte 7 set just above.
                    if (ducData[5] >= 3 && ducData[5] <= 10 || ducData[5] == 19 || ducData[5] == 12)
                        ducData[7] = Convert.ToByte(s3);
                }
                else if (ducData[2] == 102)// Control+Control(Scene Curve)
                {
                    // Column 4 is a number for byte 5. Ten INI words in column 5 map to 1 to 10.
                    if (HDLPF.IsRightNumStringMode(s1, 0, 255)) ducData[5] = Convert.ToByte(s1);
                    if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00080", "")) ducData[6] = 1;
                    else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00081", "")) ducData[6] = 2;
                    else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00082", "")) ducData[6] = 3;
                    else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00083", "")) ducData[6] = 4;
                    else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00084", "")) ducData[6] = 5;
                    else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00085", "")) ducData[6] = 6;
                    else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00086", "")) ducData[6] = 7;
                    else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00087", "")) ducData[6] = 8;
                    else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00088", "")) ducData[6] = 9;
                    else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00089", "")) ducData[6] = 10;
                }
                else if (ducData[2] == 103)// Control+Control(Security)
                {
                    // The first column's INI word picks the security sub-command 1 to 8 in byte 5,
                    // and each sub-command has its own word list for byte 6. A first column
                    // matching none of them leaves bytes 5 to 8 at 0.
                    if (s1 == CsConst.mstrINIDefault.IniReadValue("public", "00091", ""))
                    {
                        ducData[5] = 1;
                        if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00101", "")) ducData[6] = 1;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00102", "")) ducData[6] = 2;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00103", "")) ducData[6] = 3;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00104", "")) ducData[6] = 4;
                    }
                    else if (s1 == CsConst.mstrINIDefault.IniReadValue("public", "00092", ""))
                    {
                        ducData[5] = 2;
                        if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00111", "")) ducData[6] = 1;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00112", "")) ducData[6] = 2;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00113", "")) ducData[6] = 3;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00114", "")) ducData[6] = 4;
                    }
                    else if (s1 == CsConst.mstrINIDefault.IniReadValue("public", "00093", ""))
                    {
                        ducData[5] = 3;
                        if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00121", "")) ducData[6] = 1;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00122", "")) ducData[6] = 2;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00123", "")) ducData[6] = 3;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00124", "")) ducData[6] = 4;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00125", "")) ducData[6] = 5;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00126", "")) ducData[6] = 6;
                        // Only options 3 and 6 take a number from the third column into byte 7.
                        if (ducData[6] == 3 || ducData[6] == 6)
                        {
                            if (HDLPF.IsRightNumStringMode(s3, 0, 255)) ducData[7] = Convert.ToByte(s3);
                        }
                    }
                    else if (s1 == CsConst.mstrINIDefault.IniReadValue("public", "00094", ""))
                    {
                        ducData[5] = 4;
                        if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00131", "")) ducData[6] = 1;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00132", "")) ducData[6] = 2;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00133", "")) ducData[6] = 3;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00134", "")) ducData[6] = 4;
                    }
                    else if (s1 == CsConst.mstrINIDefault.IniReadValue("public", "00095", ""))
                    {
                        ducData[5] = 5;
                        if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00141", "")) ducData[6] = 1;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00142", "")) ducData[6] = 2;
                        else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00143", "")) ducData[6] = 3;
                        // Option 1 uses two INI words for 1 and 2. A word containing INI 99872
                        // gives 3, with an optional value after ':' stored in byte 8.
                        if (ducData[6] == 1)
                        {
                            if (s3 == CsConst.mstrINIDefault.IniReadValue("public", "00044", "")) ducData[7] = 1;
                            else if (s3 == CsConst.mstrINIDefault.IniReadValue("public", "00045", "")) ducData[7] = 2;
                            else if (s3.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99872", "")))
                            {
                                ducData[7] = 3;
                                if (s3.Contains(":"))
                                {
                                    // Takes the text after the first ':'. Example: "x:15" gives
                                    // "15".
                                    s3 = s3.Split(':')[1].ToString();
                                    // The value after ':' is subtracted from 0x4f, so "…:15" gives
                                    // 0x4f - 15 = 64. Values above 0x4f make a negative number,
                                    // Convert.ToByte throws, and the exception is passed to the
                                    // caller.
                                    if (HDLPF.IsRightNumStringMode(s3, 0, 65535)) ducData[8] = Convert.ToByte(0x4f - Convert.ToInt32(s3));
                                }
                            }
                        }
                        else if (ducData[6] == 2 || ducData[6] == 3)
                        {
                            if (s3 == CsConst.mstrINIDefault.IniReadValue("public", "00044", "")) ducData[7] = 1;
                            else if (s3 == CsConst.mstrINIDefault.IniReadValue("public", "00045", "")) ducData[7] = 2;
                        }
                    }
                    else if (s1 == CsConst.mstrINIDefault.IniReadValue("public", "00096", ""))
                    {
                        ducData[5] = 6;
                        if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                        // A number up to 65535 is split big-endian. Example: 1000 gives byte 7 = 3
                        // and byte 8 = 232.
                        if (HDLPF.IsRightNumStringMode(s3, 0, 65535))
                        {
                            int t;
                            t = Convert.ToInt32(s3);
                            ducData[7] = Convert.ToByte(t / 256);
                            ducData[8] = Convert.ToByte(t % 256);
                        }
                    }
                    else if (s1 == CsConst.mstrINIDefault.IniReadValue("public", "00097", "") || s1 == CsConst.mstrINIDefault.IniReadValue("public", "00098", ""))
                    {
                        if (s1 == CsConst.mstrINIDefault.IniReadValue("public", "00097", "")) ducData[5] = 7;
                        if (s1 == CsConst.mstrINIDefault.IniReadValue("public", "00098", "")) ducData[5] = 8;
                        // INI word 00047 gives 64 on its own. "SD" and "FTP" texts add their
                        // number to 64 or 128.
                        if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00047", "")) ducData[6] = 64;
                        else if (s2.Contains("SD"))
                        {
                            if (s2.Contains(":"))
                            {
                                // An "SD" selection stores the number plus 64, and "FTP" stores it
                                // plus 128. Example: "SD:3" gives 67. Numbers that push the sum
                                // past 255 throw.
                                if (HDLPF.IsRightNumStringMode(s2.Split(':')[1].ToString(), 0, 65535)) ducData[6] = Convert.ToByte(Convert.ToInt32(s2.Split(':')[1].ToString()) + 64);
                            }
                        }
                        else if (s2.Contains("FTP"))
                        {
                            if (s2.Contains(":"))
                            {
                                // Example: "FTP:2" gives 130. Numbers above 127 push the sum past
                                // 255, and Convert.ToByte throws.
                                if (HDLPF.IsRightNumStringMode(s2.Split(':')[1].ToString(), 0, 65535)) ducData[6] = Convert.ToByte(Convert.ToInt32(s2.Split(':')[1].ToString()) + 128);
                            }
                        }
                        // Same big-endian split as sub-command 6. Example: 300 gives bytes 1 and
                        // 44.
                        if (HDLPF.IsRightNumStringMode(s3, 0, 65535))
                        {
                            int t;
                            t = Convert.ToInt32(s3);
                            ducData[7] = Convert.ToByte(t / 256);
                            ducData[8] = Convert.ToByte(t % 256);
                        }
                    }
                }
                else if (ducData[2] == 87)// Control+Control(IR Forward)
                {
                    // Column 4 is the number for byte 5. Two INI words give 0 and 255.
                    if (HDLPF.IsRightNumStringMode(s1, 0, 255)) ducData[5] = Convert.ToByte(s1);
                    if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00034", "")) ducData[6] = 0;
                    else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00035", "")) ducData[6] = 255;
                }
                else if (ducData[2] == 104)// Control+Control(RS232)
                {
                    // Each column holds a "a/b" pair split into two bytes. Without a '/', those
                    // bytes stay 0. A trailing '/' leaves an empty half, which
                    // IsRightNumStringMode is relied on to reject.
                    if (s1.Contains("/"))
                    {
                        // Example: "3/7" gives byte 5 = 3 and byte 6 = 7. A second column of
                        // "10/20" fills bytes 7 and 8 the same way.
                        if (HDLPF.IsRightNumStringMode(s1.Split('/')[0].ToString(), 0, 255)) ducData[5] = Convert.ToByte(s1.Split('/')[0].ToString());
                        if (HDLPF.IsRightNumStringMode(s1.Split('/')[1].ToString(), 0, 255)) ducData[6] = Convert.ToByte(s1.Split('/')[1].ToString());
                    }
                    if (s2.Contains("/"))
                    {
                        if (HDLPF.IsRightNumStringMode(s2.Split('/')[0].ToString(), 0, 255)) ducData[7] = Convert.ToByte(s2.Split('/')[0].ToString());
                        if (HDLPF.IsRightNumStringMode(s2.Split('/')[1].ToString(), 0, 255)) ducData[8] = Convert.ToByte(s2.Split('/')[1].ToString());
                    }
                }
                else if (ducData[2] == 105)//-----------Control+ControlType(Motor)
                {
                    if (HDLPF.IsRightNumStringMode(s1, 0, 255)) ducData[5] = Convert.ToByte(s1);
                    // Three INI words map to 0, 1 and 255. Other text leaves byte 6 at 0.
                    if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "99821", "")) ducData[6] = 0;
                    else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "99822", "")) ducData[6] = 1;
                    else if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "00041", "")) ducData[6] = 255;
                }
                else if (ducData[2] == 108)//-----------Control +ControlType(Standard Load Control)
                {
                    // Three plain numbers fill bytes 5 to 7, and byte 8 stays 0.
                    if (HDLPF.IsRightNumStringMode(s1, 0, 255)) ducData[5] = Convert.ToByte(s1);
                    if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                    if (HDLPF.IsRightNumStringMode(s3, 0, 255)) ducData[7] = Convert.ToByte(s3);
                }
                else if (ducData[2] == 109)//-----------Control + Control(Motor)
                {
                    if (HDLPF.IsRightNumStringMode(s1, 0, 255)) ducData[5] = Convert.ToByte(s1);
                    // For this type, column 3 goes to byte 6 and column 2 to byte 7. The order is
                    // kept as written.
                    if (HDLPF.IsRightNumStringMode(s3, 0, 255)) ducData[6] = Convert.ToByte(s3);
                    if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[7] = Convert.ToByte(s2);
                    // The fourth column fills byte 8 for this type.
                    if (HDLPF.IsRightNumStringMode(s4, 0, 255)) ducData[8] = Convert.ToByte(s4);
                }
                else if (ducData[2] == 110)//-----------Control+Control(HDMI)
                {
                    // Only bytes 5 and 6 are used. Bytes 7 and 8 stay 0.
                    if (HDLPF.IsRightNumStringMode(s1, 0, 255)) ducData[5] = Convert.ToByte(s1);
                    if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                }
                else if (ducData[2] == 112)//-----------Control+Control(External Curve)
                {
                    // INI word 99643 gives mode 0 and 99642 gives mode 1. Other text also leaves
                    // 0.
                    if (s1 == CsConst.mstrINIDefault.IniReadValue("public", "99643", "")) ducData[5] = 0;
                    else if (s1 == CsConst.mstrINIDefault.IniReadValue("public", "99642", "")) ducData[5] = 1;
                    // The extra parameters are read only when the first column selects mode 1.
                    if (ducData[5] == 1)
                    {
                        // INI word 99638 gives 255. Otherwise the text must be a number from 0 to
                        // 255.
                        if (s2 == CsConst.mstrINIDefault.IniReadValue("public", "99638", "")) ducData[6] = 255;
                        else
                        {
                            if (HDLPF.IsRightNumStringMode(s2, 0, 255)) ducData[6] = Convert.ToByte(s2);
                        }
                        if (HDLPF.IsRightNumStringMode(s3, 0, 255)) ducData[7] = Convert.ToByte(s3);
                        if (HDLPF.IsRightNumStringMode(s4, 0, 255)) ducData[8] = Convert.ToByte(s4);
                    }
                }
            }
            catch
            {
                // Rethrows unchanged, so saveLEDTargetsInfo's catch reports the first row that
                // fails.
                throw;
            }
            // Always 9 bytes, and bytes that no branch set are 0.
            return ducData;
        }

        /// <summary>
        /// save targets information form targets view
        /// </summary>
        private void saveLEDTargetsInfo()
        {
            // With an empty table, nothing is queued and the background save doesn't start.
            if (myTagetsView.dgvTarget.RowCount == 0)
            {
                // Returning here leaves isEndDealTargetsBackground and the existing TargetsBuf
                // untouched.
                return;
            }
            try
            {
                // Cleared before the new queue is built, so the background side sees processing as
                // unfinished.
                CsConst.isEndDealTargetsBackground = false;
                //Send Targets
                CsConst.TargetsBuf = new Queue<byte[]>();
                // The editors are hidden before rows are read, as in the key tab.
                myTagetsView.setAllControlVisible(false);
                // Rows are read from 0 upward, so frame n in the queue matches grid row n.
                for (int i = 0; i < myTagetsView.dgvTarget.RowCount; i++)
                {
                    //an one data
                    byte[] ducData = GetTargetDataFromView(i);
                    // Rows are queued in grid order, one 9-byte frame each. A row that fails to
                    // parse stops the queuing, and nothing is sent.
                    CsConst.TargetsBuf.Enqueue(ducData);
                }

                // Runs only once every row has been queued.
                BackGroundSaveTargets();
            }
            catch (Exception ex)
            {
                // On failure the queue keeps only the rows before the bad one, and
                // isEndDealTargetsBackground stays false.
                MessageBox.Show(ex.Message);
            }
            // Resets the cursor even when queuing threw.
            Cursor.Current = Cursors.Default;
        }
    }
}
