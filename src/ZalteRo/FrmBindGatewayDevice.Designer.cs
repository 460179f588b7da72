namespace ZalteRo
{
    partial class FrmBindGatewayDevice
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbSceneValue = new System.Windows.Forms.Label();
            this.lbS1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnBind = new System.Windows.Forms.Button();
            this.pnlScene = new System.Windows.Forms.Panel();
            this.pnlScene2 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.dgOnline = new System.Windows.Forms.DataGridView();
            this.cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlScene.SuspendLayout();
            this.pnlScene2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgOnline)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbSceneValue);
            this.panel1.Controls.Add(this.lbS1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1004, 34);
            this.panel1.TabIndex = 0;
            // 
            // lbSceneValue
            // 
            this.lbSceneValue.AutoSize = true;
            this.lbSceneValue.Location = new System.Drawing.Point(132, 9);
            this.lbSceneValue.Name = "lbSceneValue";
            this.lbSceneValue.Size = new System.Drawing.Size(77, 17);
            this.lbSceneValue.TabIndex = 4;
            this.lbSceneValue.Text = "                       ";
            // 
            // lbS1
            // 
            this.lbS1.AutoSize = true;
            this.lbS1.Location = new System.Drawing.Point(14, 9);
            this.lbS1.Name = "lbS1";
            this.lbS1.Size = new System.Drawing.Size(80, 17);
            this.lbS1.TabIndex = 3;
            this.lbS1.Text = "Scene name:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.btnBind);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 649);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1004, 32);
            this.panel2.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(98, 148, 224);
            this.btnClose.Location = new System.Drawing.Point(562, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(160, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnBind
            // 
            this.btnBind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBind.BackColor = System.Drawing.Color.FromArgb(98, 148, 224);
            this.btnBind.Location = new System.Drawing.Point(350, 3);
            this.btnBind.Name = "btnBind";
            this.btnBind.Size = new System.Drawing.Size(160, 23);
            this.btnBind.TabIndex = 7;
            this.btnBind.Text = "Bind selected";
            this.btnBind.UseVisualStyleBackColor = false;
            this.btnBind.Click += new System.EventHandler(this.btnBind_Click);
            // 
            // pnlScene
            // 
            this.pnlScene.Controls.Add(this.pnlScene2);
            this.pnlScene.Controls.Add(this.pnlTitle);
            this.pnlScene.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScene.Location = new System.Drawing.Point(0, 34);
            this.pnlScene.Name = "pnlScene";
            this.pnlScene.Size = new System.Drawing.Size(1004, 615);
            this.pnlScene.TabIndex = 2;
            // 
            // pnlScene2
            // 
            this.pnlScene2.Controls.Add(this.tabControl1);
            this.pnlScene2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScene2.Location = new System.Drawing.Point(302, 0);
            this.pnlScene2.Name = "pnlScene2";
            this.pnlScene2.Size = new System.Drawing.Size(702, 615);
            this.pnlScene2.TabIndex = 2;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(702, 615);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Visible = false;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(694, 587);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Device list";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(694, 587);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Scene list";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(694, 587);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Logic list";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.dgOnline);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(302, 615);
            this.pnlTitle.TabIndex = 1;
            // 
            // dgOnline
            // 
            this.dgOnline.AllowDrop = true;
            this.dgOnline.AllowUserToAddRows = false;
            this.dgOnline.AllowUserToDeleteRows = false;
            this.dgOnline.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgOnline.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgOnline.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgOnline.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgOnline.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgOnline.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1,
            this.cl2,
            this.cl3,
            this.cl4,
            this.cl5});
            this.dgOnline.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgOnline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgOnline.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgOnline.EnableHeadersVisualStyles = false;
            this.dgOnline.Location = new System.Drawing.Point(0, 0);
            this.dgOnline.MultiSelect = false;
            this.dgOnline.Name = "dgOnline";
            this.dgOnline.ReadOnly = true;
            this.dgOnline.RowHeadersVisible = false;
            this.dgOnline.RowHeadersWidth = 48;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgOnline.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgOnline.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgOnline.RowTemplate.Height = 23;
            this.dgOnline.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgOnline.Size = new System.Drawing.Size(302, 615);
            this.dgOnline.TabIndex = 51;
            this.dgOnline.SelectionChanged += new System.EventHandler(this.dgOnline_SelectionChanged);
            // 
            // cl1
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl1.DefaultCellStyle = dataGridViewCellStyle4;
            this.cl1.FillWeight = 63.59507F;
            this.cl1.HeaderText = "Subnet ID";
            this.cl1.MaxInputLength = 3;
            this.cl1.Name = "cl1";
            this.cl1.ReadOnly = true;
            this.cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl2
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl2.DefaultCellStyle = dataGridViewCellStyle5;
            this.cl2.FillWeight = 71.74185F;
            this.cl2.HeaderText = "Device ID";
            this.cl2.MaxInputLength = 3;
            this.cl2.Name = "cl2";
            this.cl2.ReadOnly = true;
            this.cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl3
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl3.DefaultCellStyle = dataGridViewCellStyle6;
            this.cl3.FillWeight = 148.4013F;
            this.cl3.HeaderText = "Name";
            this.cl3.MaxInputLength = 20;
            this.cl3.Name = "cl3";
            this.cl3.ReadOnly = true;
            this.cl3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl4
            // 
            this.cl4.HeaderText = "Zone ID";
            this.cl4.Name = "cl4";
            this.cl4.ReadOnly = true;
            this.cl4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl4.Visible = false;
            // 
            // cl5
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl5.DefaultCellStyle = dataGridViewCellStyle7;
            this.cl5.HeaderText = "UID";
            this.cl5.Name = "cl5";
            this.cl5.ReadOnly = true;
            this.cl5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl5.Visible = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // FrmBindGatewayDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 681);
            this.Controls.Add(this.pnlScene);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBindGatewayDevice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bind selected device to current scene";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBindGatewayDevice_FormClosed);
            this.Load += new System.EventHandler(this.FrmBindGatewayDevice_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.pnlScene.ResumeLayout(false);
            this.pnlScene2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgOnline)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbSceneValue;
        private System.Windows.Forms.Label lbS1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnBind;
        private System.Windows.Forms.Panel pnlScene;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel pnlScene2;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.DataGridView dgOnline;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl5;
    }
}
