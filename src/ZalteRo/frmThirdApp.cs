/*
 * A Windows Forms window that lays out a project's rooms and scenes and hosts extra editor
 * controls inside two grids. The constructor with arguments stores the project name, sets the
 * window captions and picks one of two data folders. iLifeTest_Load fills the toolbar combo boxes
 * with number ranges and creates hidden pickers inside dgvCMD. When a visible picker's selection
 * changes, its handler writes the text into a fixed column of dgvCMD's current row.
 * InitialFormCtrlsTextOrItems adds a second set of editors to dgvListA and wires their events, and
 * iLifeTest_Shown, which runs after Load, switches the visible panel and loads the project
 * information.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using System.Management;

namespace ZalteRo
{
    public partial class frmThirdApp : Form
    {
        #region 控件 - Controls

        private TreeView tvAll;
        private TabControl tabMode;
        private TabPage tabManualMode;
        private GroupBox gbRoomInfo;
        private TextBox txtRoomName;
        private Label lbRoomName;
        private GroupBox gbCMD;
        private GroupBox gbRoomsList;
        private ContextMenuStrip contextMenuStripDelete;
        private ToolStripMenuItem toolStripMenuItemDel;
        private Label lbRoomPicture;
        private PictureBox picRoomPicture;
        private ToolStrip toolStripXiaobai;
        private ToolStripButton toolStripButtonXiaobai;
        private DataGridView dgvCMD;
        private System.Windows.Forms.Panel pnlAddRoomAndAddDevice;
        private Button btnAddRoom;
        private ContextMenuStrip contextMenuStripCopyAndPaste;
        private ToolStripMenuItem copy;
        private ToolStripMenuItem paste;
        private System.Windows.Forms.Panel pnlScenenformation;
        private GroupBox gbDevA;
        private System.Windows.Forms.Panel pnldgvListA;
        private DataGridView dgvListA;
        private System.Windows.Forms.Panel pnlSceneAddSaveNew;
        private TextBox tbTemplates;
        private Label lbName;
        private Button btnUpdateA;
        private Button btnSure;
        private TextBox txtFrm;
        private Label lbTarget;
        private Button btnAddScene;
        private ToolStripSeparator toolStripSeparator;
        private MenuStrip menuStripDevice;
        private ToolStripMenuItem deviceToolStripMenuItem;
        private ToolStripMenuItem dimmerToolStripMenuItem;
        private ToolStripMenuItem relayToolStripMenuItem;
        private ToolStripMenuItem dimmerToolStripMenuItem1;
        private ToolStripMenuItem dimmerToolStripMenuItem2;
        private ToolStripMenuItem dimmerToolStripMenuItem3;
        private ToolStripMenuItem dimmerToolStripMenuItem4;
        private ToolStripMenuItem dimmerToolStripMenuItem6;
        private ToolStripMenuItem dimmerToolStripMenuItem48;
        private ToolStripMenuItem relayToolStripMenuItem3;
        private ToolStripMenuItem relayToolStripMenuItem4;
        private ToolStripMenuItem relayToolStripMenuItem8;
        private ToolStripMenuItem relayToolStripMenuItem12;
        private ToolStripMenuItem relayToolStripMenuItem16;
        private System.Windows.Forms.Panel pnlRoomInfo;
        private System.Windows.Forms.Panel pnlRoomInfoAndDeviceInfo;
        private ToolStripMenuItem airConditionersToolStripMenuItem;
        private DataGridViewTextBoxColumn cl1;
        private DataGridViewTextBoxColumn cl2;
        private DataGridViewTextBoxColumn cl3;
        private DataGridViewTextBoxColumn cl4;
        private DataGridViewTextBoxColumn cl5;
        private DataGridViewTextBoxColumn cl6;
        private DataGridViewTextBoxColumn cl7;
        private DataGridViewTextBoxColumn cl8;
        private ToolStripMenuItem curtainToolStripMenuItem3;
        private ToolStripMenuItem curtainModelToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemcurtainModel2;
        private ToolStripMenuItem toolStripMenuItemcurtainModel4;
        private ToolStripMenuItem curtainTrietexToolStripMenuItem;
        private ToolStripMenuItem curtainRollerToolStripMenuItem;
        private ToolStripMenuItem hVACToolStripMenuItem;
        private ToolStripMenuItem coolmasterToolStripMenuItem;
        private ToolStripMenuItem iRACToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripComboBox tscmbHVACCount;
        private ToolStripMenuItem infraredToolStripMenuItem;
        private ToolStripComboBox tscmbInfraRed;
        private ToolStripMenuItem panelACToolStripMenuItem;
        private ToolStripMenuItem onePortToolStripMenuItem;
        private ToolStripMenuItem onePortWirelessFRToolStripMenuItem;
        private ToolStripMenuItem onePortBusToolStripMenuItem;
        private ToolStripMenuItem electricalControlToolStripMenuItem;
        private System.Windows.Forms.Panel pnlConnetion;
        private Label lbGroupName;
        private TextBox txtGroupName;
        private Label lbProjectName;
        private TextBox txtProjectName;
        private Label lbUserName;
        private TextBox txtUserName;
        private Label lbPassword;
        private TextBox txtPassword;
        private IPAddressNew ipAddressPreferredServer;
        private Label lbPreferredServer;
        private Label lbport1;
        private TextBox txtPort;
        private ToolStripMenuItem MusicStripMenuItem1;
        private ImageList imageListDevice;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem terrestrialHeatToolStripMenuItem;
        private ToolStripMenuItem rCUCurtainToolStripMenuItem;
        private ToolStripMenuItem rcuACToolStripMenuItem;
        private ToolStripComboBox tscPanelAC;
        private ToolStripMenuItem securityToolStripMenuItem;
        private ToolStripMenuItem SecurityArea1;
        private ToolStripMenuItem SecurityArea2;
        private ToolStripMenuItem SecurityArea3;
        private ToolStripMenuItem SecurityArea4;
        private ToolStripMenuItem SecurityArea5;
        private ToolStripMenuItem SecurityArea6;
        private ToolStripMenuItem SecurityArea7;
        private ToolStripMenuItem SecurityArea8;
        private ToolStripMenuItem tsmSecurityDry;
        private ToolStripComboBox cbSecurityDry;
        private ToolStripMenuItem tsmUV;
        private ToolStripMenuItem universalSwitchToolStripMenuItem;
        private ToolStripComboBox cbUV;
        private ToolStripMenuItem tsmAddModule;
        private ToolStripMenuItem floorHeatingToolStripMenuItem;
        private ToolStripMenuItem floorHeatingPanleToolStripMenuItem;
        private Label lbMac;
        private MaskedTextBox tbMACMan;
        private ToolStripButton tsb1;
        private ToolStripButton tsb2;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem tsmRGB;
        private ToolStripComboBox tsbRGB;
        private TextBox txtNetDeviceID;
        private Label lbDeviceID;
        private TextBox txtNetSubID;
        private Label lbSubnetID;
        private ToolStripMenuItem bridaTorToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem tsmRoomScene;
        private TextBox txtFloor;
        private Label lbFloor;
        private ToolStripMenuItem tsmSpecial;
        private DataGridViewImageColumn Status;
        private DataGridViewTextBoxColumn dgvtxtIndex;
        private DataGridViewTextBoxColumn dgvtxtSub;
        private DataGridViewTextBoxColumn dgvtxtDev;
        private DataGridViewTextBoxColumn dgvtxtChn;
        private DataGridViewTextBoxColumn dgvtxtStatus;
        private DataGridViewTextBoxColumn dgvtxtRemark;
        private DataGridViewCheckBoxColumn dgvchkDisplay;
        private DataGridViewTextBoxColumn clIconType;
        private DataGridViewTextBoxColumn clON;
        private DataGridViewTextBoxColumn clOff;
        private ToolStripComboBox tscRoomScene;
        private ToolStripMenuItem channelCurtainModuleToolStripMenuItem;
        private ToolStripMenuItem channelCurtainModuleToolStripMenuItem1;
        private ToolStripMenuItem channelCurtainModuleToolStripMenuItem2;
        private ToolStripMenuItem tsmBox;
        private ToolStripMenuItem channelDimmerToolStripMenuItem;
        private IContainer components = null;

        #endregion

        #region 定义变量- Definition variable

        List<TreeNode> treenodeList = new List<TreeNode>();
        List<String> sencesName = new List<string>();

        List<String> roomName = new List<string>();

        /// <summary>
        /// Starts null. Only the constructor that takes a project name replaces it with an empty
        /// list, so after the parameterless constructor it stays null.
        /// </summary>
        List<ProjectInformation> myProjectList = null;
        /// <summary>
        /// Passed to RENVETOSysPF.AddControlTypeToControl when the form loads, so it decides which
        /// control types fill cbControlType.
        /// </summary>
        int mywdDevicerType = 58016;
        int iRoomID = -1;
        int iSceneID = -1;
        /// <summary>
        /// These initializers only make the fields non-null before Load. iLifeTest_Load replaces
        /// each of these pickers with a new instance, and that new instance is the one added to
        /// dgvCMD and given an event handler.
        /// </summary>
        SingleChn oChn = new SingleChn();
        ComboBox oRelay = new ComboBox();
        ComboBox oCurtain = new ComboBox();
        ComboBox cbSecurity = new ComboBox();
        ComboBox cbUVActionType = new ComboBox();
        ComboBox cbIconType = new ComboBox();
        ComboBox cbMusicType = new ComboBox();
        RenvetoDevice CurrentDevice = null;
        Boolean isRead = false;
        int bytRoomSceneIndex = 1;

        /// <summary>
        /// Both paths are the startup folder plus a subfolder and a trailing backslash. For
        /// example, a startup folder of C:\App gives "C:\App\iLifeData\". The constructor swaps the
        /// first path for the second when itag is 1.
        /// </summary>
        string sProjectsFilePath = System.Windows.Forms.Application.StartupPath + "\\iLifeData\\";
        string sProjectsFilePathON = System.Windows.Forms.Application.StartupPath + "\\RENVETOOnData\\";
        /// <summary>
        /// Set only by the constructor that takes a project name. It stays null after the
        /// parameterless constructor.
        /// </summary>
        string strProjectName = null;

        /// <summary>
        /// Unlike the dgvCMD pickers, these editors are created once here and never recreated.
        /// InitialFormCtrlsTextOrItems adds them to dgvListA and attaches their handlers.
        /// </summary>
        TextBox txtSub = new TextBox();
        TextBox txtDev = new TextBox();

        ComboBox cbControlType = new ComboBox();
        ComboBox cbbox1 = new ComboBox();
        ComboBox cbbox2 = new ComboBox();
        ComboBox cbbox3 = new ComboBox();
        ComboBox cbbox4 = new ComboBox();
        TextBox txtbox1 = new TextBox();
        TextBox txtbox2 = new TextBox();
        TextBox txtbox3 = new TextBox();
        TextBox txtbox4 = new TextBox();
        TimeText txtSeries = new TimeText(":", false, 0);
        ComboBox cbPanleControl = new ComboBox();
        ComboBox cbAudioControl = new ComboBox();
        UnivasalControl uc1 = new UnivasalControl("0/0", false);
        UnivasalControl uc2 = new UnivasalControl("0/0", false);
        NewIRKeyID ir = new NewIRKeyID("1");
        UVCMD.ControlTargets TempCMD = null;


        public List<UVCMD.ControlTargets> TempCMDGroup = null;
        #endregion

        #region 构造函数 - Public form frmThirdApp()
        /// <summary>
        /// Only builds the designer controls. myProjectList and strProjectName stay null and
        /// sProjectsFilePath keeps the iLifeData folder.
        /// </summary>
        public frmThirdApp()
        {
            InitializeComponent();
        }
        #endregion

        #region 构造函数 - Public form frmThirdApp(string ProjectName, int itag)
        /// <summary>   
        /// public frmThirdApp(string ProjectName, int itag)
        /// </summary>
        /// <param name="ProjectName">工程名称-Project's name</param>  
        /// <param name="itag">******渠道-Channel******</param>   
        public frmThirdApp(string ProjectName, int itag)
        {
            InitializeComponent();

            // Makes sure the project list exists before any later use, because the field
            // initializer leaves it null.
            if (myProjectList == null)
                myProjectList = new List<ProjectInformation>();

            //initial now project's name.
            strProjectName = ProjectName;
            //工程名称-Project's name
            this.Text = ProjectName;

            // The group box caption is the project name, two spaces, and the localized text stored
            // under key "99511" of section "public" in the default INI file. The empty-string
            // argument is passed as the default.
            this.gbRoomsList.Text = ProjectName + "  " + CsConst.mstrINIDefault.IniReadValue("public", "99511", "");
            //是否是HDL-On模式
            if (itag == 1)
                sProjectsFilePath = sProjectsFilePathON;

            // Called last, after the project-specific captions above have been assigned.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        #endregion

        /// <summary>
        /// Runs once when the form loads, before iLifeTest_Shown. The whole body sits in a try with
        /// an empty catch, so an exception at any step silently skips every later step. The pickers
        /// that follow it are then never created or added to dgvCMD, and the toolbar lists after
        /// that point stay empty.
        /// </summary>
        private void iLifeTest_Load(object sender, EventArgs e)
        {
            try
            {
                // Each list is cleared before filling so a second run does not duplicate entries.
                // Both lists get the strings "1" through "99".
                tscRoomScene.Items.Clear();
                tsbRGB.Items.Clear();
                for (int i = 1; i <= 99; i++)
                {
                    tscRoomScene.Items.Add(i.ToString());
                    tsbRGB.Items.Add(i.ToString());
                }

                LoadControlsTextIdListFromXML();
                InitialFormCtrlsTextOrItems();

                #region Add local information to combobox

                tscmbHVACCount.Items.Clear();
                tscmbInfraRed.Items.Clear();
                cbSecurityDry.Items.Clear();
                cbUV.Items.Clear();
                // tscmbHVACCount and tscmbInfraRed hold boxed ints from 1 to 127 and from 1 to 4,
                // and cbSecurityDry holds ints from 1 to 32. cbUV holds the strings "1" to "99".
                // SelectedItem is therefore an int for the first three and a string for cbUV.
                for (int i = 0; i < 127; i++)
                {
                    tscmbHVACCount.Items.Add(i + 1);
                }
                for (int i = 0; i < 4; i++)
                {
                    tscmbInfraRed.Items.Add(i + 1);
                }
                for (int i = 0; i < 32; i++)
                {
                    cbSecurityDry.Items.Add(i + 1);
                }
                for (int i = 0; i < 99; i++)
                {
                    cbUV.Items.Add((i + 1).ToString());
                }
                // Gets three localized entries, keys 02020 to 02022, and is added to dgvCMD's
                // child controls so it can draw over the grid. It is hidden only at the end of
                // this block, after the other pickers.
                cbSecurity = new ComboBox();
                cbSecurity.Items.Clear();
                cbSecurity.DropDownStyle = ComboBoxStyle.DropDownList;
                cbSecurity.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "02020", ""));
                cbSecurity.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "02021", ""));
                cbSecurity.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "02022", ""));
                cbSecurity.SelectedIndexChanged += new EventHandler(cbSecurity_SelectedIndexChanged);
                this.dgvCMD.Controls.Add(cbSecurity);

                // Three localized entries, keys 01631 to 01633. Its handler copies the chosen text
                // into column 5 of dgvCMD's current row.
                cbUVActionType = new ComboBox();
                cbUVActionType.Items.Clear();
                cbUVActionType.DropDownStyle = ComboBoxStyle.DropDownList;
                cbUVActionType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01631", ""));
                cbUVActionType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01632", ""));
                cbUVActionType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01633", ""));
                cbUVActionType.SelectedIndexChanged += new EventHandler(cbUVActionType_SelectedIndexChanged);
                this.dgvCMD.Controls.Add(cbUVActionType);
                cbUVActionType.Visible = false;

                // Four localized entries, keys 01634 to 01637. Its handler writes into column 8 of
                // the current row, not column 5.
                cbIconType = new ComboBox();
                cbIconType.Items.Clear();
                cbIconType.DropDownStyle = ComboBoxStyle.DropDownList;
                cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01634", ""));
                cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01635", ""));
                cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01636", ""));
                cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01637", ""));
                cbIconType.SelectedIndexChanged += new EventHandler(cbIconType_SelectedIndexChanged);
                this.dgvCMD.Controls.Add(cbIconType);
                cbIconType.Visible = false;

                // Filled with the first three CurtainModes entries. Its SelectedIndexChanged event
                // is wired to the method named oCurtain_TextChanged.
                oCurtain = new ComboBox();
                oCurtain.Items.Clear();
                oCurtain.DropDownStyle = ComboBoxStyle.DropDownList;
                oCurtain.Items.Add(CsConst.CurtainModes[0]);
                oCurtain.Items.Add(CsConst.CurtainModes[1]);
                oCurtain.Items.Add(CsConst.CurtainModes[2]);
                oCurtain.SelectedIndexChanged += new EventHandler(oCurtain_TextChanged);
                this.dgvCMD.Controls.Add(oCurtain);
                oCurtain.Visible = false;

                // Two fixed, non-localized entries. Its handler also targets column 5, the same
                // column as cbUVActionType.
                cbMusicType = new ComboBox();
                cbMusicType.Items.Clear();
                cbMusicType.DropDownStyle = ComboBoxStyle.DropDownList;
                cbMusicType.Items.Add("Buspro");
                cbMusicType.Items.Add("casatunes");
                cbMusicType.SelectedIndexChanged += new EventHandler(cbMusicType_SelectedIndexChanged);
                this.dgvCMD.Controls.Add(cbMusicType);
                cbMusicType.Visible = false;


                // Filled with the first two Status entries. Its index change is handled by
                // oRelay_TextChanged.
                oRelay = new ComboBox();
                oRelay.Items.Clear();
                oRelay.DropDownStyle = ComboBoxStyle.DropDownList;
                oRelay.Items.Add(CsConst.Status[0]);
                oRelay.Items.Add(CsConst.Status[1]);
                oRelay.SelectedIndexChanged += new EventHandler(oRelay_TextChanged);
                this.dgvCMD.Controls.Add(oRelay);
                oRelay.Visible = false;

                // A custom control whose own UserControlTextChanged event is used instead of a
                // SelectedIndexChanged event. Like the combo boxes, it is hosted in dgvCMD and
                // starts hidden.
                oChn = new SingleChn();
                oChn.UserControlTextChanged += new SingleChn.TextChangedEventHandler(oChn_TextChanged);
                this.dgvCMD.Controls.Add(oChn);
                oChn.Visible = false;

                // From here on, every picker created above is hidden until other code shows it
                // over a cell.
                cbSecurity.Visible = false;

                #endregion
            }
            catch { }
        }

        /// <summary>
        /// Copies the chosen text into column 5 of dgvCMD's current row. The DataGridView indexer
        /// takes the column first, so choosing "casatunes" while row 2 is current sets dgvCMD[5, 2]
        /// to "casatunes". The Visible check means selections made while the picker is hidden are
        /// not written. A null CurrentRow throws inside the try, and the empty catch drops it.
        /// </summary>
        private void cbMusicType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbMusicType.Visible)
                {
                    string txt = this.cbMusicType.Text;
                    dgvCMD[5, dgvCMD.CurrentRow.Index].Value = txt;
                }
            }
            catch { }
        }
        /// <summary>
        /// Same pattern as the music picker, but the text goes to column 8. For example, a choice
        /// while row 0 is current sets dgvCMD[8, 0]. The write happens only while the picker is
        /// visible.
        /// </summary>
        private void cbIconType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbIconType.Visible)
                {
                    string txt = this.cbIconType.Text;
                    dgvCMD[8, dgvCMD.CurrentRow.Index].Value = txt;
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes to column 5, the same cell the music picker uses. Whichever of the two is visible
        /// when its selection changes sets the value.
        /// </summary>
        private void cbUVActionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbUVActionType.Visible)
                {
                    string txt = this.cbUVActionType.Text;
                    dgvCMD[5, dgvCMD.CurrentRow.Index].Value = txt;
                }
            }
            catch { }
        }

        /// <summary>
        /// Fills and configures the editors hosted in dgvListA, then attaches their handlers. It
        /// has no try of its own, but it is called inside iLifeTest_Load's try, so an exception
        /// here stops the rest of Load.
        /// </summary>
        private void InitialFormCtrlsTextOrItems()
        {
            #region InitialFormCtrlsTextOrItems
            cbControlType.Items.Clear();
            RENVETOSysPF.AddControlTypeToControl(cbControlType, mywdDevicerType);

            cbPanleControl.Items.Clear();
            // RENVETOSysPF.getPanlControlType receives 0 as its second argument.
            RENVETOSysPF.getPanlControlType(cbPanleControl, 0);

            cbAudioControl.Items.Clear();
            // Each key is "0009" followed by the loop number. For example, i = 3 reads key
            // "00093", so the list gets eight localized entries, keys 00091 to 00098.
            for (int i = 1; i <= 8; i++)
                cbAudioControl.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0009" + i, ""));

            //控制类型-ControlType
            cbControlType.DropDownStyle = ComboBoxStyle.DropDownList;
            //Panle控制 -panle control
            cbPanleControl.DropDownStyle = ComboBoxStyle.DropDownList;
            //音源控制-Audio   source control
            cbAudioControl.DropDownStyle = ComboBoxStyle.DropDownList;

            // DropDownList allows only existing items to be chosen, so no free-typed text can
            // reach the SelectedIndexChanged handlers.
            cbbox1.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbox2.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbox3.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbox4.DropDownStyle = ComboBoxStyle.DropDownList;

            // The same KeyPress handler screens keystrokes for six text boxes. txtSeries is not
            // included and uses its own control's behaviour.
            txtSub.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtDev.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtbox1.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtbox2.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtbox3.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtbox4.KeyPress += new KeyPressEventHandler(txt_KeyPress);

            // Called before any editor is added to dgvListA.
            setAllControlVisible(false);

            // Adding the editors as children of dgvListA makes them draw inside the grid's client
            // area, on top of its cells.
            dgvListA.Controls.Add(cbControlType);
            dgvListA.Controls.Add(cbPanleControl);
            dgvListA.Controls.Add(cbAudioControl);
            dgvListA.Controls.Add(txtSub);
            dgvListA.Controls.Add(txtDev);
            dgvListA.Controls.Add(cbbox1);
            dgvListA.Controls.Add(cbbox2);
            dgvListA.Controls.Add(cbbox3);
            dgvListA.Controls.Add(cbbox4);

            dgvListA.Controls.Add(txtSeries);
            dgvListA.Controls.Add(txtbox1);
            dgvListA.Controls.Add(txtbox2);
            dgvListA.Controls.Add(txtbox3);
            dgvListA.Controls.Add(txtbox4);

            dgvListA.Controls.Add(uc1);
            dgvListA.Controls.Add(uc2);
            dgvListA.Controls.Add(ir);

            // The handlers go onto instances that are never recreated. Each call of this method
            // therefore adds another subscription, so it must stay a single call from Load.
            ir.UserControlValueChanged += new NewIRKeyID.TextBoxChangedHandle(ir_UserControlValueChanged);
            uc1.UserControlValueChanged += new UnivasalControl.TextBoxChangedHandle(uc1_UserControlValueChanged);
            uc2.UserControlValueChanged += new UnivasalControl.TextBoxChangedHandle(uc2_UserControlValueChanged);
            cbControlType.SelectedIndexChanged += new EventHandler(cbControlType_SelectedIndexChanged);
            cbPanleControl.SelectedIndexChanged += new EventHandler(cbPanleControl_SelectedIndexChanged);
            cbAudioControl.SelectedIndexChanged += new EventHandler(cbAudioControl_SelectedIndexChanged);

            cbbox1.SelectedIndexChanged += new EventHandler(cbbox1_SelectedIndexChanged);
            cbbox2.SelectedIndexChanged += new EventHandler(cbbox2_SelectedIndexChanged);
            cbbox3.SelectedIndexChanged += new EventHandler(cbbox3_SelectedIndexChanged);
            cbbox4.SelectedIndexChanged += new EventHandler(cbbox4_SelectedIndexChanged);

            // Every text box gets its own TextChanged handler. The shared KeyPress handler only
            // screens keystrokes.
            txtSub.TextChanged += new EventHandler(txtSub_TextChanged);
            txtDev.TextChanged += new EventHandler(txtDev_TextChanged);
            txtbox1.TextChanged += new EventHandler(txtbox1_TextChanged);
            txtbox2.TextChanged += new EventHandler(txtbox2_TextChanged);
            txtbox3.TextChanged += new EventHandler(txtbox3_TextChanged);
            txtbox4.TextChanged += new EventHandler(txtbox4_TextChanged);
            txtSeries.UserControlTextChanged += new TimeText.TextChangedEventHandler(txtSeries_TextChanged);

            #endregion
        }

        /// <summary>
        /// Runs once, when the form is first displayed, after iLifeTest_Load. It swaps the scene
        /// panel for the room and device panel, which fills the client area.
        /// </summary>
        private void iLifeTest_Shown(object sender, EventArgs e)
        {
            pnlScenenformation.Visible = false;
            pnlRoomInfoAndDeviceInfo.Visible = true;
            //显示整体表面
            pnlRoomInfoAndDeviceInfo.Dock = DockStyle.Fill;
            // Depends on Load having filled these three lists. Setting index 0 on an empty list
            // throws ArgumentOutOfRangeException, and these lines are outside the try.
            tscmbHVACCount.SelectedIndex = 0;
            tscmbInfraRed.SelectedIndex = 0;
            cbSecurityDry.SelectedIndex = 0;
            try
            {
                // Loading the project information sits inside a try with an empty catch. On
                // failure the panels stay switched and the exception is dropped.
                DisplayAllProjectInformationToForm();
            }
            catch { }
        }
    }
}
