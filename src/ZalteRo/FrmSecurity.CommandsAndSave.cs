/*
 * Turns the rows of the security form's target grids into 9-byte command records and
 * UVCMD.ControlTargets objects, and saves the grid of the selected tab into the matching entry of
 * the area model in mySecurity. btnSave_Click picks the grid for the active tab, builds a fresh
 * list with ConvertorCommandListFromDatagridviewToPublicList, assigns it into the model and then
 * calls tsbDown_Click(1). Refresh, tab changes and area changes call tsbDown_Click(0) to read
 * data. MyActivePage, set on tab changes, indexes MyRead2UpFlags to choose between reading and
 * just redisplaying. The handlers share isRead, iCurrentAreaID and MyActivePage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmSecurity : Form
    {
        #region dataGridView和cmd之间的转换
            /// <summary>
            /// 将datagridview中数据转为UHCMD.cs中定义的结构
            /// </summary>
            /// <param name="i">datagridview中的第几行</param>
            /// <param name="dgvListA">datagridview</param>
            private byte[] GetReadyCMDDataFromDataGrid(int i, DataGridView dgvListA)
            {

                // Layout of the result: index 0 is never written and stays 0, then 1 is ID, 2
                // type, 3 subnet, 4 device, and 5 to 8 are the four parameters. Each branch below
                // fills only the parameter bytes it needs and leaves the others at 0.
                byte[] bys = new byte[9];
                // Any parse or overflow failure inside jumps to the catch, which returns the bytes
                // filled so far; TempCMD is assigned only at the end, so in that case it keeps its
                // previous object.
                try
                {
                    // bys[1] is written only when RENVETOSysPF.IsNumeric accepts column 0's text,
                    // otherwise it stays 0; a number above 255 still throws OverflowException and
                    // ends in the catch.
                    if (RENVETOSysPF.IsNumeric(dgvListA[0, i].Value.ToString()))
                    {
                        bys[1] = Convert.ToByte(dgvListA[0, i].Value.ToString());//ID
                    }

                    // Columns 1 and 2 are parsed with no check, so a null cell, non-numeric text
                    // or a value above 255 ends the conversion in the catch.
                    bys[3] = Convert.ToByte(dgvListA[1, i].Value.ToString());//SubnetID
                    bys[4] = Convert.ToByte(dgvListA[2, i].Value.ToString());//DeviceID

                    // bys[2] and NewType come from the same column-3 text through two different
                    // converters: bys[2] is the type that is written out (mapped again by
                    // GetValueAfterChangeType at the end), while NewType only picks which branch
                    // decodes the parameter columns.
                    bys[2] = Convert.ToByte(RENVETOSysPF.getIDFromControlTypeString(dgvListA[3, i].Value.ToString()));//Type
                    byte NewType = ButtonControlType.ConvertorKeyControlTypeToPublicModeGroup(dgvListA[3, i].Value.ToString());

                    #region 获取执行df关键词之后具体")"的内容

                    string cdf1 = dgvListA[4, i].Value.ToString();
                    string cdf2 = dgvListA[5, i].Value.ToString();
                    string cdf3 = dgvListA[6, i].Value.ToString();

                    // Invalid markers in columns 5 and 6 become "0", so branches that parse them
                    // get 0 instead of throwing; column 4 gets no such substitution.
                    if (cdf2 == CsConst.mstrInvalid) cdf2 = "0";
                    if (cdf3 == CsConst.mstrInvalid) cdf3 = "0";
                    // An empty column-7 cell is replaced in the grid itself with an empty string,
                    // so the ToString below cannot fail on null.
                    if (dgvListA[7, i].Value == null) dgvListA[7, i].Value = "";
                    string cdf4 = dgvListA[7, i].Value.ToString();


                    // Only the text before the first "(" is kept, so a cell such as "12(text)"
                    // yields "12", and a cell that starts with "(" becomes empty.
                    if (cdf1.Contains("(")) cdf1 = cdf1.Split('(')[0].ToString();
                    if (cdf2.Contains("(")) cdf2 = cdf2.Split('(')[0].ToString();
                    if (cdf3.Contains("(")) cdf3 = cdf3.Split('(')[0].ToString();
                    if (cdf4.Contains("(")) cdf4 = cdf4.Split('(')[0].ToString();
                    #endregion
                    int t;
                    if (NewType == 85 || NewType == 86) //  NewScene,  ChannelLevel     
                    {
                        bys[5] = Convert.ToByte(cdf1);
                        bys[6] = Convert.ToByte(cdf2);
                    }
                    else if (NewType == 88) // SwtichSelect
                    {
                        bys[5] = Convert.ToByte(cdf1);
                        // Text matching neither Status entry leaves bys[6] at 0.
                        if (cdf2 == CsConst.Status[0]) bys[6] = 0;
                        else if (cdf2 == CsConst.Status[1]) bys[6] = 255;
                    }
                    else if (NewType == 89) // NewSwitch
                    {
                        bys[5] = Convert.ToByte(cdf1);
                        bys[6] = Convert.ToByte(cdf2);
                        // The integer returned by HDLPF.GetTimeFromString is stored high byte
                        // first: t = 300 gives bys[7] = 1 and bys[8] = 44. Values above 65535
                        // overflow the high byte and end in the catch.
                        t = Convert.ToInt32(HDLPF.GetTimeFromString(cdf3, ':'));
                        bys[7] = Convert.ToByte(t / 256);
                        bys[8] = Convert.ToByte(t % 256);
                    }
                    else if (NewType == 100)//screen off
                    {

                        // Type 100 is sent with the NewType-85 layout: bys[2] is overwritten with
                        // 85 and bys[5] fixed at 255, so only column 5 supplies a value. The
                        // overwrite happens before GetValueAfterChangeType, which then maps 85.
                        bys[2] = 85;//NewType = 85
                        bys[5] = 255;
                        bys[6] = Convert.ToByte(cdf2);
                    }
                    else if (NewType == 101)//screen off interval
                    {
                        // Type 101 is sent the same way with the NewType-89 layout, including the
                        // two-byte time split.
                        bys[2] = 89;//NewType = 89
                        bys[5] = 255;
                        bys[6] = Convert.ToByte(cdf2);
                        t = Convert.ToInt32(HDLPF.GetTimeFromString(cdf3, ':'));
                        bys[7] = Convert.ToByte(t / 256);
                        bys[8] = Convert.ToByte(t % 256);
                    }
                    else if (NewType == 92)//ChannelControl
                    {
                        bys[5] = Convert.ToByte(cdf1);
                        // Three INI texts select the codes 0 to 2 and keep bys[5] as the plain
                        // channel; any other text is read as a percentage.
                        if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00036")) bys[6] = 0;
                        else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00037")) bys[6] = 1;
                        else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00038")) bys[6] = 2;
                        else
                        {
                            // For a percentage the "%" is removed and 0x10 is added to the channel
                            // byte: channel "5" with "50%" gives bys[5] = 21 and bys[6] = 50.
                            // Channels above 239 overflow and end in the catch.
                            cdf2 = cdf2.Replace("%", "");
                            bys[6] = Convert.ToByte(cdf2);
                            bys[5] = Convert.ToByte(Convert.ToByte(cdf1) + 0x10);
                        }
                    }
                    else if (NewType == 94)//Enable_or_Disable_Button
                    {
                        // Two INI texts give 1 or 2 and any other text gives 0; cdf2 is parsed as
                        // a byte in every case.
                        if (cdf1 == CsConst.mstrINIDefault.IniReadValue("public", "99862")) bys[5] = 1;
                        else if (cdf1 == CsConst.mstrINIDefault.IniReadValue("public", "99863")) bys[5] = 2;
                        else bys[5] = 0;
                        bys[6] = Convert.ToByte(cdf2);
                    }
                    else if (NewType == 95)//PanelFunction
                    {
                        // The subtype code looked up from the panel-control text goes into bys[5]
                        // and then decides how cdf2 and cdf3 are read below.
                        bys[5] = Convert.ToByte(RENVETOSysPF.getIDFromPanelControlTypeString(cdf1));
                        if (bys[5] == 1//logging
                            || bys[5] == 11//pannel setting
                            || bys[5] == 2//led
                            || bys[5] == 12//log
                            || bys[5] == 24//alarm status
                            || bys[5] == 3//act
                            || bys[5] == 20//STATUS LED ON/OFF
                            )
                        {
                            // These on/off subtypes use 1 for Status[1], not 255 as the other
                            // on/off branches do; unmatched text leaves 0.
                            if (cdf2 == CsConst.Status[0]) bys[6] = 0;
                            else if (cdf2 == CsConst.Status[1]) bys[6] = 1;
                        }
                        else if (bys[5] == 13//sequency time
                            || bys[5] == 14)
                        {
                            bys[6] = Convert.ToByte(cdf2);
                        }
                        else if (bys[5] == 16
                            || bys[5] == 15
                            || bys[5] == 17
                            || bys[5] == 18)//buzzer
                        {
                            if (bys[5] == 16)
                            {
                                // Subtype 16: when cdf2 contains the INI "00048" text, that text
                                // is stripped and the rest parsed as the value; otherwise the
                                // invalid and valid texts give 0 and 255.
                                if (cdf2.Contains(CsConst.mstrINIDefault.IniReadValue("public", "00048")))
                                {
                                    cdf2 = cdf2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "00048"), "");
                                    bys[6] = Convert.ToByte(cdf2);
                                }
                                else if (cdf2 == CsConst.InvalidAndValid[0]) bys[6] = 0;
                                else if (cdf2 == CsConst.InvalidAndValid[1]) bys[6] = 255;
                            }
                            else if (bys[5] == 15)
                            {
                                // Subtype 15 works the same way, with the INI "99867" text as the
                                // part to strip.
                                if (cdf2.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99867")))
                                {
                                    cdf2 = cdf2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "99867"), "");
                                    bys[6] = Convert.ToByte(cdf2);
                                }
                                else if (cdf2 == CsConst.InvalidAndValid[0]) bys[6] = 0;
                                else if (cdf2 == CsConst.InvalidAndValid[1]) bys[6] = 255;
                            }
                            else if (bys[5] == 17)
                            {
                                // Subtype 17: entry 810's display text gives 255; text containing
                                // the "99867" text and no "[" is stripped and parsed; four further
                                // INI texts give the fixed codes 101 to 104.
                                if (cdf2 == CsConst.WholeTextsList[810].sDisplayName) bys[6] = 255;
                                else if (cdf2.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99867")) && !cdf2.Contains("["))
                                {
                                    cdf2 = cdf2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "99867"), "");
                                    bys[6] = Convert.ToByte(cdf2);
                                }
                                else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "99868")) bys[6] = 101;
                                else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "99869")) bys[6] = 102;
                                else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "99870")) bys[6] = 103;
                                else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "99871")) bys[6] = 104;
                                else if (cdf2 == CsConst.WholeTextsList[810].sDisplayName) bys[6] = 255;
                            }
                            else if (bys[5] == 18)
                            {
                                // Subtype 18 accepts a stripped "99867" value or the invalid text
                                // for 0; no text maps to 255 here.
                                if (cdf2.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99867")))
                                {
                                    cdf2 = cdf2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "99867"), "");
                                    bys[6] = Convert.ToByte(cdf2);
                                }
                                else if (cdf2 == CsConst.InvalidAndValid[0]) bys[6] = 0;
                            }

                            // For subtypes 15 to 18, cdf3 is a flag in bys[7], 1 for the valid
                            // text and 0 for the invalid one. These subtypes lie outside the
                            // ranges of the bys[7] override after the branches, so this value
                            // stands.
                            if (cdf3 == CsConst.InvalidAndValid[1]) bys[7] = 1;
                            else if (cdf3 == CsConst.InvalidAndValid[0]) bys[7] = 0;
                        }
                        else if (bys[5] == 6 //auto
                            )
                        {
                            // Subtype 6: five INI texts give 0 to 4 and unmatched text leaves 0.
                            // Because 6 lies in 3 to 10, cdf3 is then also parsed into bys[7]
                            // after the branches.
                            if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00050")) bys[6] = 0;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00051")) bys[6] = 1;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00052")) bys[6] = 2;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00053")) bys[6] = 3;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00054")) bys[6] = 4;
                        }
                        else if (bys[5] == 5 //set
                            )
                        {
                            // Subtype 5 maps four INI texts to 0 to 3 and gets the same later cdf3
                            // parse.
                            if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00060")) bys[6] = 0;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00061")) bys[6] = 1;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00062")) bys[6] = 2;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00063")) bys[6] = 3;
                        }
                        else if (bys[5] == 9 || bys[5] == 10 //separately
                                                    || bys[5] == 22 || bys[5] == 23)//infrared
                        {
                            // Subtypes 9, 10, 22 and 23 take cdf2 as a number; only 22 and 23 read
                            // cdf3 here, with entry 810's display text standing for 255.
                            bys[6] = Convert.ToByte(cdf2);
                            if (bys[5] == 22 || bys[5] == 23)
                            {
                                if (cdf3 == CsConst.WholeTextsList[810].sDisplayName) bys[7] = 255;
                                else bys[7] = Convert.ToByte(cdf3);
                            }
                        }
                        else if (bys[5] == 4 || bys[5] == 7 || bys[5] == 8
                            || bys[5] == 19//rainfall
                            )
                        {
                            // The letters C and F are removed before parsing, so "25C" gives 25;
                            // any other letter or a minus sign makes the parse fail and ends in
                            // the catch.
                            if (cdf2.Contains("C")) cdf2 = cdf2.Replace("C", "");
                            if (cdf2.Contains("F")) cdf2 = cdf2.Replace("F", "");
                            bys[6] = Convert.ToByte(cdf2);
                        }
                        else if (bys[5] == 21//enviroment temp
                            )
                        {
                            // Subtype 21 numbers its five INI texts from 1, not 0; unmatched text
                            // leaves bys[6] at 0.
                            if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00070")) bys[6] = 1;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00071")) bys[6] = 2;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00072")) bys[6] = 3;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00073")) bys[6] = 4;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00074")) bys[6] = 5;
                            if (cdf3 == CsConst.WholeTextsList[810].sDisplayName) bys[7] = 255;
                            else bys[7] = Convert.ToByte(cdf3);
                        }
                        else if (bys[5] == 25//minitemp
                            || bys[5] == 26//maxtemp
                            || bys[5] == 27//minihum
                            || bys[5] == 28//maxhum
                            )
                        {
                            cdf2 = cdf2.Replace("C", "");
                            cdf2 = cdf2.Replace("F", "");
                            bys[6] = Convert.ToByte(cdf2);
                            if (cdf3 == CsConst.WholeTextsList[810].sDisplayName) bys[7] = 255;
                            else bys[7] = Convert.ToByte(cdf3);
                        }
                        else if (bys[5] == 29)
                        {
                            // Subtypes 29 and 30 lie outside the ranges of the bys[7] override
                            // below, so bys[7] stays 0 for them.
                            cdf2 = cdf2.Replace(CsConst.mstrINIDefault.IniReadValue("public", "00048"), "");
                            bys[6] = Convert.ToByte(cdf2);
                        }
                        else if (bys[5] == 30)
                        {
                            bys[6] = Convert.ToByte(cdf2);
                        }

                        // This runs after the subtype branches. For subtypes 3–10 and 20–28 it
                        // replaces any bys[7] set above unless cdf3 is the invalid display text,
                        // so any other cdf3 must parse as a byte for these subtypes or the row
                        // falls into the catch.
                        if (((bys[5] >= 3 && bys[5] <= 10)
                            || (bys[5] >= 20 && bys[5] <= 28))
                            && cdf3 != CsConst.WholeTextsList[810].sDisplayName
                            )
                            bys[7] = Convert.ToByte(cdf3);

                    }
                    else if (NewType == 102)//BackgroundMuisc
                    {
                        // The ten INI texts "00080" to "00089" map in order to 1 to 10; unmatched
                        // text leaves bys[6] at 0.
                        bys[5] = Convert.ToByte(cdf1);
                        if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00080")) bys[6] = 1;
                        else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00081")) bys[6] = 2;
                        else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00082")) bys[6] = 3;
                        else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00083")) bys[6] = 4;
                        else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00084")) bys[6] = 5;
                        else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00085")) bys[6] = 6;
                        else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00086")) bys[6] = 7;
                        else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00087")) bys[6] = 8;
                        else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00088")) bys[6] = 9;
                        else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00089")) bys[6] = 10;
                    }
                    else if (NewType == 103)//MusicControl
                    {
                        // cdf1 is matched against the INI texts "00091" to "00098" to pick
                        // sub-command 1 to 8 in bys[5], and each sub-command has its own set of
                        // cdf2 texts. If cdf1 matches none of them, bytes 5 to 8 stay 0.
                        if (cdf1 == CsConst.mstrINIDefault.IniReadValue("public", "00091"))
                        {
                            bys[5] = 1;
                            if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00101")) bys[6] = 1;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00102")) bys[6] = 2;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00103")) bys[6] = 3;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00104")) bys[6] = 4;

                        }
                        else if (cdf1 == CsConst.mstrINIDefault.IniReadValue("public", "00092"))
                        {
                            bys[5] = 2;
                            if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00111")) bys[6] = 1;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00112")) bys[6] = 2;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00113")) bys[6] = 3;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00114")) bys[6] = 4;
                        }
                        else if (cdf1 == CsConst.mstrINIDefault.IniReadValue("public", "00093"))
                        {
                            bys[5] = 3;
                            if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00121")) bys[6] = 1;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00122")) bys[6] = 2;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00123")) bys[6] = 3;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00124")) bys[6] = 4;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00125")) bys[6] = 5;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00126")) bys[6] = 6;
                            // Only options 3 and 6 of sub-command 3 carry a third value, parsed
                            // from cdf3.
                            if (bys[6] == 3 || bys[6] == 6) bys[7] = Convert.ToByte(cdf3);
                        }
                        else if (cdf1 == CsConst.mstrINIDefault.IniReadValue("public", "00094"))
                        {
                            bys[5] = 4;
                            if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00131")) bys[6] = 1;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00132")) bys[6] = 2;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00133")) bys[6] = 3;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00134")) bys[6] = 4;
                        }
                        else if (cdf1 == CsConst.mstrINIDefault.IniReadValue("public", "00095"))
                        {
                            bys[5] = 5;
                            if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00141")) bys[6] = 1;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00142")) bys[6] = 2;
                            else if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00143")) bys[6] = 3;
                            // For option 1, cdf3 is either one of two INI texts (codes 1 and 2) or
                            // text containing the "99872" text followed by a colon and a number
                            // (code 3).
                            if (bys[6] == 1)
                            {
                                if (cdf3 == CsConst.mstrINIDefault.IniReadValue("public", "00044")) bys[7] = 1;
                                else if (cdf3 == CsConst.mstrINIDefault.IniReadValue("public", "00045")) bys[7] = 2;
                                else if (cdf3.Contains(CsConst.mstrINIDefault.IniReadValue("public", "99872")))
                                {
                                    bys[7] = 3;
                                    // The part after the first colon is stored as 79 minus its
                                    // value: a number of 20 gives bys[8] = 59. A number above 79
                                    // gives a negative result and ends in the catch, and text with
                                    // no colon throws IndexOutOfRangeException.
                                    cdf3 = cdf3.Split(':')[1].ToString();
                                    bys[8] = Convert.ToByte(79 - Convert.ToInt32(cdf3));
                                }
                            }
                            else if (bys[6] == 2 || bys[6] == 3)
                            {
                                if (cdf3 == CsConst.mstrINIDefault.IniReadValue("public", "00044")) bys[7] = 1;
                                else if (cdf3 == CsConst.mstrINIDefault.IniReadValue("public", "00045")) bys[7] = 2;
                            }
                        }
                        else if (cdf1 == CsConst.mstrINIDefault.IniReadValue("public", "00096"))
                        {
                            bys[5] = 6;
                            bys[6] = Convert.ToByte(cdf2);
                            // cdf3 is a plain integer split high byte first: 1000 gives bys[7] = 3
                            // and bys[8] = 232.
                            t = Convert.ToInt32(cdf3);
                            bys[7] = Convert.ToByte(t / 256);
                            bys[8] = Convert.ToByte(t % 256);
                        }
                        else if (cdf1 == CsConst.mstrINIDefault.IniReadValue("public", "00097")
                            || cdf1 == CsConst.mstrINIDefault.IniReadValue("public", "00098"))
                        {
                            if (cdf1 == CsConst.mstrINIDefault.IniReadValue("public", "00097")) bys[5] = 7;
                            if (cdf1 == CsConst.mstrINIDefault.IniReadValue("public", "00098")) bys[5] = 8;

                            // The source goes into bys[6]: the "00047" text gives 64, "SD:n" gives
                            // n + 64 and "FTP:n" gives n + 128, so "FTP:5" becomes 133. n above
                            // 191 for SD or above 127 for FTP overflows; text matching none leaves
                            // 0.
                            if (cdf2 == CsConst.mstrINIDefault.IniReadValue("public", "00047")) bys[6] = 64;
                            else if (cdf2.Contains("SD"))
                                bys[6] = Convert.ToByte(Convert.ToInt32(cdf2.Split(':')[1].ToString()) + 64);
                            else if (cdf2.Contains("FTP"))
                                bys[6] = Convert.ToByte(Convert.ToInt32(cdf2.Split(':')[1].ToString()) + 128);
                            t = Convert.ToInt32(cdf3);
                            bys[7] = Convert.ToByte(t / 256);
                            bys[8] = Convert.ToByte(t % 256);
                        }
                    }
                    else if (NewType == 87)//TimeBroadCast
                    {
                        // Same on/off coding as the NewType-88 branch: Status[1] gives 255.
                        bys[5] = Convert.ToByte(cdf1);
                        if (cdf2 == CsConst.Status[0]) bys[6] = 0;
                        else if (cdf2 == CsConst.Status[1]) bys[6] = 255;
                    }
                    else if (NewType == 104)
                    {

                        // Both cdf1 and cdf2 must be "a/b" pairs: "3/4" and "5/6" fill bytes 5 to
                        // 8 with 3, 4, 5 and 6. A missing "/" throws IndexOutOfRangeException and
                        // ends in the catch.
                        bys[5] = Convert.ToByte(cdf1.Split('/')[0].ToString());
                        bys[6] = Convert.ToByte(cdf1.Split('/')[1].ToString());
                        bys[7] = Convert.ToByte(cdf2.Split('/')[0].ToString());
                        bys[8] = Convert.ToByte(cdf2.Split('/')[1].ToString());

                    }
                    else if (NewType == 105)
                    {
                        bys[5] = Convert.ToByte(cdf1);
                        // Entries 77 and 78 give 0 and 1 and the invalid text gives 255; other
                        // text leaves 0.
                        if (cdf2 == CsConst.WholeTextsList[77].sDisplayName) bys[6] = 0;
                        else if (cdf2 == CsConst.WholeTextsList[78].sDisplayName) bys[6] = 1;
                        else if (cdf2 == CsConst.InvalidAndValid[0]) bys[6] = 255;

                    }
                    else if (NewType == 108)
                    {
                        bys[5] = Convert.ToByte(cdf1);
                        bys[6] = Convert.ToByte(cdf2);
                        // Literal English and Chinese texts are matched here instead of INI
                        // lookups; Close gives 0, Open gives the fixed code 187, and any other
                        // text is parsed as a number.
                        if (cdf3 == "Close" || cdf3 == "关闭")
                        {
                            bys[7] = 0;
                        }
                        else if (cdf3 == "Open" || cdf3 == "开")
                        {
                            bys[7] = 187;
                        }
                        else
                        {
                            bys[7] = Convert.ToByte(cdf3);//delay
                        }

                    }
                    else if (NewType == 109)
                    {
                        bys[5] = Convert.ToByte(cdf1); //CH
                        // The column order differs from the other branches: bys[6] comes from
                        // column 6, bys[7] from column 5 and bys[8] from column 7. An empty column
                        // 7 makes the parse throw and ends the row in the catch.
                        bys[6] = Convert.ToByte(cdf3);
                        bys[7] = Convert.ToByte(cdf2);
                        bys[8] = Convert.ToByte(cdf4);
                    }
                    else if (NewType == 110)
                    {

                        bys[5] = Convert.ToByte(cdf1);
                        bys[6] = Convert.ToByte(cdf2);
                    }
                    else if (NewType == 112)
                    {
                        // Entries 2326 and 1031 give modes 0 and 1 and other text leaves 0; only
                        // mode 1 reads the three further values, with entry 753's display text for
                        // cdf2 meaning 255.
                        if (cdf1 == CsConst.WholeTextsList[2326].sDisplayName) bys[5] = 0;
                        else if (cdf1 == CsConst.WholeTextsList[1031].sDisplayName) bys[5] = 1;
                        if (bys[5] == 1)
                        {
                            if (cdf2 == CsConst.WholeTextsList[753].sDisplayName) bys[6] = 255; //execute char
                            else bys[6] = Convert.ToByte(cdf2);//execute char
                            bys[7] = Convert.ToByte(cdf3);// offset pos
                            bys[8] = Convert.ToByte(cdf4);// time
                        }

                    }


                    // The type mapping runs last, so it also covers the 85 and 89 written for
                    // types 100 and 101. TempCMD then receives a new object holding the same
                    // values as bytes 1 to 8.
                    bys[2] = GetValueAfterChangeType(bys[2]);
                    TempCMD = new UVCMD.ControlTargets();
                    TempCMD.ID = bys[1];
                    TempCMD.Type = bys[2];
                    TempCMD.SubnetID = bys[3];
                    TempCMD.DeviceID = bys[4];
                    TempCMD.Param1 = bys[5];
                    TempCMD.Param2 = bys[6];
                    TempCMD.Param3 = bys[7];
                    TempCMD.Param4 = bys[8];
                }
                catch
                {
                    return bys;
                }

                return bys;
            }
           

        #endregion

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh reads again with the same tsbDown_Click(0) call that tab and area changes
            // use.
            tsbDown_Click(0);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The basic information tab has no target grid, so nothing is converted there, but
                // tsbDown_Click(1) at the end still runs for it.
                if (tabSecurity.SelectedTab != tabBasicInformation)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The wait cursor is set and the controls are hidden before conversion; this
                    // handler does not show them again itself.
                    setAllControlVisible(false);
                    // A new list is built on every save and stored by reference in the model, so
                    // entries saved at different times never share one list.
                    List<UVCMD.ControlTargets> TempCmdList = new List<UVCMD.ControlTargets>();
                    int i;
                    if (tabSecurity.SelectedTab == tabBasicSetting)
                    {
                        ConvertorCommandListFromDatagridviewToPublicList(ref TempCmdList, myTagetsView1.dgvTarget);
                        // Row 13 of the type grid stores into the MyBeepTone entry chosen by the
                        // radio buttons, and every other row stores into MySecurityBasicSetting by
                        // TypeID.
                        if (dgvBasicSettingType.CurrentRow.Index == 13) //beep tone
                        {
                            int curType = 0;
                            // The radio buttons map to TypeID 0 to 4, with 0 when none is checked.
                            // Only the first entry with that TypeID gets the list, and if none
                            // matches nothing is saved.
                            if (rdoBeepModeDefault.Checked) curType = 0;
                            else if (rdoBeepModeOne.Checked) curType = 1;
                            else if (rdoBeepModeTwo.Checked) curType = 2;
                            else if (rdoBeepModeThree.Checked) curType = 3;
                            else if (rdoBeepModeFour.Checked) curType = 4;
                            for (i = 0; i < mySecurity.MyArea[cmbBasicSettingSelectArea.SelectedIndex].MyBeepTone.Count; i++)
                            {
                                if (mySecurity.MyArea[cmbBasicSettingSelectArea.SelectedIndex].MyBeepTone[i].TypeID == curType)
                                {
                                    mySecurity.MyArea[cmbBasicSettingSelectArea.SelectedIndex].MyBeepTone[i].DoorWarns = TempCmdList;
                                    break;
                                }
                            }

                        }
                        else
                        {
                            //basic setting
                            if (mySecurity.MyArea[cmbBasicSettingSelectArea.SelectedIndex].MySecurityBasicSetting != null)
                            {
                                for (i = 0; i < mySecurity.MyArea[cmbBasicSettingSelectArea.SelectedIndex].MySecurityBasicSetting.Count; i++)
                                {
                                    // TypeID is 1-based against the 0-based grid row, so row 0
                                    // matches TypeID 1. Only the first match is updated.
                                    if (mySecurity.MyArea[cmbBasicSettingSelectArea.SelectedIndex].MySecurityBasicSetting[i].TypeID == Convert.ToInt32(dgvBasicSettingType.CurrentRow.Index + 1))
                                    {
                                        mySecurity.MyArea[cmbBasicSettingSelectArea.SelectedIndex].MySecurityBasicSetting[i].DoorWarns = TempCmdList;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (tabSecurity.SelectedTab == tabArmingSetting)
                    {
                        ConvertorCommandListFromDatagridviewToPublicList(ref TempCmdList, myTagetsView2.dgvTarget);
                        // Same lookup as basic settings: the arming entry with TypeID equal to the
                        // selected row + 1 gets the list.
                        for (i = 0; i < mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MySecurityArmingSetting.Count; i++)
                        {
                            if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MySecurityArmingSetting[i].TypeID == Convert.ToInt32(dgvArmingSettingType.CurrentRow.Index + 1))
                            {
                                mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MySecurityArmingSetting[i].ArmingWarns = TempCmdList;
                                break;
                            }
                        }
                    }
                    else if (tabSecurity.SelectedTab == tabAlarmCommands)
                    {
                        ConvertorCommandListFromDatagridviewToPublicList(ref TempCmdList, myTagetsView3.dgvTarget);
                        for (i = 0; i < mySecurity.MyArea[cmbAlarmCommandsSelectArea.SelectedIndex].MySecurityAlarmingSetting.Count; i++)
                        {
                            // Alarm commands use the same row + 1 TypeID lookup.
                            if (mySecurity.MyArea[cmbAlarmCommandsSelectArea.SelectedIndex].MySecurityAlarmingSetting[i].TypeID == Convert.ToInt32(dgvAlarmCommandsType.CurrentRow.Index) + 1)
                            {
                                mySecurity.MyArea[cmbAlarmCommandsSelectArea.SelectedIndex].MySecurityAlarmingSetting[i].AlarmingWarns = TempCmdList;
                                break;
                            }
                        }
                    }
                    else if (tabSecurity.SelectedTab == tabVacationSetting)
                    {
                        ConvertorCommandListFromDatagridviewToPublicList(ref TempCmdList, myTagetsView4.dgvTarget);
                        // Vacation targets are indexed directly by the 0-based row, with no TypeID
                        // search. The ON and OFF buttons choose one of the two lists of that
                        // entry, and with neither checked nothing is stored.
                        if (rdoVacationSettingTargetsON.Checked)
                            mySecurity.MyArea[cmbVacationSettingSelectArea.SelectedIndex].myVacationSettingTargets[dgvVacationSettingType.CurrentRow.Index].VacationWarns1 = TempCmdList;
                        else if (rdoVacationSettingTargetsOFF.Checked)
                            mySecurity.MyArea[cmbVacationSettingSelectArea.SelectedIndex].myVacationSettingTargets[dgvVacationSettingType.CurrentRow.Index].VacationWarns2 = TempCmdList;

                    }
                    else if (tabSecurity.SelectedTab == tabByPassSetting)
                    {
                        if (tabByPassSettingType.SelectedTab == tabAlarmByPass)
                        {
                            // The bypass entry number is read from column 0 of the selected row
                            // and used as 1-based, so a value of 3 stores into element 2, which is
                            // also flagged with isSave. On the other bypass subtab nothing is
                            // stored.
                            int curIndex = Convert.ToInt32(dgvAlarmPassType[0, dgvAlarmPassType.CurrentRow.Index].Value.ToString());
                            ConvertorCommandListFromDatagridviewToPublicList(ref TempCmdList, myTagetsView5.dgvTarget);
                            mySecurity.MyArea[cmbByPassSettingSelectArea.SelectedIndex].MySecurityAlarmByPassParametersTargets[curIndex - 1].isSave = true;
                            mySecurity.MyArea[cmbByPassSettingSelectArea.SelectedIndex].MySecurityAlarmByPassParametersTargets[curIndex - 1].ArmingWarns = TempCmdList;
                        }
                    }
                    else if (tabSecurity.SelectedTab == tabAutoDialOut)
                    {
                        ConvertorCommandListFromDatagridviewToPublicList(ref TempCmdList, myTagetsView6.dgvTarget);
                        // Auto dial-out replaces the whole target list of the area rather than one
                        // entry within it.
                        mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].MyAutoDialOutParametersTargets = TempCmdList;
                    }
                    else if (tabSecurity.SelectedTab == tabAdvancedSecurity)
                    {
                        ConvertorCommandListFromDatagridviewToPublicList(ref TempCmdList, myTagetsView7.dgvTarget);
                        int curIndex = 0;
                        // With neither button checked, entry 0 is used; if both were checked, the
                        // later check sets 1.
                        if (rdo9th.Checked) curIndex = 0;
                        if (rdo10th.Checked) curIndex = 1;
                        mySecurity.MyArea[cmbAdvancedSelectArea.SelectedIndex].MyAdvcancedParametersTargets[curIndex].ArmingWarns = TempCmdList;
                    }
                }
              
                // Runs after whatever list was stored, but is skipped when an exception above
                // lands in the empty catch.
                tsbDown_Click(1);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Maps the selected tab to page numbers 1 to 9 in MyActivePage, then either reads that
        /// page from the device or only redisplays it from the model.
        /// </summary>
        private void tabSecurity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabSecurity.SelectedTab == tabBasicInformation)
            {
                MyActivePage = 1;
            }
            if (tabSecurity.SelectedTab == tabBasicSetting)
            {
                MyActivePage = 2;
            }
            else if (tabSecurity.SelectedTab == tabArmingSetting)
            {
                MyActivePage = 3;
            }
            else if (tabSecurity.SelectedTab == tabAlarmCommands)
            {
                MyActivePage = 4;
            }
            else if (tabSecurity.SelectedTab == tabVacationSetting)
            {
                MyActivePage = 5;
            }
            else if (tabSecurity.SelectedTab == tabByPassSetting)
            {
                // The bypass tab is split into pages 6 and 7 by its inner tab; with neither inner
                // tab selected, MyActivePage keeps its previous value.
                if (tabByPassSettingType.SelectedTab == tabAlarmByPass)
                {
                    MyActivePage = 6;
                }
                else if (tabByPassSettingType.SelectedTab == tabArmingSettings)
                {
                    MyActivePage = 7;
                }
            }
            else if (tabSecurity.SelectedTab == tabAutoDialOut)
            {
                MyActivePage = 8;
            }
            else if (tabSecurity.SelectedTab == tabAdvancedSecurity)
            {
                MyActivePage = 9;
            }

            // MyRead2UpFlags is indexed from 0, so page 1 uses element 0 and page 9 uses element
            // 8. In edit mode 1 a page whose flag is already true is only redisplayed.
            if (CsConst.MyEditMode == 1 && mySecurity.MyRead2UpFlags[MyActivePage-1] == false)
            {
                tsbDown_Click(0);
            }
            else
            {
                UpdateDisplayInformationAccordingly(null, null);
            }
        }
        private void cmbBasicSettingSelectArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While isRead is true the handler returns at once, so selection changes made then
            // neither change the area nor start a read.
            if (isRead == true) return;

            if (CsConst.MyEditMode == 1)
            {
                // Here the page number comes from the tab's position (first tab gives 1) rather
                // than from the explicit mapping in tabSecurity_SelectedIndexChanged.
                MyActivePage = tabSecurity.SelectedIndex + 1;
                iCurrentAreaID = cmbBasicSettingSelectArea.SelectedIndex;
                // SelectedIndex is -1 when nothing is selected; that case falls back to area 0.
                if (iCurrentAreaID < 0) iCurrentAreaID = 0;
                tsbDown_Click(0);
            }
        }


        private void txtAreaDelayParameters_TextChanged(object sender, EventArgs e)
        {
            if (isRead == true) return;
            try
            {
                // The Tag holds the position in AreaDelayParameters that this box edits.
                int index = System.Convert.ToInt32((sender as TextBox).Tag.ToString());

                // Tag 4 is limited to 1 to 30 and every other tag to 10 to 180: entering 200 in
                // another box rewrites the text to 180 and stores 180.
                if (index == 4) //進入_警告時間
                {
                    // Setting Text raises TextChanged again, so the handler runs once more with
                    // the clamped text. Text that is not a whole number throws, and the empty
                    // catch leaves the stored value unchanged.
                    if (System.Convert.ToInt32((sender as TextBox).Text.ToString()) > 30)
                    {
                        (sender as TextBox).Text = "30";
                    }

                    if (System.Convert.ToInt32((sender as TextBox).Text.ToString()) < 1)
                    {
                        (sender as TextBox).Text = "1";
                    }
                }
                else
                {
                    // The check runs on every text change, so a value is clamped as soon as it is
                    // typed: a first digit 5 in one of these boxes is replaced by 10 at once.
                    if (System.Convert.ToInt32((sender as TextBox).Text.ToString()) > 180)
                    {
                        (sender as TextBox).Text = "180";
                    }

                    if (System.Convert.ToInt32((sender as TextBox).Text.ToString()) < 10)
                    {
                        (sender as TextBox).Text = "10";
                    }
                }
                // The value goes to the area in iCurrentAreaID, which is set by
                // cmbBasicSettingSelectArea_SelectedIndexChanged; after clamping it always fits in
                // a byte.
                mySecurity.MyArea[iCurrentAreaID].AreaDelayParameters[index] = System.Convert.ToByte((sender as TextBox).Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores a check box as 1 or 0 into the same AreaDelayParameters array the delay text
        /// boxes write to, at the position held in its Tag.
        /// </summary>
        private void chkSirenDelay_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead == true) return;

            try
            {
                // A missing or non-numeric Tag throws, and the empty catch drops the change
                // without storing anything.
                int index = System.Convert.ToInt32((sender as CheckBox).Tag.ToString());
                if ((sender as CheckBox).Checked) mySecurity.MyArea[iCurrentAreaID].AreaDelayParameters[index] = 1;
                else mySecurity.MyArea[iCurrentAreaID].AreaDelayParameters[index] = 0;
            }
            catch
            {
            }
        }
    }
}
