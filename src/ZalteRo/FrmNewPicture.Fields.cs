/*
 * Holds the state of the picture page editor for one panel and fills its key grid. SetDevice takes
 * the panel address and model before display and leaves reading the panel style and page list to
 * the form's first showing. GetPageValue restores key rows and pictures from a stored page, while
 * SetPanleStyle builds default rows with computed picture addresses for the selected page. Both
 * rewrite dgvLightKeys with isRead raised. The style-name fields are built by StyleName once, when
 * the form object is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmNewPicture : Form
    {
        /// <summary>Style of the panel as read with 0x19BA.</summary>
        private byte CurrentPanleStyle;
        /// <summary>
        /// Panel address, parsed from the device name by SetDevice.
        /// </summary>
        private byte SubnetID;
        private byte DeviceID;
        /// <summary>
        /// True while GetPageValue or SetPanleStyle rebuilds dgvLightKeys; both lower it again once
        /// the rows are in.
        /// </summary>
        private bool isRead;
        /// <summary>The key image settings of each background page (0x19CA), in page order.</summary>
        private List<byte[]> arayImageStyle = new List<byte[]>();
        /// <summary>The pictures of the page: a 4-byte panel address (high byte first), then the picture file.</summary>
        private List<byte[]> ListPicData = new List<byte[]>();
        /// <summary>Names shown for the panel styles (style number or the 194/9106 list position).</summary>
        private string strPanleStyle0 = StyleName("", 0);
        private string strPanleStyle1 = StyleName("", 1);
        private string strPanleStyle2 = StyleName("", 2);
        private string strPanleStyle3 = StyleName("", 3);
        private string strPanleStyle4 = StyleName("", 4);
        private string strPanleStyle5 = StyleName("", 5);
        private string strPanleStyle6 = StyleName("", 6);
        private string strPanleStyle7 = StyleName("", 7);
        private string strPanleStyle8 = StyleName("", 8);
        private string strPanleStyle9 = StyleName("", 9);
        private string strPanleStyle10 = StyleName("", 10);
        private string strPanleStyle11 = StyleName("", 11);
        private string strPanleStyle12 = StyleName("", 12);
        private string strPanleStyle13 = StyleName("", 13);
        private string strPanleStyle14 = StyleName("", 14);
        /// <summary>
        /// The 194- names run from "Style 194-0" to "Style 194-88", 89 in all, while the plain
        /// names run from 0 to 14.
        /// </summary>
        private string str194PanleStyle0 = StyleName("194-", 0);
        private string str194PanleStyle1 = StyleName("194-", 1);
        private string str194PanleStyle2 = StyleName("194-", 2);
        private string str194PanleStyle3 = StyleName("194-", 3);
        private string str194PanleStyle4 = StyleName("194-", 4);
        private string str194PanleStyle5 = StyleName("194-", 5);
        private string str194PanleStyle6 = StyleName("194-", 6);
        private string str194PanleStyle7 = StyleName("194-", 7);
        private string str194PanleStyle8 = StyleName("194-", 8);
        private string str194PanleStyle9 = StyleName("194-", 9);
        private string str194PanleStyle10 = StyleName("194-", 10);
        private string str194PanleStyle11 = StyleName("194-", 11);
        private string str194PanleStyle12 = StyleName("194-", 12);
        private string str194PanleStyle13 = StyleName("194-", 13);
        private string str194PanleStyle14 = StyleName("194-", 14);
        private string str194PanleStyle15 = StyleName("194-", 15);
        private string str194PanleStyle16 = StyleName("194-", 16);
        private string str194PanleStyle17 = StyleName("194-", 17);
        private string str194PanleStyle18 = StyleName("194-", 18);
        private string str194PanleStyle19 = StyleName("194-", 19);
        private string str194PanleStyle20 = StyleName("194-", 20);
        private string str194PanleStyle21 = StyleName("194-", 21);
        private string str194PanleStyle22 = StyleName("194-", 22);
        private string str194PanleStyle23 = StyleName("194-", 23);
        private string str194PanleStyle24 = StyleName("194-", 24);
        private string str194PanleStyle25 = StyleName("194-", 25);
        private string str194PanleStyle26 = StyleName("194-", 26);
        private string str194PanleStyle27 = StyleName("194-", 27);
        private string str194PanleStyle28 = StyleName("194-", 28);
        private string str194PanleStyle29 = StyleName("194-", 29);
        private string str194PanleStyle30 = StyleName("194-", 30);
        private string str194PanleStyle31 = StyleName("194-", 31);
        private string str194PanleStyle32 = StyleName("194-", 32);
        private string str194PanleStyle33 = StyleName("194-", 33);
        private string str194PanleStyle34 = StyleName("194-", 34);
        private string str194PanleStyle35 = StyleName("194-", 35);
        private string str194PanleStyle36 = StyleName("194-", 36);
        private string str194PanleStyle37 = StyleName("194-", 37);
        private string str194PanleStyle38 = StyleName("194-", 38);
        private string str194PanleStyle39 = StyleName("194-", 39);
        private string str194PanleStyle40 = StyleName("194-", 40);
        private string str194PanleStyle41 = StyleName("194-", 41);
        private string str194PanleStyle42 = StyleName("194-", 42);
        private string str194PanleStyle43 = StyleName("194-", 43);
        private string str194PanleStyle44 = StyleName("194-", 44);
        private string str194PanleStyle45 = StyleName("194-", 45);
        private string str194PanleStyle46 = StyleName("194-", 46);
        private string str194PanleStyle47 = StyleName("194-", 47);
        private string str194PanleStyle48 = StyleName("194-", 48);
        private string str194PanleStyle49 = StyleName("194-", 49);
        private string str194PanleStyle50 = StyleName("194-", 50);
        private string str194PanleStyle51 = StyleName("194-", 51);
        private string str194PanleStyle52 = StyleName("194-", 52);
        private string str194PanleStyle53 = StyleName("194-", 53);
        private string str194PanleStyle54 = StyleName("194-", 54);
        private string str194PanleStyle55 = StyleName("194-", 55);
        private string str194PanleStyle56 = StyleName("194-", 56);
        private string str194PanleStyle57 = StyleName("194-", 57);
        private string str194PanleStyle58 = StyleName("194-", 58);
        private string str194PanleStyle59 = StyleName("194-", 59);
        private string str194PanleStyle60 = StyleName("194-", 60);
        private string str194PanleStyle61 = StyleName("194-", 61);
        private string str194PanleStyle62 = StyleName("194-", 62);
        private string str194PanleStyle63 = StyleName("194-", 63);
        private string str194PanleStyle64 = StyleName("194-", 64);
        private string str194PanleStyle65 = StyleName("194-", 65);
        private string str194PanleStyle66 = StyleName("194-", 66);
        private string str194PanleStyle67 = StyleName("194-", 67);
        private string str194PanleStyle68 = StyleName("194-", 68);
        private string str194PanleStyle69 = StyleName("194-", 69);
        private string str194PanleStyle70 = StyleName("194-", 70);
        private string str194PanleStyle71 = StyleName("194-", 71);
        private string str194PanleStyle72 = StyleName("194-", 72);
        private string str194PanleStyle73 = StyleName("194-", 73);
        private string str194PanleStyle74 = StyleName("194-", 74);
        private string str194PanleStyle75 = StyleName("194-", 75);
        private string str194PanleStyle76 = StyleName("194-", 76);
        private string str194PanleStyle77 = StyleName("194-", 77);
        private string str194PanleStyle78 = StyleName("194-", 78);
        private string str194PanleStyle79 = StyleName("194-", 79);
        private string str194PanleStyle80 = StyleName("194-", 80);
        private string str194PanleStyle81 = StyleName("194-", 81);
        private string str194PanleStyle82 = StyleName("194-", 82);
        private string str194PanleStyle83 = StyleName("194-", 83);
        private string str194PanleStyle84 = StyleName("194-", 84);
        private string str194PanleStyle85 = StyleName("194-", 85);
        private string str194PanleStyle86 = StyleName("194-", 86);
        private string str194PanleStyle87 = StyleName("194-", 87);
        private string str194PanleStyle88 = StyleName("194-", 88);
        /// <summary>
        /// The 9106- names run from "Style 9106-0" to "Style 9106-8".
        /// </summary>
        private string str9106PanleStyle0 = StyleName("9106-", 0);
        private string str9106PanleStyle1 = StyleName("9106-", 1);
        private string str9106PanleStyle2 = StyleName("9106-", 2);
        private string str9106PanleStyle3 = StyleName("9106-", 3);
        private string str9106PanleStyle4 = StyleName("9106-", 4);
        private string str9106PanleStyle5 = StyleName("9106-", 5);
        private string str9106PanleStyle6 = StyleName("9106-", 6);
        private string str9106PanleStyle7 = StyleName("9106-", 7);
        private string str9106PanleStyle8 = StyleName("9106-", 8);

        /// <summary>
        /// The panel the page is for ("subnet-device\remark" and its model, which the upload fills
        /// with the pictures): the host gives it before showing the form. Once shown, the form reads
        /// the panel's style and lists its pages; the first page's key rows follow
        /// (cbPage_SelectedIndexChanged, which fills them only while the page list is visible).
        /// </summary>
        internal void SetDevice(string strDeviceName, EnviroPanel oEnviro)
        {
            // The out parameters write the parsed subnet and device numbers straight into the
            // fields.
            ChannelGridForm.Address(strDeviceName, out SubnetID, out DeviceID);
            TmpEnviro = oEnviro;
            // Shown fires once, on first display, so SetDevice must run before the form is shown.
            // The page list is set up only when readPanleStyle reports success; otherwise the grid
            // stays as it is. Each call attaches one more handler.
            Shown += (s, e) => { if (readPanleStyle()) SetPageInfo(); };
        }

        private static string StyleName(string strList, int intIndex)
        {
            // Plain concatenation: ("194-", 5) gives "Style 194-5" and ("", 0) gives "Style 0". It
            // is static so the field initializers, which run before the constructor, can call it.
            return "Style " + strList + intIndex.ToString();
        }

        /// <summary>Fills the key grid from the stored page and takes its pictures.</summary>
        private void GetPageValue(string strPageName, PictureDataBase thePictureDataBase)
        {
            // With no stored data nothing changes, not even ListPicData.
            if (thePictureDataBase == null) return;
            // A new list, so adding or removing pictures here leaves the stored list alone, but
            // the byte arrays inside are the same objects the store holds.
            ListPicData = new List<byte[]>(thePictureDataBase.ListPicData);
            List<object[]> rows;
            // ListPicData is already replaced here, so an unknown page name still takes the stored
            // pictures but leaves the grid untouched.
            if (!thePictureDataBase.Pages.TryGetValue(strPageName, out rows)) return;
            isRead = true;
            dgvLightKeys.Rows.Clear();
            // Each stored object array becomes one row, its items filling the columns in order.
            foreach (object[] row in rows) dgvLightKeys.Rows.Add(row);
            // Shows the number of rows in dgvPage, that is the page count, not the position of the
            // page just loaded.
            lbPage.Text = (dgvPage.Rows.Count).ToString();
            isRead = false;
        }

        /// <summary>
        /// One key row per icon position of the selected page: all three pictures (icon, arrow,
        /// open) off, their addresses in the page's picture block after the background, and the
        /// image style of the position.
        /// </summary>
        private void SetPanleStyle()
        {
            // Existing rows are dropped first, so switching pages never leaves rows of the
            // previous page behind.
            isRead = true;
            dgvLightKeys.Rows.Clear();
            // SelectedIndex is -1 when nothing is selected; Math.Max turns that into page 0.
            int intPage = Math.Max(0, cbPage.SelectedIndex);
            // Pages lie 0xFF00 bytes apart from 0x41DB0: page 0 starts at 269744 and page 1 at
            // 269744 + 65280 = 335024.
            long lngPageBase = 0x41DB0 + 0xFF00 * intPage;
            // Text shown for the off state of every picture, read once from the Public section of
            // the default INI file under key 01200, with an empty default.
            string strOff = CsConst.mstrINIDefault.IniReadValue("Public", "01200", "");
            for (int i = 0; i < EnviroPanel.IconsPerPage; i++)
            {
                // Icons begin halfway into the page (0xFF00 / 2 = 32640) and each takes three
                // 0x200 slots, 1536 bytes; on page 0 icon 0 sits at 269744 + 32640 = 302384 and
                // icon 1 at 303920.
                long lngIcon = lngPageBase + 0xFF00 / 2 + i * 3 * 0x200;
                // Columns: the one-based key number, the three off texts, the icon, arrow and open
                // addresses 512 apart (302384, 302896 and 303408 for the first key), an empty
                // column, and an image style that cycles 0 to 15, so the 17th key gets 0 again.
                dgvLightKeys.Rows.Add((i + 1).ToString(), strOff, strOff, strOff, lngIcon.ToString(), (lngIcon + 0x200).ToString(), (lngIcon + 0x400).ToString(), "", (i % 16).ToString());
            }
            isRead = false;
        }
    }
}
