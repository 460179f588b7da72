namespace ZalteRo
{
    partial class FrmRelayElectricity
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.P1 = new System.Windows.Forms.Panel();
            this.lbRemarkValue = new System.Windows.Forms.Label();
            this.lbRemark = new System.Windows.Forms.Label();
            this.lbDevValue = new System.Windows.Forms.Label();
            this.lbDev = new System.Windows.Forms.Label();
            this.lbSubValue = new System.Windows.Forms.Label();
            this.lbSub = new System.Windows.Forms.Label();
            this.P2 = new System.Windows.Forms.Panel();
            this.P5 = new System.Windows.Forms.Panel();
            this.P8 = new System.Windows.Forms.Panel();
            this.P14 = new System.Windows.Forms.Panel();
            this.P19 = new System.Windows.Forms.Panel();
            this.dgvAlarmSetting = new System.Windows.Forms.DataGridView();
            this.P18 = new System.Windows.Forms.Panel();
            this.cbAlarmType = new System.Windows.Forms.ComboBox();
            this.lbAlarm = new System.Windows.Forms.Label();
            this.lbE3 = new System.Windows.Forms.Label();
            this.P4 = new System.Windows.Forms.Panel();
            this.P7 = new System.Windows.Forms.Panel();
            this.P12 = new System.Windows.Forms.Panel();
            this.dgvAlarmStatus = new System.Windows.Forms.DataGridView();
            this.lbE2 = new System.Windows.Forms.Label();
            this.P3 = new System.Windows.Forms.Panel();
            this.P6 = new System.Windows.Forms.Panel();
            this.P10 = new System.Windows.Forms.Panel();
            this.P20 = new System.Windows.Forms.Panel();
            this.dgvCurrent = new System.Windows.Forms.DataGridView();
            this.P17 = new System.Windows.Forms.Panel();
            this.grpCurrent = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.Password = new System.Windows.Forms.Label();
            this.lbE1 = new System.Windows.Forms.Label();
            this.P15 = new System.Windows.Forms.Panel();
            this.btnRef1 = new System.Windows.Forms.Button();
            this.btnSave1 = new System.Windows.Forms.Button();
            this.P16 = new System.Windows.Forms.Panel();
            this.btnEliminate = new System.Windows.Forms.Button();
            this.tbNo = new System.Windows.Forms.TextBox();
            this.lblNo = new System.Windows.Forms.Label();
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            this.P5.SuspendLayout();
            this.P8.SuspendLayout();
            this.P14.SuspendLayout();
            this.P19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlarmSetting)).BeginInit();
            this.P18.SuspendLayout();
            this.P4.SuspendLayout();
            this.P7.SuspendLayout();
            this.P12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlarmStatus)).BeginInit();
            this.P3.SuspendLayout();
            this.P6.SuspendLayout();
            this.P10.SuspendLayout();
            this.P20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrent)).BeginInit();
            this.P17.SuspendLayout();
            this.grpCurrent.SuspendLayout();
            this.P15.SuspendLayout();
            this.P16.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P1.Controls.Add(this.lbRemarkValue);
            this.P1.Controls.Add(this.lbRemark);
            this.P1.Controls.Add(this.lbDevValue);
            this.P1.Controls.Add(this.lbDev);
            this.P1.Controls.Add(this.lbSubValue);
            this.P1.Controls.Add(this.lbSub);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(1004, 35);
            this.P1.TabIndex = 0;
            // 
            // lbRemarkValue
            // 
            this.lbRemarkValue.AutoSize = true;
            this.lbRemarkValue.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbRemarkValue.Location = new System.Drawing.Point(420, 9);
            this.lbRemarkValue.Name = "lbRemarkValue";
            this.lbRemarkValue.Size = new System.Drawing.Size(26, 17);
            this.lbRemarkValue.TabIndex = 11;
            this.lbRemarkValue.Text = "      ";
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbRemark.Location = new System.Drawing.Point(357, 9);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(46, 17);
            this.lbRemark.TabIndex = 10;
            this.lbRemark.Text = "Name:";
            // 
            // lbDevValue
            // 
            this.lbDevValue.AutoSize = true;
            this.lbDevValue.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDevValue.Location = new System.Drawing.Point(249, 9);
            this.lbDevValue.Name = "lbDevValue";
            this.lbDevValue.Size = new System.Drawing.Size(15, 17);
            this.lbDevValue.TabIndex = 9;
            this.lbDevValue.Text = "0";
            // 
            // lbDev
            // 
            this.lbDev.AutoSize = true;
            this.lbDev.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDev.Location = new System.Drawing.Point(172, 9);
            this.lbDev.Name = "lbDev";
            this.lbDev.Size = new System.Drawing.Size(66, 17);
            this.lbDev.TabIndex = 8;
            this.lbDev.Text = "Device ID:";
            // 
            // lbSubValue
            // 
            this.lbSubValue.AutoSize = true;
            this.lbSubValue.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbSubValue.Location = new System.Drawing.Point(89, 9);
            this.lbSubValue.Name = "lbSubValue";
            this.lbSubValue.Size = new System.Drawing.Size(15, 17);
            this.lbSubValue.TabIndex = 7;
            this.lbSubValue.Text = "0";
            // 
            // lbSub
            // 
            this.lbSub.AutoSize = true;
            this.lbSub.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbSub.Location = new System.Drawing.Point(12, 9);
            this.lbSub.Name = "lbSub";
            this.lbSub.Size = new System.Drawing.Size(67, 17);
            this.lbSub.TabIndex = 6;
            this.lbSub.Text = "Subnet ID:";
            // 
            // P2
            // 
            this.P2.Controls.Add(this.P5);
            this.P2.Controls.Add(this.P4);
            this.P2.Controls.Add(this.P3);
            this.P2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P2.Location = new System.Drawing.Point(0, 0);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(1004, 417);
            this.P2.TabIndex = 2;
            // 
            // P5
            // 
            this.P5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P5.Controls.Add(this.P8);
            this.P5.Controls.Add(this.lbE3);
            this.P5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P5.Location = new System.Drawing.Point(614, 0);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(390, 417);
            this.P5.TabIndex = 2;
            // 
            // P8
            // 
            this.P8.Controls.Add(this.P14);
            this.P8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P8.Location = new System.Drawing.Point(0, 30);
            this.P8.Name = "P8";
            this.P8.Size = new System.Drawing.Size(388, 385);
            this.P8.TabIndex = 5;
            // 
            // P14
            // 
            this.P14.Controls.Add(this.P19);
            this.P14.Controls.Add(this.P18);
            this.P14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P14.Location = new System.Drawing.Point(0, 0);
            this.P14.Name = "P14";
            this.P14.Size = new System.Drawing.Size(388, 385);
            this.P14.TabIndex = 3;
            // 
            // P19
            // 
            this.P19.Controls.Add(this.dgvAlarmSetting);
            this.P19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P19.Location = new System.Drawing.Point(0, 40);
            this.P19.Name = "P19";
            this.P19.Size = new System.Drawing.Size(388, 345);
            this.P19.TabIndex = 4;
            // 
            // dgvAlarmSetting
            // 
            this.dgvAlarmSetting.AllowDrop = true;
            this.dgvAlarmSetting.AllowUserToAddRows = false;
            this.dgvAlarmSetting.AllowUserToDeleteRows = false;
            this.dgvAlarmSetting.AllowUserToResizeRows = false;
            this.dgvAlarmSetting.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAlarmSetting.BackgroundColor = System.Drawing.Color.White;
            this.dgvAlarmSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAlarmSetting.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvAlarmSetting.EnableHeadersVisualStyles = false;
            this.dgvAlarmSetting.Location = new System.Drawing.Point(0, 0);
            this.dgvAlarmSetting.Name = "dgvAlarmSetting";
            this.dgvAlarmSetting.RowHeadersVisible = false;
            this.dgvAlarmSetting.RowTemplate.Height = 30;
            this.dgvAlarmSetting.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAlarmSetting.Size = new System.Drawing.Size(388, 345);
            this.dgvAlarmSetting.TabIndex = 2;
            this.dgvAlarmSetting.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAlarmSetting_CellClick);
            this.dgvAlarmSetting.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAlarmSetting_CellValueChanged);
            this.dgvAlarmSetting.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvAlarmSetting_CurrentCellDirtyStateChanged);
            // 
            // P18
            // 
            this.P18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P18.Controls.Add(this.cbAlarmType);
            this.P18.Controls.Add(this.lbAlarm);
            this.P18.Dock = System.Windows.Forms.DockStyle.Top;
            this.P18.Location = new System.Drawing.Point(0, 0);
            this.P18.Name = "P18";
            this.P18.Size = new System.Drawing.Size(388, 40);
            this.P18.TabIndex = 3;
            // 
            // cbAlarmType
            // 
            this.cbAlarmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlarmType.FormattingEnabled = true;
            this.cbAlarmType.Location = new System.Drawing.Point(93, 8);
            this.cbAlarmType.Name = "cbAlarmType";
            this.cbAlarmType.Size = new System.Drawing.Size(272, 23);
            this.cbAlarmType.TabIndex = 1;
            this.cbAlarmType.SelectedIndexChanged += new System.EventHandler(this.cbAlarmType_SelectedIndexChanged);
            // 
            // lbAlarm
            // 
            this.lbAlarm.AutoSize = true;
            this.lbAlarm.Location = new System.Drawing.Point(11, 11);
            this.lbAlarm.Name = "lbAlarm";
            this.lbAlarm.Size = new System.Drawing.Size(74, 17);
            this.lbAlarm.TabIndex = 0;
            this.lbAlarm.Text = "Alarm type:";
            // 
            // lbE3
            // 
            this.lbE3.BackColor = System.Drawing.Color.Gainsboro;
            this.lbE3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbE3.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbE3.Location = new System.Drawing.Point(0, 0);
            this.lbE3.Name = "lbE3";
            this.lbE3.Size = new System.Drawing.Size(388, 30);
            this.lbE3.TabIndex = 4;
            this.lbE3.Text = "Alarm setting";
            this.lbE3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P4
            // 
            this.P4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P4.Controls.Add(this.P7);
            this.P4.Controls.Add(this.lbE2);
            this.P4.Dock = System.Windows.Forms.DockStyle.Left;
            this.P4.Location = new System.Drawing.Point(264, 0);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(350, 417);
            this.P4.TabIndex = 1;
            // 
            // P7
            // 
            this.P7.Controls.Add(this.P12);
            this.P7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P7.Location = new System.Drawing.Point(0, 30);
            this.P7.Name = "P7";
            this.P7.Size = new System.Drawing.Size(348, 385);
            this.P7.TabIndex = 4;
            // 
            // P12
            // 
            this.P12.Controls.Add(this.dgvAlarmStatus);
            this.P12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P12.Location = new System.Drawing.Point(0, 0);
            this.P12.Name = "P12";
            this.P12.Size = new System.Drawing.Size(348, 385);
            this.P12.TabIndex = 2;
            // 
            // dgvAlarmStatus
            // 
            this.dgvAlarmStatus.AllowDrop = true;
            this.dgvAlarmStatus.AllowUserToAddRows = false;
            this.dgvAlarmStatus.AllowUserToDeleteRows = false;
            this.dgvAlarmStatus.AllowUserToResizeRows = false;
            this.dgvAlarmStatus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAlarmStatus.BackgroundColor = System.Drawing.Color.White;
            this.dgvAlarmStatus.ColumnHeadersHeight = 40;
            this.dgvAlarmStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAlarmStatus.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvAlarmStatus.EnableHeadersVisualStyles = false;
            this.dgvAlarmStatus.Location = new System.Drawing.Point(0, 0);
            this.dgvAlarmStatus.Name = "dgvAlarmStatus";
            this.dgvAlarmStatus.ReadOnly = true;
            this.dgvAlarmStatus.RowHeadersVisible = false;
            this.dgvAlarmStatus.RowTemplate.Height = 30;
            this.dgvAlarmStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAlarmStatus.Size = new System.Drawing.Size(348, 385);
            this.dgvAlarmStatus.TabIndex = 2;
            // 
            // lbE2
            // 
            this.lbE2.BackColor = System.Drawing.Color.Gainsboro;
            this.lbE2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbE2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbE2.Location = new System.Drawing.Point(0, 0);
            this.lbE2.Name = "lbE2";
            this.lbE2.Size = new System.Drawing.Size(348, 30);
            this.lbE2.TabIndex = 3;
            this.lbE2.Text = "Alarm status";
            this.lbE2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P3
            // 
            this.P3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P3.Controls.Add(this.P6);
            this.P3.Controls.Add(this.lbE1);
            this.P3.Dock = System.Windows.Forms.DockStyle.Left;
            this.P3.Location = new System.Drawing.Point(0, 0);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(264, 417);
            this.P3.TabIndex = 0;
            // 
            // P6
            // 
            this.P6.Controls.Add(this.P10);
            this.P6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P6.Location = new System.Drawing.Point(0, 30);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(262, 385);
            this.P6.TabIndex = 3;
            // 
            // P10
            // 
            this.P10.Controls.Add(this.P20);
            this.P10.Controls.Add(this.P17);
            this.P10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P10.Location = new System.Drawing.Point(0, 0);
            this.P10.Name = "P10";
            this.P10.Size = new System.Drawing.Size(262, 385);
            this.P10.TabIndex = 1;
            // 
            // P20
            // 
            this.P20.Controls.Add(this.dgvCurrent);
            this.P20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P20.Location = new System.Drawing.Point(0, 0);
            this.P20.Name = "P20";
            this.P20.Size = new System.Drawing.Size(262, 335);
            this.P20.TabIndex = 1;
            // 
            // dgvCurrent
            // 
            this.dgvCurrent.AllowDrop = true;
            this.dgvCurrent.AllowUserToAddRows = false;
            this.dgvCurrent.AllowUserToDeleteRows = false;
            this.dgvCurrent.AllowUserToResizeRows = false;
            this.dgvCurrent.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCurrent.BackgroundColor = System.Drawing.Color.White;
            this.dgvCurrent.ColumnHeadersHeight = 40;
            this.dgvCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCurrent.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvCurrent.EnableHeadersVisualStyles = false;
            this.dgvCurrent.Location = new System.Drawing.Point(0, 0);
            this.dgvCurrent.Name = "dgvCurrent";
            this.dgvCurrent.ReadOnly = true;
            this.dgvCurrent.RowHeadersVisible = false;
            this.dgvCurrent.RowTemplate.Height = 30;
            this.dgvCurrent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCurrent.Size = new System.Drawing.Size(262, 335);
            this.dgvCurrent.TabIndex = 1;
            this.dgvCurrent.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCurrent_CellClick);
            this.dgvCurrent.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCurrent_CellValueChanged);
            this.dgvCurrent.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvCurrent_CurrentCellDirtyStateChanged);
            // 
            // P17
            // 
            this.P17.Controls.Add(this.grpCurrent);
            this.P17.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P17.Location = new System.Drawing.Point(0, 335);
            this.P17.Name = "P17";
            this.P17.Size = new System.Drawing.Size(262, 50);
            this.P17.TabIndex = 0;
            // 
            // grpCurrent
            // 
            this.grpCurrent.Controls.Add(this.btnOK);
            this.grpCurrent.Controls.Add(this.txtPassword);
            this.grpCurrent.Controls.Add(this.Password);
            this.grpCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCurrent.Location = new System.Drawing.Point(0, 0);
            this.grpCurrent.Name = "grpCurrent";
            this.grpCurrent.Size = new System.Drawing.Size(262, 50);
            this.grpCurrent.TabIndex = 0;
            this.grpCurrent.TabStop = false;
            this.grpCurrent.Text = "Initial current";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(190, 20);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(60, 23);
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(81, 20);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(100, 24);
            this.txtPassword.TabIndex = 1;
            // 
            // Password
            // 
            this.Password.AutoSize = true;
            this.Password.Location = new System.Drawing.Point(7, 23);
            this.Password.Name = "Password";
            this.Password.Size = new System.Drawing.Size(65, 17);
            this.Password.TabIndex = 0;
            this.Password.Text = "Password:";
            // 
            // lbE1
            // 
            this.lbE1.BackColor = System.Drawing.Color.Gainsboro;
            this.lbE1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbE1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbE1.Location = new System.Drawing.Point(0, 0);
            this.lbE1.Name = "lbE1";
            this.lbE1.Size = new System.Drawing.Size(262, 30);
            this.lbE1.TabIndex = 2;
            this.lbE1.Text = "Current information";
            this.lbE1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P15
            // 
            this.P15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P15.Controls.Add(this.lblNo);
            this.P15.Controls.Add(this.tbNo);
            this.P15.Controls.Add(this.btnEliminate);
            this.P15.Controls.Add(this.btnRef1);
            this.P15.Controls.Add(this.btnSave1);
            this.P15.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P15.Location = new System.Drawing.Point(0, 452);
            this.P15.Name = "P15";
            this.P15.Size = new System.Drawing.Size(1004, 30);
            this.P15.TabIndex = 3;
            // 
            // btnRef1
            // 
            this.btnRef1.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRef1.Location = new System.Drawing.Point(309, 3);
            this.btnRef1.Name = "btnRef1";
            this.btnRef1.Size = new System.Drawing.Size(140, 25);
            this.btnRef1.TabIndex = 24;
            this.btnRef1.Tag = "0";
            this.btnRef1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRef1.UseVisualStyleBackColor = true;
            this.btnRef1.Click += new System.EventHandler(this.btnRef1_Click);
            // 
            // btnSave1
            // 
            this.btnSave1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave1.Location = new System.Drawing.Point(469, 3);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(140, 25);
            this.btnSave1.TabIndex = 23;
            this.btnSave1.Tag = "1";
            this.btnSave1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Click += new System.EventHandler(this.btnSave1_Click);
            // 
            // P16
            // 
            this.P16.Controls.Add(this.P2);
            this.P16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P16.Location = new System.Drawing.Point(0, 35);
            this.P16.Name = "P16";
            this.P16.Size = new System.Drawing.Size(1004, 417);
            this.P16.TabIndex = 4;
            // 
            // btnEliminate
            // 
            this.btnEliminate.Location = new System.Drawing.Point(78, 2);
            this.btnEliminate.Name = "btnEliminate";
            this.btnEliminate.Size = new System.Drawing.Size(200, 23);
            this.btnEliminate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEliminate.TabIndex = 25;
            this.btnEliminate.Text = "Eliminate the bottom noise";
            this.btnEliminate.UseVisualStyleBackColor = true;
            this.btnEliminate.Visible = false;
            this.btnEliminate.Click += new System.EventHandler(this.btnEliminate_Click);
            // 
            // tbNo
            // 
            this.tbNo.Location = new System.Drawing.Point(42, 1);
            this.tbNo.Name = "tbNo";
            this.tbNo.Size = new System.Drawing.Size(27, 24);
            this.tbNo.TabIndex = 26;
            this.tbNo.Text = "255";
            this.tbNo.Visible = false;
            this.tbNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNo_KeyPress);
            this.tbNo.Leave += new System.EventHandler(this.tbNo_Leave);
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.Location = new System.Drawing.Point(11, 5);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(28, 17);
            this.lblNo.TabIndex = 27;
            this.lblNo.Text = "No:";
            this.lblNo.Visible = false;
            // 
            // FrmRelayElectricity
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 482);
            this.Controls.Add(this.P16);
            this.Controls.Add(this.P15);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "FrmRelayElectricity";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmRelayElectricity";
            this.Load += new System.EventHandler(this.FrmRelayElectricity_Load);
            this.Shown += new System.EventHandler(this.FrmRelayElectricity_Shown);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P5.ResumeLayout(false);
            this.P8.ResumeLayout(false);
            this.P14.ResumeLayout(false);
            this.P19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlarmSetting)).EndInit();
            this.P18.ResumeLayout(false);
            this.P18.PerformLayout();
            this.P4.ResumeLayout(false);
            this.P7.ResumeLayout(false);
            this.P12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlarmStatus)).EndInit();
            this.P3.ResumeLayout(false);
            this.P6.ResumeLayout(false);
            this.P10.ResumeLayout(false);
            this.P20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurrent)).EndInit();
            this.P17.ResumeLayout(false);
            this.grpCurrent.ResumeLayout(false);
            this.grpCurrent.PerformLayout();
            this.P15.ResumeLayout(false);
            this.P15.PerformLayout();
            this.P16.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Label lbRemarkValue;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.Label lbDevValue;
        private System.Windows.Forms.Label lbDev;
        private System.Windows.Forms.Label lbSubValue;
        private System.Windows.Forms.Label lbSub;
        private System.Windows.Forms.Panel P5;
        private System.Windows.Forms.Panel P4;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Panel P8;
        private System.Windows.Forms.Panel P14;
        private System.Windows.Forms.Label lbE3;
        private System.Windows.Forms.Panel P7;
        private System.Windows.Forms.Panel P12;
        private System.Windows.Forms.Label lbE2;
        private System.Windows.Forms.Panel P6;
        private System.Windows.Forms.Panel P10;
        private System.Windows.Forms.Label lbE1;
        private System.Windows.Forms.Panel P15;
        private System.Windows.Forms.Panel P16;
        private System.Windows.Forms.Button btnRef1;
        private System.Windows.Forms.Button btnSave1;
        private System.Windows.Forms.Panel P20;
        private System.Windows.Forms.DataGridView dgvCurrent;
        private System.Windows.Forms.Panel P17;
        private System.Windows.Forms.GroupBox grpCurrent;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label Password;
        private System.Windows.Forms.DataGridView dgvAlarmSetting;
        private System.Windows.Forms.DataGridView dgvAlarmStatus;
        private System.Windows.Forms.Panel P19;
        private System.Windows.Forms.Panel P18;
        private System.Windows.Forms.Label lbAlarm;
        private System.Windows.Forms.ComboBox cbAlarmType;
        private System.Windows.Forms.Button btnEliminate;
        private System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.TextBox tbNo;
    }
}
