namespace ZalteRo
{
    partial class FrmProject
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProject));
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.btnCreat = new System.Windows.Forms.Button();
            this.chbAutoLogin = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvTable = new System.Windows.Forms.DataGridView();
            this.dgvtxtNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtProjectPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtLastWriteTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvicsynchronized = new System.Windows.Forms.DataGridViewImageColumn();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmDel = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlHeat = new System.Windows.Forms.Panel();
            this.chbShowProject = new System.Windows.Forms.CheckBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lbEmail = new System.Windows.Forms.Label();
            this.btnRegiste = new System.Windows.Forms.Button();
            this.btnLogin = new System.Windows.Forms.Button();
            this.lblUserEmail = new System.Windows.Forms.Label();
            this.cboEdit = new System.Windows.Forms.ComboBox();
            this.lbEdit = new System.Windows.Forms.Label();
            this.ilCloudOrLocal = new System.Windows.Forms.ImageList(this.components);
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.tTWeather = new System.Windows.Forms.ToolTip(this.components);
            this.P1 = new System.Windows.Forms.Panel();
            this.P2 = new System.Windows.Forms.Panel();
            this.P3 = new System.Windows.Forms.Panel();
            this.P4 = new System.Windows.Forms.Panel();
            this.pnlBottom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).BeginInit();
            this.cms.SuspendLayout();
            this.pnlHeat.SuspendLayout();
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            this.P3.SuspendLayout();
            this.P4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.txtName);
            this.pnlBottom.Controls.Add(this.lbName);
            this.pnlBottom.Controls.Add(this.btnCreat);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(3, 449);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(778, 48);
            this.pnlBottom.TabIndex = 1;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(114, 11);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(508, 24);
            this.txtName.TabIndex = 2;
            this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyDown);
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(17, 14);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(87, 17);
            this.lbName.TabIndex = 1;
            this.lbName.Text = "Project name:";
            // 
            // btnCreat
            // 
            this.btnCreat.Location = new System.Drawing.Point(628, 7);
            this.btnCreat.Name = "btnCreat";
            this.btnCreat.Size = new System.Drawing.Size(119, 30);
            this.btnCreat.TabIndex = 0;
            this.btnCreat.Text = "Create new";
            this.btnCreat.UseVisualStyleBackColor = true;
            this.btnCreat.Click += new System.EventHandler(this.btnCreat_Click);
            // 
            // chbAutoLogin
            // 
            this.chbAutoLogin.AutoSize = true;
            this.chbAutoLogin.Location = new System.Drawing.Point(10, 6);
            this.chbAutoLogin.Name = "chbAutoLogin";
            this.chbAutoLogin.Size = new System.Drawing.Size(87, 21);
            this.chbAutoLogin.TabIndex = 4;
            this.chbAutoLogin.Text = "Auto Login";
            this.chbAutoLogin.UseVisualStyleBackColor = true;
            this.chbAutoLogin.CheckedChanged += new System.EventHandler(this.chbAutoLogin_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1052, 501);
            this.panel1.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1052, 501);
            this.panel4.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvTable);
            this.groupBox1.Controls.Add(this.pnlBottom);
            this.groupBox1.Controls.Add(this.pnlHeat);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(1052, 501);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Project list(Double-click to open the selected project)";
            // 
            // dgvTable
            // 
            this.dgvTable.AllowUserToAddRows = false;
            this.dgvTable.AllowUserToDeleteRows = false;
            this.dgvTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTable.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvTable.BackgroundColor = System.Drawing.Color.White;
            this.dgvTable.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvtxtNo,
            this.dgvtxtProjectPath,
            this.dgvtxtProjectName,
            this.dgvtxtLastWriteTime,
            this.dgvicsynchronized});
            this.dgvTable.ContextMenuStrip = this.cms;
            this.dgvTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTable.EnableHeadersVisualStyles = false;
            this.dgvTable.Location = new System.Drawing.Point(3, 21);
            this.dgvTable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvTable.MultiSelect = false;
            this.dgvTable.Name = "dgvTable";
            this.dgvTable.ReadOnly = true;
            this.dgvTable.RowHeadersVisible = false;
            this.dgvTable.RowTemplate.Height = 27;
            this.dgvTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTable.Size = new System.Drawing.Size(778, 428);
            this.dgvTable.TabIndex = 2;
            this.dgvTable.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvProjectList_CellMouseDoubleClick);
            // 
            // dgvtxtNo
            // 
            this.dgvtxtNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvtxtNo.FillWeight = 118.6599F;
            this.dgvtxtNo.Frozen = true;
            this.dgvtxtNo.HeaderText = "ID";
            this.dgvtxtNo.Name = "dgvtxtNo";
            this.dgvtxtNo.ReadOnly = true;
            this.dgvtxtNo.Width = 48;
            // 
            // dgvtxtProjectPath
            // 
            this.dgvtxtProjectPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvtxtProjectPath.FillWeight = 98.05922F;
            this.dgvtxtProjectPath.HeaderText = "Project path";
            this.dgvtxtProjectPath.Name = "dgvtxtProjectPath";
            this.dgvtxtProjectPath.ReadOnly = true;
            this.dgvtxtProjectPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvtxtProjectName
            // 
            this.dgvtxtProjectName.FillWeight = 98.05922F;
            this.dgvtxtProjectName.HeaderText = "Project name";
            this.dgvtxtProjectName.Name = "dgvtxtProjectName";
            this.dgvtxtProjectName.ReadOnly = true;
            this.dgvtxtProjectName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvtxtLastWriteTime
            // 
            this.dgvtxtLastWriteTime.FillWeight = 98.05922F;
            this.dgvtxtLastWriteTime.HeaderText = "Last write time";
            this.dgvtxtLastWriteTime.Name = "dgvtxtLastWriteTime";
            this.dgvtxtLastWriteTime.ReadOnly = true;
            this.dgvtxtLastWriteTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvicsynchronized
            // 
            this.dgvicsynchronized.FillWeight = 74.16244F;
            this.dgvicsynchronized.HeaderText = "Synchronized";
            this.dgvicsynchronized.Name = "dgvicsynchronized";
            this.dgvicsynchronized.ReadOnly = true;
            this.dgvicsynchronized.Visible = false;
            // 
            // cms
            // 
            this.cms.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDel});
            this.cms.Name = "cms";
            this.cms.Size = new System.Drawing.Size(166, 26);
            // 
            // tsmDel
            // 
            this.tsmDel.Name = "tsmDel";
            this.tsmDel.Size = new System.Drawing.Size(165, 22);
            this.tsmDel.Text = "Delete selected";
            this.tsmDel.Click += new System.EventHandler(this.tsmDel_Click);
            // 
            // pnlHeat
            // 
            this.pnlHeat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeat.Controls.Add(this.P4);
            this.pnlHeat.Controls.Add(this.P3);
            this.pnlHeat.Controls.Add(this.P2);
            this.pnlHeat.Controls.Add(this.P1);
            this.pnlHeat.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlHeat.Location = new System.Drawing.Point(781, 21);
            this.pnlHeat.Name = "pnlHeat";
            this.pnlHeat.Size = new System.Drawing.Size(268, 476);
            this.pnlHeat.TabIndex = 1;
            // 
            // chbShowProject
            // 
            this.chbShowProject.AutoSize = true;
            this.chbShowProject.ForeColor = System.Drawing.Color.Black;
            this.chbShowProject.Location = new System.Drawing.Point(11, 36);
            this.chbShowProject.Name = "chbShowProject";
            this.chbShowProject.Size = new System.Drawing.Size(186, 21);
            this.chbShowProject.TabIndex = 89;
            this.chbShowProject.Text = "Allways show choose project";
            this.chbShowProject.UseVisualStyleBackColor = true;
            this.chbShowProject.CheckedChanged += new System.EventHandler(this.chbShowProject_CheckedChanged);
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(90, 9);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(169, 24);
            this.txtEmail.TabIndex = 84;
            this.txtEmail.TextChanged += new System.EventHandler(this.txtEmail_TextChanged);
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new System.Drawing.Point(7, 50);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(65, 17);
            this.lbPassword.TabIndex = 85;
            this.lbPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(90, 48);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(169, 24);
            this.txtPassword.TabIndex = 86;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // lbEmail
            // 
            this.lbEmail.AutoSize = true;
            this.lbEmail.Location = new System.Drawing.Point(7, 12);
            this.lbEmail.Name = "lbEmail";
            this.lbEmail.Size = new System.Drawing.Size(58, 17);
            this.lbEmail.TabIndex = 83;
            this.lbEmail.Text = "Account:";
            // 
            // btnRegiste
            // 
            this.btnRegiste.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRegiste.Location = new System.Drawing.Point(179, 85);
            this.btnRegiste.Name = "btnRegiste";
            this.btnRegiste.Size = new System.Drawing.Size(80, 26);
            this.btnRegiste.TabIndex = 82;
            this.btnRegiste.Tag = "1";
            this.btnRegiste.Text = "Register";
            this.btnRegiste.UseVisualStyleBackColor = true;
            this.btnRegiste.Click += new System.EventHandler(this.btnRegiste_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnLogin.Location = new System.Drawing.Point(90, 85);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(80, 26);
            this.btnLogin.TabIndex = 81;
            this.btnLogin.Tag = "0";
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // lblUserEmail
            // 
            this.lblUserEmail.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserEmail.Location = new System.Drawing.Point(61, 8);
            this.lblUserEmail.Name = "lblUserEmail";
            this.lblUserEmail.Size = new System.Drawing.Size(169, 24);
            this.lblUserEmail.TabIndex = 80;
            this.lblUserEmail.Text = "Un login";
            // 
            // cboEdit
            // 
            this.cboEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEdit.Font = new System.Drawing.Font("Calibri", 10F);
            this.cboEdit.Items.AddRange(new object[] {
            "Whole Project",
            "Work Online"});
            this.cboEdit.Location = new System.Drawing.Point(90, 7);
            this.cboEdit.Name = "cboEdit";
            this.cboEdit.Size = new System.Drawing.Size(169, 23);
            this.cboEdit.TabIndex = 78;
            this.cboEdit.SelectedIndexChanged += new System.EventHandler(this.cboEdit_SelectedIndexChanged);
            // 
            // lbEdit
            // 
            this.lbEdit.AutoSize = true;
            this.lbEdit.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbEdit.ForeColor = System.Drawing.Color.Blue;
            this.lbEdit.Location = new System.Drawing.Point(8, 10);
            this.lbEdit.Name = "lbEdit";
            this.lbEdit.Size = new System.Drawing.Size(76, 17);
            this.lbEdit.TabIndex = 77;
            this.lbEdit.Text = "Work mode:";
            // 
            // ilCloudOrLocal
            // 
            this.ilCloudOrLocal.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilCloudOrLocal.ImageStream")));
            this.ilCloudOrLocal.TransparentColor = System.Drawing.Color.Transparent;
            this.ilCloudOrLocal.Images.SetKeyName(0, "Cloudicon.png");
            this.ilCloudOrLocal.Images.SetKeyName(1, "LocalFoldericon.png");
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.FillWeight = 90F;
            this.dataGridViewImageColumn1.HeaderText = "Synchronized";
            this.dataGridViewImageColumn1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 141;
            // 
            // P1
            // 
            this.P1.Controls.Add(this.lblUserEmail);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(266, 40);
            this.P1.TabIndex = 90;
            // 
            // P2
            // 
            this.P2.Controls.Add(this.lbEdit);
            this.P2.Controls.Add(this.cboEdit);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 40);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(266, 40);
            this.P2.TabIndex = 91;
            // 
            // P3
            // 
            this.P3.Controls.Add(this.lbEmail);
            this.P3.Controls.Add(this.btnLogin);
            this.P3.Controls.Add(this.btnRegiste);
            this.P3.Controls.Add(this.txtPassword);
            this.P3.Controls.Add(this.txtEmail);
            this.P3.Controls.Add(this.lbPassword);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 80);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(266, 119);
            this.P3.TabIndex = 92;
            // 
            // P4
            // 
            this.P4.Controls.Add(this.chbAutoLogin);
            this.P4.Controls.Add(this.chbShowProject);
            this.P4.Dock = System.Windows.Forms.DockStyle.Top;
            this.P4.Location = new System.Drawing.Point(0, 199);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(266, 65);
            this.P4.TabIndex = 93;
            // 
            // FrmProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1052, 501);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProject";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Choose project";
            this.Load += new System.EventHandler(this.FrmProject_Load);
            this.Shown += new System.EventHandler(this.FrmProject_Shown);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).EndInit();
            this.cms.ResumeLayout(false);
            this.pnlHeat.ResumeLayout(false);
            this.P1.ResumeLayout(false);
            this.P2.ResumeLayout(false);
            this.P2.PerformLayout();
            this.P3.ResumeLayout(false);
            this.P3.PerformLayout();
            this.P4.ResumeLayout(false);
            this.P4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Button btnCreat;
        private System.Windows.Forms.DataGridView dgvTable;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel pnlHeat;
        private System.Windows.Forms.ComboBox cboEdit;
        private System.Windows.Forms.Label lbEdit;
        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.ToolStripMenuItem tsmDel;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Button btnRegiste;
        public System.Windows.Forms.Label lblUserEmail;
        public System.Windows.Forms.ImageList ilCloudOrLocal;
        private System.Windows.Forms.ToolTip tTWeather;
        private System.Windows.Forms.CheckBox chbAutoLogin;
        public System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lbEmail;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtProjectPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtLastWriteTime;
        private System.Windows.Forms.DataGridViewImageColumn dgvicsynchronized;
        private System.Windows.Forms.CheckBox chbShowProject;
        private System.Windows.Forms.Panel P4;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel P1;
    }
}
