/*
 * Shows the settings of one doorbell-type device held in MyMHBRF and lets the user query it again,
 * one tab at a time. Load shows or hides controls according to which DoorbellDeviceTypeList sets
 * contain MyDeviceType. Shown and tab changes set MyActivePage from 1 to 5. In edit mode 1,
 * tsbDown_Click then queues a 9-byte request and opens FrmDownloadShow, whose closing calls
 * UpdateDisplayInformationAccordingly to fill the selected tab through the matching show method.
 * The shared isRead flag stays true while code fills controls, so change handlers such as
 * rbOFF_CheckedChanged ignore those programmatic changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmMHBRF : Form
    {

        /// <summary>
        /// Fixes the layout for the device type before any data arrives. isRead stays true across
        /// the whole setup, so selecting combo items here does not fire the UV radio refresh. If a
        /// step throws, the remaining setup is skipped, but isRead is still cleared after the
        /// catch.
        /// </summary>
        private void FrmMHBRF_Load(object sender, EventArgs e)
        {
            try
            {
                isRead = true;

                //根据类型决确定显示位置和内容
                grpOffDelay.Visible = DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial239.Contains( MyDeviceType);
                grpOther.Visible = DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial239.Contains( MyDeviceType);

                // The list here, minDoorBellDeviceTypeWithoutHotelAuthentication, differs from
                // minDoorBellDeviceTypeWithoutHotel, which hides groupBox4 further down.
                chbEnable.Visible = !(DoorbellDeviceTypeList.minDoorBellDeviceTypeWithoutHotelAuthentication.Contains( MyDeviceType));
                // grpDelay can be hidden again later by the Special239 block, which overrides this
                // assignment.
                grpDelay.Visible = DoorbellDeviceTypeList.minDoorBellDeviceTypeHasWaitDelay.Contains( MyDeviceType);

                //LED呼吸状态
                cbLED.Items.Clear();
                // intLedCount sets the item count of both cbLED and cbO1. The default of 6 matches
                // the six rows of rb{n}UV{m} radio buttons.
                int intLedCount = 6;

                // For type 3074 and the Special3089 set, only five LED rows exist. The sixth row's
                // controls are hidden and its table row shrinks to zero height.
                // rbOFF_CheckedChanged still checks an rb6 button, but the user cannot see it.
                if (MyDeviceType == 3074 || DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3089.Contains(MyDeviceType))
                {
                    //门铃少了一个UV
                    intLedCount = 5;

                    //隐藏该行所有控件
                    lb6.Visible = false;
                    rb6UV0.Visible = false;
                    rb6UV1.Visible = false;
                    rb6UV2.Visible = false;
                    rb6UV3.Visible = false;

                    //将高度改为0
                    tableLayoutPanel1.RowStyles[5].Height = 0;
                }

                // Each item's text comes from the default INI file, section "public", under the
                // prefix plus the index: index 3 reads "00273". A missing key adds an empty item.
                for (int i = 0; i < intLedCount; i++)
                {
                    cbLED.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0027" + i.ToString(), ""));
                }

                //按键布景下拉框
                cbO1.Items.Clear();
                for (int i = 0; i < intLedCount; i++)
                {
                    // The key prefix is "0145" this time. cbO1's selected index plus one later
                    // becomes both the p4 byte of the LED request and the ID that showLEDInfo
                    // filters on.
                    cbO1.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0145" + i.ToString(), ""));
                }

                //选择第一项
                cbO1.SelectedIndex = 0;
                // Selecting the first entry and rbO1 gives showLEDInfo a valid ID of 1 and the
                // target range 1 to 10 before any user choice.
                rbO1.Checked = true;

                //选择第一行
                cbLED.SelectedIndex = 0;
                // Setting cbLED.SelectedIndex raises cbLED_SelectedIndexChanged. Because isRead is
                // still true, rbOFF_CheckedChanged returns at once.
                rbON.Checked = true;

                //根据机型决定显示位置
                if (MyDeviceType == 3072 || MyDeviceType ==3081)
                {
                    // The type checks that follow are separate ifs rather than else-ifs. A type
                    // that sits in several sets ends up with the union of all the hidden controls.
                    lbStatus.Visible = false;
                    sb2.Visible = false;
                    lbv2.Visible = false;
                    groupBox1.Visible = false;
                    groupBox2.Visible = false;

                    if (MyDeviceType == 3081)
                        clO4.Visible = false;
                }

                // For the Special3084 and Special3092 sets, the second slider row (lbStatus, sb2,
                // lbv2) and both group boxes are hidden.
                if (DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3084.Contains( MyDeviceType) || DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3092.Contains( MyDeviceType))
                {
                    // 3084 没背光
                    lbStatus.Visible = false;
                    sb2.Visible = false;
                    lbv2.Visible = false;

                    groupBox1.Visible = false;
                    groupBox2.Visible = false;
                }

                // For the Special3082 set, the second slider row, clO4 and groupBox4 are hidden,
                // along with groupBox2.
                if (DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3082.Contains( MyDeviceType))
                {
                    lbStatus.Visible = false;
                    sb2.Visible = false;
                    lbv2.Visible = false;
                    clO4.Visible = false;

                    groupBox4.Visible = false;
                    groupBox2.Visible = false;
                }

                if (DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3077.Contains( MyDeviceType))
                {

                    // For the Special3077 set, only clO4 is removed.
                    clO4.Visible = false;
                }


                //新增分控型(239)
                if (DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial239.Contains( MyDeviceType))
                {
                    // For Special239 types, the first slider row is hidden and its label text
                    // moves onto lbStatus, so the remaining row carries that caption.
                    lbBackLight.Visible = false;
                    sb1.Visible = false;
                    lbv1.Visible = false;
                    lbStatus.Text = lbBackLight.Text;

                    groupBox1.Visible = false;
                    groupBox2.Visible = false;
                    clK4.Visible = false;
                    grpDelay.Visible = false;

                }


                //没有酒店认证功能
                if (DoorbellDeviceTypeList.minDoorBellDeviceTypeWithoutHotel.Contains( MyDeviceType))
                {
                    groupBox4.Visible = false;
                }

                //无色彩
                if (DoorbellDeviceTypeList.minDoorBellDeviceTypeWithoutColor.Contains( MyDeviceType))
                {
                    // A removed TabPage stays out of tabDLP for the life of the form, so later
                    // comparisons against tabOther simply never match.
                    tabDLP.TabPages.Remove(tabOther);
                }

                //没有广播开关
                if (!DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecialTouchBell.Contains( MyDeviceType))
                {
                    // tabList and tabLED are kept only for types in the SpecialTouchBell set.
                    tabDLP.TabPages.Remove(tabList);
                    tabDLP.TabPages.Remove(tabLED);
                }



            }
            catch
            {

            }
            // Cleared after the catch, so a failed setup still re-enables the change handlers.
            isRead = false;
        }

        //根据标志位查询指定页数量,TagByte:0->all
        private void tsbDown_Click(Byte bytTag)
        {
            // Hides every inline editor, then either queries the device for MyActivePage (edit
            // mode 1) or redraws from data already held. isRead is cleared in
            // UpdateDisplayInformationAccordingly, and that method runs only when bytTag is 0. A
            // parse or send failure is swallowed by the catch.
            try
            {
                isRead = true;
                setAllVisible(false);

                if (CsConst.MyEditMode == 1)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    //查询方式的话
                    CsConst.MyUPload2DownLists = new List<byte[]>();

                    // myDevName is split on the backslash, and its first part is split on '-' into
                    // two decimal numbers: "1-23\Hall" gives subID 1 and devID 23. Text that is
                    // not numeric, or a value above 255, makes Byte.Parse throw, and the catch
                    // ends the query.
                    string strName = myDevName;
                    string[] strSpilt = strName.Split('\\');
                    string strType = strSpilt[0].ToString();
                    Byte subID = Byte.Parse(strType.Split('-')[0]);
                    Byte devID = Byte.Parse(strType.Split('-')[1]);
                    Byte p4 = 1;
                    Byte p5 = 1;

                    // Only on the LED tab does p4 carry the selected cbO1 entry: index 2 becomes
                    // 3. On every other tab it stays 1.
                    if (tabDLP.SelectedTab == tabLED)
                    {
                        if (cbO1.SelectedIndex < 0) cbO1.SelectedIndex = 0;
                        p4 = Convert.ToByte(cbO1.SelectedIndex + 1);
                    }

                    // Request layout: subnet, device, device type high and low bytes, page number,
                    // mintIDIndex high and low bytes, p4, p5. For example, type 3084 gives bytes
                    // 12 and 12 (12*256+12), and mintIDIndex 300 gives 1 and 44.
                    Byte[] buf = new Byte[] {
                        subID, 
                        devID,
                        (byte)(MyDeviceType / 256),
                        (byte)(MyDeviceType % 256),
                        (byte)MyActivePage, 
                        (byte)(mintIDIndex / 256),
                        (byte)(mintIDIndex % 256),
                        p4,
                        p5
                    };

                    // The list was recreated just above, so this request is its only entry when
                    // FrmDownloadShow reads it.
                    CsConst.MyUPload2DownLists.Add(buf);
                    CsConst.MyUpload2Down = bytTag;

                    //显示下载信息
                    FrmDownloadShow frmShowDown = new FrmDownloadShow();

                    // ShowDialog blocks until the download window closes. With tag 0, the closing
                    // event then fills the selected tab.
                    if (bytTag == 0)
                        frmShowDown.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);

                    frmShowDown.ShowDialog();
                }
                else
                {
                    // Outside edit mode 1 nothing is sent; the tab is rebuilt from the current
                    // MyMHBRF.
                    if (bytTag == 0)
                        UpdateDisplayInformationAccordingly(null, null);
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Chooses the display method by the selected tab's Name string, so a tab page whose name
        /// matches no case shows nothing. It also runs as a FormClosing handler, and nothing uses
        /// its arguments, so direct calls pass nulls.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            switch (tabDLP.SelectedTab.Name)
            {
                case ("tabBasic"):
                    showBasicInfo();
                    break;
                case ("tabKeys"):
                    ShowKeysInformationPanel();
                    break;
                case ("tabOther"):
                    showOthreinfo();
                    break;
                case("tabLED"):
                    showLEDInfo();
                    break;
                case ("tabList"):
                    showListInfo();
                    break;
            }

            isRead = false;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            //置顶
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.BringToFront();
            this.Activate();
            this.TopMost = false;
        }

        //显示列表信息
        private void showListInfo()
        {
            // arayTime holds [0] the year minus 2000, [1] the month, [2] the day, and [3..5]
            // hours, minutes and seconds. Bad parts are replaced: an hour above 23 becomes 0, a
            // month of 0 or above 12 becomes 1, and a day of 0 or above 31 becomes 1. DateTime
            // still rejects a day past the month's length, such as 31 with month 4, and the catch
            // then leaves the rest of the tab unfilled.
            try
            {
                isRead = true;

                //时钟
                int intY = Convert.ToInt32(MyMHBRF.arayTime[0]) + 2000;
                byte bytM = MyMHBRF.arayTime[1];
                byte bytD = MyMHBRF.arayTime[2];
                byte bytH = MyMHBRF.arayTime[3];
                byte bytm = MyMHBRF.arayTime[4];
                byte bytS = MyMHBRF.arayTime[5];

                if (bytH > 23) bytH = 0;
                if (bytm > 59) bytm = 0;
                if (bytS > 59) bytS = 0;
                if (bytM > 12 || bytM == 0)
                {
                    bytM = 1;
                }
                if (bytD > 31 || bytD == 0)
                {
                    bytD = 1;
                }

                DateTime dtin = new DateTime(intY, Convert.ToInt32(bytM), Convert.ToInt32(bytD));

                DatePicker.Value = dtin;
                // Called directly with nulls while isRead is still true.
                DatePicker_ValueChanged(null, null);
                numTime1.Value = Convert.ToDecimal(bytH);
                numTime2.Value = Convert.ToDecimal(bytm);
                numTime3.Value = Convert.ToDecimal(bytS);

                //调节
                chbRegulation.Checked = MyMHBRF.arayInterval[0] == 1;
                bytH = MyMHBRF.arayInterval[4];
                bytm = MyMHBRF.arayInterval[5];
                bytS = MyMHBRF.arayInterval[6];
                if (bytH > 23) bytH = 0;
                if (bytm > 59) bytm = 0;
                if (bytS > 59) bytS = 0;
                numDay1.Value = Convert.ToDecimal(bytH);
                numDay2.Value = Convert.ToDecimal(bytm);
                numDay3.Value = Convert.ToDecimal(bytS);
                bytH = MyMHBRF.arayInterval[1];
                bytm = MyMHBRF.arayInterval[2];
                bytS = MyMHBRF.arayInterval[3];
                if (bytH > 23) bytH = 0;
                if (bytm > 59) bytm = 0;
                if (bytS > 59) bytS = 0;
                numNight1.Value = Convert.ToDecimal(bytH);
                numNight2.Value = Convert.ToDecimal(bytm);
                numNight3.Value = Convert.ToDecimal(bytS);

                // The grid is rebuilt from scratch. Only entries with Enable == 1 appear, and a
                // null list leaves it empty.
                dgvCard.Rows.Clear();

                if (MyMHBRF.myLostCardInfo != null)
                {
                    for (int i = 0; i < MyMHBRF.myLostCardInfo.Count; i++)
                    {
                        if (MyMHBRF.myLostCardInfo[i].Enable == 1)
                        {
                            // The first column is the unticked check box. The card number is
                            // formatted as uppercase hex (2748 becomes "ABC") and passed to
                            // AddLeftZero with width 6.
                            object[] obj ={
                                         false,
                                         MyMHBRF.myLostCardInfo[i].ID.ToString(),
                                         GlobalClass.AddLeftZero(MyMHBRF.myLostCardInfo[i].intCardNum.ToString("X"), 6),
                                         MyMHBRF.myLostCardInfo[i].strRemark                                                          
                                     };

                            dgvCard.Rows.Add(obj);
                        }
                    }
                }

            }
            catch
            {

            }
            isRead = false;
        }

        //显示其他信息
        private void showOthreinfo()
        {
            // Builds one dgvOther row per button, labelled from the INI file, with colours from
            // arayButtonColor and sensitivities. It then builds dgvBalance when arayButtonBalance
            // reports rows. Any index past the end of these arrays throws, and the catch ends the
            // method.
            try
            {
                isRead = true;

                //根据ID检索，最大值
                int m_intMax = DeviceTypeList.GetMaxValueFromPublicModeGroup(MyDeviceType);

                int m_intMax_my = m_intMax;
                if (DoorbellDeviceTypeList.minDoorBellSpecialColorDeviceType.Contains( MyDeviceType))
                    m_intMax_my = 4;
                else if (MyDeviceType == 3081)
                    m_intMax_my = 3;
                else if (DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3082.Contains( MyDeviceType))
                    m_intMax_my = 3;
                else if (MyDeviceType == 3077)
                    m_intMax_my = 3;
                dgvOther.Rows.Clear();

                for (int i = 1; i <= m_intMax_my; i++)
                {
                    //按键号，（1）
                    string strTemp = i.ToString();
                    // Labels come from INI "public" keys. For 3081, rows 1 to 3 read 00271, 00272
                    // and 00285. For 3082 and 3077 they read 00274, 00271 and 00272. For colour
                    // types, rows 1 to 4 read 00274, 00275, 00271 and 00272. Any other type keeps
                    // the row number.
                    if (MyDeviceType == 3081)
                    {
                        if (i == 1)
                        {
                            strTemp = CsConst.mstrINIDefault.IniReadValue("public", "00271", "");
                        }
                        else if (i == 2)
                        {
                            strTemp = CsConst.mstrINIDefault.IniReadValue("public", "00272", "");
                        }
                        else if (i == 3)
                        {
                            strTemp = CsConst.mstrINIDefault.IniReadValue("public", "00285", "");
                        }
                    }
                    else if (DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3082.Contains( MyDeviceType) || MyDeviceType == 3077)
                    {
                        if (i == 1)
                        {
                            strTemp = CsConst.mstrINIDefault.IniReadValue("public", "00274", "");
                        }
                        else if (i == 2)
                        {
                            strTemp = CsConst.mstrINIDefault.IniReadValue("public", "00271", "");
                        }
                        else if (i == 3)
                        {
                            strTemp = CsConst.mstrINIDefault.IniReadValue("public", "00272", "");
                        }
                    }
                    else if (DoorbellDeviceTypeList.minDoorBellSpecialColorDeviceType.Contains( MyDeviceType))
                    {
                        if (i == 1)
                        {
                            strTemp = strTemp = CsConst.mstrINIDefault.IniReadValue("public", "00274", "");
                        }
                        else if (i == 2)
                        {
                            strTemp = CsConst.mstrINIDefault.IniReadValue("public", "00275", "");
                        }
                        else if (i == 3)
                        {
                            strTemp = CsConst.mstrINIDefault.IniReadValue("public", "00271", "");
                        }
                        else if (i == 4)
                        {
                            strTemp = CsConst.mstrINIDefault.IniReadValue("public", "00272", "");
                        }
                        // Within colour types, the 3084 set tags rows 3 and 4 as UV No.2 and No.3,
                        // while the 3092 set tags them as No.1 and No.2.
                        if (DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3084.Contains( MyDeviceType))
                        {
                            if (i == 3)
                                strTemp += "(UV No.2)";
                            else if (i == 4)
                                strTemp += "(UV No.3)";
                        }else if (DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3092.Contains( MyDeviceType))
                        {
                            if (i == 3)
                                strTemp += "(UV No.1)";
                            else if (i == 4)
                                strTemp += "(UV No.2)";
                        }
                    }

                    //灵敏度 
                    string sensitivity = "N/A";
                    //按键类型 
                    string strButtonFunc = "";
                    //背光颜色
                    string strBackColor = "";

                    // On colour and 3082 types, rows after the second show "N/A" in the third
                    // column. This matches the colour loop below, which paints column 2 only for
                    // the first two rows there.
                    if (DoorbellDeviceTypeList.minDoorBellSpecialColorDeviceType.Contains( MyDeviceType) && i > 2)
                    {
                        strBackColor = "N/A";
                    }
                    else if (DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3082.Contains( MyDeviceType) && i > 2)
                    {
                        strBackColor = "N/A";
                    }

                    // Sensitivity stays "N/A" when the array is null or shorter than the row
                    // count.
                    if (MyMHBRF.arayButtonSensitiVity != null)
                    {
                        if (i - 1 < MyMHBRF.arayButtonSensitiVity.Length)
                        {
                            sensitivity = MyMHBRF.arayButtonSensitiVity[i - 1].ToString();
                        }
                    }

                    //表格属性赋值
                    object[] obj ={
                                      strTemp,
                                      strButtonFunc,
                                      strBackColor,
                                      sensitivity                                                                                           
                                  };

                    dgvOther.Rows.Add(obj);
                }


                //背光颜色
                for (int i = 0; i < dgvOther.RowCount; i++)
                {
                    //X1颜色
                    dgvOther[1, i].Style.BackColor = System.Drawing.Color.FromArgb(MyMHBRF.arayButtonColor[i * 6], MyMHBRF.arayButtonColor[i * 6 + 1], MyMHBRF.arayButtonColor[i * 6 + 2]);
                    // Column 1 uses bytes i*6 to i*6+2 as RGB, for both the back colour and the
                    // selection colour, so a selected cell keeps its colour. Column 2 uses bytes
                    // i*6+3 to i*6+5. For row i=1 that means bytes 6 to 8 and 9 to 11.
                    dgvOther[1, i].Style.SelectionBackColor = System.Drawing.Color.FromArgb(MyMHBRF.arayButtonColor[i * 6], MyMHBRF.arayButtonColor[i * 6 + 1], MyMHBRF.arayButtonColor[i * 6 + 2]);

                    //X2颜色
                    if (DoorbellDeviceTypeList.minDoorBellSpecialColorDeviceType.Contains( MyDeviceType) || DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3082.Contains( MyDeviceType))
                    {
                        // On colour and 3082 types, only the first two rows have a second colour.
                        if (i < 2)
                        {
                            dgvOther[2, i].Style.BackColor = System.Drawing.Color.FromArgb(MyMHBRF.arayButtonColor[i * 6 + 3], MyMHBRF.arayButtonColor[i * 6 + 4], MyMHBRF.arayButtonColor[i * 6 + 5]);
                            dgvOther[2, i].Style.SelectionBackColor = System.Drawing.Color.FromArgb(MyMHBRF.arayButtonColor[i * 6 + 3], MyMHBRF.arayButtonColor[i * 6 + 4], MyMHBRF.arayButtonColor[i * 6 + 5]);
                        }
                    }
                    else
                    {
                        dgvOther[2, i].Style.BackColor = System.Drawing.Color.FromArgb(MyMHBRF.arayButtonColor[i * 6 + 3], MyMHBRF.arayButtonColor[i * 6 + 4], MyMHBRF.arayButtonColor[i * 6 + 5]);
                        dgvOther[2, i].Style.SelectionBackColor = System.Drawing.Color.FromArgb(MyMHBRF.arayButtonColor[i * 6 + 3], MyMHBRF.arayButtonColor[i * 6 + 4], MyMHBRF.arayButtonColor[i * 6 + 5]);
                    }
                }

                //平衡光
                panel6.Visible = MyMHBRF.arayButtonBalance[0] > 0;

                // arayButtonBalance[0] is the row count, and row i reads the three values at i*3+1
                // to i*3+3: row 0 uses indexes 1 to 3, row 1 uses 4 to 6. A count of 0 hides
                // panel6 and leaves the old grid rows in place.
                if (MyMHBRF.arayButtonBalance[0] > 0)
                {
                    dgvBalance.Rows.Clear();
                    for (int i = 0; i < MyMHBRF.arayButtonBalance[0]; i++)
                    {

                        //按键号，（1）
                        string strTemp = (i + 1).ToString();
                        // Uses the same labels as dgvOther for 3081 and for 3082/3077. Colour
                        // types get no special labels here, only numbers.
                        if (MyDeviceType == 3081)
                        {
                            if (i == 0)
                            {
                                strTemp = CsConst.mstrINIDefault.IniReadValue("public", "00271", "");
                            }
                            else if (i == 1)
                            {
                                strTemp = CsConst.mstrINIDefault.IniReadValue("public", "00272", "");
                            }
                            else if (i == 2)
                            {
                                strTemp = CsConst.mstrINIDefault.IniReadValue("public", "00285", "");
                            }
                        }
                        else if (DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3082.Contains( MyDeviceType) || MyDeviceType == 3077)
                        {
                            if (i == 0)
                            {
                                strTemp = CsConst.mstrINIDefault.IniReadValue("public", "00274", "");
                            }
                            else if (i == 1)
                            {
                                strTemp = CsConst.mstrINIDefault.IniReadValue("public", "00271", "");
                            }
                            else if (i == 2)
                            {
                                strTemp = CsConst.mstrINIDefault.IniReadValue("public", "00272", "");
                            }
                        }

                        //表格属性赋值
                        object[] obj ={
                                      strTemp,
                                      MyMHBRF.arayButtonBalance[i * 3 + 1],
                                      MyMHBRF.arayButtonBalance[i * 3 + 2],
                                      MyMHBRF.arayButtonBalance[i * 3 + 3]                                                                                     
                                  };

                        dgvBalance.Rows.Add(obj);
                    }
                }

            }
            catch
            {

            }
            isRead = false;
        }


        //显示基本信息
        private void showBasicInfo()
        {
            // With a null MyMHBRF, the return leaves before the lines after the catch. isRead is
            // then unchanged and the UV radios are not refreshed.
            try
            {
                if (MyMHBRF == null)
                    return;

                isRead = true;

                //背光状态
                sb1.Value = MyMHBRF.Backlight;
                sb2.Value = MyMHBRF.Ledlight;
                // numGrade is set only when the value fits its range. The sliders are assigned
                // directly, and a value outside their range would throw.
                if (MyMHBRF.SensitiVity >= numGrade.Minimum && MyMHBRF.SensitiVity <= numGrade.Maximum)
                    numGrade.Value = MyMHBRF.SensitiVity;

                //酒店认证
                byte[] bytName = new byte[8];
                // arayHotel holds bytes 0 to 7 as the name text, 8 the building, 9 the storey, 10
                // and 11 the room, and 12 the enable flag. Each number byte is formatted as hex
                // and passed to AddLeftZero with width 2. The room joins two such parts, so 0x01
                // and 0x05 give "0105".
                Array.Copy(MyMHBRF.arayHotel, 0, bytName, 0, 8);
                txtName.Text = HDLPF.Byte2String(bytName);
                txtBuilding.Text = GlobalClass.AddLeftZero(MyMHBRF.arayHotel[8].ToString("X"), 2);
                txtStorey.Text = GlobalClass.AddLeftZero(MyMHBRF.arayHotel[9].ToString("X"), 2);
                txtRoom.Text = GlobalClass.AddLeftZero(MyMHBRF.arayHotel[10].ToString("X"), 2) +
                               GlobalClass.AddLeftZero(MyMHBRF.arayHotel[11].ToString("X"), 2);
                chbEnable.Checked = MyMHBRF.arayHotel[12] == 1;

                //按键延时
                txtDelay.Text = MyMHBRF.WaitDelay.ToString();
                numOFF1.Value = Convert.ToDecimal(MyMHBRF.WaitDelay / 10);
                numOFF2.Value = Convert.ToDecimal(MyMHBRF.WaitDelay % 10);

                //对讲广播,繁忙启用IR
                chbIR.Checked = MyMHBRF.IRON == 1;

            }
            catch
            {

            }
            isRead = false;
            // Runs after isRead is cleared, so the UV radio buttons follow the currently selected
            // cbLED row.
            cbLED_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Rebuilds dgvKey from PanelKey, one row per key. The grid is cleared before the null
        /// checks, so missing data leaves it empty. Those early returns skip the isRead reset, but
        /// isRead has not been set yet at that point.
        /// </summary>
        public void ShowKeysInformationPanel()
        {
            try
            {
                setAllVisible(false);

                dgvKey.Rows.Clear();

                if (MyMHBRF == null)
                    return;

                if (MyMHBRF.PanelKey == null)
                    return;

                isRead = true;

                for (int i = 0; i < MyMHBRF.PanelKey.Count; i++)
                {
                    RENVETOButton _RENVETOButton = MyMHBRF.PanelKey[i];

                    string strTime = "N/A";
                    // The mode name comes from INI section "keyMode" under "000" plus the
                    // two-digit mode, so mode 4 reads "00004". A name that cbKeyType does not hold
                    // falls back to its first item.
                    string strButtonFunc = CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + _RENVETOButton.Mode.ToString("D2"), "");
                    if (!cbKeyType.Items.Contains(strButtonFunc)) strButtonFunc = cbKeyType.Items[0].ToString();

                    // A delay is shown only for keys whose mode name equals the "00014" entry.
                    // Every other key shows "N/A".
                    if (strButtonFunc == CsConst.mstrINIDefault.IniReadValue("keyMode", "00014", ""))
                    {
                        // With isOldDealyTime, only the first key shows its delay, in "." seconds
                        // form. With isFirstChannelOldDelayTime, the first key uses seconds and
                        // the rest use M:S. Otherwise every key uses M:S.
                        if (MyMHBRF.isOldDealyTime)
                        {
                            if (i == 0)
                            {
                                strTime = HDLPF.GetStringFromTime(_RENVETOButton.Delay, ".") + "(S)";
                            }
                        }
                        else
                        {
                            if (MyMHBRF.isFirstChannelOldDelayTime)
                            {
                                if (i == 0)
                                    strTime = HDLPF.GetStringFromTime(_RENVETOButton.Delay, ".") + "(S)";
                                else
                                    strTime = HDLPF.GetStringFromTime(_RENVETOButton.Delay, ":") + "(M:S)";
                            }
                            else
                            {
                                strTime = HDLPF.GetStringFromTime(_RENVETOButton.Delay, ":") + "(M:S)";
                            }
                        }
                    }

                    //按键
                    string strNo = (dgvKey.RowCount + 1).ToString();
                    // For 3084 types, row 0 is labelled from key 00285, and row i>0 from "0028"
                    // plus i-1, so i=1 reads "00280". These checks are else-ifs, so 3084 takes
                    // precedence over 3092 and Hint.
                    if (DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3084.Contains( MyDeviceType))
                    {
                        if (i == 0)
                            strNo = CsConst.mstrINIDefault.IniReadValue("Public", "00285", "");
                        else
                            strNo = CsConst.mstrINIDefault.IniReadValue("Public", "0028" + (i - 1).ToString(), "");
                    }//按键类型调整,增加RF Card配置
                    else if (DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3092.Contains( MyDeviceType))
                    {
                        // For 3092 and Hint types, row 0 becomes "1-(Bell)", row 1 becomes "RF
                        // Card", and the other rows keep their numbers.
                        if (i == 0)
                            strNo = strNo + "-(Bell)";
                        else if (i == 1)
                            strNo = "RF Card";
                    }
                    //(广播,)
                    else if (DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecialHint.Contains( MyDeviceType))
                    {
                        if (i == 0)
                            strNo = strNo + "-(Bell)";
                        else if (i == 1)
                            strNo = "RF Card";
                    }

                    //表格属性赋值
                    object[] obj ={                               
                                      strNo,               
                                      _RENVETOButton.Remark,
                                      strButtonFunc,
                                      strTime,
                                      "Test"                                
                                  };

                    // The fifth column's "Test" cell is what dgvKey_CellContentClick reacts to as
                    // column 4.
                    dgvKey.Rows.Add(obj);
                }
            }
            catch
            {

            }
            isRead = false;
        }

        /// <summary>
        /// In edit mode 0 the history group is hidden. The form then starts on page 1 and runs the
        /// tag-0 query, which fills the Basic tab.
        /// </summary>
        private void FrmMHBRF_Shown(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode == 0)
            {
                //编辑方式
                grpHistory.Visible = false;
            }

            MyActivePage = 1;
            tsbDown_Click(0);
        }

        /// <summary>
        /// Maps the tab to page 1 to 5. The page is both the request's page byte and, minus one,
        /// the index into MyRead2UpFlags. A page not yet read is queried; one already read is
        /// redrawn from memory. A null MyMHBRF makes the flag lookup throw, and the catch leaves
        /// the tab unfilled.
        /// </summary>
        private void tabDLP_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                pnlBottom.Visible = true;

                if (tabDLP.SelectedTab == tabBasic)
                    MyActivePage = 1;
                else if (tabDLP.SelectedTab == tabKeys)
                    MyActivePage = 2;
                else if (tabDLP.SelectedTab == tabOther)
                    MyActivePage = 3;
                else if (tabDLP.SelectedTab == tabLED)
                {
                    // The bottom panel is hidden only on the LED tab; the line at the start of the
                    // method restores it for the others.
                    pnlBottom.Visible = false;
                    MyActivePage = 4;
                }
                else if (tabDLP.SelectedTab == tabList)
                    MyActivePage = 5;

                //判断是否已查询
                if (!MyMHBRF.MyRead2UpFlags[MyActivePage - 1])
                {
                    tsbDown_Click(0);
                }
                else
                {
                    if (tabDLP.SelectedTab == tabBasic)
                        showBasicInfo();
                    else if (tabDLP.SelectedTab == tabKeys)
                        ShowKeysInformationPanel();
                    else if (tabDLP.SelectedTab == tabOther)
                        showOthreinfo();
                    else if (tabDLP.SelectedTab == tabLED)
                        showLEDInfo();
                    else if (tabDLP.SelectedTab == tabList)
                        showListInfo();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Lists the targets of the LedTargetInfo entry whose ID equals cbO1's index plus one. The
        /// early returns exit before the lines after the catch, so the target view's tool controls
        /// are hidden only once data exists.
        /// </summary>
        private void showLEDInfo()
        {
            try
            {
                myTagetsView.dgvTarget.Rows.Clear();

                if (MyMHBRF == null)
                    return;

                if (MyMHBRF.LedTargetInfo == null)
                    return;

                isRead = true;

                for (int i = 0; i < MyMHBRF.LedTargetInfo.Count; i++)
                {
                    if (MyMHBRF.LedTargetInfo[i] != null)
                    {
                        if (MyMHBRF.LedTargetInfo[i].ID == Convert.ToByte(cbO1.SelectedIndex + 1))
                        {

                            List<UVCMD.ControlTargets> list = MyMHBRF.LedTargetInfo[i].KeyTargets;

                            if (list != null)
                            {
                                int k = 0;
                                int intMax = 0;

                                // rbO1 selects target positions 1 to 10 and rbO2 selects 11 to 20.
                                // With neither checked, k and intMax stay 0 and no row qualifies.
                                if (rbO1.Checked)
                                {
                                    k = 1;
                                    intMax = 10;
                                }
                                else if (rbO2.Checked)
                                {
                                    k = 11;
                                    intMax = 20;
                                }

                                // j is 1-based over the list. For example, rbO2 with 15 targets
                                // shows positions 11 to 15.
                                for (int j = 1; j <= list.Count; j++)
                                {
                                    if (k <= j && j <= intMax)
                                    {
                                        UVCMD.ControlTargets myTarget = list[j - 1];

                                        //功能类型
                                        string strTemp = "";
                                        strTemp = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToInt32(myTarget.Type));

                                        //参数
                                        string p1 = "0";
                                        string p2 = "0";
                                        string p3 = "0";
                                        string p4 = "0";

                                        p1 = myTarget.Param1.ToString();
                                        p2 = myTarget.Param2.ToString();
                                        p3 = myTarget.Param3.ToString();
                                        p4 = myTarget.Param4.ToString();

                                        // SetParams may rewrite the type text and all four
                                        // parameter strings by reference, according to the device
                                        // type, before the row is built.
                                        RENVETOSysPF.SetParams(ref strTemp, ref p1, ref p2, ref p3, ref p4, MyDeviceType);

                                        object[] obj ={
                                                      myTagetsView.dgvTarget.RowCount+1,
                                                      myTarget.SubnetID.ToString(),
                                                      myTarget.DeviceID.ToString(),
                                                      strTemp,
                                                      p1,
                                                      p2,
                                                      p3,
                                                      p4 
                                                  };

                                        myTagetsView.dgvTarget.Rows.Add(obj);
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch
            {

            }

            //不显示工具莱单
            myTagetsView.setAllControlVisible(false);
            isRead = false;
        }

        /// <summary>
        /// arayUVStaus holds 12 bytes per cbLED row: the first 6 are the OFF states and the next 6
        /// the ON states, one per UV row. A value from 0 to 3 checks rb{row}UV{value}, and 4 or
        /// above checks UV3. For example, cbLED index 1 with rbON reads byte 18 for row 1. With no
        /// selected row, the index is -1, the lookup throws, and the catch swallows it.
        /// </summary>
        private void rbOFF_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;

                int index = cbLED.SelectedIndex;

                if (rbON.Checked)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        if (MyMHBRF.arayUVStaus[index * 12 + i + 6] < 4)
                        {
                            RadioButton rb = this.Controls.Find("rb" + (i + 1).ToString() + "UV" + MyMHBRF.arayUVStaus[index * 12 + i + 6].ToString(), true)[0] as RadioButton;
                            rb.Checked = true;
                        }
                        else
                        {
                            RadioButton rb = this.Controls.Find("rb" + (i + 1).ToString() + "UV3" , true)[0] as RadioButton;
                            rb.Checked = true;
                        }
                    }
                }
                else if (rbOFF.Checked)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        if (MyMHBRF.arayUVStaus[index * 12 + i] < 4)
                        {
                            RadioButton rb = this.Controls.Find("rb" + (i + 1).ToString() + "UV" + MyMHBRF.arayUVStaus[index * 12 + i].ToString(), true)[0] as RadioButton;
                            rb.Checked = true;
                        }
                        else
                        {
                            RadioButton rb = this.Controls.Find("rb" + (i + 1).ToString() + "UV3", true)[0] as RadioButton;
                            rb.Checked = true;
                        }
                    }
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Changing the LED row reruns the same refresh so the radios show that row's states.
        /// </summary>
        private void cbLED_SelectedIndexChanged(object sender, EventArgs e)
        {
            rbOFF_CheckedChanged(null, null);
        }

        /// <summary>
        /// A click on a data row loads its remark and key type into the inline editors and hands
        /// them to RENVETOSysPF.addcontrols with column 1 or 2. A header click (row -1) only hides
        /// the editors. Either way, the key-type handler then runs.
        /// </summary>
        private void dgvKey_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                setAllVisible(false);

                if (e.RowIndex >= 0)
                {

                    txtKeyRemark.Text = dgvKey[1, e.RowIndex].Value.ToString();
                    //设置游标
                    RENVETOSysPF.addcontrols(1, e.RowIndex, txtKeyRemark, dgvKey);

                    cbKeyType.Text = dgvKey[2, e.RowIndex].Value.ToString();
                    //设置游标
                    RENVETOSysPF.addcontrols(2, e.RowIndex, cbKeyType, dgvKey);
                }

                cbKeyType_SelectedIndexChanged(null, null);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Toggles every inline editor together. Callers pass false before redrawing a grid or
        /// before placing editors on a new cell.
        /// </summary>
        private void setAllVisible(bool TF)
        {
            txtKeyRemark.Visible = TF;
            cbKeyType.Visible = TF;
            txtSeries.Visible = TF;
            txtSeries2.Visible = TF;
            pnlOn.Visible = TF;
            pnlOff.Visible = TF;
            NumSensitivity.Visible = TF;
            txtR.Visible = TF;
            txtG.Visible = TF;
            txtB.Visible = TF;

        }

        /// <summary>
        /// Reuses an open FrmPanelKeyTarget with the same DIndex and FunctionType 0 by restoring
        /// and activating it, so a second copy is not opened. A form is matched by its Name before
        /// it is cast.
        /// </summary>
        private void btnTargets_Click(object sender, EventArgs e)
        {
            Form _Form = null;
            Boolean isOpen = true;
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == "FrmPanelKeyTarget")
                {
                    if ((f as FrmPanelKeyTarget).DIndex == mintIDIndex
                        && (f as FrmPanelKeyTarget).FunctionType == 0)
                    {
                        _Form = f;
                        _Form.TopMost = true;
                        _Form.WindowState = FormWindowState.Normal;
                        _Form.Activate();
                        _Form.TopMost = false;
                        isOpen = false;
                        break;
                    }
                }
            }
            if (isOpen)
            {
                // Uses the grid's current row; with no current row (an empty grid) nothing opens.
                if (dgvKey.CurrentRow == null) return;
                FrmPanelKeyTarget frmPanel = new FrmPanelKeyTarget(myDevName, MyMHBRF, 0, dgvKey.CurrentRow.Index, MyDeviceType, 0);
                frmPanel.Show();
            }
        }

        /// <summary>
        /// Starts true and is shared by every key row, so successive test clicks on the matching
        /// key types alternate between sending 0 and 1, beginning with 0.
        /// </summary>
        Boolean blState = true;

        /// <summary>
        /// Only column 4 sends anything. The buffer carries the key number (row+1), a 1, and a
        /// state byte. The state byte stays 0 unless the row's mode text equals cbKeyType item 3 or
        /// item 6, in which case it follows blState. The buffer is queued under command 0xE408 to
        /// SubNetID/DevID, with the wireless flag set when the type is in minAllWirelessDeviceType.
        /// The result of the send call is not used.
        /// </summary>
        private void dgvKey_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                //编辑控制
                if (e.ColumnIndex == 4)
                {
                    //广播/连接模式，功能号（1-15）+ 状态位
                    //0 开，1关
                    byte[] buffer = new byte[3];
                    buffer[0] = Convert.ToByte(e.RowIndex + 1);
                    buffer[1] = 0x01;

                    string strMode = dgvKey[2, e.RowIndex].Value.ToString();
                    if (strMode == cbKeyType.Items[3].ToString()
                        || strMode == cbKeyType.Items[6].ToString())
                    {
                        //群控,无线
                        if (blState)
                            buffer[2] = 0x00;
                        else
                            buffer[2] = 0x01;

                        blState = !blState;
                    }

                    if (CsConst.mySends.AddBufToSndList(buffer, 0xE408, SubNetID, DevID, false, false, false, CsConst.minAllWirelessDeviceType.Contains( MyDeviceType), MyMHBRF.DevicestrIP))
                    {
                    }
                }
            }
            catch
            {
            }
            // Sits after the catch, so the cursor is restored even when building or queuing the
            // command fails.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

    }
}
