/*
 * Reads a panel's style code from a device, shows its name, and builds a page list for that code.
 * readPanleStyle sends a request and copies the style byte from the shared reply buffer into
 * CurrentPanleStyle. For two groups of device types it also sets lbPanletyleValue to the matching
 * style text. SetPageInfo reads the same CurrentPanleStyle field to choose how many pages there
 * are and which page gets a "(TV)", "(AC)" or "(TV2)" tag, then fills cbPage with one entry per
 * page. SetPageInfo only reads the field, so the list matches the device only after a successful
 * readPanleStyle call has stored its value.
 */
namespace ZalteRo
{
    using System;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FrmNewPicture : Form
    {
        /// <summary>
        /// Rebuilds cbPage from scratch for the current style. It first picks a page count, then
        /// gives each page the text "Page-" plus its one-based number. If a tag slot exists for
        /// that page's index, the slot's text is appended.
        /// </summary>
        private void SetPageInfo()
        {
            // Both controls are shown on every call, whatever the style, since every style yields
            // at least one page.
            lbPage.Visible = true;
            cbPage.Visible = true;

            // PageNum starts at 1, so a style code missing from all four count lists below gives a
            // single "Page-1" entry. For example, style 3 matches no list and gives just that
            // item.
            int PageNum = 1;
            // PageP1 to PageP5 are tag slots for pages 1 to 5. An empty slot adds nothing to its
            // page's text.
            string PageP1 = "";
            string PageP2 = "";
            string PageP3 = "";
            string PageP4 = "";
            string PageP5 = "";

            // This is an if/else-if chain, so only the first list holding the style sets PageNum.
            // The lists give 2, 3, 5 and 4 pages in the order they are tested. No style value
            // appears in more than one of these four lists, so that order does not change any
            // result.
            if ((CurrentPanleStyle == 0) || (CurrentPanleStyle == 1) ||
                (CurrentPanleStyle == 9) || (CurrentPanleStyle == 10) ||
                (CurrentPanleStyle == 15) || (CurrentPanleStyle == 16) ||
                (CurrentPanleStyle == 20) || (CurrentPanleStyle == 21) ||
                (CurrentPanleStyle == 23) || (CurrentPanleStyle == 25) ||
                (CurrentPanleStyle == 27) || (CurrentPanleStyle == 28) ||
                (CurrentPanleStyle == 29) || (CurrentPanleStyle == 35) ||
                (CurrentPanleStyle == 40) ||
                (CurrentPanleStyle == 41) ||
                (CurrentPanleStyle == 50) ||
                (CurrentPanleStyle == 51) || (CurrentPanleStyle == 52) ||
                (CurrentPanleStyle == 59) || (CurrentPanleStyle == 61) ||
                (CurrentPanleStyle == 63) || (CurrentPanleStyle == 65) ||
                (CurrentPanleStyle == 69) || (CurrentPanleStyle == 70) ||
                (CurrentPanleStyle == 79) || (CurrentPanleStyle == 80) ||
                (CurrentPanleStyle == 81) || (CurrentPanleStyle == 85) ||
                (CurrentPanleStyle == 88) || (CurrentPanleStyle == 89) ||
                (CurrentPanleStyle == 90) || (CurrentPanleStyle == 91))
            {
                // Example: style 0 lands here, giving two pages.
                PageNum = 2;
            }
            else if ((CurrentPanleStyle == 2) || (CurrentPanleStyle == 11) || (CurrentPanleStyle == 12) || 
                     (CurrentPanleStyle == 22) || (CurrentPanleStyle == 24) || (CurrentPanleStyle == 36) ||
                     (CurrentPanleStyle == 42) || (CurrentPanleStyle == 53) || (CurrentPanleStyle == 54) ||
                     (CurrentPanleStyle == 55) || (CurrentPanleStyle == 56) || (CurrentPanleStyle == 57) ||
                     (CurrentPanleStyle == 58) || (CurrentPanleStyle == 66) || (CurrentPanleStyle == 67) ||
                     (CurrentPanleStyle == 68) || (CurrentPanleStyle == 78) || (CurrentPanleStyle == 84) ||
                     (CurrentPanleStyle == 93) || (CurrentPanleStyle == 94) || (CurrentPanleStyle == 96) ||
                     (CurrentPanleStyle == 97) || (CurrentPanleStyle == 98) || 
                     (CurrentPanleStyle == 101) ||
                     (CurrentPanleStyle == 102) || (CurrentPanleStyle == 103) || (CurrentPanleStyle == 104))
            {
                // Example: style 103 lands here, giving three pages. It is one of the two styles
                // that later tag both page 2 and page 3.
                PageNum = 3;
            }
            else if ((CurrentPanleStyle == 72) || (CurrentPanleStyle == 73) || (CurrentPanleStyle == 75))
            {
                // Only styles 72, 73 and 75 get five pages. That is the largest count here and the
                // most pages the five tag slots can label.
                PageNum = 5;
            }
            else if ((CurrentPanleStyle == 74) || (CurrentPanleStyle == 76) || (CurrentPanleStyle == 82) ||
                     (CurrentPanleStyle == 86) || (CurrentPanleStyle == 87) ||
                     (CurrentPanleStyle == 95) ||
                     (CurrentPanleStyle == 92) ||
                     (CurrentPanleStyle == 105) || (CurrentPanleStyle == 106))
            {
                // Four pages. This list is tested after the five-page list, but the two share no
                // value.
                PageNum = 4;
            }

            // Add Page
            cbPage.Items.Clear();
            // Runs PageNum times and produces items for indexes 0 to PageNum-1. A tag placed in a
            // slot at or beyond PageNum never reaches the list.
            for (int i = 0; i < PageNum; i++)
            {
                // The slots are cleared on each pass and the style tests are run again.
                // CurrentPanleStyle does not change inside the loop, so every pass fills the same
                // slot with the same tag.
                PageP1 = "";
                PageP2 = "";
                PageP3 = "";
                PageP4 = "";
                PageP5 = "";
                // This tag chain is separate from the count chain above and has its own lists, so
                // a style's page count and tag slot are chosen independently. First match wins.
                // Styles here tag page 2 as "(TV)"; style 0, for example, yields "Page-1" and
                // "Page-2(TV)".
                if ((CurrentPanleStyle == 0) || (CurrentPanleStyle == 1) || 
                    (CurrentPanleStyle == 9) || (CurrentPanleStyle == 10) ||
                    (CurrentPanleStyle == 15) || (CurrentPanleStyle == 16) ||
                    (CurrentPanleStyle == 20) || (CurrentPanleStyle == 21) ||
                    (CurrentPanleStyle == 25) ||
                    (CurrentPanleStyle == 28) || (CurrentPanleStyle == 29) ||
                    (CurrentPanleStyle == 59) || (CurrentPanleStyle == 79))                    
                {
                    PageP2 = "(TV)";
                }
                else if ((CurrentPanleStyle == 2) || (CurrentPanleStyle == 11) || (CurrentPanleStyle == 12) || 
                         (CurrentPanleStyle == 22) || (CurrentPanleStyle == 23) ||
                         (CurrentPanleStyle == 24) || (CurrentPanleStyle == 27) || (CurrentPanleStyle == 35) ||
                         (CurrentPanleStyle == 36) || (CurrentPanleStyle == 40) || (CurrentPanleStyle == 42) ||
                         (CurrentPanleStyle == 50) || (CurrentPanleStyle == 53) || (CurrentPanleStyle == 54) ||
                         (CurrentPanleStyle == 55) || (CurrentPanleStyle == 56) || (CurrentPanleStyle == 57) ||
                         (CurrentPanleStyle == 58) || (CurrentPanleStyle == 61) || (CurrentPanleStyle == 68) ||
                         (CurrentPanleStyle == 69) || (CurrentPanleStyle == 70) || CurrentPanleStyle == 78 ||
                         (CurrentPanleStyle == 80) || (CurrentPanleStyle == 81) ||
                         (CurrentPanleStyle == 90) ||
                         (CurrentPanleStyle == 94) ||
                         (CurrentPanleStyle == 98) || (CurrentPanleStyle == 101) || (CurrentPanleStyle == 102))
                {
                    // Tags page 3 as "(AC)". A three-page style such as 2 therefore ends with
                    // "Page-3(AC)".
                    PageP3 = "(AC)";
                }
                else if ((CurrentPanleStyle == 67) || (CurrentPanleStyle == 66) || 
                         CurrentPanleStyle == 84 || CurrentPanleStyle == 93)
                {
                    // Same slot and tag as the branch above, tested separately. Styles 66, 67, 84
                    // and 93 all have three pages, so each ends with "Page-3(AC)".
                    PageP3 = "(AC)";
                }
                else if ((CurrentPanleStyle == 41) ||
                         (CurrentPanleStyle == 51) || (CurrentPanleStyle == 52) ||
                         (CurrentPanleStyle == 63) || (CurrentPanleStyle == 65) || (CurrentPanleStyle == 85))                    
                {
                    // Page 2 gets "(AC)" instead of "(TV)". Style 41 has two pages, so its list is
                    // "Page-1" and "Page-2(AC)".
                    PageP2 = "(AC)";
                }
                else if (CurrentPanleStyle == 43)
                {
                    // Style 43 is in no count list, so it keeps PageNum 1 and its only item reads
                    // "Page-1(AC)".
                    PageP1 = "(AC)";
                }
                else if ((CurrentPanleStyle == 96) || (CurrentPanleStyle == 97))
                {
                    // Styles 96 and 97 have three pages, and the third is shown as "Page-3(TV)".
                    PageP3 = "(TV)";
                }
                else if ((CurrentPanleStyle == 72) || (CurrentPanleStyle == 73) || (CurrentPanleStyle == 75))
                {
                    // The five-page styles tag their last slot. That gives "Page-1" through
                    // "Page-4" with no tag, then "Page-5(AC)".
                    PageP5 = "(AC)";
                }
                else if ((CurrentPanleStyle == 82) || (CurrentPanleStyle == 86) ||
                         (CurrentPanleStyle == 87) || (CurrentPanleStyle == 92) || (CurrentPanleStyle == 95) ||
                         (CurrentPanleStyle == 105) || (CurrentPanleStyle == 106))
                {
                    // These four-page styles tag page 4. Style 82, for example, ends with
                    // "Page-4(AC)".
                    PageP4 = "(AC)";
                }
                else if ((CurrentPanleStyle == 103) || (CurrentPanleStyle == 104))
                {
                    // The only branch that fills two slots. Style 103 gives "Page-1", "Page-2(TV)"
                    // and "Page-3(TV2)" across its three pages.
                    PageP2 = "(TV)";
                    PageP3 = "(TV2)";
                }

                // The text uses the one-based page number, so index i shows as i + 1. The slot for
                // that same index is appended below.
                string str = "Page-" + (i + 1).ToString();
                // Only indexes 0 to 4 have a slot. No count in this method goes above 5, so every
                // item index reaches a branch.
                if (i == 0)
                    str += PageP1;
                else if (i == 1)
                    str += PageP2;
                else if (i == 2)
                    str += PageP3;
                else if (i == 3)
                    str += PageP4;
                else if (i == 4)
                    str += PageP5;

                // Items are added in page order, so an item's index in cbPage equals its
                // zero-based page index.
                cbPage.Items.Add(str);
            }
            // Index 0 always exists, because PageNum is at least 1 and the list was just refilled.
            // After Clear the selection is -1, so this assignment changes it and raises
            // SelectedIndexChanged for any attached handler.
            cbPage.SelectedIndex = 0;
        }

        /// <summary>
        /// Asks the device for its panel style and records it. If the send call reports failure, it
        /// returns false and changes neither CurrentPanleStyle nor the label. Otherwise it stores
        /// the reply byte and returns true, even when no style text matches.
        /// </summary>
        private bool readPanleStyle()
        {
            // The request uses command 0x19ba with no payload (null buffer, length 0), addressed
            // by SubnetID and DeviceID. The wireless flag is true when DeviceType is in
            // CsConst.minAllWirelessDeviceType. The IP comes from TmpEnviro.DevicestrIP.
            if (!CsConst.mySends.AddBufToSndList(null, 0x19ba, this.SubnetID, this.DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.TmpEnviro.DevicestrIP))
            {
                return false;
            }
            // The style is taken from offset 0x19 (25) of the shared buffer
            // CsConst.myReceiveTmp.myRevBuf, read right after the send call returned true. This is
            // the value SetPageInfo later tests.
            this.CurrentPanleStyle = CsConst.myReceiveTmp.myRevBuf[0x19];
            // Runs only on the success path, after the style byte has been copied out of the
            // shared buffer and before any label text is set.
            HDLUDP.TimeBetwnNext(20);
            // Types in the 191 list use a direct mapping: code n from 0 to 14 selects
            // strPanleStyle n. This list is tested first, so a type present in both lists uses
            // this mapping.
            if (EnviroNewDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList191.Contains(this.DeviceType))
            {
                if (this.CurrentPanleStyle == 0)
                {
                    // Example: a reply byte of 0 on a 191-list device shows strPanleStyle0.
                    this.lbPanletyleValue.Text = this.strPanleStyle0;
                }
                else if (this.CurrentPanleStyle == 1)
                {
                    this.lbPanletyleValue.Text = this.strPanleStyle1;
                }
                else if (this.CurrentPanleStyle == 2)
                {
                    this.lbPanletyleValue.Text = this.strPanleStyle2;
                }
                else if (this.CurrentPanleStyle == 3)
                {
                    this.lbPanletyleValue.Text = this.strPanleStyle3;
                }
                else if (this.CurrentPanleStyle == 4)
                {
                    this.lbPanletyleValue.Text = this.strPanleStyle4;
                }
                else if (this.CurrentPanleStyle == 5)
                {
                    this.lbPanletyleValue.Text = this.strPanleStyle5;
                }
                else if (this.CurrentPanleStyle == 6)
                {
                    this.lbPanletyleValue.Text = this.strPanleStyle6;
                }
                else if (this.CurrentPanleStyle == 7)
                {
                    this.lbPanletyleValue.Text = this.strPanleStyle7;
                }
                else if (this.CurrentPanleStyle == 8)
                {
                    this.lbPanletyleValue.Text = this.strPanleStyle8;
                }
                else if (this.CurrentPanleStyle == 9)
                {
                    this.lbPanletyleValue.Text = this.strPanleStyle9;
                }
                else if (this.CurrentPanleStyle == 10)
                {
                    this.lbPanletyleValue.Text = this.strPanleStyle10;
                }
                else if (this.CurrentPanleStyle == 11)
                {
                    this.lbPanletyleValue.Text = this.strPanleStyle11;
                }
                else if (this.CurrentPanleStyle == 12)
                {
                    this.lbPanletyleValue.Text = this.strPanleStyle12;
                }
                else if (this.CurrentPanleStyle == 13)
                {
                    this.lbPanletyleValue.Text = this.strPanleStyle13;
                }
                else if (this.CurrentPanleStyle == 14)
                {
                    // Code 14 is the highest this mapping handles. Any larger code leaves the
                    // label text as it was.
                    this.lbPanletyleValue.Text = this.strPanleStyle14;
                }
            }
            else if (EnviroNewDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList194.Contains(this.DeviceType))
            {
                // Types in the 194 list use a mapping whose field numbers are not the codes. For
                // example, 0xf (15) selects str194PanleStyle0, 0x10 (16) selects
                // str194PanleStyle1, and 12 selects str194PanleStyle2. Codes with no branch leave
                // the label unchanged: 0, 1, 2, 4, 9, 10, 19, 32, 35 and 99.
                if (this.CurrentPanleStyle == 0xf)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle0;
                }
                else if (this.CurrentPanleStyle == 0x10)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle1;
                }
                else if (this.CurrentPanleStyle == 12)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle2;
                }
                else if (this.CurrentPanleStyle == 3)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle3;
                }
                else if (this.CurrentPanleStyle == 0x12)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle4;
                }
                else if (this.CurrentPanleStyle == 5)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle5;
                }
                else if (this.CurrentPanleStyle == 13)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle6;
                }
                else if (this.CurrentPanleStyle == 0x18)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle7;
                }
                else if (this.CurrentPanleStyle == 6)
                {
                    // Codes 6 and 0x11 (17) both select str194PanleStyle8, so two codes share one
                    // text.
                    this.lbPanletyleValue.Text = this.str194PanleStyle8;
                }
                else if (this.CurrentPanleStyle == 0x11)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle8;
                }
                else if (this.CurrentPanleStyle == 7)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle9;
                }
                else if (this.CurrentPanleStyle == 20)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle10;
                }
                else if (this.CurrentPanleStyle == 0x15)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle11;
                }
                else if (this.CurrentPanleStyle == 11)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle12;
                }
                else if (this.CurrentPanleStyle == 8)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle13;
                }
                else if (this.CurrentPanleStyle == 0x16)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle14;
                }
                else if (this.CurrentPanleStyle == 0x17)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle15;
                }
                else if (this.CurrentPanleStyle == 0x19)
                {
                    // Codes 0x19 to 0x1f (25 to 31) map in step to str194PanleStyle16 through
                    // str194PanleStyle22.
                    this.lbPanletyleValue.Text = this.str194PanleStyle16;
                }
                else if (this.CurrentPanleStyle == 0x1a)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle17;
                }
                else if (this.CurrentPanleStyle == 0x1b)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle18;
                }
                else if (this.CurrentPanleStyle == 0x1c)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle19;
                }
                else if (this.CurrentPanleStyle == 0x1d)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle20;
                }
                else if (this.CurrentPanleStyle == 30)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle21;
                }
                else if (this.CurrentPanleStyle == 0x1f)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle22;
                }
                else if (this.CurrentPanleStyle == 0x21)
                {
                    // Code 0x20 (32) has no branch, so the mapping resumes here with 0x21 at
                    // str194PanleStyle23. Code 0x23 (35) is likewise skipped before 0x24.
                    this.lbPanletyleValue.Text = this.str194PanleStyle23;
                }
                else if (this.CurrentPanleStyle == 0x22)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle24;
                }
                else if (this.CurrentPanleStyle == 0x24)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle25;
                }
                else if (this.CurrentPanleStyle == 0x25)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle26;
                }
                else if (this.CurrentPanleStyle == 0x26)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle27;
                }
                else if (this.CurrentPanleStyle == 0x27)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle28;
                }
                else if (this.CurrentPanleStyle == 40)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle29;
                }
                else if (this.CurrentPanleStyle == 0x29)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle30;
                }
                else if (this.CurrentPanleStyle == 0x2a)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle31;
                }
                else if (this.CurrentPanleStyle == 0x2b)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle32;
                }
                else if (this.CurrentPanleStyle == 0x2c)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle33;
                }
                else if (this.CurrentPanleStyle == 0x2d)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle34;
                }
                else if (this.CurrentPanleStyle == 0x2e)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle35;
                }
                else if (this.CurrentPanleStyle == 0x2f)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle36;
                }
                else if (this.CurrentPanleStyle == 0x30)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle37;
                }
                else if (this.CurrentPanleStyle == 0x31)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle38;
                }
                else if (this.CurrentPanleStyle == 50)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle39;
                }
                else if (this.CurrentPanleStyle == 0x33)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle40;
                }
                else if (this.CurrentPanleStyle == 0x34)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle41;
                }
                else if (this.CurrentPanleStyle == 0x35)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle42;
                }
                else if (this.CurrentPanleStyle == 0x36)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle43;
                }
                else if (this.CurrentPanleStyle == 0x37)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle44;
                }
                else if (this.CurrentPanleStyle == 0x38)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle45;
                }
                else if (this.CurrentPanleStyle == 0x39)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle46;
                }
                else if (this.CurrentPanleStyle == 0x3a)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle47;
                }
                else if (this.CurrentPanleStyle == 0x3b)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle48;
                }
                else if (this.CurrentPanleStyle == 60)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle49;
                }
                else if (this.CurrentPanleStyle == 0x3d)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle50;
                }
                else if (this.CurrentPanleStyle == 0x3e)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle51;
                }
                else if (this.CurrentPanleStyle == 0x3f)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle52;
                }
                else if (this.CurrentPanleStyle == 0x40)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle53;
                }
                else if (this.CurrentPanleStyle == 0x41)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle54;
                }
                else if (this.CurrentPanleStyle == 0x42)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle55;
                }
                else if (this.CurrentPanleStyle == 0x43)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle56;
                }
                else if (this.CurrentPanleStyle == 0x44)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle57;
                }
                else if (this.CurrentPanleStyle == 0x45)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle58;
                }
                else if (this.CurrentPanleStyle == 70)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle59;
                }
                else if (this.CurrentPanleStyle == 0x47)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle60;
                }
                else if (this.CurrentPanleStyle == 0x48)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle61;
                }
                else if (this.CurrentPanleStyle == 0x49)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle62;
                }
                else if (this.CurrentPanleStyle == 0x4a)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle63;
                }
                else if (this.CurrentPanleStyle == 0x4b)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle64;
                }
                else if (this.CurrentPanleStyle == 0x4c)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle65;
                }
                else if (this.CurrentPanleStyle == 0x4d)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle66;
                }
                else if (this.CurrentPanleStyle == 0x4e)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle67;
                }
                else if (this.CurrentPanleStyle == 14)
                {
                    // Code 14 maps to str194PanleStyle68 and is tested among the 0x4e and 0x4f
                    // cases. Each code appears once in this chain, so where it is tested does not
                    // change the result.
                    this.lbPanletyleValue.Text = this.str194PanleStyle68;
                }
                else if (this.CurrentPanleStyle == 0x4f)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle69;
                }
                else if (this.CurrentPanleStyle == 80)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle70;
                }
                else if (this.CurrentPanleStyle == 0x51)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle71;
                }
                else if (this.CurrentPanleStyle == 0x52)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle72;
                }
                else if (this.CurrentPanleStyle == 0x53)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle73;
                }
                else if (this.CurrentPanleStyle == 0x54)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle74;
                }
                else if (this.CurrentPanleStyle == 0x55)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle75;
                }
                else if (this.CurrentPanleStyle == 0x56)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle76;
                }
                else if (this.CurrentPanleStyle == 0x57)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle77;
                }
                else if (this.CurrentPanleStyle == 0x5f)
                {
                    // Code 0x5f (95) is tested before 0x58 (88) and maps to str194PanleStyle78.
                    // That puts it between str194PanleStyle77 (0x57) and str194PanleStyle79
                    // (0x58).
                    this.lbPanletyleValue.Text = this.str194PanleStyle78;
                }
                else if (this.CurrentPanleStyle == 0x58)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle79;
                }
                else if (this.CurrentPanleStyle == 0x59)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle80;
                }
                else if (this.CurrentPanleStyle == 90)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle81;
                }
                else if (this.CurrentPanleStyle == 0x5b)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle82;
                }
                else if (this.CurrentPanleStyle == 0x5c)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle83;
                }
                else if (this.CurrentPanleStyle == 0x5d)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle84;
                }
                else if (this.CurrentPanleStyle == 0x5e)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle85;
                }
                else if (this.CurrentPanleStyle == 0x60)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle86;
                }
                else if (this.CurrentPanleStyle == 0x61)
                {
                    this.lbPanletyleValue.Text = this.str194PanleStyle87;
                }
                else if (this.CurrentPanleStyle == 0x62)
                {
                    // Code 0x62 (98) is the last code that uses the str194 texts. Code 99 has no
                    // branch.
                    this.lbPanletyleValue.Text = this.str194PanleStyle88;
                }
                else if (this.CurrentPanleStyle == 100)
                {
                    // Codes 100 to 0x6c (108) use the str9106 texts in order: 100 selects
                    // str9106PanleStyle0 and 108 selects str9106PanleStyle8.
                    this.lbPanletyleValue.Text = this.str9106PanleStyle0;
                }
                else if (this.CurrentPanleStyle == 0x65)
                {
                    this.lbPanletyleValue.Text = this.str9106PanleStyle1;
                }
                else if (this.CurrentPanleStyle == 0x66)
                {
                    this.lbPanletyleValue.Text = this.str9106PanleStyle2;
                }
                else if (this.CurrentPanleStyle == 0x67)
                {
                    this.lbPanletyleValue.Text = this.str9106PanleStyle3;
                }
                else if (this.CurrentPanleStyle == 0x68)
                {
                    this.lbPanletyleValue.Text = this.str9106PanleStyle4;
                }
                else if (this.CurrentPanleStyle == 0x69)
                {
                    this.lbPanletyleValue.Text = this.str9106PanleStyle5;
                }
                else if (this.CurrentPanleStyle == 0x6a)
                {
                    this.lbPanletyleValue.Text = this.str9106PanleStyle6;
                }
                else if (this.CurrentPanleStyle == 0x6b)
                {
                    this.lbPanletyleValue.Text = this.str9106PanleStyle7;
                }
                else if (this.CurrentPanleStyle == 0x6c)
                {
                    this.lbPanletyleValue.Text = this.str9106PanleStyle8;
                }
            }
            // True means only that the send succeeded and CurrentPanleStyle was updated. A device
            // type in neither list, or a code with no branch, still returns true with the label
            // left as before.
            return true;
        }
    }
}
