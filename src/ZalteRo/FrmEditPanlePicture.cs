/*
 * Runs a WinForms editor for panel pictures. On load it sets up the tabs, fills the combo boxes
 * from the default INI text table, and lists the supported online panels in a device grid. When
 * built with a device index and type, the form works in a single-device OLED mode: it lists only
 * rows whose intDIndex matches that index and hides most tabs and panels. The cbType index picks
 * one of four sizes for the four DIY preview slots. addDaulfIconAndSetupRightSize lays out a 4 by
 * 4 grid of on/off panels for a device type and sets that index itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;

namespace ZalteRo
{
    public partial class FrmEditPanlePicture : Form
    {
        /// <summary>
        /// Index fields kept as form state; both start at zero, so the first entry of the four-slot
        /// and twelve-slot arrays is the default selection.
        /// </summary>
        int SelectedText = 0;
        int ColorSelectedText = 0;
        float myOLEDMoveLeft = 0;
        float myOLEDMoveTop = 0;
        /// <summary>
        /// Four-entry arrays that run in parallel with myString and MyFont, so index k of each
        /// describes the same text slot.
        /// </summary>
        float[] MyMoveLeft = new float[4];
        float[] MyMoveTop = new float[4];
        string[] myString = new string[4];

        /// <summary>
        /// One font per text slot. Load replaces the whole array when iLanguageId is 1, so these
        /// instances only survive for other language ids.
        /// </summary>
        System.Drawing.Font[] MyFont = new System.Drawing.Font[]
        {
            new System.Drawing.Font("Calibri", 12),
            new System.Drawing.Font("Calibri", 12),
            new System.Drawing.Font("Calibri", 12),
            new System.Drawing.Font("Calibri", 12)
        };
        /// <summary>
        /// Twelve-entry parallel arrays, one entry per colour slot, matching the twelve picICon0 to
        /// picICon11 boxes that get AllowDrop during setup.
        /// </summary>
        float[] MyColorMoveLeft = new float[12];
        float[] MyColorMoveTop = new float[12];
        string[] myColorString = new string[12];

        System.Drawing.Font MyColorFont = new System.Drawing.Font("Calibri", 12);
        System.Drawing.Font myOLEDFont = new System.Drawing.Font("Calibri", 12);
        /// <summary>
        /// Starts null. Any code that reads it must handle the state before a bitmap has been
        /// assigned.
        /// </summary>
        System.Drawing.Bitmap myTmpDownload = null;

        int iWidth = 0;
        int iHeight = 0;
        /// <summary>
        /// Set only by the two-argument constructor. It switches Load into OLED mode, which filters
        /// the device grid by DIndexForOLED and reshapes the tabs.
        /// </summary>
        bool isSaveOledPicBuffer = false;
        byte[] arayPosition = new byte[] { 1, 2, 3, 4, 5, 6, 7 };
        /// <summary>
        /// Raised for the whole body of Load and cleared afterwards, so other code can tell when
        /// controls are being filled by code rather than by the user.
        /// </summary>
        bool isRead = false;
        bool bIsPressReadOrUpload = false;

        System.Windows.Forms.PictureBox myOpeningPictrueBox = null;
        Panel SelectedPanel = null;
        FrmPictrueLibrary frmAdd = null;
        float MyColorMoveLeftFZ = 0;
        float MyColorMoveTopFZ = 0;

        Color TextColor = Color.White;
        /// <summary>
        /// Designer container for components that need disposal; it stays null unless the designer
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmEditPanlePicture()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Records the target device before Load runs. Load reads isSaveOledPicBuffer and
        /// DIndexForOLED, so both must be set here and not later.
        /// </summary>
        public FrmEditPanlePicture(int dindex, int devicetype)
        {
            InitializeComponent();
            this.DIndexForOLED = dindex;
            this.SelDeviceTypeForOLED = devicetype;
            isSaveOledPicBuffer = true;
        }

        /// <summary>
        /// Fills the combo boxes and gives each a selection. Any exception, such as a missing named
        /// control making Find(...)[0] throw, silently stops the remaining steps and leaves later
        /// boxes empty.
        /// </summary>
        private void InitialCtrlsAndLoadComboboxWhenFirstEnter()
        {
            try
            {
                cbFreshType.Items.Clear();
                // Keys are built by appending the digit, so i from 0 to 8 reads "02280" through
                // "02288"; a missing key adds an empty item and the count stays nine.
                for (int i = 0; i < 9; i++)
                {
                    cbFreshType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0228" + i.ToString(), ""));
                }
                cbFreshType.SelectedIndex = 0;

                cbKeluger.Items.Clear();
                for (int i = 0; i < 6; i++)
                {
                    cbKeluger.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0263" + i.ToString(), ""));
                }
                cbKeluger.SelectedIndex = 0;


                // Looks each box up by name across nested containers. The first match must exist,
                // otherwise indexing [0] throws and the catch ends the setup.
                for (int i = 0; i <= 11; i++)
                {
                    System.Windows.Forms.PictureBox mypic = (System.Windows.Forms.PictureBox)this.Controls.Find("picICon" + i.ToString(), true)[0];
                    mypic.AllowDrop = true;
                }

                cbType.SelectedIndex = 0;



                cboMenu.Items.Clear();

                // Types in the BJYH list get a single menu entry ("00680"); all other types get
                // seven entries ("00680" to "00686").
                if (EnviroNewDeviceTypeList.EnviroNewPanleBJYHVersionDeviceTypeList.Contains(SelDeviceType))
                {
                    cboMenu.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00680", ""));
                }
                else
                {
                    for (int i = 0; i < 7; i++) cboMenu.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0068" + i.ToString(), ""));
                }
                cboMenu.SelectedIndex = 0;

                cbIcon.Items.Clear();

                for (int i = 0; i < 10; i++) cbIcon.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0069" + i.ToString(), ""));
                // Types outside the BJYH list get an eleventh icon entry from the PanelControlType
                // section after the ten public entries.
                if (!EnviroNewDeviceTypeList.EnviroNewPanleBJYHVersionDeviceTypeList.Contains(SelDeviceType))
                {
                    cbIcon.Items.Add(CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00022", ""));
                }
                cbIcon.SelectedIndex = 0;
            }
            catch
            { }
        }

        /// <summary>
        /// Builds the form in order: hides or removes tabs, embeds the picture library, fills the
        /// language and icon lists, adjusts fonts, fills the remaining combo boxes, and then lists
        /// the devices.
        /// </summary>
        private void FrmEditPanlePicture_Load(object sender, EventArgs e)
        {
            try
            { 

                // In this mode the edit panel fills the form and seven tabs are removed. The OLED
                // branch further down may remove the same pages again.
                if (CsConst.isEltavik)
                {

                    pnlOther.Visible = false;


                    pnlEdit.Dock = DockStyle.Fill;
                    tabControl1.TabPages.Remove(tabBtn);
                    tabControl1.TabPages.Remove(tabHeat);
                    tabControl1.TabPages.Remove(tabColor);
                    tabControl1.TabPages.Remove(TabList);
                    tabControl1.TabPages.Remove(tabPicture3);
                    tabControl1.TabPages.Remove(tabFresh);
                    tabControl1.TabPages.Remove(tabkeluger);


                }
                isRead = true;
                // Hosts the library form as a child control: TopLevel must be false before it can
                // be added to pnLibrary and docked.
                frmAdd = new FrmPictrueLibrary();
                frmAdd.TopLevel = false;
                frmAdd.SendToBack();
                pnLibrary.Controls.Add(frmAdd);
                frmAdd.Dock = DockStyle.Fill;
                frmAdd.Show();
                cbFzIcon.Items.Clear(); 
                cbLanguage.Items.Clear();
                for (int i = 0; i < 3; i++)
                {
                    cbLanguage.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0281" + i.ToString(), ""));
                 }
                // The key is "028" followed by 20+i, so i=0 gives "02820" and i=12 gives "02832",
                // for thirteen items.
                for (int i = 0; i < 13; i++)
                {
                    cbFzIcon.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "028" + (20 + i).ToString(), ""));
                }
                cbFzIcon.SelectedIndex = 0;
                
                cbLanguage.SelectedIndex = 0; 
                // For language id 1, every font is switched to a new family at the same size, and
                // the three size spinners are reset to 12 to match.
                if (CsConst.iLanguageId == 1)
                {
                    MyFont = new System.Drawing.Font[]
                    {
                        new System.Drawing.Font("Simsun", 12),
                        new System.Drawing.Font("Simsun", 12),
                        new System.Drawing.Font("Simsun", 12),
                        new System.Drawing.Font("Simsun", 12)
                    };
                    MyColorFont = new System.Drawing.Font("Simsun", 12);
                    myOLEDFont = new System.Drawing.Font("Simsun", 12);
                    this.numColor.Value = 12;
                    this.numValue.Value = 12;
                    this.numFresh.Value = 12;

                } 

                dgvDevice.Rows.Clear(); 
                InitialCtrlsAndLoadComboboxWhenFirstEnter();
                // Lists an online device only if its type is in one of the five panel type lists;
                // any other type is skipped.
                if (CsConst.myOnlines != null && CsConst.myOnlines.Count > 0)
                {  
                    for (int i = 0; i < CsConst.myOnlines.Count; i++)
                    {  
                        if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(CsConst.myOnlines[i].DeviceType) ||
                           EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(CsConst.myOnlines[i].DeviceType) ||
                           EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(CsConst.myOnlines[i].DeviceType) ||
                           NormalPanelDeviceTypeList.WirelessSimpleFloorHeatingDeviceTypeList.Contains(CsConst.myOnlines[i].DeviceType) || 
                           NormalPanelDeviceTypeList.minWirelessOLEDDeviceType.Contains(CsConst.myOnlines[i].DeviceType)
                            )
                        {
                            bool b = true;
                            // In OLED mode b is true only for the device whose intDIndex equals
                            // DIndexForOLED, so at most the rows with that index are added.
                            if (isSaveOledPicBuffer)
                            {
                                if (CsConst.myOnlines[i].intDIndex == DIndexForOLED)
                                {
                                    b = true;
                                }
                                else
                                {
                                    b = false;
                                }
                            }
                            if (b)
                            {
                                // Only element [1] of the returned pair, the model text, goes into
                                // the row.
                                string[] temp = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(CsConst.myOnlines[i].DeviceType);
                                string type = temp[0];
                                string Model = temp[1];
                                // Row cells are: an unchecked flag, subnet, device id, the second
                                // backslash-separated part of DevName, model, two empty cells,
                                // device type and intDIndex. A DevName without a backslash makes
                                // [1] throw, and the catch then ends the rest of Load.
                                object[] o = { false, CsConst.myOnlines[i].bytSub.ToString(), CsConst.myOnlines[i].bytDev.ToString(), CsConst.myOnlines[i].DevName.Split(new char[] { '\\' })[1].ToString(), Model, "", "", CsConst.myOnlines[i].DeviceType.ToString(), CsConst.myOnlines[i].intDIndex.ToString() };
                                dgvDevice.Rows.Add(o);

                            }




                        }
                    }
                }





              


                // OLED mode keeps only the icon tab, adding it back if it is absent, and hides the
                // other panel and view areas.
                if (isSaveOledPicBuffer)
                {
                   

                    pnlOther.Visible = false;
                    pnlView.Visible = false;
                    tabControl1.TabPages.Remove(tabBtn);
                    tabControl1.TabPages.Remove(tabHeat);
                    tabControl1.TabPages.Remove(tabColor);
                    tabControl1.TabPages.Remove(TabList);
                    tabControl1.TabPages.Remove(tabPicture3);
                    tabControl1.TabPages.Remove(tabFresh);
                    tabControl1.TabPages.Remove(tabkeluger);
                    if (!tabControl1.TabPages.Contains(tabIcon))
                    {
                        tabControl1.TabPages.Add(tabIcon);
                    }
                    pnlOLED2.Visible = false;
                    pnlOLED4.Visible = false;
                    pnlOLED6.Visible = false;
                    // Extra OLED panels depend on the type lists. For example, a type in both
                    // lists shows pnlOLED2, pnlOLED4 and pnlOLED6, while a type in neither shows
                    // none of them.
                    if (NormalPanelDeviceTypeList.minNewOLEDDeviceType.Contains(SelDeviceType))
                    {
                        pnlOLED2.Visible = true;
                        pnlOLED4.Visible = true;
                    }
                    if (NormalPanelDeviceTypeList.mintNewOLEDWithFHPictureDeviceType.Contains(SelDeviceType))
                    {
                        pnlOLED6.Visible = true;
                    }
                }
            }
            catch
            { }
            // Runs after the catch, so the flag is cleared even when an exception in Load was
            // swallowed.
            isRead = false;

        }

        /// <summary>
        /// Resizes and repositions the four DIY slots (panel, text box and temp picture) for the
        /// chosen layout. It clears their text and loads the matching blank bitmap into both
        /// picture boxes.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtDIY1.Text = "";
            txtDIY2.Text = "";
            txtDIY3.Text = "";
            txtDIY4.Text = "";
            btnMiddle.Visible = false;
            // Slots are found by name, so pnlDIY1 to 4, txtDIY1 to 4, picDIYTmp1 to 4 and picDIY1
            // to 4 must all exist, or [0] throws; no exception is caught in this handler.
            for (int i = 1; i <= 4; i++)
            {
                System.Windows.Forms.Panel mypnl = (System.Windows.Forms.Panel)this.Controls.Find("pnlDIY" + i.ToString(), true)[0];
                System.Windows.Forms.TextBox mytxt = (System.Windows.Forms.TextBox)this.Controls.Find("txtDIY" + i.ToString(), true)[0];
                System.Windows.Forms.PictureBox mypngTmp = (System.Windows.Forms.PictureBox)this.Controls.Find("picDIYTmp" + i.ToString(), true)[0];
                System.Windows.Forms.PictureBox mypng = (System.Windows.Forms.PictureBox)this.Controls.Find("picDIY" + i.ToString(), true)[0];
                // Index 0 is 40 by 32 and index 1 is 80 by 32; index 2 is 40 by 48 and index 3 is
                // 80 by 48. btnMiddle is visible only for the two 80-wide layouts.
                if (cbType.SelectedIndex == 0)
                {
                    mypnl.Width = 40;
                    mypnl.Height = 32;
                    mytxt.Width = 40;
                    mytxt.Height = 32;
                    mypngTmp.Width = 40;
                    mypngTmp.Height = 32;

                    if (i == 1)
                    {
                        mypnl.Top = 43;
                        mytxt.Top = 43;
                        mypngTmp.Top = 43;
                    }
                    else
                    {
                        // Slots are stacked from a top of 43 with no gap. For example, with height
                        // 32, slot 4 sits at 43+32*3=139; the i==1 branch gives the same 43 as
                        // this formula.
                        mypnl.Top = 43 + 32 * (i - 1);
                        mytxt.Top = 43 + 32 * (i - 1);
                        mypngTmp.Top = 43 + 32 * (i - 1);
                    }
                    // Image.FromFile throws if the bitmap is missing under the startup folder.
                    // Only picDIYTmp is resized; picDIY just receives the image.
                    mypngTmp.Image = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "\\Icon\\DLP\\Empty1.bmp");
                    mypng.Image = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "\\Icon\\DLP\\Empty1.bmp");

                }
                else if (cbType.SelectedIndex == 1)
                {
                    btnMiddle.Visible = true;

                    mypnl.Width = 80;
                    mypnl.Height = 32;
                    mytxt.Width = 80;
                    mytxt.Height = 32;
                    mypngTmp.Width = 80;
                    mypngTmp.Height = 32;
                    if (i == 1)
                    {
                        mypnl.Top = 43;
                        mytxt.Top = 43;
                        mypngTmp.Top = 43;
                    }
                    else
                    {
                        mypnl.Top = 43 + 32 * (i - 1);
                        mytxt.Top = 43 + 32 * (i - 1);
                        mypngTmp.Top = 43 + 32 * (i - 1);
                    }
                    mypngTmp.Image = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "\\Icon\\DLP\\Empty2.bmp");
                    mypng.Image = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "\\Icon\\DLP\\Empty2.bmp");

                }
                else if (cbType.SelectedIndex == 2)
                {
                    mypnl.Width = 40;
                    mypnl.Height = 48;
                    mytxt.Width = 40;
                    mytxt.Height = 48;
                    mypngTmp.Width = 40;
                    mypngTmp.Height = 48;
                    if (i == 1)
                    {
                        mypnl.Top = 43;
                        mytxt.Top = 43;
                        mypngTmp.Top = 43;
                    }
                    else
                    {
                        // With height 48, slot 3 sits at 43+48*2=139, directly below slot 2 at 91.
                        mypnl.Top = 43 + 48 * (i - 1);
                        mytxt.Top = 43 + 48 * (i - 1);
                        mypngTmp.Top = 43 + 48 * (i - 1);
                    }
                    mypngTmp.Image = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "\\Icon\\DLP\\Empty3.bmp");
                    mypng.Image = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "\\Icon\\DLP\\Empty3.bmp");

                }
                else if (cbType.SelectedIndex == 3)
                {
                    btnMiddle.Visible = true;

                    mypnl.Width = 80;
                    mypnl.Height = 48;
                    mytxt.Width = 80;
                    mytxt.Height = 48;
                    mypngTmp.Width = 80;
                    mypngTmp.Height = 48;
                    if (i == 1)
                    {
                        mypnl.Top = 43;
                        mytxt.Top = 43;
                        mypngTmp.Top = 43;
                    }
                    else
                    {
                        mypnl.Top = 43 + 48 * (i - 1);
                        mytxt.Top = 43 + 48 * (i - 1);
                        mypngTmp.Top = 43 + 48 * (i - 1);
                    }
                    mypngTmp.Image = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "\\Icon\\DLP\\Empty4.bmp");
                    mypng.Image = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + "\\Icon\\DLP\\Empty4.bmp");

                }
            }
        }

        /// <summary>
        /// Sets cbType for the device type and sizes the sixteen on/off panels named pnl{i}OFF{j}
        /// and pnl{i}ON{j}. The pag picture boxes are looked up too, so all thirty-two named
        /// controls must exist or Find(...)[0] throws.
        /// </summary>
        private void addDaulfIconAndSetupRightSize(int deivcetype)
        {
            // Types outside RENVETO3PLCDDLP take their height from the colour list: 48 with cbType
            // 2, or 32 with cbType 0. All of them are 80 wide.
            if (!DLPPanelDeviceTypeList.RENVETO3PLCDDLP.Contains(deivcetype))
            {

                for (int i = 1; i <= 4; i++)
                {
                    for (int j = 1; j <= 4; j++)
                    {
                        System.Windows.Forms.PictureBox myOff = (System.Windows.Forms.PictureBox)this.Controls.Find("pag" + i.ToString() + "OFF" + j.ToString(), true)[0];
                        System.Windows.Forms.PictureBox myOn = (System.Windows.Forms.PictureBox)this.Controls.Find("pag" + i.ToString() + "ON" + j.ToString(), true)[0];
                        System.Windows.Forms.Panel mypnlOff = (System.Windows.Forms.Panel)this.Controls.Find("pnl" + i.ToString() + "OFF" + j.ToString(), true)[0];
                        System.Windows.Forms.Panel mypnlOn = (System.Windows.Forms.Panel)this.Controls.Find("pnl" + i.ToString() + "ON" + j.ToString(), true)[0];
                        mypnlOff.Width = 80;
                        mypnlOn.Width = 80;
                        mypnlOff.Visible = true;
                        mypnlOn.Visible = true;
                        if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(deivcetype))
                        {
                            // Setting SelectedIndex raises SelectedIndexChanged only when the
                            // value changes, so the first pass can rebuild the DIY slots and later
                            // passes with the same value do not.
                            cbType.SelectedIndex = 2;

                            mypnlOff.Height = 48;
                            mypnlOn.Height = 48;

                        }
                        else
                        {
                            cbType.SelectedIndex = 0;
                            mypnlOff.Height = 32;
                            mypnlOn.Height = 32;
                        }
                        if (j >= 5)
                        {
                            mypnlOff.Top = 25 + ((j - 5)) * mypnlOff.Height;
                            mypnlOn.Top = 25 + ((j - 5)) * mypnlOn.Height;
                        }
                        else
                        {
                            // Rows are stacked from 25 by the panel's own height. For example,
                            // height 48 and j=4 give 25+48*3=169, and height 32 gives 121.
                            mypnlOff.Top = 25 + ((j - 1)) * mypnlOff.Height;
                            mypnlOn.Top = 25 + ((j - 1)) * mypnlOn.Height;
                        }
                    }
                }
            }
            else
            {
                // Panels in RENVETO3PLCDDLP always get the 80 by 32 layout in cbType index 1,
                // whatever else their type says, and the 4 by 4 grid of on/off panels is sized to
                // match.
                cbType.SelectedIndex = 1;
                for (int i = 1; i <= 4; i++)
                {
                    for (int j = 1; j <= 4; j++)
                    {
                        System.Windows.Forms.PictureBox myOff = (System.Windows.Forms.PictureBox)this.Controls.Find("pag" + i.ToString() + "OFF" + j.ToString(), true)[0];
                        System.Windows.Forms.PictureBox myOn = (System.Windows.Forms.PictureBox)this.Controls.Find("pag" + i.ToString() + "ON" + j.ToString(), true)[0];
                        System.Windows.Forms.Panel mypnlOff = (System.Windows.Forms.Panel)this.Controls.Find("pnl" + i.ToString() + "OFF" + j.ToString(), true)[0];
                        System.Windows.Forms.Panel mypnlOn = (System.Windows.Forms.Panel)this.Controls.Find("pnl" + i.ToString() + "ON" + j.ToString(), true)[0];
                        mypnlOff.Width = 80;
                        mypnlOff.Height = 32;
                        mypnlOn.Width = 80;
                        mypnlOn.Height = 32;
                        // Same stacking with a fixed height of 32: j=1 through 4 give tops of 25,
                        // 57, 89 and 121.
                        mypnlOff.Top = 25 + ((j - 1)) * mypnlOff.Height;
                        mypnlOn.Top = 25 + ((j - 1)) * mypnlOn.Height;
                    }
                }
            }
        }
    }
}
