#pragma warning disable 1591

namespace ZalteRo
{
    partial class FrmProjectDetail
    {
        /// <summary>
        /// Variabila di progettazione necessaria
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire tutte le risorse in uso.
        /// </summary>
        /// <param name="disposing">true se le risorse gestite devono essere eliminate, false in caso contrario</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProjectDetail));
            this.P4 = new System.Windows.Forms.Panel();
            this.btnBinded = new System.Windows.Forms.Button();
            this.btnTarget = new System.Windows.Forms.Button();
            this.lb1 = new System.Windows.Forms.Label();
            this.btnList = new System.Windows.Forms.Button();
            this.btnDevice = new System.Windows.Forms.Button();
            this.lbProjectName = new System.Windows.Forms.Label();
            this.btnLED = new System.Windows.Forms.Button();
            this.btnConfig = new System.Windows.Forms.Button();
            this.P1 = new System.Windows.Forms.Panel();
            this.pnlFloor = new System.Windows.Forms.Panel();
            this.pnlFloor2 = new System.Windows.Forms.Panel();
            this.pnlFloor1 = new System.Windows.Forms.Panel();
            this.btnAddRoom = new System.Windows.Forms.Button();
            this.btnAddFloor = new System.Windows.Forms.Button();
            this.pnlZone = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.PnlInfo = new System.Windows.Forms.Panel();
            this.P2 = new System.Windows.Forms.Panel();
            this.pnlTable2 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.P3 = new System.Windows.Forms.Panel();
            this.P9 = new System.Windows.Forms.Panel();
            this.P10 = new System.Windows.Forms.Panel();
            this.P12 = new System.Windows.Forms.Panel();
            this.pnlDeviceTypeList = new System.Windows.Forms.Panel();
            this.tspLight = new System.Windows.Forms.ToolStrip();
            this.P11 = new System.Windows.Forms.Panel();
            this.lbSearch2 = new System.Windows.Forms.Label();
            this.txtSearch2 = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.P5 = new System.Windows.Forms.Panel();
            this.P13 = new System.Windows.Forms.Panel();
            this.P7 = new System.Windows.Forms.Panel();
            this.P6 = new System.Windows.Forms.Panel();
            this.P8 = new System.Windows.Forms.Panel();
            this.lbSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnHide = new System.Windows.Forms.Button();
            this.imageListDevice = new System.Windows.Forms.ImageList(this.components);
            this.pnlInfo3 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.P4.SuspendLayout();
            this.P1.SuspendLayout();
            this.pnlFloor.SuspendLayout();
            this.pnlFloor1.SuspendLayout();
            this.PnlInfo.SuspendLayout();
            this.P2.SuspendLayout();
            this.P3.SuspendLayout();
            this.P9.SuspendLayout();
            this.P10.SuspendLayout();
            this.P12.SuspendLayout();
            this.pnlDeviceTypeList.SuspendLayout();
            this.P11.SuspendLayout();
            this.P5.SuspendLayout();
            this.P13.SuspendLayout();
            this.P8.SuspendLayout();
            this.pnlInfo3.SuspendLayout();
            this.SuspendLayout();
            // 
            // P4
            // 
            this.P4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P4.Controls.Add(this.btnBinded);
            this.P4.Controls.Add(this.btnTarget);
            this.P4.Controls.Add(this.lb1);
            this.P4.Controls.Add(this.btnList);
            this.P4.Controls.Add(this.btnDevice);
            this.P4.Controls.Add(this.lbProjectName);
            this.P4.Controls.Add(this.btnLED);
            this.P4.Controls.Add(this.btnConfig);
            this.P4.Dock = System.Windows.Forms.DockStyle.Top;
            this.P4.Location = new System.Drawing.Point(0, 0);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(1088, 60);
            this.P4.TabIndex = 0;
            // 
            // btnBinded
            // 
            this.btnBinded.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBinded.BackColor = System.Drawing.Color.Transparent;
            this.btnBinded.FlatAppearance.BorderSize = 0;
            this.btnBinded.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBinded.Image = ((System.Drawing.Image)(resources.GetObject("btnBinded.Image")));
            this.btnBinded.Location = new System.Drawing.Point(699, 4);
            this.btnBinded.Name = "btnBinded";
            this.btnBinded.Size = new System.Drawing.Size(50, 50);
            this.btnBinded.TabIndex = 8;
            this.btnBinded.Tag = "4";
            this.btnBinded.UseVisualStyleBackColor = false;
            this.btnBinded.Click += new System.EventHandler(this.btnBinded_Click);
            this.btnBinded.MouseEnter += new System.EventHandler(this.btnTarget_MouseEnter);
            this.btnBinded.MouseLeave += new System.EventHandler(this.btnTarget_MouseLeave);
            this.btnBinded.MouseHover += new System.EventHandler(this.btnTarget_MouseEnter);
            // 
            // btnTarget
            // 
            this.btnTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTarget.BackColor = System.Drawing.Color.Transparent;
            this.btnTarget.FlatAppearance.BorderSize = 0;
            this.btnTarget.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTarget.Image = ((System.Drawing.Image)(resources.GetObject("btnTarget.Image")));
            this.btnTarget.Location = new System.Drawing.Point(787, 4);
            this.btnTarget.Name = "btnTarget";
            this.btnTarget.Size = new System.Drawing.Size(50, 50);
            this.btnTarget.TabIndex = 1;
            this.btnTarget.Tag = "0";
            this.btnTarget.UseVisualStyleBackColor = false;
            this.btnTarget.Click += new System.EventHandler(this.btnTarget_Click);
            this.btnTarget.MouseEnter += new System.EventHandler(this.btnTarget_MouseEnter);
            this.btnTarget.MouseLeave += new System.EventHandler(this.btnTarget_MouseLeave);
            this.btnTarget.MouseHover += new System.EventHandler(this.btnTarget_MouseEnter);
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Font = new System.Drawing.Font("Calibri", 14F);
            this.lb1.Location = new System.Drawing.Point(11, 16);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(133, 23);
            this.lb1.TabIndex = 5;
            this.lb1.Text = "Current project:";
            // 
            // btnList
            // 
            this.btnList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnList.FlatAppearance.BorderSize = 0;
            this.btnList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnList.Image = ((System.Drawing.Image)(resources.GetObject("btnList.Image")));
            this.btnList.Location = new System.Drawing.Point(604, 4);
            this.btnList.Name = "btnList";
            this.btnList.Size = new System.Drawing.Size(50, 50);
            this.btnList.TabIndex = 0;
            this.btnList.Tag = "5";
            this.btnList.UseVisualStyleBackColor = true;
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            this.btnList.MouseEnter += new System.EventHandler(this.btnTarget_MouseEnter);
            this.btnList.MouseLeave += new System.EventHandler(this.btnTarget_MouseLeave);
            this.btnList.MouseHover += new System.EventHandler(this.btnTarget_MouseEnter);
            // 
            // btnDevice
            // 
            this.btnDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDevice.BackColor = System.Drawing.Color.Transparent;
            this.btnDevice.FlatAppearance.BorderSize = 0;
            this.btnDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDevice.Image = ((System.Drawing.Image)(resources.GetObject("btnDevice.Image")));
            this.btnDevice.Location = new System.Drawing.Point(947, 4);
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.Size = new System.Drawing.Size(50, 50);
            this.btnDevice.TabIndex = 7;
            this.btnDevice.Tag = "2";
            this.btnDevice.UseVisualStyleBackColor = false;
            this.btnDevice.Click += new System.EventHandler(this.btnDevice_Click);
            this.btnDevice.MouseEnter += new System.EventHandler(this.btnTarget_MouseEnter);
            this.btnDevice.MouseLeave += new System.EventHandler(this.btnTarget_MouseLeave);
            this.btnDevice.MouseHover += new System.EventHandler(this.btnTarget_MouseEnter);
            // 
            // lbProjectName
            // 
            this.lbProjectName.AutoSize = true;
            this.lbProjectName.Font = new System.Drawing.Font("Calibri", 14F);
            this.lbProjectName.Location = new System.Drawing.Point(155, 16);
            this.lbProjectName.Name = "lbProjectName";
            this.lbProjectName.Size = new System.Drawing.Size(56, 23);
            this.lbProjectName.TabIndex = 4;
            this.lbProjectName.Text = "label1";
            // 
            // btnLED
            // 
            this.btnLED.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLED.BackColor = System.Drawing.Color.Transparent;
            this.btnLED.FlatAppearance.BorderSize = 0;
            this.btnLED.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLED.Image = ((System.Drawing.Image)(resources.GetObject("btnLED.Image")));
            this.btnLED.Location = new System.Drawing.Point(870, 4);
            this.btnLED.Name = "btnLED";
            this.btnLED.Size = new System.Drawing.Size(50, 50);
            this.btnLED.TabIndex = 6;
            this.btnLED.Tag = "1";
            this.btnLED.UseVisualStyleBackColor = false;
            this.btnLED.Click += new System.EventHandler(this.btnLED_Click);
            this.btnLED.MouseEnter += new System.EventHandler(this.btnTarget_MouseEnter);
            this.btnLED.MouseLeave += new System.EventHandler(this.btnTarget_MouseLeave);
            this.btnLED.MouseHover += new System.EventHandler(this.btnTarget_MouseEnter);
            // 
            // btnConfig
            // 
            this.btnConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfig.BackColor = System.Drawing.Color.Transparent;
            this.btnConfig.FlatAppearance.BorderSize = 0;
            this.btnConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfig.Image = ((System.Drawing.Image)(resources.GetObject("btnConfig.Image")));
            this.btnConfig.Location = new System.Drawing.Point(1024, 4);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(50, 50);
            this.btnConfig.TabIndex = 0;
            this.btnConfig.Tag = "3";
            this.btnConfig.UseVisualStyleBackColor = false;
            this.btnConfig.Click += new System.EventHandler(this.btnBack_Click);
            this.btnConfig.MouseEnter += new System.EventHandler(this.btnTarget_MouseEnter);
            this.btnConfig.MouseLeave += new System.EventHandler(this.btnTarget_MouseLeave);
            this.btnConfig.MouseHover += new System.EventHandler(this.btnTarget_MouseEnter);
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.P1.Controls.Add(this.pnlFloor);
            this.P1.Controls.Add(this.pnlFloor1);
            this.P1.Controls.Add(this.pnlZone);
            this.P1.Dock = System.Windows.Forms.DockStyle.Left;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(250, 621);
            this.P1.TabIndex = 0;
            // 
            // pnlFloor
            // 
            this.pnlFloor.AutoScroll = true;
            this.pnlFloor.Controls.Add(this.pnlFloor2);
            this.pnlFloor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFloor.Location = new System.Drawing.Point(0, 80);
            this.pnlFloor.Name = "pnlFloor";
            this.pnlFloor.Size = new System.Drawing.Size(250, 541);
            this.pnlFloor.TabIndex = 4;
            // 
            // pnlFloor2
            // 
            this.pnlFloor2.AutoScroll = true;
            this.pnlFloor2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.pnlFloor2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFloor2.Location = new System.Drawing.Point(0, 0);
            this.pnlFloor2.Name = "pnlFloor2";
            this.pnlFloor2.Size = new System.Drawing.Size(250, 541);
            this.pnlFloor2.TabIndex = 1;
            // 
            // pnlFloor1
            // 
            this.pnlFloor1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.pnlFloor1.Controls.Add(this.btnAddRoom);
            this.pnlFloor1.Controls.Add(this.btnAddFloor);
            this.pnlFloor1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFloor1.Location = new System.Drawing.Point(0, 40);
            this.pnlFloor1.Name = "pnlFloor1";
            this.pnlFloor1.Size = new System.Drawing.Size(250, 40);
            this.pnlFloor1.TabIndex = 3;
            this.pnlFloor1.Visible = false;
            // 
            // btnAddRoom
            // 
            this.btnAddRoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnAddRoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddRoom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddRoom.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnAddRoom.ForeColor = System.Drawing.Color.White;
            this.btnAddRoom.Image = ((System.Drawing.Image)(resources.GetObject("btnAddRoom.Image")));
            this.btnAddRoom.Location = new System.Drawing.Point(125, 0);
            this.btnAddRoom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAddRoom.Name = "btnAddRoom";
            this.btnAddRoom.Size = new System.Drawing.Size(125, 40);
            this.btnAddRoom.TabIndex = 1;
            this.btnAddRoom.Text = "New room";
            this.btnAddRoom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddRoom.UseVisualStyleBackColor = false;
            this.btnAddRoom.Click += new System.EventHandler(this.btnAddRoom_Click);
            // 
            // btnAddFloor
            // 
            this.btnAddFloor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnAddFloor.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAddFloor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddFloor.ForeColor = System.Drawing.Color.White;
            this.btnAddFloor.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFloor.Image")));
            this.btnAddFloor.Location = new System.Drawing.Point(0, 0);
            this.btnAddFloor.Name = "btnAddFloor";
            this.btnAddFloor.Size = new System.Drawing.Size(125, 40);
            this.btnAddFloor.TabIndex = 0;
            this.btnAddFloor.Text = "New floor";
            this.btnAddFloor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddFloor.UseVisualStyleBackColor = false;
            this.btnAddFloor.Click += new System.EventHandler(this.btnAddFloor_Click);
            // 
            // pnlZone
            // 
            this.pnlZone.AutoScroll = true;
            this.pnlZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.pnlZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZone.Location = new System.Drawing.Point(0, 0);
            this.pnlZone.Name = "pnlZone";
            this.pnlZone.Size = new System.Drawing.Size(250, 40);
            this.pnlZone.TabIndex = 1;
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.Gainsboro;
            this.splitter2.Location = new System.Drawing.Point(250, 0);
            this.splitter2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(4, 621);
            this.splitter2.TabIndex = 2;
            this.splitter2.TabStop = false;
            // 
            // PnlInfo
            // 
            this.PnlInfo.Controls.Add(this.P2);
            this.PnlInfo.Controls.Add(this.splitter1);
            this.PnlInfo.Controls.Add(this.P3);
            this.PnlInfo.Controls.Add(this.splitter2);
            this.PnlInfo.Controls.Add(this.P1);
            this.PnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlInfo.Location = new System.Drawing.Point(0, 0);
            this.PnlInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PnlInfo.Name = "PnlInfo";
            this.PnlInfo.Size = new System.Drawing.Size(1088, 621);
            this.PnlInfo.TabIndex = 3;
            // 
            // P2
            // 
            this.P2.Controls.Add(this.pnlTable2);
            this.P2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P2.Location = new System.Drawing.Point(254, 0);
            this.P2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(480, 621);
            this.P2.TabIndex = 8;
            // 
            // pnlTable2
            // 
            this.pnlTable2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTable2.Location = new System.Drawing.Point(0, 0);
            this.pnlTable2.Name = "pnlTable2";
            this.pnlTable2.Size = new System.Drawing.Size(480, 621);
            this.pnlTable2.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Gainsboro;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(734, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 621);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            // 
            // P3
            // 
            this.P3.Controls.Add(this.P9);
            this.P3.Dock = System.Windows.Forms.DockStyle.Right;
            this.P3.Location = new System.Drawing.Point(738, 0);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(350, 621);
            this.P3.TabIndex = 6;
            // 
            // P9
            // 
            this.P9.Controls.Add(this.P10);
            this.P9.Controls.Add(this.P5);
            this.P9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P9.Location = new System.Drawing.Point(0, 0);
            this.P9.Name = "P9";
            this.P9.Size = new System.Drawing.Size(350, 621);
            this.P9.TabIndex = 2;
            // 
            // P10
            // 
            this.P10.Controls.Add(this.P12);
            this.P10.Controls.Add(this.P11);
            this.P10.Location = new System.Drawing.Point(17, 308);
            this.P10.Name = "P10";
            this.P10.Size = new System.Drawing.Size(257, 199);
            this.P10.TabIndex = 1;
            this.P10.Visible = false;
            // 
            // P12
            // 
            this.P12.Controls.Add(this.pnlDeviceTypeList);
            this.P12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P12.Location = new System.Drawing.Point(0, 30);
            this.P12.Name = "P12";
            this.P12.Size = new System.Drawing.Size(257, 169);
            this.P12.TabIndex = 3;
            // 
            // pnlDeviceTypeList
            // 
            this.pnlDeviceTypeList.Controls.Add(this.tspLight);
            this.pnlDeviceTypeList.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDeviceTypeList.Location = new System.Drawing.Point(157, 0);
            this.pnlDeviceTypeList.Name = "pnlDeviceTypeList";
            this.pnlDeviceTypeList.Size = new System.Drawing.Size(100, 169);
            this.pnlDeviceTypeList.TabIndex = 0;
            this.pnlDeviceTypeList.Visible = false;
            this.pnlDeviceTypeList.MouseLeave += new System.EventHandler(this.pnlDeviceTypeList_MouseLeave);
            // 
            // tspLight
            // 
            this.tspLight.BackColor = System.Drawing.Color.White;
            this.tspLight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tspLight.Font = new System.Drawing.Font("Calibri", 10F);
            this.tspLight.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tspLight.Location = new System.Drawing.Point(0, 0);
            this.tspLight.Name = "tspLight";
            this.tspLight.Size = new System.Drawing.Size(100, 169);
            this.tspLight.TabIndex = 4;
            this.tspLight.Text = "toolStrip1";
            this.tspLight.ItemAdded += new System.Windows.Forms.ToolStripItemEventHandler(this.tspLight_ItemAdded_1);
            this.tspLight.Leave += new System.EventHandler(this.pnlDeviceTypeList_MouseLeave);
            // 
            // P11
            // 
            this.P11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P11.Controls.Add(this.lbSearch2);
            this.P11.Controls.Add(this.txtSearch2);
            this.P11.Controls.Add(this.btnClose);
            this.P11.Dock = System.Windows.Forms.DockStyle.Top;
            this.P11.Location = new System.Drawing.Point(0, 0);
            this.P11.Name = "P11";
            this.P11.Size = new System.Drawing.Size(257, 30);
            this.P11.TabIndex = 2;
            // 
            // lbSearch2
            // 
            this.lbSearch2.AutoSize = true;
            this.lbSearch2.Location = new System.Drawing.Point(7, 5);
            this.lbSearch2.Name = "lbSearch2";
            this.lbSearch2.Size = new System.Drawing.Size(50, 17);
            this.lbSearch2.TabIndex = 6;
            this.lbSearch2.Text = "Search:";
            // 
            // txtSearch2
            // 
            this.txtSearch2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch2.Location = new System.Drawing.Point(64, 2);
            this.txtSearch2.Name = "txtSearch2";
            this.txtSearch2.Size = new System.Drawing.Size(159, 24);
            this.txtSearch2.TabIndex = 5;
            this.txtSearch2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch2_KeyPress);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.Location = new System.Drawing.Point(230, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 28);
            this.btnClose.TabIndex = 1;
            this.btnClose.Tag = "0";
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // P5
            // 
            this.P5.Controls.Add(this.P13);
            this.P5.Controls.Add(this.P8);
            this.P5.Location = new System.Drawing.Point(17, 26);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(257, 258);
            this.P5.TabIndex = 0;
            this.P5.Visible = false;
            // 
            // P13
            // 
            this.P13.Controls.Add(this.P7);
            this.P13.Controls.Add(this.P6);
            this.P13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P13.Location = new System.Drawing.Point(0, 30);
            this.P13.Name = "P13";
            this.P13.Size = new System.Drawing.Size(257, 228);
            this.P13.TabIndex = 2;
            // 
            // P7
            // 
            this.P7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P7.Location = new System.Drawing.Point(0, 0);
            this.P7.Name = "P7";
            this.P7.Size = new System.Drawing.Size(197, 228);
            this.P7.TabIndex = 2;
            // 
            // P6
            // 
            this.P6.Dock = System.Windows.Forms.DockStyle.Right;
            this.P6.Location = new System.Drawing.Point(197, 0);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(60, 228);
            this.P6.TabIndex = 0;
            // 
            // P8
            // 
            this.P8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P8.Controls.Add(this.lbSearch);
            this.P8.Controls.Add(this.txtSearch);
            this.P8.Controls.Add(this.btnHide);
            this.P8.Dock = System.Windows.Forms.DockStyle.Top;
            this.P8.Location = new System.Drawing.Point(0, 0);
            this.P8.Name = "P8";
            this.P8.Size = new System.Drawing.Size(257, 30);
            this.P8.TabIndex = 1;
            // 
            // lbSearch
            // 
            this.lbSearch.AutoSize = true;
            this.lbSearch.Location = new System.Drawing.Point(7, 5);
            this.lbSearch.Name = "lbSearch";
            this.lbSearch.Size = new System.Drawing.Size(50, 17);
            this.lbSearch.TabIndex = 6;
            this.lbSearch.Text = "Search:";
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearch.Location = new System.Drawing.Point(64, 2);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(159, 24);
            this.txtSearch.TabIndex = 5;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // btnHide
            // 
            this.btnHide.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnHide.Location = new System.Drawing.Point(229, 0);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(26, 28);
            this.btnHide.TabIndex = 1;
            this.btnHide.Tag = "0";
            this.btnHide.Text = ">";
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // imageListDevice
            // 
            this.imageListDevice.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDevice.ImageStream")));
            this.imageListDevice.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDevice.Images.SetKeyName(0, "0");
            this.imageListDevice.Images.SetKeyName(1, "1");
            this.imageListDevice.Images.SetKeyName(2, "2");
            this.imageListDevice.Images.SetKeyName(3, "3");
            this.imageListDevice.Images.SetKeyName(4, "4");
            this.imageListDevice.Images.SetKeyName(5, "5");
            this.imageListDevice.Images.SetKeyName(6, "6");
            this.imageListDevice.Images.SetKeyName(7, "7");
            this.imageListDevice.Images.SetKeyName(8, "8");
            this.imageListDevice.Images.SetKeyName(9, "9");
            this.imageListDevice.Images.SetKeyName(10, "10");
            this.imageListDevice.Images.SetKeyName(11, "11");
            this.imageListDevice.Images.SetKeyName(12, "12");
            this.imageListDevice.Images.SetKeyName(13, "13");
            this.imageListDevice.Images.SetKeyName(14, "14");
            this.imageListDevice.Images.SetKeyName(15, "15");
            this.imageListDevice.Images.SetKeyName(16, "16");
            this.imageListDevice.Images.SetKeyName(17, "17");
            // 
            // pnlInfo3
            // 
            this.pnlInfo3.Controls.Add(this.PnlInfo);
            this.pnlInfo3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfo3.Location = new System.Drawing.Point(0, 60);
            this.pnlInfo3.Name = "pnlInfo3";
            this.pnlInfo3.Size = new System.Drawing.Size(1088, 621);
            this.pnlInfo3.TabIndex = 3;
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "0");
            this.imageList1.Images.SetKeyName(1, "1");
            this.imageList1.Images.SetKeyName(2, "2");
            this.imageList1.Images.SetKeyName(3, "3");
            this.imageList1.Images.SetKeyName(4, "4");
            this.imageList1.Images.SetKeyName(5, "5");
            this.imageList1.Images.SetKeyName(6, "6");
            this.imageList1.Images.SetKeyName(7, "7");
            this.imageList1.Images.SetKeyName(8, "8");
            this.imageList1.Images.SetKeyName(9, "9");
            this.imageList1.Images.SetKeyName(10, "10");
            this.imageList1.Images.SetKeyName(11, "11");
            this.imageList1.Images.SetKeyName(12, "12");
            this.imageList1.Images.SetKeyName(13, "13");
            this.imageList1.Images.SetKeyName(14, "14");
            this.imageList1.Images.SetKeyName(15, "15");
            this.imageList1.Images.SetKeyName(16, "16");
            this.imageList1.Images.SetKeyName(17, "17");
            // 
            // FrmProjectDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1088, 681);
            this.Controls.Add(this.pnlInfo3);
            this.Controls.Add(this.P4);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProjectDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "configuration";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmProjectDetail_FormClosed);
            this.Load += new System.EventHandler(this.FrmProjectDetail_Load);
            this.P4.ResumeLayout(false);
            this.P4.PerformLayout();
            this.P1.ResumeLayout(false);
            this.pnlFloor.ResumeLayout(false);
            this.pnlFloor1.ResumeLayout(false);
            this.PnlInfo.ResumeLayout(false);
            this.P2.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.P9.ResumeLayout(false);
            this.P10.ResumeLayout(false);
            this.P12.ResumeLayout(false);
            this.pnlDeviceTypeList.ResumeLayout(false);
            this.pnlDeviceTypeList.PerformLayout();
            this.P11.ResumeLayout(false);
            this.P11.PerformLayout();
            this.P5.ResumeLayout(false);
            this.P13.ResumeLayout(false);
            this.P8.ResumeLayout(false);
            this.P8.PerformLayout();
            this.pnlInfo3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel P4;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.Button btnTarget;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel pnlFloor;
        public System.Windows.Forms.Panel pnlFloor2;
        private System.Windows.Forms.Panel pnlFloor1;
        private System.Windows.Forms.Button btnAddRoom;
        private System.Windows.Forms.Button btnAddFloor;
        public System.Windows.Forms.Panel pnlZone;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel PnlInfo;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Panel P5;
        private System.Windows.Forms.Panel P6;
        private System.Windows.Forms.ImageList imageListDevice;
        private System.Windows.Forms.Panel P9;
        private System.Windows.Forms.Panel P8;
        private System.Windows.Forms.Button btnList;
        private System.Windows.Forms.Button btnHide;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.Label lbProjectName;
        private System.Windows.Forms.Panel pnlInfo3;
        private System.Windows.Forms.Label lbSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnLED;
        private System.Windows.Forms.Button btnDevice;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel pnlTable2;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnBinded;
        private System.Windows.Forms.Panel P10;
        private System.Windows.Forms.Panel P12;
        private System.Windows.Forms.Panel P11;
        private System.Windows.Forms.Label lbSearch2;
        private System.Windows.Forms.TextBox txtSearch2;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel P13;
        private System.Windows.Forms.Panel P7;
        private System.Windows.Forms.Panel pnlDeviceTypeList;
        private System.Windows.Forms.ToolStrip tspLight;
    }
}

#pragma warning restore 1591
