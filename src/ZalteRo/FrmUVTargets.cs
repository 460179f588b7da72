using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using ZalteRo;
namespace ZalteRo
{
    public partial class FrmUVTargets : Form
    {
        /// <summary>
        /// Selects the target set the form works on: 1 uses the Music icon range and the music
        /// targets, 2 the Heat range with MyHeat and AdvancedCommands, 3 the AC range with MyAC and
        /// addtionalTarget. For other values most of the loading and saving branches do nothing.
        /// </summary>
        public int Type = 0;
        /// <summary>
        /// Raw name passed in, in the form "subnet-device\name"; the part after the backslash is
        /// shown in lbRemarkValue, and the whole string is handed to
        /// RENVETOSysPF.sysMusicKeyTargetInfo after a music save.
        /// </summary>
        private string strName;
        /// <summary>
        /// DIndex of the resolved project object. It stays 0 when none of the CsConst lists holds a
        /// match, and it is sent as two bytes, high byte first, in every read and write request.
        /// </summary>
        public int DIndex = 0;
        /// <summary>
        /// Device type code. It picks the 60-button icon ranges, builds the TargetsView, is passed
        /// to RENVETOSysPF.SetParams for every displayed row, and is sent high byte first in
        /// requests.
        /// </summary>
        private int DeviceType;
        /// <summary>
        /// Both IDs are parsed from strName in the constructor; Convert.ToByte throws for text that
        /// is not a whole number in 0..255, and the constructor has no catch, so such a name fails
        /// the form's creation.
        /// </summary>
        private byte SubnetID = 0;
        private byte DeviceID = 0;
        /// <summary>
        /// At most one of these three is non-null after the constructor, because it sets all three
        /// to null and then resolves only the one matching the runtime type of MyActiveObj; the
        /// load, save and read methods branch on which one is set.
        /// </summary>
        private Panel oPanel;
        private ColorDLP oColorDLP;
        private EnviroPanel oEnviroPanel;
        /// <summary>
        /// Indexes the caller asks for in cbPage and cbHeatType; Load applies each one only when it
        /// is below the item count of its combo.
        /// </summary>
        private int SelectedPage = 0;
        private int SelectedHeat = 0;
        /// <summary>
        /// Raised while code changes combo selections, so cbPage_SelectedIndexChanged and
        /// cbHeatType_SelectedIndexChanged return at once instead of clearing and reloading the
        /// grid.
        /// </summary>
        private bool isSetValue = false;

        /// <summary>
        /// Inclusive icon ID ranges for the AC, Heat and Music icons, nine IDs each. The
        /// constructor moves all three up by 24 for device types listed in EnviroPanelHas60Buttons,
        /// so AC 39..47 becomes 63..71.
        /// </summary>
        byte FrmAC = 39;
        byte ToAC = 47;

        byte FrmHeat = 48;
        byte ToHeat = 56;

        byte FrmMusic = 57;
        byte ToMusic = 65;

        /// <summary>
        /// Object handed in by the caller; only its runtime type and its DIndex are used, to find
        /// the instance kept in the CsConst lists, and edits go to that instance.
        /// </summary>
        private object MyActiveObj;

        /// <summary>
        /// Grid host for the target rows. The instance from this initializer is replaced in the
        /// constructor by one built for DeviceType, and that one is the view placed on pnlTarget
        /// and used everywhere else.
        /// </summary>
        private TargetsView myTagetsView = new TargetsView();

