using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    partial class frmDMX
    {
        private System.ComponentModel.IContainer components = null;

        private TabControl tab1;
        private TabPage tabPage1, tp1, tabZone, tabScene, tp4, tabLogicChannel, tabDimmimgProfile;
        private System.Windows.Forms.Panel pnlBottom, pnl1, pnl2;
        private Button btnRef4, btnSave4, btnSaveAndClose4;

        // network page
        private IPAddressNew txtIP, txtRouter, txtMask;
        private Label lbMask;
        private TextBox txt4, txt5, txt6, txtPort, txtDMXChannel, txtDMXPort;

        // channel page
        private DataGridView DgChns;
        private DataGridViewTextBoxColumn cl7;
        private TextBox txtRemark, txtMaxLimit, txtMinLimit, txtMaxLevel;
        private ComboBox cbType, cbChangeAttridu, cbFormat;
        private Label lbFormat;
        private Button btnPatch;
        private ContextMenuStrip cmsChannels;
        private ToolStripMenuItem exportRemarkToolStripMenuItem;

        // zone page
        private TreeView tvZone;
        private TextBox txtAddZone;
        private Button btnAddZone, button2, btnModify, btn1, btn2;
        private DataGridView dgvZoneChn1;
        private Label lb22;

        // scene page
        private ComboBox cbScene;
        private Label lbScene;
        private TextBox txtScene1, txtScene2, txtSceneFor512, txtSceneRestore;
        private Button btnReadScene, btnRefreshLevel, btnLoad, btnOutputOff;
        private CheckBox chbOutput;
        private RadioButton rbScenes1, rbScenes2;
        private DataGridView dgvScenes, dgScene;
        private ContextMenuStrip cmsScene;
        private ToolStripMenuItem tsmScenes, tsmPasteScenes, readCurrentLevelToolStripMenuItem;

        // sequence page
        private ComboBox cmbSequenceChooseZone;
        private Button btnAddSeq, btnDelSeq, btnFreeSeq, btnRestoreSeq;
        private DataGridView dgvSequence, DgvSeries;
        private DataGridViewComboBoxColumn dgvcmbSequenceMode, dgvcmbRunTimes, dgvcmbStepCount, clExit, SelectScens;
        private TextBox txtSeries;

        // logic light page
        private ToolStrip tsLogic;
        private ToolStripButton tsbLogic1, tsbLogic2, tsbLogic3, tsbLogic4, tsbLogic5, tsbLogicDelete;
        private DataGridView dgvLogicLight, dgvLogicLightInfo;
        private DataGridViewTextBoxColumn LogicChannelParm1, LogicChannelParm2, LogicChannelParm3;

        // dimming profile page
        private ComboBox cboDimmingProfile, cboFunction;
        private DataGridView gridValueTable;
        private PictureBox picCurve;

        private static Button NewButton(string text, int x, int y, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.Location = new Point(x, y);
            b.Size = new Size(110, 26);
            if (click != null) b.Click += click;
            return b;
        }

        private static TextBox NewText(int x, int y, int width)
        {
            TextBox t = new TextBox();
            t.Location = new Point(x, y);
            t.Size = new Size(width, 22);
            return t;
        }

        private static Label NewLabel(string text, int x, int y)
        {
            Label l = new Label();
            l.Text = text;
            l.AutoSize = true;
            l.Location = new Point(x, y + 3);
            return l;
        }

        private static DataGridView NewGrid(bool readOnlyRows)
        {
            DataGridView g = new DataGridView();
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.AllowUserToResizeRows = false;
            g.RowHeadersVisible = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            g.BackgroundColor = SystemColors.Window;
            return g;
        }

        private static DataGridViewTextBoxColumn NewTextColumn(string header, bool readOnly)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.HeaderText = header;
            c.ReadOnly = readOnly;
            c.SortMode = DataGridViewColumnSortMode.NotSortable;
            return c;
        }

        private static DataGridViewComboBoxColumn NewComboColumn(string header)
        {
            DataGridViewComboBoxColumn c = new DataGridViewComboBoxColumn();
            c.HeaderText = header;
            c.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
            c.FlatStyle = FlatStyle.Flat;
            return c;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();

            // ---- bottom buttons
            pnlBottom = new System.Windows.Forms.Panel();
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Height = 40;
            btnRef4 = NewButton("Read", 10, 7, null);
            btnRef4.Name = "btnRef4";
            btnRef4.Tag = "0";
            btnRef4.Click += new EventHandler(btnRef4_Click);
            btnSave4 = NewButton("Save", 130, 7, new EventHandler(btnSave4_Click));
            btnSave4.Name = "btnSave4";
            btnSaveAndClose4 = NewButton("Save and close", 250, 7, new EventHandler(btnSaveAndClose4_Click));
            btnSaveAndClose4.Name = "btnSaveAndClose4";
            pnlBottom.Controls.AddRange(new Control[] { btnRef4, btnSave4, btnSaveAndClose4 });

            tab1 = new TabControl();
            tab1.Name = "tab1";
            tab1.Dock = DockStyle.Fill;
            tabPage1 = new TabPage("Network");
            tp1 = new TabPage("Channels");
            tabZone = new TabPage("Zones");
            tabScene = new TabPage("Scenes");
            tp4 = new TabPage("Sequences");
            tabLogicChannel = new TabPage("Logic lights");
            tabDimmimgProfile = new TabPage("Dimming profile");
            tabPage1.Name = "tabPage1"; tp1.Name = "tp1"; tabZone.Name = "tabZone"; tabScene.Name = "tabScene";
            tp4.Name = "tp4"; tabLogicChannel.Name = "tabLogicChannel"; tabDimmimgProfile.Name = "tabDimmimgProfile";
            tab1.TabPages.AddRange(new TabPage[] { tabPage1, tp1, tabZone, tabScene, tp4, tabLogicChannel, tabDimmimgProfile });
            tab1.SelectedIndexChanged += new EventHandler(tab1_SelectedIndexChanged);

            // ---- network page
            txtIP = new IPAddressNew(); txtIP.Location = new Point(130, 20); txtIP.Size = new Size(180, 24);
            txtRouter = new IPAddressNew(); txtRouter.Location = new Point(130, 55); txtRouter.Size = new Size(180, 24);
            txtMask = new IPAddressNew(); txtMask.Location = new Point(130, 90); txtMask.Size = new Size(180, 24);
            lbMask = NewLabel("Mask", 20, 90);
            tabPage1.Controls.AddRange(new Control[] { NewLabel("IP", 20, 20), txtIP, NewLabel("Router", 20, 55), txtRouter, lbMask, txtMask });
            pnl1 = new System.Windows.Forms.Panel();
            pnl1.Location = new Point(10, 125); pnl1.Size = new Size(420, 70);
            txt4 = NewText(120, 5, 40); txt5 = NewText(165, 5, 40); txt6 = NewText(210, 5, 40);
            txt4.MaxLength = 2; txt5.MaxLength = 2; txt6.MaxLength = 2;
            txt4.KeyPress += new KeyPressEventHandler(txt4_KeyPress);
            txt5.KeyPress += new KeyPressEventHandler(txt4_KeyPress);
            txt6.KeyPress += new KeyPressEventHandler(txt4_KeyPress);
            txtPort = NewText(120, 38, 80);
            txtPort.KeyPress += new KeyPressEventHandler(txtMaxLevel_KeyPress);
            pnl1.Controls.AddRange(new Control[] { NewLabel("MAC (hex)", 10, 5), txt4, txt5, txt6, NewLabel("Port", 10, 38), txtPort });
            pnl2 = new System.Windows.Forms.Panel();
            pnl2.Location = new Point(10, 200); pnl2.Size = new Size(420, 70);
            txtDMXChannel = NewText(120, 5, 80);
            txtDMXChannel.Leave += new EventHandler(txtDMXChannel_Leave);
            txtDMXChannel.KeyPress += new KeyPressEventHandler(txtMaxLevel_KeyPress);
            txtDMXPort = NewText(120, 38, 80);
            txtDMXPort.Leave += new EventHandler(txtDMXPort_Leave);
            txtDMXPort.KeyPress += new KeyPressEventHandler(txtMaxLevel_KeyPress);
            pnl2.Controls.AddRange(new Control[] { NewLabel("DMX channel", 10, 5), txtDMXChannel, NewLabel("DMX port", 10, 38), txtDMXPort });
            tabPage1.Controls.AddRange(new Control[] { pnl1, pnl2 });

            // ---- channel page
            System.Windows.Forms.Panel pnlChnTop = new System.Windows.Forms.Panel();
            pnlChnTop.Dock = DockStyle.Top; pnlChnTop.Height = 36;
            lbFormat = NewLabel("Format", 10, 6);
            cbFormat = new ComboBox(); cbFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFormat.Location = new Point(70, 6); cbFormat.Width = 120;
            cbFormat.SelectedIndexChanged += new EventHandler(cbFormat_SelectedIndexChanged);
            btnPatch = NewButton("Patch", 210, 5, new EventHandler(btnPatch_Click));
            pnlChnTop.Controls.AddRange(new Control[] { lbFormat, cbFormat, btnPatch });
            DgChns = NewGrid(true);
            DgChns.Name = "DgChns";
            DgChns.Dock = DockStyle.Fill;
            cl7 = NewTextColumn("Change", true);
            DataGridViewCheckBoxColumn clChnSelect = new DataGridViewCheckBoxColumn();
            clChnSelect.HeaderText = "";
            DgChns.Columns.AddRange(new DataGridViewColumn[] {
                NewTextColumn("Channel", true), NewTextColumn("Remark", true), NewTextColumn("Load type", true),
                NewTextColumn("Low limit", true), NewTextColumn("High limit", true), NewTextColumn("Max level", true),
                cl7, clChnSelect });
            DgChns.CellClick += new DataGridViewCellEventHandler(DgChns_CellClick);
            DgChns.CellValueChanged += new DataGridViewCellEventHandler(DgChns_CellValueChanged);
            DgChns.DataError += new DataGridViewDataErrorEventHandler(Grid_DataError);
            txtRemark = new TextBox(); txtRemark.Visible = false; txtRemark.MaxLength = 20;
            txtRemark.TextChanged += new EventHandler(txtRemark_TextChanged);
            txtMinLimit = new TextBox(); txtMinLimit.Visible = false;
            txtMinLimit.TextChanged += new EventHandler(txtMinLimit_TextChanged);
            txtMinLimit.KeyPress += new KeyPressEventHandler(txtMaxLevel_KeyPress);
            txtMaxLimit = new TextBox(); txtMaxLimit.Visible = false;
            txtMaxLimit.TextChanged += new EventHandler(txtMaxLimit_TextChanged);
            txtMaxLimit.KeyPress += new KeyPressEventHandler(txtMaxLevel_KeyPress);
            txtMaxLevel = new TextBox(); txtMaxLevel.Visible = false;
            txtMaxLevel.TextChanged += new EventHandler(txtMaxLevel_TextChanged);
            txtMaxLevel.KeyPress += new KeyPressEventHandler(txtMaxLevel_KeyPress);
            cbType = new ComboBox(); cbType.Visible = false; cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbType.SelectedIndexChanged += new EventHandler(cbType_SelectedIndexChanged);
            cbChangeAttridu = new ComboBox(); cbChangeAttridu.Visible = false; cbChangeAttridu.DropDownStyle = ComboBoxStyle.DropDownList;
            cbChangeAttridu.Items.AddRange(new object[] { "Dimming", "Switching" });
            cbChangeAttridu.SelectedIndexChanged += new EventHandler(cbChangeAttridu_SelectedIndexChanged);
            DgChns.Controls.AddRange(new Control[] { txtRemark, txtMinLimit, txtMaxLimit, txtMaxLevel, cbType, cbChangeAttridu });
            cmsChannels = new ContextMenuStrip(this.components);
            exportRemarkToolStripMenuItem = new ToolStripMenuItem("Paste remarks");
            exportRemarkToolStripMenuItem.Click += new EventHandler(exportRemarkToolStripMenuItem_Click);
            cmsChannels.Items.Add(exportRemarkToolStripMenuItem);
            DgChns.ContextMenuStrip = cmsChannels;
            tp1.Controls.Add(DgChns);
            tp1.Controls.Add(pnlChnTop);

            // ---- zone page
            tabZone.Size = new Size(892, 574);   // its size in the form before its anchored controls are placed
            tvZone = new TreeView();
            tvZone.Location = new Point(10, 45); tvZone.Size = new Size(330, 480);
            tvZone.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            tvZone.MouseDown += new MouseEventHandler(tvZone_MouseDown);
            txtAddZone = NewText(10, 12, 150);
            txtAddZone.MaxLength = 20;
            btnAddZone = NewButton("Add zone", 170, 10, new EventHandler(btnAddZone_Click));
            btnAddZone.Width = 80;
            btnModify = NewButton("Rename", 255, 10, new EventHandler(btnModify_Click));
            btnModify.Width = 80;
            button2 = NewButton("Delete zone", 10, 535, new EventHandler(button2_Click_1));
            button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lb22 = new Label(); lb22.AutoSize = true; lb22.Location = new Point(140, 540); lb22.Text = "0";
            lb22.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btn1 = NewButton("<", 350, 200, new EventHandler(btn1_Click)); btn1.Width = 40;
            btn2 = NewButton(">", 350, 240, new EventHandler(btn2_Click)); btn2.Width = 40;
            dgvZoneChn1 = NewGrid(false);
            dgvZoneChn1.Location = new Point(400, 45); dgvZoneChn1.Size = new Size(430, 480);
            dgvZoneChn1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DataGridViewCheckBoxColumn clZoneSelect = new DataGridViewCheckBoxColumn();
            clZoneSelect.HeaderText = "";
            dgvZoneChn1.Columns.AddRange(new DataGridViewColumn[] { NewTextColumn("Channel", true), NewTextColumn("Remark", true), clZoneSelect });
            dgvZoneChn1.CellValueChanged += new DataGridViewCellEventHandler(dgvZoneChn1_CellValueChanged);
            dgvZoneChn1.CurrentCellDirtyStateChanged += new EventHandler(dgvZoneChn1_CurrentCellDirtyStateChanged);
            dgvZoneChn1.CellContentClick += new DataGridViewCellEventHandler(dgvZoneChn1_CellContentClick);
            tabZone.Controls.AddRange(new Control[] { txtAddZone, btnAddZone, btnModify, tvZone, button2, lb22, btn1, btn2, dgvZoneChn1 });

            // ---- scene page
            System.Windows.Forms.Panel pnlSceneTop = new System.Windows.Forms.Panel();
            pnlSceneTop.Dock = DockStyle.Top; pnlSceneTop.Height = 72;
            cbScene = new ComboBox(); cbScene.DropDownStyle = ComboBoxStyle.DropDownList;
            cbScene.Location = new Point(55, 6); cbScene.Width = 150;
            cbScene.SelectedIndexChanged += new EventHandler(cbScene_SelectedIndexChanged);
            lbScene = NewLabel("Scenes (0-99)", 215, 6);
            txtScene1 = NewText(320, 6, 45); txtScene1.Text = "0";
            txtScene1.Leave += new EventHandler(txtScene1_Leave);
            txtScene1.KeyPress += new KeyPressEventHandler(txtMaxLevel_KeyPress);
            txtScene2 = NewText(370, 6, 45); txtScene2.Text = "12";
            txtScene2.Leave += new EventHandler(txtScene2_Leave);
            txtScene2.KeyPress += new KeyPressEventHandler(txtMaxLevel_KeyPress);
            btnReadScene = NewButton("Read scenes", 425, 4, new EventHandler(btnReadScene_Click));
            btnRefreshLevel = NewButton("Read levels", 540, 4, new EventHandler(btnRef4_Click));
            btnRefreshLevel.Tag = "3";
            chbOutput = new CheckBox(); chbOutput.Text = "Output"; chbOutput.Location = new Point(10, 40); chbOutput.AutoSize = true;
            chbOutput.CheckedChanged += new EventHandler(chbOutput_CheckedChanged_1);
            btnOutputOff = NewButton("Output off", 90, 37, new EventHandler(btnOutputOff_Click));
            btnLoad = NewButton("Current levels", 205, 37, new EventHandler(btnLoad_Click));
            rbScenes1 = new RadioButton(); rbScenes1.Text = "Power on: last"; rbScenes1.AutoSize = true; rbScenes1.Location = new Point(330, 40);
            rbScenes2 = new RadioButton(); rbScenes2.Text = "Power on: scene"; rbScenes2.AutoSize = true; rbScenes2.Location = new Point(450, 40);
            rbScenes1.CheckedChanged += new EventHandler(rbScenes2_CheckedChanged);
            rbScenes2.CheckedChanged += new EventHandler(rbScenes2_CheckedChanged);
            txtSceneRestore = NewText(580, 38, 50); txtSceneRestore.Visible = false;
            txtSceneRestore.TextChanged += new EventHandler(txtSceneRestore_TextChanged);
            txtSceneRestore.KeyPress += new KeyPressEventHandler(txtMaxLevel_KeyPress);
            pnlSceneTop.Controls.AddRange(new Control[] { NewLabel("Zone", 10, 6), cbScene, lbScene, txtScene1, txtScene2, btnReadScene, btnRefreshLevel,
                chbOutput, btnOutputOff, btnLoad, rbScenes1, rbScenes2, txtSceneRestore });
            SplitContainer splitScene = new SplitContainer();
            splitScene.Dock = DockStyle.Fill;
            splitScene.SplitterDistance = 380;
            dgvScenes = NewGrid(false);
            dgvScenes.Dock = DockStyle.Fill;
            dgvScenes.Columns.AddRange(new DataGridViewColumn[] { NewTextColumn("Scene", true), NewTextColumn("Remark", false), NewTextColumn("Run time", true) });
            dgvScenes.CellClick += new DataGridViewCellEventHandler(dgvScenes_CellClick);
            dgvScenes.CellValueChanged += new DataGridViewCellEventHandler(dgvScenes_CellValueChanged);
            dgvScenes.CurrentCellDirtyStateChanged += new EventHandler(dgvScenes_CurrentCellDirtyStateChanged);
            txtSceneFor512 = new TextBox(); txtSceneFor512.Visible = false;
            txtSceneFor512.TextChanged += new EventHandler(txtSceneFor512_TextChanged);
            txtSceneFor512.KeyPress += new KeyPressEventHandler(txtMaxLevel_KeyPress);
            dgvScenes.Controls.Add(txtSceneFor512);
            dgScene = NewGrid(false);
            dgScene.Dock = DockStyle.Fill;
            dgScene.Columns.AddRange(new DataGridViewColumn[] { NewTextColumn("Channel", true), NewTextColumn("Remark", true), NewTextColumn("Level", true) });
            dgScene.CellClick += new DataGridViewCellEventHandler(dgScene_CellClick);
            dgScene.CellValueChanged += new DataGridViewCellEventHandler(dgScene_CellValueChanged);
            dgScene.CurrentCellDirtyStateChanged += new EventHandler(dgScene_CurrentCellDirtyStateChanged);
            cmsScene = new ContextMenuStrip(this.components);
            tsmScenes = new ToolStripMenuItem("Copy levels");
            tsmScenes.Click += new EventHandler(tsmScenes_Click);
            tsmPasteScenes = new ToolStripMenuItem("Paste levels");
            tsmPasteScenes.Click += new EventHandler(tsmPasteScenes_Click);
            readCurrentLevelToolStripMenuItem = new ToolStripMenuItem("Read current levels");
            readCurrentLevelToolStripMenuItem.Click += new EventHandler(readCurrentLevelToolStripMenuItem_Click);
            cmsScene.Items.AddRange(new ToolStripItem[] { tsmScenes, tsmPasteScenes, readCurrentLevelToolStripMenuItem });
            dgScene.ContextMenuStrip = cmsScene;
            splitScene.Panel1.Controls.Add(dgvScenes);
            splitScene.Panel2.Controls.Add(dgScene);
            tabScene.Controls.Add(splitScene);
            tabScene.Controls.Add(pnlSceneTop);

            // ---- sequence page
            System.Windows.Forms.Panel pnlSeqTop = new System.Windows.Forms.Panel();
            pnlSeqTop.Dock = DockStyle.Top; pnlSeqTop.Height = 38;
            cmbSequenceChooseZone = new ComboBox(); cmbSequenceChooseZone.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbSequenceChooseZone.Location = new Point(55, 6); cmbSequenceChooseZone.Width = 150;
            cmbSequenceChooseZone.SelectedIndexChanged += new EventHandler(cmbSequenceChooseZone_SelectedIndexChanged);
            btnAddSeq = NewButton("Add", 215, 5, new EventHandler(btnAddSeq_Click)); btnAddSeq.Width = 80;
            btnDelSeq = NewButton("Delete", 300, 5, new EventHandler(btnDelSeq_Click)); btnDelSeq.Width = 80;
            btnFreeSeq = NewButton("Free", 385, 5, new EventHandler(btnFreeSeq_Click)); btnFreeSeq.Width = 80;
            btnRestoreSeq = NewButton("Restore", 470, 5, new EventHandler(btnRestoreSeq_Click)); btnRestoreSeq.Width = 80;
            pnlSeqTop.Controls.AddRange(new Control[] { NewLabel("Zone", 10, 6), cmbSequenceChooseZone, btnAddSeq, btnDelSeq, btnFreeSeq, btnRestoreSeq });
            SplitContainer splitSeq = new SplitContainer();
            splitSeq.Dock = DockStyle.Fill;
            splitSeq.SplitterDistance = 520;
            dgvSequence = NewGrid(false);
            dgvSequence.Dock = DockStyle.Fill;
            dgvcmbSequenceMode = NewComboColumn("Mode");
            dgvcmbRunTimes = NewComboColumn("Run times");
            dgvcmbStepCount = NewComboColumn("Steps");
            clExit = NewComboColumn("At the end");
            dgvSequence.Columns.AddRange(new DataGridViewColumn[] { NewTextColumn("Sequence", true), NewTextColumn("Remark", false),
                dgvcmbSequenceMode, dgvcmbRunTimes, dgvcmbStepCount, clExit });
            dgvSequence.CellClick += new DataGridViewCellEventHandler(dgvSequence_CellClick);
            dgvSequence.CellValueChanged += new DataGridViewCellEventHandler(dgvSequence_CellValueChanged);
            dgvSequence.CurrentCellDirtyStateChanged += new EventHandler(dgvSequence_CurrentCellDirtyStateChanged);
            dgvSequence.DataError += new DataGridViewDataErrorEventHandler(Grid_DataError);
            DgvSeries = NewGrid(false);
            DgvSeries.Dock = DockStyle.Fill;
            SelectScens = NewComboColumn("Scene");
            DgvSeries.Columns.AddRange(new DataGridViewColumn[] { NewTextColumn("Step", true), SelectScens, NewTextColumn("Run time", true) });
            DgvSeries.CellClick += new DataGridViewCellEventHandler(DgvSeries_CellClick);
            DgvSeries.CellValueChanged += new DataGridViewCellEventHandler(DgvSeries_CellValueChanged);
            DgvSeries.CurrentCellDirtyStateChanged += new EventHandler(DgvSeries_CurrentCellDirtyStateChanged);
            DgvSeries.DataError += new DataGridViewDataErrorEventHandler(Grid_DataError);
            txtSeries = new TextBox(); txtSeries.Visible = false;
            txtSeries.TextChanged += new EventHandler(txtSeries_TextChanged);
            txtSeries.KeyPress += new KeyPressEventHandler(txtMaxLevel_KeyPress);
            DgvSeries.Controls.Add(txtSeries);
            splitSeq.Panel1.Controls.Add(dgvSequence);
            splitSeq.Panel2.Controls.Add(DgvSeries);
            tp4.Controls.Add(splitSeq);
            tp4.Controls.Add(pnlSeqTop);

            // ---- logic light page
            tsLogic = new ToolStrip();
            tsbLogic1 = new ToolStripButton("Add 1 channel"); tsbLogic1.Tag = "1";
            tsbLogic2 = new ToolStripButton("Add 2 channels"); tsbLogic2.Tag = "2";
            tsbLogic3 = new ToolStripButton("Add 3 channels"); tsbLogic3.Tag = "3";
            tsbLogic4 = new ToolStripButton("Add 4 channels"); tsbLogic4.Tag = "4";
            tsbLogic5 = new ToolStripButton("Add 5 channels"); tsbLogic5.Tag = "5";
            foreach (ToolStripButton b in new ToolStripButton[] { tsbLogic1, tsbLogic2, tsbLogic3, tsbLogic4, tsbLogic5 })
                b.Click += new EventHandler(toolStripButtonLogicLight_Click);
            tsbLogicDelete = new ToolStripButton("Delete");
            tsbLogicDelete.Click += new EventHandler(toolStripButtonDelete_Click);
            tsLogic.Items.AddRange(new ToolStripItem[] { tsbLogic1, tsbLogic2, tsbLogic3, tsbLogic4, tsbLogic5, tsbLogicDelete });
            SplitContainer splitLogic = new SplitContainer();
            splitLogic.Dock = DockStyle.Fill;
            splitLogic.SplitterDistance = 400;
            dgvLogicLight = NewGrid(false);
            dgvLogicLight.Dock = DockStyle.Fill;
            dgvLogicLight.Columns.AddRange(new DataGridViewColumn[] { NewTextColumn("Logic light", true), NewTextColumn("Remark", false), NewTextColumn("Type", true) });
            dgvLogicLight.CellClick += new DataGridViewCellEventHandler(dgvLogicLight_CellClick);
            dgvLogicLight.CellValueChanged += new DataGridViewCellEventHandler(dgvLogicLight_CellValueChanged);
            dgvLogicLightInfo = NewGrid(false);
            dgvLogicLightInfo.Dock = DockStyle.Fill;
            LogicChannelParm1 = NewTextColumn("Parameter 1", false);
            LogicChannelParm2 = NewTextColumn("Parameter 2", false);
            LogicChannelParm3 = NewTextColumn("Parameter 3", false);
            dgvLogicLightInfo.Columns.AddRange(new DataGridViewColumn[] { NewTextColumn("State", true), LogicChannelParm1, LogicChannelParm2, LogicChannelParm3 });
            dgvLogicLightInfo.CellClick += new DataGridViewCellEventHandler(dgvLogicLightInfo_CellClick);
            dgvLogicLightInfo.CellValueChanged += new DataGridViewCellEventHandler(dgvLogicLightInfo_CellValueChanged);
            dgvLogicLightInfo.CurrentCellDirtyStateChanged += new EventHandler(dgvLogicLightInfo_CurrentCellDirtyStateChanged);
            dgvLogicLightInfo.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(ddgvLogicLightInfo_EditingControlShowing);
            splitLogic.Panel1.Controls.Add(dgvLogicLight);
            splitLogic.Panel2.Controls.Add(dgvLogicLightInfo);
            tabLogicChannel.Controls.Add(splitLogic);
            tabLogicChannel.Controls.Add(tsLogic);

            // ---- dimming profile page
            System.Windows.Forms.Panel pnlProfileTop = new System.Windows.Forms.Panel();
            pnlProfileTop.Dock = DockStyle.Top; pnlProfileTop.Height = 36;
            cboDimmingProfile = new ComboBox(); cboDimmingProfile.DropDownStyle = ComboBoxStyle.DropDownList;
            cboDimmingProfile.Location = new Point(70, 6); cboDimmingProfile.Width = 120;
            cboDimmingProfile.Items.AddRange(new object[] { "Profile 1", "Profile 2", "Profile 3", "Profile 4" });
            cboDimmingProfile.SelectedIndexChanged += new EventHandler(cboDimmingProfile_SelectedIndexChanged);
            cboFunction = new ComboBox(); cboFunction.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFunction.Location = new Point(270, 6); cboFunction.Width = 150;
            for (int i = 1; i <= 17; i++) cboFunction.Items.Add("Preset " + i.ToString());
            cboFunction.SelectedIndexChanged += new EventHandler(cboFunction_SelectedIndexChanged);
            pnlProfileTop.Controls.AddRange(new Control[] { NewLabel("Profile", 10, 6), cboDimmingProfile, NewLabel("Preset", 210, 6), cboFunction });
            gridValueTable = NewGrid(false);
            gridValueTable.Dock = DockStyle.Left;
            gridValueTable.Width = 220;
            gridValueTable.Columns.AddRange(new DataGridViewColumn[] { NewTextColumn("Input %", true), NewTextColumn("Output", false) });
            gridValueTable.CellValueChanged += new DataGridViewCellEventHandler(gridValueTable_CellValueChanged);
            picCurve = new PictureBox();
            picCurve.Dock = DockStyle.Fill;
            picCurve.BackColor = Color.White;
            picCurve.MouseClick += new MouseEventHandler(picCurve_MouseClick);
            picCurve.MouseDown += new MouseEventHandler(picCurve_MouseDown);
            picCurve.MouseMove += new MouseEventHandler(picCurve_MouseMove);
            picCurve.MouseUp += new MouseEventHandler(picCurve_MouseUp);
            tabDimmimgProfile.Controls.Add(picCurve);
            tabDimmimgProfile.Controls.Add(gridValueTable);
            tabDimmimgProfile.Controls.Add(pnlProfileTop);

            // ---- form
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 640);
            this.Controls.Add(tab1);
            this.Controls.Add(pnlBottom);
            this.Name = "frmDMX";
            this.Text = "DMX";
            // the grids' hide-the-editors handlers are hooked once all editors exist (Mono raises Scroll while the grids are laid out)
            DgChns.Scroll += new ScrollEventHandler(DgChns_Scroll);
            DgChns.SelectionChanged += new EventHandler(DgChns_SelectionChanged);
            dgvScenes.Scroll += new ScrollEventHandler(dgvScenes_Scroll);
            dgvScenes.SelectionChanged += new EventHandler(dgvScenes_SelectionChanged);
            dgScene.Scroll += new ScrollEventHandler(dgScene_Scroll);
            dgScene.SelectionChanged += new EventHandler(dgScene_SelectionChanged);
            dgvSequence.Scroll += new ScrollEventHandler(dgvSequence_Scroll);
            DgvSeries.Scroll += new ScrollEventHandler(DgvSeries_Scroll);
            DgvSeries.SelectionChanged += new EventHandler(DgvSeries_SelectionChanged);
            this.Load += new EventHandler(frmDMX_Load);
            this.Shown += new EventHandler(frmDMX_Shown);
            this.ResumeLayout(false);
        }
    }
}
