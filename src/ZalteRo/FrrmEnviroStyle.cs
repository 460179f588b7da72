/*
 * A dialog that reads and writes, for one page of a device panel at a time, the OFF, ON and Press
 * light state of each button, plus a per-button sensitivity when that column is shown. The
 * constructor takes the subnet and device IDs from the device string. Load fills the state
 * choices, adds page 1 and calls btnRef_Click. btnRef_Click asks the device for its panel style,
 * adds the page entries that style has, picks a button count for the selected page and fills one
 * grid row per button from the device's reply. btnSave_Click turns the grid rows back into a state
 * buffer and, when sensitivity is shown, a second buffer, and sends each to the device.
 * CurrentPanleStyle, set by the last refresh, is state shared by both paths, so a save writes the
 * same byte layout that the refresh read.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ZalteRo
{
    public partial class FrrmEnviroStyle : Form
    {
        /// <summary>
        /// Device string as passed to the constructor; the IDs below are parsed from it.
        /// </summary>
        private string strDevName;
        /// <summary>
        /// Supplies DevicestrIP, the last argument of every AddBufToSndList call here, and
        /// IconsInPage, which btnRef_Click searches to name each row.
        /// </summary>
        private EnviroPanel TmpEnviro;
        /// <summary>
        /// Each request passes CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType) as its
        /// eighth argument, so this type decides that flag for every send in the dialog.
        /// </summary>
        private int MyintDeviceType;
        /// <summary>
        /// Subnet part of the device address, parsed once in the constructor and used in every
        /// request.
        /// </summary>
        private byte SubNetID = 0;
        /// <summary>
        /// Device part of the address, parsed in the constructor alongside SubNetID.
        /// </summary>
        private byte DeviceID = 0;
        /// <summary>
        /// FrmLingt and ToLingt bound, inclusively, the IconID values that count as buttons when
        /// naming rows. A matching icon is named "Button-" plus IconID minus 2, so IconID 3 gives
        /// "Button-1" and IconID 62 gives "Button-60".
        /// </summary>
        private int FrmLingt = 3;
        /// <summary>
        /// Upper end of the IconID range, checked with &lt;= in the naming loop, so IconID 62
        /// itself is included.
        /// </summary>
        private int ToLingt = 62;
        /// <summary>
        /// True only while Load sets up the controls. cbPage_SelectedIndexChanged and
        /// dgvLightKeys_CellValueChanged return at once while it is set.
        /// </summary>
        private bool isRead = false;
        /// <summary>
        /// Panel style, taken from byte 25 of the 0x19BA reply in btnRef_Click. It decides the
        /// pages offered, the row count, the fixed row names and, in btnSave_Click, which bytes
        /// each row is written to. It stays 0 until a refresh succeeds and keeps its old value when
        /// a refresh fails.
        /// </summary>
        private byte CurrentPanleStyle = 0;
        /// <summary>
        /// Leaves TmpEnviro unset and both IDs at 0. btnRef_Click and btnSave_Click read
        /// TmpEnviro.DevicestrIP for every request, so a working dialog needs the three-argument
        /// constructor.
        /// </summary>
        public FrrmEnviroStyle()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only the text before the first backslash is used, and it is split on '-' into subnet and
        /// device. For example "1-20\Room" gives SubNetID 1 and DeviceID 20. Convert.ToByte throws
        /// for text that isn't a number or is above 255, and a missing '-' leaves no second
        /// element, so construction fails in those cases.
        /// </summary>
        public FrrmEnviroStyle(string strname, int devicetype, EnviroPanel colordlp)
        {
            InitializeComponent();

            TmpEnviro = colordlp;
            strDevName = strname;
            MyintDeviceType = devicetype;

            // Index 0 exists even when the string has no backslash, because Split returns the
            // whole string as one element.
            string[] mystr = strname.Split('\\');
            SubNetID = Convert.ToByte(mystr[0].Split('-')[0]);
            DeviceID = Convert.ToByte(mystr[0].Split('-')[1]);

            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        /// <summary>
        /// Fills the state choices and the first page, then runs one refresh. It sets no page count
        /// itself; the refresh adds pages 2 to 4 once the panel style is known.
        /// </summary>
        private void FrrmEnviroStyle_Load(object sender, EventArgs e)
        {
            // Setting cbPage.SelectedIndex below would otherwise fire cbPage_SelectedIndexChanged
            // and start a refresh before the state columns have their items. The explicit call at
            // the end does the single refresh instead.
            isRead = true;

            // Each combo column gets the same two strings in the same order. Items[0] stands for
            // byte 0 and Items[1] for byte 1. Refresh picks between them by the reply byte, and
            // save compares the cell text against Items[1], so the order here defines the
            // encoding.
            cl2.Items.Clear();
            cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01390", ""));
            cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01391", ""));

            // Same two choices for the ON column; the refresh and save code index cl3.Items[0] and
            // cl3.Items[1], so both must exist.
            cl3.Items.Clear();
            cl3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01390", ""));
            cl3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01391", ""));

            // Same two choices for the Press column, indexed by position in refresh and save
            // exactly like cl2 and cl3.
            cl4.Items.Clear();
            cl4.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01390", ""));
            cl4.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01391", ""));

            // Load adds only page "1"; btnRef_Click appends "2", "3" or "4" when the panel style
            // has more pages. The entry text is one more than its index, which the icon lookup
            // relies on (PageID equals SelectedIndex + 1).
            cbPage.Items.Add("1");
            cbPage.SelectedIndex = 0;

            // From here on, a page change and grid edits run their handlers normally.
            isRead = false;

            // btnRef_Click ignores sender and e, so passing null is enough to trigger the first
            // read.
            btnRef_Click(null, null);
        }

        /// <summary>
        /// Each change of page re-reads the device, because row count, names and state bytes all
        /// depend on the page index sent in the request.
        /// </summary>
        private void cbPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the change made by Load while isRead is set; Load does its own refresh
            // afterwards.
            if (isRead) return;
            // SelectedIndex is -1 when nothing is chosen; every request here sends the index as a
            // byte, so a refresh is skipped then.
            if (cbPage.SelectedIndex < 0) return;

            btnRef_Click(null, null);
        }

        /// <summary>
        /// Rebuilds the grid for the selected page in three requests. First, 0x19BA, with no
        /// payload, reads the panel style. Second, only when the sensitivity column is visible,
        /// 0x19D6 reads 16 sensitivity bytes. Third, 0x19CA reads the button states. It returns
        /// early, with the grid empty, if either of the first two requests fails.
        /// </summary>
        private void btnRef_Click(object sender, EventArgs e)
        {
            // Every request below sends SelectedIndex as a byte, so there must be a selected page.
            if (cbPage.SelectedIndex < 0) return;

            // The grid is cleared before any request, so a failed read leaves it empty rather than
            // showing the previous page. On success the style is taken from byte 25 of
            // CsConst.myReceiveTmp.myRevBuf, read right after the call returns.
            Cursor.Current = Cursors.WaitCursor;

            //初始化
            dgvLightKeys.Rows.Clear();
            //先读取,确认面板的样式
            if (CsConst.mySends.AddBufToSndList(null, 0x19BA, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType),TmpEnviro.DevicestrIP))
                CurrentPanleStyle = CsConst.myReceiveTmp.myRevBuf[25];
            else
            {
                // Failure path of the style read. The cursor is reset here because the return
                // skips the reset at the end. CurrentPanleStyle keeps whatever value it had.
                Cursor.Current = Cursors.Default;
                return;
            }
            //获取面板样式,读取对应按钮的的页,设置列表的分页
            //合并判断
            if (CurrentPanleStyle == 12 || CurrentPanleStyle == 11 || CurrentPanleStyle == 22 ||
                CurrentPanleStyle == 23 || CurrentPanleStyle == 24 || CurrentPanleStyle == 27 ||
                CurrentPanleStyle == 35 || CurrentPanleStyle == 36 || CurrentPanleStyle == 40 ||
                CurrentPanleStyle == 42 || CurrentPanleStyle == 50 || CurrentPanleStyle == 53 ||
                CurrentPanleStyle == 54 || CurrentPanleStyle == 55 || CurrentPanleStyle == 56 ||
                CurrentPanleStyle == 57 || CurrentPanleStyle == 58 || CurrentPanleStyle == 61 ||
                CurrentPanleStyle == 66 || CurrentPanleStyle == 67 || CurrentPanleStyle == 68 ||
                CurrentPanleStyle == 69 || CurrentPanleStyle == 70 || CurrentPanleStyle == 78 ||
                CurrentPanleStyle == 80 || CurrentPanleStyle == 81 || CurrentPanleStyle == 84 ||
                CurrentPanleStyle == 88 || CurrentPanleStyle == 89 || CurrentPanleStyle == 90 ||
                CurrentPanleStyle == 91 || CurrentPanleStyle == 93 || CurrentPanleStyle == 94 ||
                CurrentPanleStyle == 96 || CurrentPanleStyle == 97 || CurrentPanleStyle == 98 ||
                CurrentPanleStyle == 101 || CurrentPanleStyle == 102)
            {
                // Styles in this group have two pages. The Contains check keeps repeated refreshes
                // from adding "2" again. Entries are only added here, never removed.
                if (!cbPage.Items.Contains("2")) cbPage.Items.Add("2");
            }
            else if (CurrentPanleStyle == 82 || CurrentPanleStyle == 86 || CurrentPanleStyle == 87 ||
                     CurrentPanleStyle == 95 || CurrentPanleStyle == 92 || CurrentPanleStyle == 105 ||
                     CurrentPanleStyle == 106)
            {
                // Three-page styles. For example, style 95 ends up with pages "1", "2" and "3",
                // and the row counts below cover SelectedIndex 0 to 2.
                if (!cbPage.Items.Contains("2")) cbPage.Items.Add("2");
                if (!cbPage.Items.Contains("3")) cbPage.Items.Add("3");
            }
            else if (CurrentPanleStyle == 72 || CurrentPanleStyle == 73 || CurrentPanleStyle == 74 ||
                     CurrentPanleStyle == 75 || CurrentPanleStyle == 76)
            {
                // Four-page styles, 72 to 76. The row count chain gives these 10 rows on pages 2
                // to 4.
                if (!cbPage.Items.Contains("2")) cbPage.Items.Add("2");
                if (!cbPage.Items.Contains("3")) cbPage.Items.Add("3");
                if (!cbPage.Items.Contains("4")) cbPage.Items.Add("4");
            }

            // Number of grid rows for this style and page. It stays 0 for any style or page index
            // not matched below, so the grid then shows no rows even when the read succeeds.
            int CurrentButtonLen = 0;

            // Single-page styles get a fixed count. Style 14, for example, shows 6 rows whatever
            // page is selected.
            if (CurrentPanleStyle == 14)
            {
                CurrentButtonLen = 6;
            }
            else if (CurrentPanleStyle == 15)
            {
                CurrentButtonLen = 9;
            }
            else if (CurrentPanleStyle == 16)
            {
                CurrentButtonLen = 10;
            }
            else if (CurrentPanleStyle == 12 || CurrentPanleStyle == 36)
            {
                // Two-page styles choose by page index. For style 12, page 1 (index 0) has 8 rows
                // and page 2 (index 1) has 7.
                if (cbPage.SelectedIndex == 0)
                {
                    CurrentButtonLen = 8;
                }
                else if (cbPage.SelectedIndex == 1)
                {
                    CurrentButtonLen = 7;
                }
            }
            else if (CurrentPanleStyle == 3)
            {
                // Style 3 has 4 rows. The fourth row is later named "Door number", and its ON and
                // Press cells are blanked after the loop.
                CurrentButtonLen = 4;
            }
            else if (CurrentPanleStyle == 18)
            {
                CurrentButtonLen = 3;
            }
            else if (CurrentPanleStyle == 5)
            {
                CurrentButtonLen = 6;
            }
            else if (CurrentPanleStyle == 13 || CurrentPanleStyle == 83)
            {
                CurrentButtonLen = 4;
            }
            else if (CurrentPanleStyle == 17)
            {
                CurrentButtonLen = 5;
            }
            else if (CurrentPanleStyle == 7)
            {
                CurrentButtonLen = 3;
            }
            else if (CurrentPanleStyle == 20)
            {
                CurrentButtonLen = 6;
            }
            else if (CurrentPanleStyle == 21)
            {
                CurrentButtonLen = 7;
            }
            else if (CurrentPanleStyle == 11 || CurrentPanleStyle == 24)
            {
                // Styles 11 and 24 show 9 rows on page 1 and 7 on page 2. The last three rows of
                // page 1 are named "Page-2-1", "Page-2-2" and "AC" further down.
                if (cbPage.SelectedIndex == 0)
                {
                    CurrentButtonLen = 9;
                }
                else if (cbPage.SelectedIndex == 1)
                {
                    CurrentButtonLen = 7;
                }
            }
            else if (CurrentPanleStyle == 8 || CurrentPanleStyle == 62)
            {
                CurrentButtonLen = 3;
            }
            else if (CurrentPanleStyle == 22 || CurrentPanleStyle == 54 || CurrentPanleStyle == 55)
            {
                if (cbPage.SelectedIndex == 0)
                {
                    CurrentButtonLen = 6;
                }
                else if (cbPage.SelectedIndex == 1)
                {
                    CurrentButtonLen = 7;
                }
            }
            else if (CurrentPanleStyle == 23 || CurrentPanleStyle == 27)
            {
                if (cbPage.SelectedIndex == 0)
                {
                    CurrentButtonLen = 8;
                }
                else if (cbPage.SelectedIndex == 1)
                {
                    CurrentButtonLen = 7;
                }
            }
            else if (CurrentPanleStyle == 25)
            {
                CurrentButtonLen = 7;
            }
            else if (CurrentPanleStyle == 26 || CurrentPanleStyle == 31 || CurrentPanleStyle == 32 ||
                     CurrentPanleStyle == 45 || CurrentPanleStyle == 46)
            {
                // These styles show a single row.
                CurrentButtonLen = 1;
            }
            else if (CurrentPanleStyle == 28)
            {
                CurrentButtonLen = 8;
            }
            else if (CurrentPanleStyle == 29)
            {
                CurrentButtonLen = 4;
            }
            else if (CurrentPanleStyle == 30)
            {
                CurrentButtonLen = 4;
            }
            else if (CurrentPanleStyle == 33 || CurrentPanleStyle == 47)
            {
                CurrentButtonLen = 2;
            }
            else if (CurrentPanleStyle == 34)
            {
                CurrentButtonLen = 6;
            }
            else if (CurrentPanleStyle == 35 || CurrentPanleStyle == 90)
            {
                if (cbPage.SelectedIndex == 0)
                {
                    CurrentButtonLen = 5;
                }
                else if (cbPage.SelectedIndex == 1)
                {
                    CurrentButtonLen = 7;
                }
            }
            else if (CurrentPanleStyle == 37)
            {
                CurrentButtonLen = 5;
            }
            else if (CurrentPanleStyle == 38)
            {
                CurrentButtonLen = 5;
            }
            else if (CurrentPanleStyle == 39 || CurrentPanleStyle == 48)
            {
                CurrentButtonLen = 3;
            }
            else if (CurrentPanleStyle == 40)
            {
                if (cbPage.SelectedIndex == 0)
                {
                    CurrentButtonLen = 7;
                }
                else if (cbPage.SelectedIndex == 1)
                {
                    CurrentButtonLen = 7;
                }
            }
            else if (CurrentPanleStyle == 41)
            {
                CurrentButtonLen = 8;
            }
            else if (CurrentPanleStyle == 42 || CurrentPanleStyle == 56)
            {
                if (cbPage.SelectedIndex == 0)
                {
                    CurrentButtonLen = 7;
                }
                else if (cbPage.SelectedIndex == 1)
                {
                    CurrentButtonLen = 7;
                }
            }
            else if (CurrentPanleStyle == 44)
            {
                CurrentButtonLen = 6;
            }
            else if (CurrentPanleStyle == 49 || CurrentPanleStyle == 64)
            {
                CurrentButtonLen = 4;
            }
            else if (CurrentPanleStyle == 50)
            {
                if (cbPage.SelectedIndex == 0)
                {
                    CurrentButtonLen = 5;
                }
                else if (cbPage.SelectedIndex == 1)
                {
                    CurrentButtonLen = 7;
                }
            }
            else if (CurrentPanleStyle == 51)
            {
                CurrentButtonLen = 2;
            }
            else if (CurrentPanleStyle == 52)
            {
                CurrentButtonLen = 4;
            }
            else if (CurrentPanleStyle == 53)
            {
                if (cbPage.SelectedIndex == 0)
                {
                    CurrentButtonLen = 4;
                }
                else if (cbPage.SelectedIndex == 1)
                {
                    CurrentButtonLen = 7;
                }
            }
            else if (CurrentPanleStyle == 57)
            {
                if (cbPage.SelectedIndex == 0)
                {
                    CurrentButtonLen = 7;
                }
                else if (cbPage.SelectedIndex == 1)
                {
                    CurrentButtonLen = 7;
                }
            }
            else if (CurrentPanleStyle == 58)
            {
                if (cbPage.SelectedIndex == 0)
                {
                    // Style 58 page 1 has 12 rows, so the loop reads state bytes up to 26 + 11 × 3
                    // + 2 = 61 of the reply.
                    CurrentButtonLen = 12;
                }
                else if (cbPage.SelectedIndex == 1)
                {
                    CurrentButtonLen = 7;
                }
            }
            else if (CurrentPanleStyle == 59)
            {
                CurrentButtonLen = 4;
            }
            else if (CurrentPanleStyle == 60)
            {
                CurrentButtonLen = 8;
            }
            else if (CurrentPanleStyle == 61)
            {
                if (cbPage.SelectedIndex == 0)
                {
                    // Style 61 page 1 has the largest count in this chain, 14 rows. The last row
                    // reads reply bytes 65 to 67, and a save writes request bytes 40 to 42, inside
                    // the 49-byte buffer.
                    CurrentButtonLen = 14;
                }
                else if (cbPage.SelectedIndex == 1)
                {
                    CurrentButtonLen = 7;
                }
            }
            else if (CurrentPanleStyle == 63)
            {
                CurrentButtonLen = 7;
            }
            else if (CurrentPanleStyle == 65)
            {
                CurrentButtonLen = 5;
            }
            else if (CurrentPanleStyle == 66)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 5;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 13;
            }
            else if (CurrentPanleStyle == 67)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 2;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 13;
            }
            else if (CurrentPanleStyle == 68)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 3;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 13;
            }
            else if (CurrentPanleStyle == 69)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 3;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 7;
            }
            else if (CurrentPanleStyle == 70)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 10;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 7;
            }
            else if (CurrentPanleStyle == 71)
            {
                CurrentButtonLen = 8;
            }
            else if (CurrentPanleStyle == 72)
            {
                // Style 72 shows 9 rows on page 1 and 10 on each of pages 2 to 4. Index 0 to 3
                // matches the four entries added for this style above.
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 9;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 10;
                else if (cbPage.SelectedIndex == 2)
                    CurrentButtonLen = 10;
                else if (cbPage.SelectedIndex == 3)
                    CurrentButtonLen = 10;
            }
            else if (CurrentPanleStyle == 73)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 4;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 10;
                else if (cbPage.SelectedIndex == 2)
                    CurrentButtonLen = 10;
                else if (cbPage.SelectedIndex == 3)
                    CurrentButtonLen = 10;
            }
            else if (CurrentPanleStyle == 74)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 3;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 10;
                else if (cbPage.SelectedIndex == 2)
                    CurrentButtonLen = 10;
                else if (cbPage.SelectedIndex == 3)
                    CurrentButtonLen = 10;
            }
            else if (CurrentPanleStyle == 75)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 9;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 10;
                else if (cbPage.SelectedIndex == 2)
                    CurrentButtonLen = 10;
                else if (cbPage.SelectedIndex == 3)
                    CurrentButtonLen = 10;
            }
            else if (CurrentPanleStyle == 76)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 5;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 10;
                else if (cbPage.SelectedIndex == 2)
                    CurrentButtonLen = 10;
                else if (cbPage.SelectedIndex == 3)
                    CurrentButtonLen = 10;
            }
            else if (CurrentPanleStyle == 77)
            {
                CurrentButtonLen = 7;
            }
            else if (CurrentPanleStyle == 78)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 11;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 7;
            }
            else if (CurrentPanleStyle == 79)
            {
                CurrentButtonLen = 5;
            }
            else if (CurrentPanleStyle == 80)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 11;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 7;
            }
            else if (CurrentPanleStyle == 81)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 7;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 7;
            }
            else if (CurrentPanleStyle == 82)
            {
                // Style 82 has three pages. Page 1 shows only 3 rows, named "Page-2", "Page-3" and
                // "AC" below.
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 3;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 10;
                else if (cbPage.SelectedIndex == 2)
                    CurrentButtonLen = 10;
            }
            else if (CurrentPanleStyle == 84)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 6;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 5;
            }
            else if (CurrentPanleStyle == 85)
            {
                CurrentButtonLen = 6;
            }
            else if (CurrentPanleStyle == 86)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 6;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 7;
                else if (cbPage.SelectedIndex == 2)
                    CurrentButtonLen = 7;
            }
            else if (CurrentPanleStyle == 87)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 7;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 7;
                else if (cbPage.SelectedIndex == 2)
                    CurrentButtonLen = 7;
            }
            else if (CurrentPanleStyle == 95)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 10;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 6;
                else if (cbPage.SelectedIndex == 2)
                    CurrentButtonLen = 7;
            }
            else if (CurrentPanleStyle == 88)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 7;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 4;
            }
            else if (CurrentPanleStyle == 89)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 4;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 4;
            }
            else if (CurrentPanleStyle == 91)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 11;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 10;
            }
            else if (CurrentPanleStyle == 92)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 3;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 10;
                else if (cbPage.SelectedIndex == 2)
                    CurrentButtonLen = 7;
            }
            else if (CurrentPanleStyle == 93)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 5;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 4;
            }
            else if (CurrentPanleStyle == 94)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 9;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 10;
            }
            else if (CurrentPanleStyle == 96)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 3;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 7;
            }
            else if (CurrentPanleStyle == 97)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 4;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 7;
            }
            else if (CurrentPanleStyle == 98)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 6;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 6;
            }
            else if (CurrentPanleStyle == 100)
            {
                // Only page index 0 is handled for style 100. The style is in no page group above,
                // so cbPage only ever holds page "1" for it.
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 7;
            }
            else if (CurrentPanleStyle == 101)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 8;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 7;
            }
            else if (CurrentPanleStyle == 102)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 9;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 7;
            }
            else if (CurrentPanleStyle == 103)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 5;
            }
            else if (CurrentPanleStyle == 104)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 8;
            }
            else if (CurrentPanleStyle == 105)
            {
                // Style 105 page 3 has 5 rows. Its row 4 is read from a different slot of the
                // reply further down.
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 6;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 7;
                else if (cbPage.SelectedIndex == 2)
                    CurrentButtonLen = 5;
            }
            else if (CurrentPanleStyle == 106)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 6;
                else if (cbPage.SelectedIndex == 1)
                    CurrentButtonLen = 6;
                else if (cbPage.SelectedIndex == 2)
                    CurrentButtonLen = 6;
            }
            else if (CurrentPanleStyle == 107)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 9;
            }
            else if (CurrentPanleStyle == 108)
            {
                if (cbPage.SelectedIndex == 0)
                    CurrentButtonLen = 5;
            }

            // Holds one sensitivity byte per row, indexed by row number. It stays all zeros when
            // the sensitivity column is hidden, so every row then gets "0" in the fifth cell.
            byte[] mybuffContral = new byte[16];   //按键灵敏度数组
            // cl6 is created with Visible set to false, so this request runs only when something
            // makes the column visible.
            if (cl6.Visible)
            {
                // 0x19D6 with the page index as payload. On success the 16 bytes from reply offset
                // 26 are copied out before the next request, since the states are later read from
                // myRevBuf.
                if (CsConst.mySends.AddBufToSndList(new byte[] { Convert.ToByte(cbPage.SelectedIndex) }, 0x19D6, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), TmpEnviro.DevicestrIP))
                {
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, mybuffContral, 0, mybuffContral.Length);

                    // Called with 20 between the sensitivity read and the 0x19CA state read.
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    // Failure path: cursor reset and early return, leaving the grid cleared and
                    // empty.
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }

            // 0x19CA with the page index as payload. There is no else branch: on failure no rows
            // are added, and the cursor is reset at the end of the method.
            if (CsConst.mySends.AddBufToSndList(new byte[] { Convert.ToByte(cbPage.SelectedIndex) }, 0x19CA, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), TmpEnviro.DevicestrIP))
            {
                // Builds one row per button, i from 0 to CurrentButtonLen − 1. Each row takes its
                // name from the icon list, then from the fixed overrides below, and its states
                // from three consecutive reply bytes.
                for (int i = 0; i < CurrentButtonLen; i++)
                {
                    // Stays empty when no icon matches and no override applies, giving a row with
                    // a blank ID cell.
                    string strtmpname = "";
                    //获取按键页对应该的按键名字
                    for (int k = 0; k < TmpEnviro.IconsInPage.Count; k++)
                    {
                        // An icon names row i only if its IconID is within FrmLingt to ToLingt,
                        // its PageID equals SelectedIndex + 1 and its Index equals i + 1. For
                        // example, IconID 7 with PageID 1 and Index 3 names row 2 on the first
                        // page "Button-5". The break keeps the first match in list order.
                        if (FrmLingt <= TmpEnviro.IconsInPage[k].IconID && TmpEnviro.IconsInPage[k].IconID <= ToLingt)
                        {
                            if (TmpEnviro.IconsInPage[k].PageID == Convert.ToByte(cbPage.SelectedIndex + 1) &&
                                Convert.ToByte(i + 1) == TmpEnviro.IconsInPage[k].Index)
                            {
                                strtmpname = "Button-" + (TmpEnviro.IconsInPage[k].IconID - 2);
                                break;
                            }
                        }
                    }
                    // Button i's states are the three reply bytes at 26 + 3i, 26 + 3i + 1 and 26 +
                    // 3i + 2, for OFF, ON and Press. A byte of 1 selects Items[1], and any other
                    // value leaves Items[0]. For example, row 2 reads bytes 32, 33 and 34.
                    string strOfC1 = cl2.Items[0].ToString();
                    if (CsConst.myReceiveTmp.myRevBuf[26 + i * 3] == 1) strOfC1 = cl2.Items[1].ToString();
                    string strOfC2 = cl3.Items[0].ToString();
                    if (CsConst.myReceiveTmp.myRevBuf[26 + i * 3 + 1] == 1) strOfC2 = cl3.Items[1].ToString();
                    string strOfC3 = cl4.Items[0].ToString();
                    if (CsConst.myReceiveTmp.myRevBuf[26 + i * 3 + 2] == 1) strOfC3 = cl4.Items[1].ToString();
                    // Sensitivity for row i. The largest row count here is 14, within the 16-byte
                    // array.
                    string strOfC4 = mybuffContral[i].ToString();
                    //添加按键的ICONID
                    if (CurrentPanleStyle == 1)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 6)
                                strtmpname = "TV";

                        }
                    }
                    else if (CurrentPanleStyle == 2)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 6)
                                strtmpname = "Page-2-1";
                            else if (i == 7)
                                strtmpname = "Page-2-2";
                            else if (i == 8)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 3)
                    {
                        if (i == 3)
                            strtmpname = "Door number";
                    }
                    else if (CurrentPanleStyle == 9)
                    {
                        if (i == 8)
                        {
                            strtmpname = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 10)
                    {
                        if (i == 9)
                        {
                            strtmpname = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 11 || CurrentPanleStyle == 24)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 6)
                                strtmpname = "Page-2-1";
                            else if (i == 7)
                                strtmpname = "Page-2-2";
                            else if (i == 8)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 12 || CurrentPanleStyle == 36)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            // For styles 12 and 36, rows 5 and 6 of page 1 both get "Page-2-1",
                            // and row 7 gets "AC".
                            if (i == 5)
                                strtmpname = "Page-2-1";
                            else if (i == 6)
                                strtmpname = "Page-2-1";
                            else if (i == 7)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 15)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 2)
                                strtmpname = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 16)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 9)
                                strtmpname = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 20)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 2)
                                strtmpname = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 21)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 6)
                                strtmpname = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 22 || CurrentPanleStyle == 54 || CurrentPanleStyle == 55)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                                strtmpname = "Page-2-1";
                            else if (i == 4)
                                strtmpname = "Page-2-2";
                            // A separate if rather than else-if, but row 5 never matches rows 3 or
                            // 4, so each row still gets at most one of the three names.
                            if (i == 5)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 23 || CurrentPanleStyle == 27)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 6)
                                strtmpname = "Page-2-1";
                            else if (i == 7)
                                strtmpname = "Page-2-2";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 25)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 2)
                            {
                                strtmpname = "TV";
                            }
                        }
                    }
                    else if (CurrentPanleStyle == 28)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 7)
                                strtmpname = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 29)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                                strtmpname = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 35 || CurrentPanleStyle == 90)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 1)
                                strtmpname = "Page-2-1";
                            else if (i == 2)
                                strtmpname = "Page-2-2";
                        }
                    }
                    else if (CurrentPanleStyle == 40)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 5)
                                strtmpname = "Page-2-1";
                            else if (i == 6)
                                strtmpname = "Page-2-2";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 41)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 7)
                                strtmpname = "AC";
                        }
                    }
                    else if (CurrentPanleStyle == 42 || CurrentPanleStyle == 56)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 4)
                                strtmpname = "Page-2-1";
                            else if (i == 5)
                                strtmpname = "Page-2-2";
                            else if (i == 6)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 50)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                                strtmpname = "Page-2-1";
                            else if (i == 4)
                                strtmpname = "Page-2-2";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 51)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 1)
                                strtmpname = "AC";
                        }
                    }
                    else if (CurrentPanleStyle == 52)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                                strtmpname = "AC";
                        }
                    }
                    else if (CurrentPanleStyle == 53)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 1)
                                strtmpname = "Page-2-1";
                            else if (i == 2)
                                strtmpname = "Page-2-2";
                            else if (i == 3)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 57)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 4)
                                strtmpname = "Page-2-1";
                            else if (i == 5)
                                strtmpname = "Page-2-2";
                            else if (i == 6)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 58)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 9)
                                strtmpname = "Page-2-1";
                            else if (i == 10)
                                strtmpname = "Page-2-2";
                            else if (i == 11)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 59)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 0)
                                strtmpname = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 61)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 12)
                                strtmpname = "Page-2-1";
                            else if (i == 13)
                                strtmpname = "Page-2-2";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 63)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 6)
                                strtmpname = "AC";
                        }
                    }
                    else if (CurrentPanleStyle == 65)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 4)
                                strtmpname = "AC";
                        }
                    }
                    else if (CurrentPanleStyle == 66 || CurrentPanleStyle == 67 || CurrentPanleStyle == 68)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            // Styles 66 to 68 put "Page-2" and "AC" on the first two rows of page
                            // 1. Their page-2 "Back" is the thirteenth row, i = 12, matching the
                            // 13-row count.
                            if (i == 0)
                                strtmpname = "Page-2";
                            if (i == 1)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 12)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 69)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 1)
                                strtmpname = "Page-2-1";
                            else if (i == 2)
                                strtmpname = "Page-2-2";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }

                    // Begins a second if-chain. Its styles (70 and up) don't appear in the chain
                    // above, so each style still gets at most one block of overrides.
                    if (CurrentPanleStyle == 70)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 6)
                                strtmpname = "Page-2-1";
                            else if (i == 7)
                                strtmpname = "Page-2-2";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 72)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 5)
                                strtmpname = "Page-2-1";
                            else if (i == 6)
                                strtmpname = "Page-2-2";
                            else if (i == 7)
                                strtmpname = "Page-3";
                            else if (i == 8)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1 || cbPage.SelectedIndex == 2 || cbPage.SelectedIndex == 3)
                        {
                            // On pages 2 to 4 of style 72, the tenth row (i = 9) is "Back", the
                            // last of the 10 rows set above.
                            if (i == 9)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 73 || CurrentPanleStyle == 74)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            // Styles 73 and 74 put navigation keys on the first rows of page 1, in
                            // order "Page-2", "Page-3", "Page-4" and "AC". With only 3 rows for
                            // style 74, "AC" at i = 3 is not reached for it.
                            if (i == 0)
                                strtmpname = "Page-2";
                            else if (i == 1)
                                strtmpname = "Page-3";
                            else if (i == 2)
                                strtmpname = "Page-4";
                            else if (i == 3)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1 || cbPage.SelectedIndex == 2 || cbPage.SelectedIndex == 3)
                        {
                            if (i == 9)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 75)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                                strtmpname = "Page-2";
                            else if (i == 4)
                                strtmpname = "Page-3";
                            else if (i == 5)
                                strtmpname = "Page-4";
                            else if (i == 8)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1 || cbPage.SelectedIndex == 2 || cbPage.SelectedIndex == 3)
                        {
                            if (i == 9)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 76)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 0)
                                strtmpname = "Page-2";
                            else if (i == 1)
                                strtmpname = "Page-3";
                            else if (i == 2)
                                strtmpname = "Page-4";
                        }
                        else if (cbPage.SelectedIndex == 1 || cbPage.SelectedIndex == 2 || cbPage.SelectedIndex == 3)
                        {
                            if (i == 9)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 77)
                    {
                        if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 8)
                                strtmpname = "Page-2-1";
                            else if (i == 9)
                                strtmpname = "Page-2-2";
                            else if (i == 10)
                                strtmpname = "AC";
                        }
                    }
                    else if (CurrentPanleStyle == 78)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            // Style 78 page 1 has 11 rows; its last three, i = 8 to 10, are named
                            // "Page-2-1", "Page-2-2" and "AC".
                            if (i == 8)
                                strtmpname = "Page-2-1";
                            else if (i == 9)
                                strtmpname = "Page-2-2";
                            else if (i == 10)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 79)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 1)
                                strtmpname = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 80)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 9)
                                strtmpname = "Page-2-1";
                            else if (i == 10)
                                strtmpname = "Page-2-2";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 81)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 5)
                                strtmpname = "Page-2-1";
                            else if (i == 6)
                                strtmpname = "Page-2-2";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 82)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            // Style 82 page 1 has exactly these three rows: "Page-2", "Page-3" and
                            // "AC". Its "Back" keys sit at i = 9, the last of the 10 rows on pages
                            // 2 and 3.
                            if (i == 0)
                                strtmpname = "Page-2";
                            else if (i == 1)
                                strtmpname = "Page-3";
                            else if (i == 2)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1 || cbPage.SelectedIndex == 2)
                        {
                            if (i == 9)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 84)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                                strtmpname = "AC";
                            else if (i == 4)
                                strtmpname = "Page-2";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 4)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 85)
                    {
                        if (i == 5)
                            strtmpname = "AC";
                    }
                    else if (CurrentPanleStyle == 86)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                                strtmpname = "Page-2";
                            else if (i == 4)
                                strtmpname = "Page-3";
                            else if (i == 5)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                        else if (cbPage.SelectedIndex == 2)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 87)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 4)
                                strtmpname = "Page-2";
                            else if (i == 5)
                                strtmpname = "Page-3";
                            else if (i == 6)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                        else if (cbPage.SelectedIndex == 2)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 95)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            // Style 95 page 1 has 10 rows; i = 6 to 9 become "Page-2", "Page-3-1",
                            // "Page-3-2" and "AC".
                            if (i == 6)
                                strtmpname = "Page-2";
                            else if (i == 7)
                                strtmpname = "Page-3-1";
                            else if (i == 8)
                                strtmpname = "Page-3-2";
                            else if (i == 9)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                        else if (cbPage.SelectedIndex == 2)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 88)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 6)
                                strtmpname = "Page-2";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 3)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 89)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 1)
                                strtmpname = "Page-2";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 3)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 91)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 9)
                                strtmpname = "Page-2-1";
                            else if (i == 10)
                                strtmpname = "Page-2-2";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 9)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 92)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            // Style 92 labels the first two rows of page 1 "Page-1" and "Page-2",
                            // followed by "AC". Page 2 has 10 rows ending in "Back" at i = 9, and
                            // page 3 has 7 rows ending in "Back" at i = 6.
                            if (i == 0)
                                strtmpname = "Page-1";
                            else if (i == 1)
                                strtmpname = "Page-2";
                            else if (i == 2)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 9)
                                strtmpname = "Back";
                        }
                        else if (cbPage.SelectedIndex == 2)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 93)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                                strtmpname = "Page-2";
                            else if (i == 4)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 3)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 94)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 6)
                                strtmpname = "Page-2-1";
                            else if (i == 7)
                                strtmpname = "Page-2-2";
                            else if (i == 8)
                                strtmpname = "AC";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 9)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 96)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 1)
                                strtmpname = "TV";
                            else if (i == 2)
                                strtmpname = "Page-2";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 97)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 2)
                                strtmpname = "TV";
                            else if (i == 3)
                                strtmpname = "Page-2";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 98)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                                strtmpname = "AC";
                            else if (i == 4)
                                strtmpname = "Page-2";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 5)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 100)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            // Style 100 names all 7 rows directly. The numbers jump 1, 2, 3, 8, 9,
                            // 10, 15, replacing whatever the icon lookup found.
                            if (i == 0)
                                strtmpname = "Button-1";
                            else if (i == 1)
                                strtmpname = "Button-2";
                            else if (i == 2)
                                strtmpname = "Button-3";
                            else if (i == 3)
                                strtmpname = "Button-8";
                            else if (i == 4)
                                strtmpname = "Button-9";
                            else if (i == 5)
                                strtmpname = "Button-10";
                            else if (i == 6)
                                strtmpname = "Button-15";
                        }
                    }
                    else if (CurrentPanleStyle == 101)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (cbPage.SelectedIndex == 0)
                            {
                                if (i == 0)
                                    strtmpname = "Button-1";
                                else if (i == 1)
                                    strtmpname = "Button-2";
                                else if (i == 2)
                                    strtmpname = "Button-3";
                                else if (i == 3)
                                {
                                    // For style 101 page 1, rows 3 to 7 take their states from
                                    // other reply slots. Row 3 uses slot 7 (bytes 47 to 49), row 4
                                    // slot 8 (50 to 52), row 5 slot 9 (53 to 55), row 6 slot 14
                                    // (68 to 70) and row 7 slot 15 (71 to 73). A cell changes to
                                    // Items[1] only when the remapped byte is 1; otherwise the
                                    // value set from slot i above stays. btnSave_Click writes
                                    // these rows back to the same slots.
                                    if (CsConst.myReceiveTmp.myRevBuf[26 + 21] == 1) strOfC1 = cl2.Items[1].ToString();
                                    if (CsConst.myReceiveTmp.myRevBuf[26 + 22] == 1) strOfC2 = cl3.Items[1].ToString();
                                    if (CsConst.myReceiveTmp.myRevBuf[26 + 23] == 1) strOfC3 = cl4.Items[1].ToString();
                                    strtmpname = "Button-8";
                                }
                                else if (i == 4)
                                {
                                    if (CsConst.myReceiveTmp.myRevBuf[26 + 24] == 1) strOfC1 = cl2.Items[1].ToString();
                                    if (CsConst.myReceiveTmp.myRevBuf[26 + 25] == 1) strOfC2 = cl3.Items[1].ToString();
                                    if (CsConst.myReceiveTmp.myRevBuf[26 + 26] == 1) strOfC3 = cl4.Items[1].ToString();
                                    strtmpname = "Button-9";
                                }
                                else if (i == 5)
                                {
                                    if (CsConst.myReceiveTmp.myRevBuf[26 + 27] == 1) strOfC1 = cl2.Items[1].ToString();
                                    if (CsConst.myReceiveTmp.myRevBuf[26 + 28] == 1) strOfC2 = cl3.Items[1].ToString();
                                    if (CsConst.myReceiveTmp.myRevBuf[26 + 29] == 1) strOfC3 = cl4.Items[1].ToString();
                                    strtmpname = "Button-10";
                                }
                                else if (i == 6)
                                {
                                    // Row 6 moves on to slot 14, skipping slots 10 to 13. Offset
                                    // 26 + 42 is 26 + 14 × 3.
                                    if (CsConst.myReceiveTmp.myRevBuf[26 + 42] == 1) strOfC1 = cl2.Items[1].ToString();
                                    if (CsConst.myReceiveTmp.myRevBuf[26 + 43] == 1) strOfC2 = cl3.Items[1].ToString();
                                    if (CsConst.myReceiveTmp.myRevBuf[26 + 44] == 1) strOfC3 = cl4.Items[1].ToString();
                                    strtmpname = "Page-2";
                                }
                                else if (i == 7)
                                {
                                    if (CsConst.myReceiveTmp.myRevBuf[26 + 45] == 1) strOfC1 = cl2.Items[1].ToString();
                                    if (CsConst.myReceiveTmp.myRevBuf[26 + 46] == 1) strOfC2 = cl3.Items[1].ToString();
                                    if (CsConst.myReceiveTmp.myRevBuf[26 + 47] == 1) strOfC3 = cl4.Items[1].ToString();
                                    strtmpname = "AC";
                                }
                            }
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 102)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i >= 3)
                            {
                                // For style 102 page 1, rows 3 to 8 read slot i + 4. Row 3 reads
                                // bytes 26 + 21 = 47 to 49 (slot 7), and row 8 reads 26 + 36 = 62
                                // to 64 (slot 12). As with style 101, only a byte of 1 changes a
                                // cell.
                                if (CsConst.myReceiveTmp.myRevBuf[26 + (4 + i) * 3] == 1) strOfC1 = cl2.Items[1].ToString();
                                if (CsConst.myReceiveTmp.myRevBuf[26 + (4 + i) * 3 + 1] == 1) strOfC2 = cl3.Items[1].ToString();
                                if (CsConst.myReceiveTmp.myRevBuf[26 + (4 + i) * 3 + 2] == 1) strOfC3 = cl4.Items[1].ToString();
                            }

                            // Rows 3 to 6 are named "Button-8" to "Button-11", followed by
                            // "Page-2" and "AC".
                            if (i == 3)
                                strtmpname = "Button-8";
                            else if (i == 4)
                                strtmpname = "Button-9";
                            else if (i == 5)
                                strtmpname = "Button-10";
                            else if (i == 6)
                                strtmpname = "Button-11";
                            else if (i == 7)
                                strtmpname = "Page-2";
                            else if (i == 8)
                                strtmpname = "AC";

                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                    }
                    else if (CurrentPanleStyle == 103)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 4)
                                strtmpname = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 104)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 1)
                                strtmpname = "TV";
                        }
                    }
                    else if (CurrentPanleStyle == 105)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                                strtmpname = "AC";
                            else if (i == 4)
                                strtmpname = "Page-2";
                            else if (i == 5)
                                strtmpname = "Page-3";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {
                            if (i == 6)
                                strtmpname = "Back";
                        }
                        else if (cbPage.SelectedIndex == 2)
                        {
                            if (i == 4)
                            {
                                // Style 105 page 3 row 4 ("Back") reads slot 7, bytes 47 to 49,
                                // and btnSave_Click writes it to request bytes 22 to 24.
                                if (CsConst.myReceiveTmp.myRevBuf[26 + 21] == 1) strOfC1 = cl2.Items[1].ToString();
                                if (CsConst.myReceiveTmp.myRevBuf[26 + 22] == 1) strOfC2 = cl3.Items[1].ToString();
                                if (CsConst.myReceiveTmp.myRevBuf[26 + 23] == 1) strOfC3 = cl4.Items[1].ToString();
                                strtmpname = "Back";
                            }
                        }
                    }
                    else if (CurrentPanleStyle == 106)
                    {
                        if (cbPage.SelectedIndex == 0)
                        {
                            if (i == 3)
                                strtmpname = "AC";
                            else if (i == 4)
                                strtmpname = "Page-2";
                            else if (i == 5)
                                strtmpname = "Page-3";
                        }
                        else if (cbPage.SelectedIndex == 1)
                        {

                        }
                        else if (cbPage.SelectedIndex == 2)
                        {
                            if (i >= 3)
                            {
                                // Style 106 page 3 rows 3 to 5 read slots 7 to 9. Row 3 reads
                                // bytes 47 to 49, row 5 reads 53 to 55. They are named "Button-17"
                                // to "Button-19".
                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3] == 1) strOfC1 = cl2.Items[1].ToString();
                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 1] == 1) strOfC2 = cl3.Items[1].ToString();
                                if (CsConst.myReceiveTmp.myRevBuf[26 + (i + 4) * 3 + 2] == 1) strOfC3 = cl4.Items[1].ToString();
                            }

                            if (i == 3)
                                strtmpname = "Button-17";
                            else if (i == 4)
                                strtmpname = "Button-18";
                            else if (i == 5)
                                strtmpname = "Button-19";

                        }
                    }
                    // Order matches the grid columns: ID, OFF, ON, Press and sensitivity. The
                    // state strings are always one of the two items of their combo column.
                    object[] AllValue = { strtmpname, strOfC1, strOfC2, strOfC3, strOfC4 };
                    // Adds the row to the grid. The three state strings come from the column
                    // items, so each matches an entry in its combo column's list.
                    dgvLightKeys.Rows.Add(AllValue);
                }

                // Style 3's fourth row has no ON or Press values. Its two combo cells are replaced
                // with read-only text cells holding Items[0], drawn white on white so they look
                // empty. A save reads them as 0, and btnSave_Click also zeros their bytes.
                if (CurrentPanleStyle == 3)     //19.3的按键没有值
                {
                    // The check guards the fixed Rows[3] indexing; with a failed or shorter read
                    // the replacement is skipped.
                    if (dgvLightKeys.RowCount == 4)
                    {
                        DataGridViewCell tmp3 = new DataGridViewTextBoxCell();
                        tmp3.Style.BackColor = Color.White;
                        tmp3.Value = cl3.Items[0].ToString();
                        // Swapping the cell object is what removes the drop-down; setting ReadOnly
                        // alone would keep a combo cell.
                        dgvLightKeys.Rows[3].Cells[2] = tmp3;
                        dgvLightKeys.Rows[3].Cells[2].ReadOnly = true;
                        dgvLightKeys.Rows[3].Cells[2].Style.ForeColor = Color.White; ;
                        dgvLightKeys.Rows[3].Cells[2].Style.SelectionBackColor = Color.White; ;
                        dgvLightKeys.Rows[3].Cells[2].Style.SelectionForeColor = Color.White; ;

                        DataGridViewCell tmp4 = new DataGridViewTextBoxCell();
                        tmp4.Style.BackColor = Color.White;
                        tmp4.Value = cl4.Items[0].ToString();
                        dgvLightKeys.Rows[3].Cells[3] = tmp4;
                        dgvLightKeys.Rows[3].Cells[3].ReadOnly = true;
                        dgvLightKeys.Rows[3].Cells[3].Style.ForeColor = Color.White; ;
                        dgvLightKeys.Rows[3].Cells[3].Style.SelectionBackColor = Color.White; ;
                        dgvLightKeys.Rows[3].Cells[3].Style.SelectionForeColor = Color.White; ;
                    }

                }
            }
            // Reached after a successful or failed state read; only the two early returns above
            // skip it.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds a state buffer from the grid and sends it with 0x19CC, then sends sensitivity
        /// with 0x19D8 when that column is visible. It reports success by message box. It uses
        /// CurrentPanleStyle from the last refresh, so the byte layout matches how the rows were
        /// read.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Byte 0 of both requests is the page index, so nothing is sent without a selected
                // page.
                if (cbPage.SelectedIndex < 0) return;


                // The 49-byte buffer holds the page index in byte 0 and button slot k at bytes 1 +
                // 3k to 3 + 3k (OFF, ON, Press). That covers slots 0 to 15 and ends at byte 48.
                // Bytes start at 0, and only the 1 values are written.
                Cursor.Current = Cursors.WaitCursor;
                //各个面板下保存数据
                byte[] mybuff = new byte[49];
                // The page index sent is the same as the one used to read the rows.
                mybuff[0] = Convert.ToByte(cbPage.SelectedIndex);
                //合并判断
                if (CurrentPanleStyle == 101 && cbPage.SelectedIndex == 0)
                {
                    // Mirrors the style 101 remap in btnRef_Click. Rows 3, 4, 5, 6 and 7 go to
                    // slots 7, 8, 9, 14 and 15. For example, row 6 sets bytes 43 to 45, which is 1
                    // + 14 × 3. Slots 3 to 6 and 10 to 13 stay 0.
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        // Value.ToString throws on a null cell; the outer catch then ends the save
                        // with no message.
                        string strOfC1 = dgvLightKeys[1, i].Value.ToString();
                        string strOfC2 = dgvLightKeys[2, i].Value.ToString();
                        string strOfC3 = dgvLightKeys[3, i].Value.ToString();
                        if (i == 3)
                        {
                            // 21 + 1 is 1 + 7 × 3, slot 7's OFF byte.
                            if (strOfC1 == cl2.Items[1].ToString()) mybuff[21 + 1] = 1;
                            if (strOfC2 == cl3.Items[1].ToString()) mybuff[21 + 2] = 1;
                            if (strOfC3 == cl4.Items[1].ToString()) mybuff[21 + 3] = 1;
                        }
                        else if (i == 4)
                        {
                            if (strOfC1 == cl2.Items[1].ToString()) mybuff[24 + 1] = 1;
                            if (strOfC2 == cl3.Items[1].ToString()) mybuff[24 + 2] = 1;
                            if (strOfC3 == cl4.Items[1].ToString()) mybuff[24 + 3] = 1;
                        }
                        else if (i == 5)
                        {
                            if (strOfC1 == cl2.Items[1].ToString()) mybuff[27 + 1] = 1;
                            if (strOfC2 == cl3.Items[1].ToString()) mybuff[27 + 2] = 1;
                            if (strOfC3 == cl4.Items[1].ToString()) mybuff[27 + 3] = 1;
                        }
                        else if (i == 6)
                        {
                            // Row 6's offset is 1 + 14 × 3 = 43, slot 14.
                            if (strOfC1 == cl2.Items[1].ToString()) mybuff[42 + 1] = 1;
                            if (strOfC2 == cl3.Items[1].ToString()) mybuff[42 + 2] = 1;
                            if (strOfC3 == cl4.Items[1].ToString()) mybuff[42 + 3] = 1;
                        }
                        else if (i == 7)
                        {
                            if (strOfC1 == cl2.Items[1].ToString()) mybuff[45 + 1] = 1;
                            if (strOfC2 == cl3.Items[1].ToString()) mybuff[45 + 2] = 1;
                            if (strOfC3 == cl4.Items[1].ToString()) mybuff[45 + 3] = 1;
                        }
                        else
                        {
                            // Rows 0 to 2 keep the plain layout, row i at 1 + 3i.
                            if (strOfC1 == cl2.Items[1].ToString()) mybuff[1 + i * 3] = 1;
                            if (strOfC2 == cl3.Items[1].ToString()) mybuff[1 + i * 3 + 1] = 1;
                            if (strOfC3 == cl4.Items[1].ToString()) mybuff[1 + i * 3 + 2] = 1;
                        }
                    }
                }
                else if (CurrentPanleStyle == 102 && cbPage.SelectedIndex == 0)
                {
                    // Mirrors the style 102 read. Rows 3 and above go to slot i + 4, so row 8 sets
                    // bytes 1 + 12 × 3 = 37 to 39, and slots 3 to 6 stay 0.
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        string strOfC1 = dgvLightKeys[1, i].Value.ToString();
                        string strOfC2 = dgvLightKeys[2, i].Value.ToString();
                        string strOfC3 = dgvLightKeys[3, i].Value.ToString();
                        if (i >= 3)
                        {
                            if (strOfC1 == cl2.Items[1].ToString()) mybuff[1 + (4 + i) * 3] = 1;
                            if (strOfC2 == cl3.Items[1].ToString()) mybuff[1 + (4 + i) * 3 + 1] = 1;
                            if (strOfC3 == cl4.Items[1].ToString()) mybuff[1 + (4 + i) * 3 + 2] = 1;
                        }
                        else
                        {
                            if (strOfC1 == cl2.Items[1].ToString()) mybuff[1 + i * 3] = 1;
                            if (strOfC2 == cl3.Items[1].ToString()) mybuff[1 + i * 3 + 1] = 1;
                            if (strOfC3 == cl4.Items[1].ToString()) mybuff[1 + i * 3 + 2] = 1;
                        }
                    }
                }
                else if (CurrentPanleStyle == 105 && cbPage.SelectedIndex == 2)
                {
                    // Mirrors the style 105 page 3 read. Row 4 goes to bytes 22 to 24 (slot 7),
                    // and every other row to slot i; row 3, for example, goes to 10 to 12.
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        string strOfC1 = dgvLightKeys[1, i].Value.ToString();
                        string strOfC2 = dgvLightKeys[2, i].Value.ToString();
                        string strOfC3 = dgvLightKeys[3, i].Value.ToString();
                        if (i == 4)
                        {
                            if (strOfC1 == cl2.Items[1].ToString()) mybuff[1 + 21] = 1;
                            if (strOfC2 == cl3.Items[1].ToString()) mybuff[1 + 22] = 1;
                            if (strOfC3 == cl4.Items[1].ToString()) mybuff[1 + 23] = 1;
                        }
                        else
                        {
                            if (strOfC1 == cl2.Items[1].ToString()) mybuff[1 + i * 3] = 1;
                            if (strOfC2 == cl3.Items[1].ToString()) mybuff[1 + i * 3 + 1] = 1;
                            if (strOfC3 == cl4.Items[1].ToString()) mybuff[1 + i * 3 + 2] = 1;
                        }
                    }
                }
                else if (CurrentPanleStyle == 106 && cbPage.SelectedIndex == 2)
                {
                    // Mirrors the style 106 page 3 read. Rows 3 to 5 go to slots 7 to 9, so row 5
                    // sets bytes 28 to 30.
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        string strOfC1 = dgvLightKeys[1, i].Value.ToString();
                        string strOfC2 = dgvLightKeys[2, i].Value.ToString();
                        string strOfC3 = dgvLightKeys[3, i].Value.ToString();
                        if (i >= 3)
                        {
                            if (strOfC1 == cl2.Items[1].ToString()) mybuff[1 + (4 + i) * 3] = 1;
                            if (strOfC2 == cl3.Items[1].ToString()) mybuff[1 + (4 + i) * 3 + 1] = 1;
                            if (strOfC3 == cl4.Items[1].ToString()) mybuff[1 + (4 + i) * 3 + 2] = 1;
                        }
                        else
                        {
                            if (strOfC1 == cl2.Items[1].ToString()) mybuff[1 + i * 3] = 1;
                            if (strOfC2 == cl3.Items[1].ToString()) mybuff[1 + i * 3 + 1] = 1;
                            if (strOfC3 == cl4.Items[1].ToString()) mybuff[1 + i * 3 + 2] = 1;
                        }
                    }
                }
                else
                {
                    // Default layout: row i goes to bytes 1 + 3i, 2 + 3i and 3 + 3i; row 5, for
                    // example, sets 16, 17 and 18. A cell counts as 1 only when its text equals
                    // Items[1] of its column.
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        string strOfC1 = dgvLightKeys[1, i].Value.ToString();
                        string strOfC2 = dgvLightKeys[2, i].Value.ToString();
                        string strOfC3 = dgvLightKeys[3, i].Value.ToString();
                        if (strOfC1 == cl2.Items[1].ToString()) mybuff[1 + i * 3] = 1;
                        if (strOfC2 == cl3.Items[1].ToString()) mybuff[1 + i * 3 + 1] = 1;
                        if (strOfC3 == cl4.Items[1].ToString()) mybuff[1 + i * 3 + 2] = 1;
                    }
                }
                // Bytes 11 and 12 are slot 3's ON and Press, the two cells blanked for style 3 in
                // btnRef_Click, so they are sent as 0 whatever the grid holds.
                if (CurrentPanleStyle == 3)//19.3的按键灯光模式转换
                {
                    mybuff[11] = 0;
                    mybuff[12] = 0;
                }
                // Becomes false only on paths that also return, so the check at the end sees true
                // whenever it is reached.
                bool OKOrNot = true;

                // On failure the method returns after resetting the cursor. The sensitivity
                // request is not sent and no message is shown.
                if (CsConst.mySends.AddBufToSndList(mybuff, 0x19CC, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), TmpEnviro.DevicestrIP))
                {
                }
                else
                {
                    OKOrNot = false;
                    Cursor.Current = Cursors.Default;
                    return;
                }

                // Sent only when the sensitivity column is visible. The 17-byte buffer holds the
                // page index in byte 0 and row i's sensitivity in byte i + 1, so up to 16 rows
                // fit.
                if (cl6.Visible)
                {
                    mybuff = new byte[17];
                    mybuff[0] = Convert.ToByte(cbPage.SelectedIndex);
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        // The fifth cell's text goes through HDLPF.IsNumStringMode with bounds 0
                        // and 255 before Convert.ToByte. An exception from either call is
                        // swallowed by the outer catch.
                        mybuff[i + 1] = Convert.ToByte(HDLPF.IsNumStringMode(dgvLightKeys[4, i].Value.ToString(), 0, 255));
                    }
                    if (CsConst.mySends.AddBufToSndList(mybuff, 0x19D8, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), TmpEnviro.DevicestrIP))
                    {
                    }
                    else
                    {
                        OKOrNot = false;
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                }

                // Shows the text under key 99786 of section "public" once every request it sent
                // has succeeded.
                if (OKOrNot)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99786", ""),
                               "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // Returns without passing the cursor reset below.
                    return;
                }
            }
            catch
            {

            }
            // Reached only after an exception, because every other path returns inside the try.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Copies a value the user just set into the same column of every selected row. With
        /// full-row selection this lets one edit change several buttons at once.
        /// </summary>
        private void dgvLightKeys_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                // Header cells report an index of -1 and have nothing to copy.
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                // An empty string stands in for null, so btnSave_Click can call ToString on this
                // cell.
                if (dgvLightKeys[e.ColumnIndex, e.RowIndex].Value == null) 
                    dgvLightKeys[e.ColumnIndex, e.RowIndex].Value = "";
                // With no selected rows there is nothing to copy the value into.
                if (dgvLightKeys.SelectedRows.Count == 0) return;
                if (isRead) return;
                // The edited row is usually among the selected rows, so it is set to its own value
                // as well.
                for (int i = 0; i < dgvLightKeys.SelectedRows.Count; i++)
                {
                    dgvLightKeys.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvLightKeys[e.ColumnIndex, e.RowIndex].Value;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Combo cells count as changed only once the edit is committed. Committing as soon as the
        /// cell is dirty makes a drop-down choice raise CellValueChanged at once, so the copy to
        /// other selected rows happens without leaving the cell.
        /// </summary>
        private void dgvLightKeys_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvLightKeys.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }


    }
}