        /// <summary>
        /// With this constructor Type is 0 and no device object is resolved, so the loading,
        /// reading and saving branches that test Type or the resolved objects do nothing.
        /// </summary>
        public FrmUVTargets()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resolves the device and builds the page list before the form is shown.
        /// InitializeComponent has to run first because the body writes to cbPage, lbPage and
        /// pnlTarget.
        /// </summary>
        public FrmUVTargets(int type, string strname, int devicetype, object obj, int selectedpage, int selectedHeat)
        {
            InitializeComponent();
            Type = type;
            MyActiveObj = obj;
            SelectedPage = selectedpage;
            DeviceType = devicetype;
            strName = strname;
            SelectedHeat = selectedHeat;
            this.Text = strname;

            // Scratch values for building and sorting the EnviroPanel page list further down.
            string tmpStr = strname, tmpsub = "";
            int tmp1 = 0, tmp2 = 0;

            byte tmpByte1 = 0, tmpByte2 = 0;
            string tmpstr1 = "";
            byte tmpBt1 = 0;
            string tmpstr2 = "";
            byte tmpBt2 = 0;

            // The name "1-20\Room" splits at the backslash into "1-20", and that splits at the
            // dash into SubnetID 1 and DeviceID 20; a name without a dash throws on the second
            // index.
            tmpsub = tmpStr.Split('\\')[0].ToString();
            SubnetID = Convert.ToByte(tmpsub.Split('-')[0]);
            DeviceID = Convert.ToByte(tmpsub.Split('-')[1]);


            // Guards the combo handlers while the constructor sets up the controls; it is cleared
            // again at the end of the constructor.
            isSetValue = true;
            // Device types with 60 buttons use a later block of icon IDs, so the three ranges are
            // shifted before the page list is built from them.
            if (EnviroNewDeviceTypeList.EnviroPanelHas60Buttons.Contains(DeviceType))
            {
                FrmAC = 63;
                ToAC = 71;

                FrmHeat = 72;
                ToHeat = 80;

                FrmMusic = 81;
                ToMusic = 89;
            }

            // The stored instance is found by DIndex in the CsConst list for its type, so edits
            // land in the project's own object. If the list is null or has no entry with that
            // DIndex the field stays null and later branches skip this device.
            oColorDLP = null;
            oEnviroPanel = null;
            oPanel = null;
            if (MyActiveObj is ColorDLP)
            {
                if (CsConst.myColorPanels != null)
                {
                    foreach (ColorDLP oColor in CsConst.myColorPanels)
                    {
                        if (oColor.DIndex == (MyActiveObj as ColorDLP).DIndex)
                        {
                            oColorDLP = oColor;
                            DIndex = oColorDLP.DIndex;
                            break;
                        }
                    }
                }
            }
            else if (MyActiveObj is EnviroPanel)
            {
                if (CsConst.myEnviroPanels != null)
                {
                    foreach (EnviroPanel oEnviro in CsConst.myEnviroPanels)
                    {
                        if (oEnviro.DIndex == (MyActiveObj as EnviroPanel).DIndex)
                        {
                            oEnviroPanel = oEnviro;
                            DIndex = oEnviroPanel.DIndex;
                            break;
                        }
                    }
                }
            }
            else if (MyActiveObj is Panel)
            {
                if (CsConst.myPanels != null)
                {
                    foreach (Panel oPnl in CsConst.myPanels)
                    {
                        if (oPnl.DIndex == (MyActiveObj as Panel).DIndex)
                        {
                            oPanel = oPnl;
                            DIndex = oPanel.DIndex;
                            break;
                        }
                    }
                }
                // A Panel has no pages, so the page selector and its label are hidden whether or
                // not a matching Panel was found.
                cbPage.Visible = false;
                lbPage.Visible = false;
            }

            // A ColorDLP gets the fixed pages "1" to "9". Later code reads either the index or the
            // leading number of the text, which agree here: index 2 shows "3", and both give page
            // byte 2.
            if (oColorDLP != null)
            {
                cbPage.Items.Clear();
                for (tmp1 = 1; tmp1 <= 9; tmp1++)
                    cbPage.Items.Add(tmp1.ToString());
            }
            else if (oEnviroPanel != null)
            {
                // For an EnviroPanel one entry is listed for each icon of the chosen kind found on
                // any page, written as "n-(In Page-p)", where n is the icon's position within its
                // nine-ID range and p its page.
                cbPage.Items.Clear();

                // Type picks the icon range to look for; the mapping matches the Type rule on the
                // field.
                byte frmIcon = 0, toIcon = 0;
                if (Type == 1)
                {
                    frmIcon = FrmMusic;
                    toIcon = ToMusic;
                }
                else if (Type == 2)
                {
                    frmIcon = FrmHeat;
                    toIcon = ToHeat;
                }
                else if (Type == 3)
                {
                    frmIcon = FrmAC;
                    toIcon = ToAC;
                }

                // Any other Type leaves the EnviroPanel page list empty, and later code that
                // parses cbPage.Text then fails inside its catch.
                if (Type >= 1 && Type <= 3)
                {
                    // Pages are walked from 1 to TotalPages and icons are matched by PageID, so an
                    // icon whose PageID lies outside that span is not listed.
                    for (tmp1 = 0; tmp1 < oEnviroPanel.TotalPages; tmp1++)
                    {
                        for (tmp2 = 0; tmp2 < oEnviroPanel.IconsInPage.Count; tmp2++)
                        {
                            if (frmIcon <= oEnviroPanel.IconsInPage[tmp2].IconID && oEnviroPanel.IconsInPage[tmp2].IconID <= toIcon)
                            {
                                if (oEnviroPanel.IconsInPage[tmp2].PageID == tmp1 + 1)
                                {
                                    if (cbPage.Items != null && cbPage.Items.Count > 0)
                                    {
                                        // For AC with frmIcon 39, icon 41 on page 2 gives 41 - 38
                                        // = 3 and the text "3-(In Page-2)".
                                        tmpByte1 = Convert.ToByte(oEnviroPanel.IconsInPage[tmp2].IconID - (frmIcon - 1));
                                        tmpByte2 = 0;
                                        tmpstr1 = tmpByte1.ToString() + "-(In Page-" + (tmp1 + 1).ToString() + ")";
                                        // Finds the first entry whose leading number is greater
                                        // than the new one and inserts before it; if none is
                                        // greater the position ends at Count, the end of the list.
                                        // With "1-…" and "5-…" present, 3 is inserted at index 1,
                                        // so the list stays sorted by icon number.
                                        for (tmpBt1 = 0; tmpBt1 < cbPage.Items.Count; tmpBt1++)
                                        {
                                            tmpstr2 = cbPage.Items[tmpBt1].ToString();
                                            tmpBt2 = Convert.ToByte(tmpstr2.Split('-')[0].ToString());
                                            if (tmpByte1 < tmpBt2)
                                            {
                                                tmpByte2 = tmpBt1;
                                                break;
                                            }
                                            tmpByte2 = Convert.ToByte(tmpBt1 + 1);
                                        }
                                        cbPage.Items.Insert(tmpByte2, tmpstr1);
                                    }
                                    else
                                    {
                                        // The first entry is added directly because there is
                                        // nothing to compare it with yet.
                                        cbPage.Items.Add((oEnviroPanel.IconsInPage[tmp2].IconID - (frmIcon - 1)).ToString() + "-(In Page-" + (tmp1 + 1).ToString() + ")");
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The view built for DeviceType replaces the default one and is docked into pnlTarget;
            // Load reads its grid's RowCount, so it has to be in place before the form loads.
            myTagetsView = new TargetsView(DeviceType);
            pnlTarget.Controls.Clear();
            myTagetsView.Dock = DockStyle.Fill;
            pnlTarget.Controls.Add(myTagetsView);
            myTagetsView.setInsertVisble(false);
            myTagetsView.setIndexWidth(150);
            isSetValue = false;
        }

        /// <summary>
        /// Fills the view's control-type combo from defKeyFunType with the four types this form
        /// handles, 0, 85, 88 and 89; 85, 88 and 89 are the codes for which ShowMusicUVTargets and
        /// GetTargetDataFromView give meaning to the parameters.
        /// </summary>
        private void addUVControlType()
        {
            System.Data.Common.DbDataReader rs = null;

            try
            {
                string UVControlType = "";

                // Items are cleared first, so calling this again does not list each type twice.
                myTagetsView.cbControlType.Items.Clear();

                string strSQLControl = "select * from defKeyFunType ";
                strSQLControl += "where KeyFunType = 0 or KeyFunType = 85 or KeyFunType = 88 or KeyFunType = 89";

                rs = DataModule.SearchAResultSQLDB(strSQLControl);
                if (rs != null)
                {
                    while (rs.Read())
                    {
                        // Language id 1 takes column 1 of the row and language id 0 takes column
                        // 2.
                        if (CsConst.iLanguageId == 1)
                            UVControlType = rs.GetValue(1).ToString();
                        else if (CsConst.iLanguageId == 0)
                            UVControlType = rs.GetValue(2).ToString();

                        myTagetsView.cbControlType.Items.Add(UVControlType);

                    }
                    rs.Close();
                }
            }
            catch
            {
                // On a failure the reader is closed here; the items added before the failure stay
                // in the combo.
                if (rs != null) rs.Close();
            }
        }

        /// <summary>
        /// Passes false on to the TargetsView method of the same name; it is called when a read or
        /// save starts and after a background read completes.
        /// </summary>
        private void setAllControlVisible(bool TF)
        {
            myTagetsView.setAllControlVisible(false);
        }

        /// <summary>
        /// Fills the header labels and heat-type choices, applies the requested selections with
        /// isSetValue raised, and then loads the grid by calling the page handler directly, because
        /// selection changes made under the guard did not reach loadBuffer. Any exception ends Load
        /// silently.
        /// </summary>
        private void FrmUVTargets_Load(object sender, EventArgs e)
        {
            try
            {
                LoadControlsText.DisplayTextToFormWhenFirstShow(this);
                isSetValue = true;
                lbSubValue.Text = SubnetID.ToString();
                lbDevValue.Text = DeviceID.ToString();
                // The text after the backslash becomes the displayed name; a strName without a
                // backslash throws here, and the catch skips the rest of Load, leaving the grid
                // empty.
                lbRemarkValue.Text = strName.Split('\\')[1].ToString();

                // Two heat banks are offered, read from INI keys 99886 and 99887; index 0 means
                // IDs 100..107 and index 1 means IDs 108..115 in the read, load and save code.
                cbHeatType.Items.Clear();
                cbHeatType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99886", ""));
                cbHeatType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99887", ""));

                // The heat-bank choice only applies to Type 2, so both controls are hidden for the
                // other types.
                lbType.Visible = Type == 2;
                cbHeatType.Visible = Type == 2;

                // Requested indexes out of range are skipped and the next two lines fall back to
                // the first item; SelectedPage 5 with three pages leaves index -1, which then
                // becomes 0.
                if (cbPage.Items.Count > SelectedPage) cbPage.SelectedIndex = SelectedPage;
                if (cbHeatType.Items.Count > SelectedHeat) cbHeatType.SelectedIndex = SelectedHeat;
                if (cbPage.Items.Count > 0 && cbPage.SelectedIndex < 0) cbPage.SelectedIndex = 0;
                if (cbHeatType.Items.Count > 0 && cbHeatType.SelectedIndex < 0) cbHeatType.SelectedIndex = 0;
                isSetValue = false;

                // Runs only when the grid is still empty; the call reaches loadBuffer because
                // isSetValue is false again by now.
                if (myTagetsView.dgvTarget.RowCount == 0) cbPage_SelectedIndexChanged(null, null);

                // MyEditMode 0 is the branch the code marks offline, where Read only creates
                // default entries in the model, so the Read button is hidden there.
                if (CsConst.MyEditMode == 0)
                {
                    btnRead.Visible = false;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Shows the music key targets of a plain Panel or DLP, one row for each non-null slot,
        /// with each parameter labelled by the meaning its control type gives it; loadBuffer calls
        /// it for Panels whose target array is non-empty.
        /// </summary>
        private void ShowMusicUVTargets()
        {
            try
            {
                UVCMD.ControlTargets[] mytargets=null;

                // A DLP keeps its targets in DLPMusic, any other Panel in NormalPanelMusic; with
                // no Panel resolved mytargets stays null and nothing is shown.
                if (oPanel is ZalteRo.DLP)
                {
                    mytargets = (oPanel as ZalteRo.DLP).DLPMusic.KeyTargets;
                }
                else if(oPanel!=null)
                    mytargets = oPanel.NormalPanelMusic.KeyTargets;

                // A missing or empty array returns before the grid is touched; loadBuffer has
                // already cleared the grid before calling.
                if(mytargets==null || mytargets.Length==0)
                    return;

                myTagetsView.dgvTarget.Rows.Clear();

                foreach (UVCMD.ControlTargets oTarget in mytargets)
                {
                    string ID = "";
                    string Type = "";
                    string Param1 = "N/A";
                    string Param2 = "N/A";
                    string Param3 = "N/A";
                    string Param4 = "N/A";

                    if (oTarget != null)
                    {
                        // Slot IDs 0..13 map to the INI texts 00160..00173; any other ID leaves
                        // the ID cell empty.
                        switch (oTarget.ID)
                        {
                            case 0:
                                ID = CsConst.mstrINIDefault.IniReadValue("Public", "00160", "");
                                break;
                            case 1:
                                ID = CsConst.mstrINIDefault.IniReadValue("Public", "00161", "");
                                break;
                            case 2:
                                ID = CsConst.mstrINIDefault.IniReadValue("Public", "00162", "");
                                break;
                            case 3:
                                ID = CsConst.mstrINIDefault.IniReadValue("Public", "00163", "");
                                break;
                            case 4:
                                ID = CsConst.mstrINIDefault.IniReadValue("Public", "00164", "");
                                break;
                            case 5:
                                ID = CsConst.mstrINIDefault.IniReadValue("Public", "00165", "");
                                break;
                            case 6:
                                ID = CsConst.mstrINIDefault.IniReadValue("Public", "00166", "");
                                break;
                            case 7:
                                ID = CsConst.mstrINIDefault.IniReadValue("Public", "00167", "");
                                break;
                            case 8:
                                ID = CsConst.mstrINIDefault.IniReadValue("Public", "00168", "");
                                break;
                            case 9:
                                ID = CsConst.mstrINIDefault.IniReadValue("Public", "00169", "");
                                break;
                            case 10:
                                ID = CsConst.mstrINIDefault.IniReadValue("Public", "00170", "");
                                break;
                            case 11:
                                ID = CsConst.mstrINIDefault.IniReadValue("Public", "00171", "");
                                break;
                            case 12:
                                ID = CsConst.mstrINIDefault.IniReadValue("Public", "00172", "");
                                break;
                            case 13:
                                ID = CsConst.mstrINIDefault.IniReadValue("Public", "00173", "");
                                break;

                        }

                        // The numeric type becomes display text through ButtonControlType;
                        // GetTargetDataFromView turns that text back into the code through
                        // RENVETOSysPF.getIDFromControlTypeString.
                        Type = ButtonControlType.ConvertorKeyModeToPublicModeGroup(oTarget.Type);

                        // Parameters are written as "value(label)"; GetTargetDataFromView cuts at
                        // the first "(" to recover the number, so the label has to come after the
                        // value.
                        if (oTarget.Type == 85)
                        {
                            Param1 = oTarget.Param1.ToString() + "(" + CsConst.WholeTextsList[1231].sDisplayName + ")";
                            Param2 = oTarget.Param2.ToString() + "(" + CsConst.WholeTextsList[763].sDisplayName + ")";
                        }
                        else if (oTarget.Type == 88)
                        {
                            Param1 = oTarget.Param1.ToString() + "(" + CsConst.WholeTextsList[52].sDisplayName + ")";
                            // Only Param2 values 0 and 255 get a status word; any other value
                            // stays "N/A".
                            if (oTarget.Param2.ToString() == "0")
                                Param2 = CsConst.Status[0] + "(" + CsConst.WholeTextsList[2466].sDisplayName + ")";
                            else if (oTarget.Param2.ToString() == "255")
                                Param2 = CsConst.Status[1] + "(" + CsConst.WholeTextsList[2466].sDisplayName + ")";

                        }
                        else if (oTarget.Type == 89)
                        {
                            Param1 = oTarget.Param1.ToString() + "(" + CsConst.WholeTextsList[1023].sDisplayName + ")";
                            Param2 = oTarget.Param2.ToString() + "(" + CsConst.WholeTextsList[1489].sDisplayName + ")";
                            // Param3 and Param4 are the high and low bytes of a time in seconds:
                            // Param3 1 and Param4 44 give 256 + 44 = 300, which GetStringFromTime
                            // formats with ":" separators.
                            int totalSecond = oTarget.Param3 * 256 + oTarget.Param4;
                            Param3 = HDLPF.GetStringFromTime(totalSecond, ":") + "(" + CsConst.WholeTextsList[1311].sDisplayName + ")";

                        }

                        // Column order is ID, subnet, device, type, then Param1 to Param4, the
                        // order GetTargetDataFromView reads back by column index.
                        object[] aryRow = new object[] {ID, oTarget.SubnetID.ToString(), oTarget.DeviceID.ToString(),Type, Param1,Param2
                                                                    ,Param3,Param4};
                        myTagetsView.dgvTarget.Rows.Add(aryRow);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs btnRead_Click and swallows any exception it throws.
        /// </summary>
        private void BackGroundReadTargets()
        {
            try
            {
                btnRead_Click(null, null);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Converts one grid row back to bytes: [0] target ID, [1] control type, [2] subnet, [3]
        /// device, [4..7] parameters, and for a ColorDLP or EnviroPanel [8] the page. Any
        /// conversion failure, such as an empty cell, text that is not a number or a value over
        /// 255, returns null; UpdateBuffer skips null rows, while btnSave_Click queues the result
        /// as it comes.
        /// </summary>
        private byte[] GetTargetDataFromView(int rowIndex)
        {
            try
            {
                byte[] tmparay = new byte[9];
                // A Panel gets eight bytes because it has no page byte; the page write further
                // down is skipped for it.
                if (oPanel != null) tmparay = new byte[8];
                string tmpID = myTagetsView.dgvTarget[0, rowIndex].Value.ToString();

                // For music the ID is found by matching the cell text against the INI labels that
                // ShowMusicUVTargets and showUVInfo show for IDs 0..11; text matching none of them
                // leaves byte 0 at 0.
                if (Type == 1)
                {
                    if (tmpID == CsConst.mstrINIDefault.IniReadValue("Public", "00160", ""))
                    {
                        tmparay[0] = 0;
                    }
                    else if (tmpID == CsConst.mstrINIDefault.IniReadValue("Public", "00161", ""))
                    {
                        tmparay[0] = 1;
                    }
                    else if (tmpID == CsConst.mstrINIDefault.IniReadValue("Public", "00162", ""))
                    {
                        tmparay[0] = 2;
                    }
                    else if (tmpID == CsConst.mstrINIDefault.IniReadValue("Public", "00163", ""))
                    {
                        tmparay[0] = 3;
                    }
                    else if (tmpID == CsConst.mstrINIDefault.IniReadValue("Public", "00164", ""))
                    {
                        tmparay[0] = 4;
                    }
                    else if (tmpID == CsConst.mstrINIDefault.IniReadValue("Public", "00165", ""))
                    {
                        tmparay[0] = 5;
                    }
                    else if (tmpID == CsConst.mstrINIDefault.IniReadValue("Public", "00166", ""))
                    {
                        tmparay[0] = 6;
                    }
                    else if (tmpID == CsConst.mstrINIDefault.IniReadValue("Public", "00167", ""))
                    {
                        tmparay[0] = 7;
                    }
                    else if (tmpID == CsConst.mstrINIDefault.IniReadValue("Public", "00168", ""))
                    {
                        tmparay[0] = 8;
                    }
                    else if (tmpID == CsConst.mstrINIDefault.IniReadValue("Public", "00169", ""))
                    {
                        tmparay[0] = 9;
                    }
                    else if (tmpID == CsConst.mstrINIDefault.IniReadValue("Public", "00170", ""))
                    {
                        tmparay[0] = 10;
                    }
                    else if (tmpID == CsConst.mstrINIDefault.IniReadValue("Public", "00171", ""))
                    {
                        tmparay[0] = 11;
                    }

                }
                else if (Type == 2)
                {
                    // For heat the ID comes from the row position, not the cell text: bank 0 gives
                    // 100 + row and bank 1 gives 108 + row, so row 2 of bank 1 becomes 110.
                    if (cbHeatType.SelectedIndex == 0)
                        tmparay[0] = Convert.ToByte(100 + rowIndex);
                    else if (cbHeatType.SelectedIndex == 1)
                        tmparay[0] = Convert.ToByte(108 + rowIndex);
                }
                else if (Type == 3)
                {
                    // AC rows become 150, 151 and so on, by row position.
                    tmparay[0] = Convert.ToByte(rowIndex + 150);
                }

                // Both cases give the same page number: the ColorDLP index (index 2 shows "3") and
                // the EnviroPanel leading number minus one ("3-(In Page-2)" gives 2).
                if (oColorDLP != null)
                    tmparay[8] = Convert.ToByte(cbPage.SelectedIndex);
                else if (oEnviroPanel != null)
                    tmparay[8] = Convert.ToByte(Convert.ToInt32(cbPage.Text.Split('-')[0]) - 1);

                // Columns 1 and 2 hold subnet and device as plain numbers, as showUVInfo and
                // ShowMusicUVTargets wrote them.
                tmparay[2] = Convert.ToByte(myTagetsView.dgvTarget[1, rowIndex].Value.ToString());
                tmparay[3] = Convert.ToByte(myTagetsView.dgvTarget[2, rowIndex].Value.ToString());
                // The type text in column 3 is turned back into its numeric code, which then
                // decides below how the parameter cells are parsed.
                tmparay[1] = Convert.ToByte(RENVETOSysPF.getIDFromControlTypeString(myTagetsView.dgvTarget[3, rowIndex].Value.ToString()));


                string param1 = myTagetsView.dgvTarget[4, rowIndex].Value.ToString();
                string param2 = myTagetsView.dgvTarget[5, rowIndex].Value.ToString();
                string param3 = myTagetsView.dgvTarget[6, rowIndex].Value.ToString();

                // "12(label)" becomes "12"; a cell with no "(" is used whole. The fourth parameter
                // column is not read.
                if (param1.Contains("(")) param1 = param1.Split('(')[0].ToString();
                if (param2.Contains("(")) param2 = param2.Split('(')[0].ToString();
                if (param3.Contains("(")) param3 = param3.Split('(')[0].ToString();
                
                // Only types 85, 88 and 89 fill the parameter bytes; for type 0 bytes 4..7 stay 0.
                if (tmparay[1] == 85)
                {
                    tmparay[4] = Convert.ToByte(param1);
                    tmparay[5] = Convert.ToByte(param2);
                }
                else if (tmparay[1] == 88)
                {
                    tmparay[4] = Convert.ToByte(param1);
                    // Param2 is matched against the INI texts 00034 and 00035 and becomes 0 or
                    // 255; text matching neither leaves the byte at 0.
                    if(param2 == CsConst.mstrINIDefault.IniReadValue("public", "00034", ""))
                        tmparay[5] = 0;
                    else if (param2 == CsConst.mstrINIDefault.IniReadValue("public", "00035", ""))
                        tmparay[5] = 255;

                }
                else if (tmparay[1] == 89)
                {
                    tmparay[4] = Convert.ToByte(param1);
                    tmparay[5] = Convert.ToByte(param2);
                    // The time text is turned back into seconds and split into high and low bytes:
                    // 300 gives 300 / 256 = 1 and 300 % 256 = 44, the reverse of the display in
                    // ShowMusicUVTargets.
                    int TotalSend = Convert.ToInt32(HDLPF.GetTimeFromString(param3, ':'));
                    tmparay[6] = Convert.ToByte(TotalSend / 256);
                    tmparay[7] = Convert.ToByte(TotalSend % 256);

                }
                return tmparay;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Static, so every instance of the form shares it; btnRead_Click replaces it with a new
        /// worker on each read in MyEditMode 1.
        /// </summary>
        private static BackgroundWorker SearchDevices = null;

        /// <summary>
        /// Raised on the UI thread that started the worker once the DoWork loop has ended; the rows
        /// received by then are copied into the project model by UpdateBuffer, and any exception is
        /// swallowed.
        /// </summary>
        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                UpdateBuffer();
                setAllControlVisible(false);
                Cursor.Current = Cursors.Default;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the grid back into whichever object the constructor resolved, for the page shown
        /// in cbPage: music and AC lists are rebuilt from the rows, heat rows are written into a
        /// 16-slot array by ID, and a Panel's music array is updated in place. Any exception ends
        /// the copy silently, possibly part way through.
        /// </summary>
        private void UpdateBuffer()
        {
            try
            {
                byte Page = 0;

                if (oColorDLP != null)
                {
                    // The leading number of the page text minus one is the ID looked up in
                    // MyMusic, MyHeat or MyAC; the first entry with that ID is used, and a page
                    // with no such entry is left unchanged.
                    Page = Convert.ToByte(Convert.ToInt32(cbPage.Text.Split('-')[0].ToString()) - 1);

                    if (Type == 1)
                    {
                        EnviroMusic mtmp = null;
                        for (int i = 0; i < oColorDLP.MyMusic.Count; i++)
                        {
                            if (oColorDLP.MyMusic[i].ID == Page)
                            {
                                mtmp = oColorDLP.MyMusic[i];
                                break;
                            }
                        }

                        if (mtmp != null)
                        {
                            // The list is replaced, so stored targets absent from the grid are
                            // dropped, and rows that GetTargetDataFromView cannot convert are
                            // lost.
                            mtmp.Targets = new List<UVCMD.ControlTargets>();

                            for (int j = 0; j < myTagetsView.dgvTarget.RowCount; j++)
                            {
                                byte[] tmparay = GetTargetDataFromView(j);
                                if (tmparay != null)
                                {
                                    UVCMD.ControlTargets ctmp = new UVCMD.ControlTargets();

                                    ctmp.ID = tmparay[0];
                                    ctmp.Type = tmparay[1];
                                    ctmp.SubnetID = tmparay[2];
                                    ctmp.DeviceID = tmparay[3];
                                    ctmp.Param1 = tmparay[4];
                                    ctmp.Param2 = tmparay[5];
                                    ctmp.Param3 = tmparay[6];
                                    ctmp.Param4 = tmparay[7];

                                    mtmp.Targets.Add(ctmp);

                                }
                            }
                        }
                    }
                    else if (Type == 2)
                    {
                        EnviroFH htmp = null;
                        for (int i = 0; i < oColorDLP.MyHeat.Count; i++)
                        {
                            if (oColorDLP.MyHeat[i].ID == Page)
                            {
                                htmp = oColorDLP.MyHeat[i];
                                break;
                            }
                        }

                        if (htmp != null)
                        {
                            // The heat array must have 16 slots, ID 100 at index 0 up to ID 115 at
                            // index 15; an array of any other size is replaced by an empty one.
                            if (htmp.AdvancedCommands == null
                                || htmp.AdvancedCommands.Length != 16)
                                htmp.AdvancedCommands = new UVCMD.ControlTargets[16];

                            for (int i = 0; i < myTagetsView.dgvTarget.RowCount; i++)
                            {
                                byte[] tmparay = GetTargetDataFromView(i);
                                if (tmparay != null)
                                {
                                    // For a ColorDLP a slot that already holds the row's ID is
                                    // emptied first, and the row is then written to the slot for
                                    // its ID, as in the EnviroPanel branch below.
                                    bool isAppendToUVCmd = true;
                                    for(int j = 0; j < htmp.AdvancedCommands.Length; j++)
                                        if (htmp.AdvancedCommands[j] != null)
                                            if (tmparay[0] == htmp.AdvancedCommands[j].ID)
                                            {
                                                htmp.AdvancedCommands[j] = null;
                                                break;
                                            }
                                    if (isAppendToUVCmd)
                                    {
                                        UVCMD.ControlTargets ctmp = new UVCMD.ControlTargets();

                                        ctmp.ID = tmparay[0];
                                        ctmp.Type = tmparay[1];
                                        ctmp.SubnetID = tmparay[2];
                                        ctmp.DeviceID = tmparay[3];
                                        ctmp.Param1 = tmparay[4];
                                        ctmp.Param2 = tmparay[5];
                                        ctmp.Param3 = tmparay[6];
                                        ctmp.Param4 = tmparay[7];

                                        htmp.AdvancedCommands[tmparay[0] - 100] = ctmp;
                                    }

                                }
                            }
                        }
                    }
                    else if (Type == 3)
                    {
                        EnviroAc atmp = null;
                        for (int i = 0; i < oColorDLP.MyAC.Count; i++)
                        {
                            if (oColorDLP.MyAC[i].ID == Page)
                            {
                                atmp = oColorDLP.MyAC[i];
                                break;
                            }
                        }

                        if (atmp != null)
                        {
                            // AC targets are rebuilt from the rows, with IDs 150 upwards in grid
                            // order.
                            atmp.addtionalTarget = new List<UVCMD.ControlTargets>();

                            for (int j = 0; j < myTagetsView.dgvTarget.RowCount; j++)
                            {
                                byte[] tmparay = GetTargetDataFromView(j);
                                if (tmparay == null) continue;

                                UVCMD.ControlTargets ctmp = new UVCMD.ControlTargets();

                                ctmp.ID = tmparay[0];
                                ctmp.Type = tmparay[1];
                                ctmp.SubnetID = tmparay[2];
                                ctmp.DeviceID = tmparay[3];
                                ctmp.Param1 = tmparay[4];
                                ctmp.Param2 = tmparay[5];
                                ctmp.Param3 = tmparay[6];
                                ctmp.Param4 = tmparay[7];

                                atmp.addtionalTarget.Add(ctmp);
                            }
                        }
                    }

                }
                else if (oEnviroPanel != null)
                {
                    // The number before the dash, the icon's position in its range and not the "In
                    // Page" number, selects the ID: "3-(In Page-2)" looks up ID 2.
                    Page = Convert.ToByte(Convert.ToInt32(cbPage.Text.Split('-')[0].ToString()) - 1);
                    if (Type == 1)
                    {
                        EnviroMusic mtmp = null;
                        for (int i = 0; i < oEnviroPanel.MyMusic.Count; i++)
                        {
                            if (oEnviroPanel.MyMusic[i].ID == Page)
                            {
                                mtmp = oEnviroPanel.MyMusic[i];
                                break;
                            }
                        }

                        if (mtmp != null)
                        {
                            // Music targets are replaced wholesale by the grid rows, as in the
                            // ColorDLP branch.
                            mtmp.Targets = new List<UVCMD.ControlTargets>();

                            for (int j = 0; j < myTagetsView.dgvTarget.RowCount; j++)
                            {
                                byte[] tmparay = GetTargetDataFromView(j);
                                if (tmparay != null)
                                {
                                    UVCMD.ControlTargets ctmp = new UVCMD.ControlTargets();

                                    ctmp.ID = tmparay[0];
                                    ctmp.Type = tmparay[1];
                                    ctmp.SubnetID = tmparay[2];
                                    ctmp.DeviceID = tmparay[3];
                                    ctmp.Param1 = tmparay[4];
                                    ctmp.Param2 = tmparay[5];
                                    ctmp.Param3 = tmparay[6];
                                    ctmp.Param4 = tmparay[7];

                                    mtmp.Targets.Add(ctmp);

                                }
                            }
                        }
                    }
                    else if (Type == 2)
                    {
                        EnviroFH htmp = null;
                        for (int i = 0; i < oEnviroPanel.MyHeat.Count; i++)
                        {
                            if (oEnviroPanel.MyHeat[i].ID == Page)
                            {
                                htmp = oEnviroPanel.MyHeat[i];
                                break;
                            }
                        }

                        if (htmp != null)
                        {
                            // As in the ColorDLP branch, a heat array of any size other than 16 is
                            // replaced by an empty 16-slot one.
                            if (htmp.AdvancedCommands == null
                                || htmp.AdvancedCommands.Length != 16)
                                htmp.AdvancedCommands = new UVCMD.ControlTargets[16];

                            for (int i = 0; i < myTagetsView.dgvTarget.RowCount; i++)
                            {

                                byte[] tmparay = GetTargetDataFromView(i);
                                if (tmparay != null)
                                {

                                    UVCMD.ControlTargets ctmp = new UVCMD.ControlTargets();

                                    ctmp.ID = tmparay[0];
                                    ctmp.Type = tmparay[1];
                                    ctmp.SubnetID = tmparay[2];
                                    ctmp.DeviceID = tmparay[3];
                                    ctmp.Param1 = tmparay[4];
                                    ctmp.Param2 = tmparay[5];
                                    ctmp.Param3 = tmparay[6];
                                    ctmp.Param4 = tmparay[7];

                                    // Row 2 of bank 1 has ID 110 and lands in slot 10; only the
                                    // shown bank's slots are rewritten, so saving one bank keeps
                                    // the other bank's eight targets. An ID below 100 would give a
                                    // negative index, throw, and end the copy through the catch.
                                    htmp.AdvancedCommands[tmparay[0] - 100] = ctmp;
                                }
                            }
                        }
                    }
                    else if (Type == 3)
                    {
                        EnviroAc atmp = null;
                        for (int i = 0; i < oEnviroPanel.MyAC.Count; i++)
                        {
                            if (oEnviroPanel.MyAC[i].ID == Page)
                            {
                                atmp = oEnviroPanel.MyAC[i];
                                break;
                            }
                        }

                        if (atmp != null)
                        {
                            // AC targets are replaced by the grid rows in order, as for the
                            // ColorDLP.
                            atmp.addtionalTarget = new List<UVCMD.ControlTargets>();

                            for (int j = 0; j < myTagetsView.dgvTarget.RowCount; j++)
                            {
                                byte[] tmparay = GetTargetDataFromView(j);
                                if (tmparay == null) continue;

                                UVCMD.ControlTargets ctmp = new UVCMD.ControlTargets();

                                ctmp.ID = tmparay[0];
                                ctmp.Type = tmparay[1];
                                ctmp.SubnetID = tmparay[2];
                                ctmp.DeviceID = tmparay[3];
                                ctmp.Param1 = tmparay[4];
                                ctmp.Param2 = tmparay[5];
                                ctmp.Param3 = tmparay[6];
                                ctmp.Param4 = tmparay[7];

                                atmp.addtionalTarget.Add(ctmp);
                            }
                        }
                    }
                }
                else if (oPanel != null)
                {
                    // A Panel is handled for music only; other types change nothing here.
                    if (Type == 1)
                    {
                        UVCMD.ControlTargets[] mytargets = null;

                        if (oPanel is ZalteRo.DLP)
                        {
                            mytargets = (oPanel as ZalteRo.DLP).DLPMusic.KeyTargets;
                        }
                        else
                            mytargets = oPanel.NormalPanelMusic.KeyTargets;


                        // A missing array is created with 14 slots, and empty slots get a new
                        // target whose ID is its slot number, so the loop below can match every
                        // slot by ID; the array is then stored back on the DLP or Panel.
                        if (mytargets == null)
                            mytargets = new UVCMD.ControlTargets[14];
                        for (int i = 0; i < mytargets.Length; i++)
                            if (mytargets[i] == null)
                            {
                                mytargets[i] = new UVCMD.ControlTargets();
                                mytargets[i].ID = (byte)i;
                            }
                        if (oPanel is ZalteRo.DLP)
                            (oPanel as ZalteRo.DLP).DLPMusic.KeyTargets = mytargets;
                        else
                            oPanel.NormalPanelMusic.KeyTargets = mytargets;

                        // For each row the slots are scanned until one holds the row's ID; each
                        // slot scanned before that match also writes the row into mytargets[ID]
                        // directly. Either way slot ID ends up with the row's values when slot i
                        // holds ID i. An ID past the array end throws, and the catch ends the
                        // whole update.
                        for (int j = 0; j < myTagetsView.dgvTarget.RowCount; j++)
                        {

                            byte[] tmparay = GetTargetDataFromView(j);
                            if (tmparay != null)
                            {
                                for (int i = 0; i < mytargets.Length; i++)
                                {
                                    UVCMD.ControlTargets ctmp = new UVCMD.ControlTargets();
                                    
                                    ctmp.Type  = tmparay[1];
                                    ctmp.SubnetID = tmparay[2];
                                    ctmp.DeviceID = tmparay[3];
                                    ctmp.Param1 = tmparay[4];
                                    ctmp.Param2 = tmparay[5];
                                    ctmp.Param3 = tmparay[6];
                                    ctmp.Param4 = tmparay[7];

                                    bool isAppend = true;
                                    if (tmparay[0] == mytargets[i].ID)
                                    {
                                        mytargets[i].Type = ctmp.Type;
                                        mytargets[i].SubnetID = ctmp.SubnetID;
                                        mytargets[i].DeviceID = ctmp.DeviceID;
                                        mytargets[i].Param1 = ctmp.Param1;
                                        mytargets[i].Param2 = ctmp.Param2;
                                        mytargets[i].Param3 = ctmp.Param3;
                                        mytargets[i].Param4 = ctmp.Param4;
                                        isAppend = false;
                                        break;
                                    }

                                    if (isAppend)
                                    {
                                        mytargets[tmparay[0]].ID  = tmparay[0];
                                        mytargets[tmparay[0]].Type  = ctmp.Type;
                                        mytargets[tmparay[0]].SubnetID = ctmp.SubnetID;
                                        mytargets[tmparay[0]].DeviceID = ctmp.DeviceID;
                                        mytargets[tmparay[0]].Param1 = ctmp.Param1;
                                        mytargets[tmparay[0]].Param2 = ctmp.Param2;
                                        mytargets[tmparay[0]].Param3 = ctmp.Param3;
                                        mytargets[tmparay[0]].Param4 = ctmp.Param4;
                                    }
                                }
                            }
                        }

                    }

                }

                // For music, RENVETOSysPF.sysMusicKeyTargetInfo is called with strName and DIndex
                // after the copy, even when no page entry was found; an exception earlier in the
                // method skips it.
                if (Type == 1)
                {
                    RENVETOSysPF.sysMusicKeyTargetInfo(strName, DIndex);
                }
            }
            catch
            {
            }

        }

        private void calculationWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
            }
            catch
            {

            }
        }

        /// <summary>
        /// This runs on the BackgroundWorker thread and drains CsConst.TargetsBuf, which the
        /// download dialog's worker fills meanwhile (each takes the queue under a lock on it). It
        /// polls without waiting until CsConst.isStopDealReadTargets or
        /// CsConst.isEndDealTargetsBackground is set, and only then does RunWorkerCompleted copy
        /// the grid into the project.
        /// </summary>
        private void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                while (!CsConst.isStopDealReadTargets)
                {
                    if (CsConst.isEndDealTargetsBackground)
                    {
                        break;
                    }

                    // Count is tested outside the lock and the dequeue is done under it; an empty
                    // queue makes the loop spin until a flag ends it.
                    if (CsConst.TargetsBuf.Count > 0)
                    {
                        byte[] buf;
                        lock (CsConst.TargetsBuf) buf = CsConst.TargetsBuf.Dequeue();
                        if (buf != null)
                        {
                                // For music, IDs 4..7 are dropped and never reach the grid; the
                                // offline read also leaves these IDs out when it creates ColorDLP
                                // and EnviroPanel defaults.
                                if (Type == 1)
                                {
                                    if (4 <= buf[0] && buf[0] <= 7)
                                    {
                                        continue;
                                    }
                                }

                                // The dequeued buffer goes through showUVInfo, which hands the row
                                // to the UI thread.
                                showUVInfo(buf);
                 
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Signature of ThreadFunction, so that showUVInfo can pass a row to the UI thread through
        /// Control.Invoke.
        /// </summary>
        private delegate void FlushClient(object[] tmp1);


        /// <summary>
        /// Formats one target given as at least eight bytes (ID, type, subnet, device, four
        /// parameters) as a grid row and appends it, directly on the UI thread or through Invoke
        /// from the worker; loadBuffer and the DoWork loop both feed it. Bytes past index 7 are
        /// ignored, and a shorter array throws into the catch, so no row is added.
        /// </summary>
        private void showUVInfo(byte[] arayData)
        {
            try
            {
                string ID = "";


                string sCType = "";
                // The type code becomes its text through the database; SetParams then receives the
                // four parameter strings by reference together with DeviceType and may rewrite
                // them into display form.
                sCType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToInt32(arayData[1]));

                string param1 = "0";
                string param2 = "0";
                string param3 = "0";
                string param4 = "0";

                param1 = arayData[4].ToString();
                param2 = arayData[5].ToString();
                param3 = arayData[6].ToString();
                param4 = arayData[7].ToString();
                RENVETOSysPF.SetParams(ref sCType, ref param1, ref param2, ref param3, ref param4, DeviceType);

                // IDs 0..13 take the same INI labels as ShowMusicUVTargets; heat and AC IDs get
                // the labels below, and any other ID leaves the ID cell empty.
                switch (arayData[0])
                {
                    case 0:
                        ID = CsConst.mstrINIDefault.IniReadValue("Public", "00160", "");
                        break;
                    case 1:
                        ID = CsConst.mstrINIDefault.IniReadValue("Public", "00161", "");
                        break;
                    case 2:
                        ID = CsConst.mstrINIDefault.IniReadValue("Public", "00162", "");
                        break;
                    case 3:
                        ID = CsConst.mstrINIDefault.IniReadValue("Public", "00163", "");
                        break;
                    case 4:
                        ID = CsConst.mstrINIDefault.IniReadValue("Public", "00164", "");
                        break;
                    case 5:
                        ID = CsConst.mstrINIDefault.IniReadValue("Public", "00165", "");
                        break;
                    case 6:
                        ID = CsConst.mstrINIDefault.IniReadValue("Public", "00166", "");
                        break;
                    case 7:
                        ID = CsConst.mstrINIDefault.IniReadValue("Public", "00167", "");
                        break;
                    case 8:
                        ID = CsConst.mstrINIDefault.IniReadValue("Public", "00168", "");
                        break;
                    case 9:
                        ID = CsConst.mstrINIDefault.IniReadValue("Public", "00169", "");
                        break;
                    case 10:
                        ID = CsConst.mstrINIDefault.IniReadValue("Public", "00170", "");
                        break;
                    case 11:
                        ID = CsConst.mstrINIDefault.IniReadValue("Public", "00171", "");
                        break;
                    case 12:
                        ID = CsConst.mstrINIDefault.IniReadValue("Public", "00172", "");
                        break;
                    case 13:
                        ID = CsConst.mstrINIDefault.IniReadValue("Public", "00173", "");
                        break;
                    // The two heat banks share labels: 100..103 and 108..111 use INI text 00034
                    // with suffixes -1 to -4, while 104..107 and 112..115 use 00035, so 110 shows
                    // as the 00034 text followed by "-3".
                    case 100:
                    case 108:
                        ID = CsConst.mstrINIDefault.IniReadValue("public", "00034", "") + "-1";
                        break;
                    case 101:
                    case 109:
                        ID = CsConst.mstrINIDefault.IniReadValue("public", "00034", "") + "-2";
                        break;
                    case 102:
                    case 110:
                        ID = CsConst.mstrINIDefault.IniReadValue("public", "00034", "") + "-3";
                        break;
                    case 103:
                    case 111:
                        ID = CsConst.mstrINIDefault.IniReadValue("public", "00034", "") + "-4";
                        break;
                    case 104:
                    case 112:
                        ID = CsConst.mstrINIDefault.IniReadValue("public", "00035", "") + "-1";
                        break;
                    case 105:
                    case 113:
                        ID = CsConst.mstrINIDefault.IniReadValue("public", "00035", "") + "-2";
                        break;
                    case 106:
                    case 114:
                        ID = CsConst.mstrINIDefault.IniReadValue("public", "00035", "") + "-3";
                        break;
                    case 107:
                    case 115:
                        ID = CsConst.mstrINIDefault.IniReadValue("public", "00035", "") + "-4";
                        break;
                    // AC IDs count from 1: 150 - 149 = 1 gives "1-" before the 00034 text, and 151
                    // gives "2-" before the 00035 text.
                    case 150:
                        ID = (arayData[0] - 149).ToString() + "-" + CsConst.mstrINIDefault.IniReadValue("public", "00034", "");
                        break;

                    case 151:
                        ID = (arayData[0] - 149).ToString() + "-" + CsConst.mstrINIDefault.IniReadValue("public", "00035", "");
                        break;

                }

                // Same column order as ShowMusicUVTargets uses, the order GetTargetDataFromView
                // reads back.
                object[] tmp1 = new object[] { 
                    ID, arayData[2].ToString(),
                    arayData[3].ToString(), 
                    sCType,
                    param1,param2,param3,param4
                     };

                // Invoke blocks the worker until the row is added, so rows appear in the order
                // they were dequeued.
                if (myTagetsView.dgvTarget.InvokeRequired)
                {
                    FlushClient fc = new FlushClient(ThreadFunction);
                    myTagetsView.dgvTarget.Invoke(fc, new object[] { tmp1 });
                }
                else
                {
                    myTagetsView.dgvTarget.Rows.Add(tmp1);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the grid's thread through Invoke and appends the prepared row.
        /// </summary>
        private void ThreadFunction(object[] obj)
        {
            myTagetsView.dgvTarget.Rows.Add(obj);
        }





        /// <summary>
        /// Reloads the grid for the newly selected page unless isSetValue marks a change made by
        /// code.
        /// </summary>
        private void cbPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            loadBuffer();
        }

        /// <summary>
        /// Saves the grid rows: MyEditMode 1 queues each row and sends a write request through
        /// BackGroundSaveTargets, while MyEditMode 0 only copies the rows into the model with
        /// UpdateBuffer. An empty grid saves nothing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //save to panel
            if (myTagetsView.dgvTarget.RowCount == 0) return;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    // The end flag is cleared and a fresh queue is filled with one byte array per
                    // row, in grid order; its count goes into the write request built in
                    // BackGroundSaveTargets.
                    CsConst.isEndDealTargetsBackground = false;
                    CsConst.TargetsBuf = new Queue<byte[]>();
                    btnSave.Enabled = false;
                    setAllControlVisible(false);
                    //add targets into CsConst.TargetsBuf
                    for (int i = 0; i < myTagetsView.dgvTarget.RowCount; i++)
                    {
                        // A row that fails to convert comes back as null and is queued as it is,
                        // so the count stays equal to RowCount.
                        byte[] buf = GetTargetDataFromView(i);
                        CsConst.TargetsBuf.Enqueue(buf);
                    }

                    BackGroundSaveTargets();
                }
                else if (CsConst.MyEditMode == 0)
                {
                    UpdateBuffer();
                }
            }
            catch
            {
            }

            // Reached after the modal dialog in BackGroundSaveTargets has closed, since ShowDialog
            // blocks; any exception has been swallowed, and the button is enabled again either
            // way.
            btnSave.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// In MyEditMode 1 builds a single write request, shows the download dialog, and then
        /// copies the grid into the model; in MyEditMode 0 it only does the copy.
        /// </summary>
        private void BackGroundSaveTargets()
        {
            #region download
            if (CsConst.MyEditMode == 1)
            {
                // The request list holds just this one header; the rows themselves are in
                // CsConst.TargetsBuf, filled by btnSave_Click.
                CsConst.MyUPload2DownLists = new List<byte[]>();
                byte[] buf1 = new byte[30];
                buf1[0] = SubnetID;
                buf1[1] = DeviceID;
                // Opcode 6492 is stored high byte first: 6492 / 256 = 25 and 6492 % 256 = 92.
                // DeviceType and DIndex are split the same way, so each must be below 65536 or
                // Convert.ToByte throws.
                int Opcode = 6492;
                buf1[2] = Convert.ToByte(Opcode / 256);
                buf1[3] = Convert.ToByte(Opcode % 256);
                buf1[4] = Convert.ToByte(DeviceType / 256);
                buf1[5] = Convert.ToByte(DeviceType % 256);
                buf1[6] = Convert.ToByte(DIndex / 256);
                buf1[7] = Convert.ToByte(DIndex % 256);
                buf1[8] = 1;//write
                // Byte 9 is the number of queued rows; Convert.ToByte throws when there are more
                // than 255.
                buf1[9] = Convert.ToByte(CsConst.TargetsBuf.Count);//All
                CsConst.MyUPload2DownLists.Add(buf1);
                // Set before the dialog opens; btnRead_Click sets 4 instead, together with its
                // read request.
                CsConst.MyUpload2Down = 5;
                FrmDownloadShow frmDialog = new FrmDownloadShow();
                frmDialog.ShowDialog();
                btnSave.Enabled = true;
                Cursor.Current = Cursors.Default;
                // The model is updated after the dialog closes, whatever happened while it was
                // open.
                UpdateBuffer();
            }
            #endregion

            #region offline

            else if (CsConst.MyEditMode == 0)
            {
                //save data to buffer
                UpdateBuffer();
            }
            #endregion
        }



        /// <summary>
        /// Switching heat bank reloads the grid through the page handler, under the same isSetValue
        /// guard.
        /// </summary>
        private void cbHeatType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            cbPage_SelectedIndexChanged(null,null);
        }

        /// <summary>
        /// Fills the control-type choices once the form is first shown, which happens after Load.
        /// </summary>
        private void FrmUVTargets_Shown(object sender, EventArgs e)
        {
            addUVControlType();
        }


        /// <summary>
        /// Clears the grid and refills it from the model for the current page and type. When the
        /// model has nothing for them it calls btnRead_Click, which reads from the device in
        /// MyEditMode 1, or in MyEditMode 0 creates default targets and calls loadBuffer again.
        /// </summary>
        private void loadBuffer()
        {
            try
            {
                myTagetsView.dgvTarget.Rows.Clear();

                // For a Panel only music is shown, through ShowMusicUVTargets; for other types the
                // grid stays empty.
                if (oPanel != null)
                {
                    if (Type == 1)
                    {
                        if (oPanel is ZalteRo.DLP)
                        {
                            if (((oPanel as ZalteRo.DLP).DLPMusic.KeyTargets != null)
                                && ((oPanel as ZalteRo.DLP).DLPMusic.KeyTargets.Length > 0))
                            {
                                ShowMusicUVTargets();
                            }
                            else
                            {
                                btnRead_Click(null, null);
                            }

                        }
                        else
                        {
                            if ((oPanel.NormalPanelMusic.KeyTargets != null)
                               && (oPanel.NormalPanelMusic.KeyTargets.Length > 0))
                            {
                                ShowMusicUVTargets();
                            }
                            else
                            {
                                btnRead_Click(null, null);
                            }
                        }
                    }

                }
                else if (oEnviroPanel != null)
                {
                    // The page text's leading number minus one is the ID looked up in MyMusic,
                    // MyHeat and MyAC; an empty cbPage.Text makes Convert.ToInt32 throw, and the
                    // catch leaves the grid empty.
                    byte Page = Convert.ToByte(Convert.ToInt32(cbPage.Text.Split('-')[0].ToString()) - 1);
                    if (Type == 1)
                    {
                        EnviroMusic mtmp = null;
                        for (int i = 0; i < oEnviroPanel.MyMusic.Count; i++)
                        {
                            if (oEnviroPanel.MyMusic[i].ID == Page)
                            {
                                mtmp = oEnviroPanel.MyMusic[i];
                                break;
                            }
                        }
                        // Stored targets are shown through showUVInfo in list order; a missing
                        // page entry or an empty list counts as nothing stored and starts a read.
                        if (mtmp != null && mtmp.Targets != null && mtmp.Targets.Count > 0)
                        {
                            for (int i = 0; i < mtmp.Targets.Count; i++)
                            {
                                byte[] tmparay = new byte[8];

                                tmparay[0] = mtmp.Targets[i].ID;
                                tmparay[1] = mtmp.Targets[i].Type;
                                tmparay[2] = mtmp.Targets[i].SubnetID;
                                tmparay[3] = mtmp.Targets[i].DeviceID;
                                tmparay[4] = mtmp.Targets[i].Param1;
                                tmparay[5] = mtmp.Targets[i].Param2;
                                tmparay[6] = mtmp.Targets[i].Param3;
                                tmparay[7] = mtmp.Targets[i].Param4;

                                showUVInfo(tmparay);
                            }
                        }
                        else
                        {
                            btnRead_Click(null, null);
                        }
                    }
                    else if (Type == 2)
                    {
                        EnviroFH htmp = null;
                        for (int i = 0; i < oEnviroPanel.MyHeat.Count; i++)
                        {
                            if (oEnviroPanel.MyHeat[i].ID == Page)
                            {
                                htmp = oEnviroPanel.MyHeat[i];
                                break;
                            }
                        }

                        if (htmp != null && htmp.AdvancedCommands != null)
                        {
                            // Bank 0 counts as stored when there are at least 8 slots and slot 0
                            // holds ID 100; slots 0..7 are then shown, and a null among slots 1..7
                            // throws into the catch, leaving the rows added so far.
                            if (cbHeatType.SelectedIndex == 0)
                            {
                                if (htmp.AdvancedCommands.Length >= 8
                                    && htmp.AdvancedCommands[0] != null && htmp.AdvancedCommands[0].ID == 100)
                                {
                                    for (int i = 0; i < 8; i++)
                                    {
                                        byte[] tmparay = new byte[8];

                                        tmparay[0] = htmp.AdvancedCommands[i].ID;
                                        tmparay[1] = htmp.AdvancedCommands[i].Type;
                                        tmparay[2] = htmp.AdvancedCommands[i].SubnetID;
                                        tmparay[3] = htmp.AdvancedCommands[i].DeviceID;
                                        tmparay[4] = htmp.AdvancedCommands[i].Param1;
                                        tmparay[5] = htmp.AdvancedCommands[i].Param2;
                                        tmparay[6] = htmp.AdvancedCommands[i].Param3;
                                        tmparay[7] = htmp.AdvancedCommands[i].Param4;

                                        showUVInfo(tmparay);
                                    }
                                }
                                else
                                {
                                    btnRead_Click(null, null);
                                }
                            }
                            else if (cbHeatType.SelectedIndex == 1)
                            {
                                // Bank 1 needs at least 16 slots with ID 108 in slot 8; slots 8 up
                                // to the end of the array are shown.
                                if (htmp.AdvancedCommands.Length >= 16 
                                    && htmp.AdvancedCommands[8] != null && htmp.AdvancedCommands[8].ID == 108)
                                {
                                    for (int i = 8; i < htmp.AdvancedCommands.Length; i++)
                                    {
                                        byte[] tmparay = new byte[8];

                                        tmparay[0] = htmp.AdvancedCommands[i].ID;
                                        tmparay[1] = htmp.AdvancedCommands[i].Type;
                                        tmparay[2] = htmp.AdvancedCommands[i].SubnetID;
                                        tmparay[3] = htmp.AdvancedCommands[i].DeviceID;
                                        tmparay[4] = htmp.AdvancedCommands[i].Param1;
                                        tmparay[5] = htmp.AdvancedCommands[i].Param2;
                                        tmparay[6] = htmp.AdvancedCommands[i].Param3;
                                        tmparay[7] = htmp.AdvancedCommands[i].Param4;

                                        showUVInfo(tmparay);
                                    }
                                }
                                else
                                {
                                    btnRead_Click(null, null);
                                }

                            }
                        }
                        else
                        {
                            btnRead_Click(null, null);
                        }
                    }
                    else if (Type == 3)
                    {
                        EnviroAc atmp = null;
                        for (int i = 0; i < oEnviroPanel.MyAC.Count; i++)
                        {
                            if (oEnviroPanel.MyAC[i].ID == Page)
                            {
                                atmp = oEnviroPanel.MyAC[i];
                                break;
                            }
                        }

                        // AC targets are shown in list order; an empty or missing list starts a
                        // read.
                        if (atmp != null && atmp.addtionalTarget != null && atmp.addtionalTarget.Count > 0)
                        {
                            for (int i = 0; i < atmp.addtionalTarget.Count; i++)
                            {
                                byte[] tmparay = new byte[8];

                                tmparay[0] = atmp.addtionalTarget[i].ID;
                                tmparay[1] = atmp.addtionalTarget[i].Type;
                                tmparay[2] = atmp.addtionalTarget[i].SubnetID;
                                tmparay[3] = atmp.addtionalTarget[i].DeviceID;
                                tmparay[4] = atmp.addtionalTarget[i].Param1;
                                tmparay[5] = atmp.addtionalTarget[i].Param2;
                                tmparay[6] = atmp.addtionalTarget[i].Param3;
                                tmparay[7] = atmp.addtionalTarget[i].Param4;

                                showUVInfo(tmparay);
                            }
                        }
                        else
                        {
                            btnRead_Click(null, null);
                        }
                    }
                }
                else if (oColorDLP != null)
                {
                    // Same lookups as the EnviroPanel branch; the ColorDLP page text "1" to "9"
                    // gives IDs 0 to 8.
                    byte Page = Convert.ToByte(Convert.ToInt32(cbPage.Text.Split('-')[0].ToString()) - 1);
                    if (Type == 1)
                    {
                        EnviroMusic mtmp = null;
                        for (int i = 0; i < oColorDLP.MyMusic.Count; i++)
                        {
                            if (oColorDLP.MyMusic[i].ID == Page)
                            {
                                mtmp = oColorDLP.MyMusic[i];
                                break;
                            }
                        }

                        if (mtmp != null && mtmp.Targets != null && mtmp.Targets.Count > 0)
                        {
                            for (int i = 0; i < mtmp.Targets.Count; i++)
                            {
                                byte[] tmparay = new byte[8];

                                tmparay[0] = mtmp.Targets[i].ID;
                                tmparay[1] = mtmp.Targets[i].Type;
                                tmparay[2] = mtmp.Targets[i].SubnetID;
                                tmparay[3] = mtmp.Targets[i].DeviceID;
                                tmparay[4] = mtmp.Targets[i].Param1;
                                tmparay[5] = mtmp.Targets[i].Param2;
                                tmparay[6] = mtmp.Targets[i].Param3;
                                tmparay[7] = mtmp.Targets[i].Param4;

                                showUVInfo(tmparay);
                            }
                        }
                        else
                        {
                            btnRead_Click(null, null);
                        }
                    }
                    else if (Type == 2)
                    {
                        EnviroFH htmp = null;
                        for (int i = 0; i < oColorDLP.MyHeat.Count; i++)
                        {
                            if (oColorDLP.MyHeat[i].ID == Page)
                            {
                                htmp = oColorDLP.MyHeat[i];
                                break;
                            }
                        }

                        if (htmp != null && htmp.AdvancedCommands != null)
                        {
                            if (cbHeatType.SelectedIndex == 0)
                            {
                                if (htmp.AdvancedCommands.Length >= 8
                                    && htmp.AdvancedCommands[0] != null && htmp.AdvancedCommands[0].ID == 100)
                                {
                                    for (int i = 0; i < 8; i++)
                                    {
                                        byte[] tmparay = new byte[8];

                                        tmparay[0] = htmp.AdvancedCommands[i].ID;
                                        tmparay[1] = htmp.AdvancedCommands[i].Type;
                                        tmparay[2] = htmp.AdvancedCommands[i].SubnetID;
                                        tmparay[3] = htmp.AdvancedCommands[i].DeviceID;
                                        tmparay[4] = htmp.AdvancedCommands[i].Param1;
                                        tmparay[5] = htmp.AdvancedCommands[i].Param2;
                                        tmparay[6] = htmp.AdvancedCommands[i].Param3;
                                        tmparay[7] = htmp.AdvancedCommands[i].Param4;

                                        showUVInfo(tmparay);
                                    }
                                }
                                else
                                {
                                    btnRead_Click(null, null);
                                }
                            }
                            else if (cbHeatType.SelectedIndex == 1)
                            {
                                if (htmp.AdvancedCommands.Length >= 16
                                    && htmp.AdvancedCommands[8] != null && htmp.AdvancedCommands[8].ID == 108)
                                {
                                    for (int i = 8; i < htmp.AdvancedCommands.Length; i++)
                                    {
                                        byte[] tmparay = new byte[8];

                                        tmparay[0] = htmp.AdvancedCommands[i].ID;
                                        tmparay[1] = htmp.AdvancedCommands[i].Type;
                                        tmparay[2] = htmp.AdvancedCommands[i].SubnetID;
                                        tmparay[3] = htmp.AdvancedCommands[i].DeviceID;
                                        tmparay[4] = htmp.AdvancedCommands[i].Param1;
                                        tmparay[5] = htmp.AdvancedCommands[i].Param2;
                                        tmparay[6] = htmp.AdvancedCommands[i].Param3;
                                        tmparay[7] = htmp.AdvancedCommands[i].Param4;

                                        showUVInfo(tmparay);
                                    }
                                }
                                else
                                {
                                    btnRead_Click(null, null);
                                }

                            }
                        }
                        else
                        {
                            btnRead_Click(null, null);
                        }
                    }
                    else if (Type == 3)
                    {
                        EnviroAc atmp = null;
                        for (int i = 0; i < oColorDLP.MyAC.Count; i++)
                        {
                            if (oColorDLP.MyAC[i].ID == Page)
                            {
                                atmp = oColorDLP.MyAC[i];
                                break;
                            }
                        }

                        if (atmp != null && atmp.addtionalTarget != null && atmp.addtionalTarget.Count > 0)
                        {
                            for (int i = 0; i < atmp.addtionalTarget.Count; i++)
                            {
                                byte[] tmparay = new byte[8];

                                tmparay[0] = atmp.addtionalTarget[i].ID;
                                tmparay[1] = atmp.addtionalTarget[i].Type;
                                tmparay[2] = atmp.addtionalTarget[i].SubnetID;
                                tmparay[3] = atmp.addtionalTarget[i].DeviceID;
                                tmparay[4] = atmp.addtionalTarget[i].Param1;
                                tmparay[5] = atmp.addtionalTarget[i].Param2;
                                tmparay[6] = atmp.addtionalTarget[i].Param3;
                                tmparay[7] = atmp.addtionalTarget[i].Param4;

                                showUVInfo(tmparay);
                            }
                        }
                        else
                        {
                            btnRead_Click(null, null);
                        }
                    }
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Reads targets for the current page and type: MyEditMode 1 starts the worker and opens
        /// FrmDownloadShow with a read request, while MyEditMode 0 makes sure default entries exist
        /// in the model and reloads the grid from them.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode == 1)
            {
                // Both flags are cleared and a new queue is set before the worker starts, because
                // DoWork tests them in its loop; a flag left set from an earlier run would end the
                // new loop at once.
                CsConst.isStopDealReadTargets = false;
                CsConst.isEndDealTargetsBackground = false;

                CsConst.TargetsBuf = new Queue<byte[]>();

                // The grid is cleared so that only rows from this read appear.
                myTagetsView.dgvTarget.Rows.Clear();
                setAllControlVisible(false);

                // A page must be selected because the request below takes its page byte from
                // cbPage.
                if (cbPage.Items.Count > 0 && cbPage.SelectedIndex < 0) cbPage.SelectedIndex = 0;

                //add background thread to read do...

                SearchDevices = new BackgroundWorker();
                // The worker is created for each read and started before the dialog opens, so it
                // is already draining the queue while the dialog runs.
                SearchDevices.DoWork += new DoWorkEventHandler(calculationWorker_DoWork);
                SearchDevices.ProgressChanged += new ProgressChangedEventHandler(calculationWorker_ProgressChanged);
                SearchDevices.WorkerReportsProgress = true;
                SearchDevices.WorkerSupportsCancellation = true;
                SearchDevices.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted);
                SearchDevices.RunWorkerAsync();

                Cursor.Current = Cursors.Default;

                CsConst.MyUPload2DownLists = new List<byte[]>();
                byte[] buf1 = new byte[30];
                buf1[0] = SubnetID;
                buf1[1] = DeviceID;
                // 6490 splits into 25 and 90; the rest of the header is laid out as in
                // BackGroundSaveTargets, except that bytes 8 and 9 here hold the first and last
                // target ID to read.
                int Opcode = 6490;
                buf1[2] = Convert.ToByte(Opcode / 256);
                buf1[3] = Convert.ToByte(Opcode % 256);
                buf1[4] = Convert.ToByte(DeviceType / 256);
                buf1[5] = Convert.ToByte(DeviceType % 256);
                buf1[6] = Convert.ToByte(DIndex / 256);
                buf1[7] = Convert.ToByte(DIndex % 256);
                buf1[8] = 0;//start
                buf1[9] = 0;//All
                // Inclusive ID ranges: music 0..11, heat bank 0 100..107 or bank 1 108..115, AC
                // 150..151; other types send 0..0.
                if (Type == 1)
                {
                    buf1[8] = 0;//start
                    buf1[9] = 11;//All
                }
                else if (Type == 2)
                {
                    if (cbHeatType.SelectedIndex == 0)
                    {
                        buf1[8] = 100;//start
                        buf1[9] = 107;//All
                    }
                    else if (cbHeatType.SelectedIndex == 1)
                    {
                        buf1[8] = 108;//start
                        buf1[9] = 115;//All
                    }
                }
                else if (Type == 3)
                {
                    buf1[8] = 150;//start
                    buf1[9] = 151;//All
                }

                buf1[10] = 27;
                buf1[11] = 1;// 1: hope to get reply
                buf1[13] = 1;

                // Byte 14 carries the page number, computed as in GetTargetDataFromView; for a
                // Panel it stays 0.
                if (oColorDLP != null)
                    buf1[14] = Convert.ToByte(cbPage.SelectedIndex);
                else if (oEnviroPanel != null)
                    buf1[14] = Convert.ToByte(Convert.ToInt32(cbPage.Text.Split('-')[0].ToString()) - 1);
                CsConst.MyUPload2DownLists.Add(buf1);
                // Set before the dialog opens; the save request uses 5 instead.
                CsConst.MyUpload2Down = 4;
                FrmDownloadShow frmDialog = new FrmDownloadShow();
                // ShowDialog blocks here, and the grid fills from the worker while the dialog is
                // open.
                frmDialog.ShowDialog();


            }
            #region offline
            else if (CsConst.MyEditMode == 0)
            {
                if (oColorDLP != null)
                {
                    // In MyEditMode 0 the page is taken from the page text, as in loadBuffer.
                    byte Page = Convert.ToByte(Convert.ToInt32(cbPage.Text.Split('-')[0].ToString()) - 1);
                    if (Type == 1)
                    {
                        EnviroMusic mtmp = null;
                        for (int i = 0; i < oColorDLP.MyMusic.Count; i++)
                        {
                            if (oColorDLP.MyMusic[i].ID == Page)
                            {
                                mtmp = oColorDLP.MyMusic[i];
                                break;
                            }
                        }

                        if (mtmp != null)
                        {
                            if (mtmp.Targets == null)
                                mtmp.Targets = new List<UVCMD.ControlTargets>();

                            // Music defaults: IDs 0..3 and 8..11, eight in all, are added with
                            // zeroed fields unless an entry with that ID already exists; 4..7 are
                            // left out, matching the IDs the DoWork loop drops.
                            for (byte i = 0; i <= 11; i++)
                            {
                                bool isCreate = true;
                                if (4 <= i && i <= 7)
                                {
                                    continue;
                                }

                                for (int j = 0; j < mtmp.Targets.Count; j++)
                                {
                                    if (mtmp.Targets[j].ID == i)
                                    {
                                        isCreate = false;
                                        break;
                                    }
                                }

                                if (isCreate)
                                {
                                    UVCMD.ControlTargets ctmp = new UVCMD.ControlTargets();
                                    ctmp.ID = i;
                                    ctmp.Type = 0;
                                    ctmp.SubnetID = 0;
                                    ctmp.DeviceID = 0;
                                    ctmp.Param1 = 0;
                                    ctmp.Param2 = 0;
                                    ctmp.Param3 = 0;
                                    ctmp.Param4 = 0;

                                    mtmp.Targets.Add(ctmp);
                                }
                            }
                        }
                    }
                    else if (Type == 2)
                    {
                        EnviroFH htmp = null;
                        for (int i = 0; i < oColorDLP.MyHeat.Count; i++)
                        {
                            if (oColorDLP.MyHeat[i].ID == Page)
                            {
                                htmp = oColorDLP.MyHeat[i];
                                break;
                            }
                        }

                        if (htmp != null)
                        {
                            // Heat defaults replace all 16 slots with IDs 100..115 and zeroed
                            // fields, discarding any heat targets stored for this page, while the
                            // music and AC defaults keep existing entries.
                            if (htmp.AdvancedCommands == null
                                || htmp.AdvancedCommands.Length != 16)
                                htmp.AdvancedCommands = new UVCMD.ControlTargets[16];

                            for (byte i = 0; i <= 15; i++)
                            {
                               

                                htmp.AdvancedCommands[i] = new UVCMD.ControlTargets();
                                  htmp.AdvancedCommands[i].ID = (byte)(100 + i);
                                  htmp.AdvancedCommands[i].Type = 0;
                                  htmp.AdvancedCommands[i].SubnetID = 0;
                                  htmp.AdvancedCommands[i].DeviceID = 0;
                                  htmp.AdvancedCommands[i].Param1 = 0;
                                  htmp.AdvancedCommands[i].Param2 = 0;
                                  htmp.AdvancedCommands[i].Param3 = 0;
                                  htmp.AdvancedCommands[i].Param4 = 0;
                                
                            }
                        }
                    }
                    else if (Type == 3)
                    {
                        EnviroAc atmp = null;
                        for (int i = 0; i < oColorDLP.MyAC.Count; i++)
                        {
                            if (oColorDLP.MyAC[i].ID == Page)
                            {
                                atmp = oColorDLP.MyAC[i];
                                break;
                            }
                        }

                        if (atmp != null)
                        {
                            if (atmp.addtionalTarget == null)
                                atmp.addtionalTarget = new List<UVCMD.ControlTargets>();

                            // AC defaults: IDs 150 and 151 are added with zeroed fields unless
                            // they are already present.
                            for (byte i = 150; i < 152; i++)
                            {
                                bool isCreate = true;
                                if (4 <= i && i <= 7)
                                {
                                    continue;
                                }
                                for (int j = 0; j < atmp.addtionalTarget.Count; j++)
                                {
                                    if (atmp.addtionalTarget[j].ID == i)
                                    {
                                        isCreate = false;
                                        break;
                                    }
                                }

                                if (isCreate)
                                {
                                    UVCMD.ControlTargets ctmp = new UVCMD.ControlTargets();
                                    ctmp.ID = i;
                                    ctmp.Type = 0;
                                    ctmp.SubnetID = 0;
                                    ctmp.DeviceID = 0;
                                    ctmp.Param1 = 0;
                                    ctmp.Param2 = 0;
                                    ctmp.Param3 = 0;
                                    ctmp.Param4 = 0;

                                    atmp.addtionalTarget.Add(ctmp);
                                }
                            }
                        }
                    }
                }
                else if (oEnviroPanel != null)
                {
                    // Same page lookup and defaults as the ColorDLP branch above.
                    byte Page = Convert.ToByte(Convert.ToInt32(cbPage.Text.Split('-')[0].ToString()) - 1);
                    if (Type == 1)
                    {
                        EnviroMusic mtmp = null;
                        for (int i = 0; i < oEnviroPanel.MyMusic.Count; i++)
                        {
                            if (oEnviroPanel.MyMusic[i].ID == Page)
                            {
                                mtmp = oEnviroPanel.MyMusic[i];
                                break;
                            }
                        }
                        if (mtmp != null)
                        {
                            if (mtmp.Targets == null)
                                mtmp.Targets = new List<UVCMD.ControlTargets>();

                            // Music defaults for IDs 0..3 and 8..11, kept when an entry with that
                            // ID already exists.
                            for (byte i = 0; i <= 11; i++)
                            {
                                bool isCreate = true;
                                if (4 <= i && i <= 7)
                                {
                                    continue;
                                }

                                for (int j = 0; j < mtmp.Targets.Count; j++)
                                {
                                    if (mtmp.Targets[j].ID == i)
                                    {
                                        isCreate = false;
                                        break;
                                    }
                                }

                                if (isCreate)
                                {
                                    UVCMD.ControlTargets ctmp = new UVCMD.ControlTargets();
                                    ctmp.ID = i;
                                    ctmp.Type = 0;
                                    ctmp.SubnetID = 0;
                                    ctmp.DeviceID = 0;
                                    ctmp.Param1 = 0;
                                    ctmp.Param2 = 0;
                                    ctmp.Param3 = 0;
                                    ctmp.Param4 = 0;

                                    mtmp.Targets.Add(ctmp);
                                }
                            }
                        }
                    }
                    else if (Type == 2)
                    {
                        EnviroFH htmp = null;
                        for (int i = 0; i < oEnviroPanel.MyHeat.Count; i++)
                        {
                            if (oEnviroPanel.MyHeat[i].ID == Page)
                            {
                                htmp = oEnviroPanel.MyHeat[i];
                                break;
                            }
                        }

                        if (htmp != null)
                        {
                            if (htmp.AdvancedCommands == null
                                || htmp.AdvancedCommands.Length != 16)
                                htmp.AdvancedCommands = new UVCMD.ControlTargets[16];

                            // All 16 heat slots are recreated with IDs 100..115 and zeroed fields,
                            // as for the ColorDLP.
                            for (byte i = 0; i <= 15; i++)
                            {
                                htmp.AdvancedCommands[i] = new UVCMD.ControlTargets();
                                htmp.AdvancedCommands[i].ID = (byte)(100 + i);
                                htmp.AdvancedCommands[i].Type = 0;
                                htmp.AdvancedCommands[i].SubnetID = 0;
                                htmp.AdvancedCommands[i].DeviceID = 0;
                                htmp.AdvancedCommands[i].Param1 = 0;
                                htmp.AdvancedCommands[i].Param2 = 0;
                                htmp.AdvancedCommands[i].Param3 = 0;
                                htmp.AdvancedCommands[i].Param4 = 0;
                             
                            }
                        }
                    }
                    else if (Type == 3)
                    {
                        EnviroAc atmp = null;
                        for (int i = 0; i < oEnviroPanel.MyAC.Count; i++)
                        {
                            if (oEnviroPanel.MyAC[i].ID == Page)
                            {
                                atmp = oEnviroPanel.MyAC[i];
                                break;
                            }
                        }

                        if (atmp != null)
                        {
                            if (atmp.addtionalTarget == null)
                                atmp.addtionalTarget = new List<UVCMD.ControlTargets>();

                            // AC defaults for IDs 150 and 151, kept when already present.
                            for (byte i = 150; i < 152; i++)
                            {
                                bool isCreate = true;
                                if (4 <= i && i <= 7)
                                {
                                    continue;
                                }
                                for (int j = 0; j < atmp.addtionalTarget.Count; j++)
                                {
                                    if (atmp.addtionalTarget[j].ID == i)
                                    {
                                        isCreate = false;
                                        break;
                                    }
                                }

                                if (isCreate)
                                {
                                    UVCMD.ControlTargets ctmp = new UVCMD.ControlTargets();
                                    ctmp.ID = i;
                                    ctmp.Type = 0;
                                    ctmp.SubnetID = 0;
                                    ctmp.DeviceID = 0;
                                    ctmp.Param1 = 0;
                                    ctmp.Param2 = 0;
                                    ctmp.Param3 = 0;
                                    ctmp.Param4 = 0;

                                    atmp.addtionalTarget.Add(ctmp);
                                }
                            }
                        }
                    }
                }
                else if (oPanel != null)
                {
                    if (Type == 1)
                    {
                        UVCMD.ControlTargets[] mytargets = null;

                        if (oPanel is ZalteRo.DLP)
                        {
                            mytargets = (oPanel as ZalteRo.DLP).DLPMusic.KeyTargets;
                        }
                        else
                        {
                            mytargets = oPanel.NormalPanelMusic.KeyTargets;
                        }

                        // For a Panel, an array of any size but 14 is replaced by a new 14-slot
                        // one, which drops its stored targets; the array is stored back before the
                        // slots are filled.
                        if (mytargets == null||mytargets.Length!=14)
                            mytargets = new UVCMD.ControlTargets[14];
                        if (oPanel is ZalteRo.DLP)
                            (oPanel as ZalteRo.DLP).DLPMusic.KeyTargets = mytargets;
                        else
                            oPanel.NormalPanelMusic.KeyTargets = mytargets;

                        for (byte j = 0; j < mytargets.Length; j++)
                        {
                            if (mytargets[j] == null)
                                mytargets[j] = new UVCMD.ControlTargets();

                                // Each slot gets its index as ID, so ShowMusicUVTargets labels
                                // slots 0..13 in order.
                                mytargets[j].ID = j;
                                // Slots 4..7 keep their stored fields; all other slots are zeroed.
                                if (4 <= j && j <= 7)
                                {
                                    continue;
                                }

                                mytargets[j].Type = 0;
                                mytargets[j].SubnetID = 0;
                                mytargets[j].DeviceID = 0;
                                mytargets[j].Param1 = 0;
                                mytargets[j].Param2 = 0;
                                mytargets[j].Param3 = 0;
                                mytargets[j].Param4 = 0;
                        }
                    }

                }

                // The grid is reloaded from the defaults just created; for a Panel this goes
                // through ShowMusicUVTargets.
                loadBuffer();

                myTagetsView.setAllControlVisible(false);
            }
            #endregion
        }
    }
}
