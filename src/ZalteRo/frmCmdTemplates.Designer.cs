namespace ZalteRo
{
    partial class frmCmdTemplates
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCmdTemplates));
            this.gbDevA = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlTarget = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.btnSaveTarget = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.LvTemplates = new System.Windows.Forms.DataGridView();
            this.cl11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmCopyTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPasteTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.tbDelTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnModify = new System.Windows.Forms.Button();
            this.txtModify = new System.Windows.Forms.TextBox();
            this.gbDevA.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LvTemplates)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDevA
            // 
            this.gbDevA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gbDevA.Controls.Add(this.panel2);
            this.gbDevA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDevA.Location = new System.Drawing.Point(261, 0);
            this.gbDevA.Name = "gbDevA";
            this.gbDevA.Size = new System.Drawing.Size(743, 404);
            this.gbDevA.TabIndex = 2;
            this.gbDevA.TabStop = false;
            this.gbDevA.Text = "Targets setting";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pnlTarget);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 20);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(737, 381);
            this.panel2.TabIndex = 0;
            // 
            // pnlTarget
            // 
            this.pnlTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTarget.Location = new System.Drawing.Point(0, 36);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.Size = new System.Drawing.Size(737, 345);
            this.pnlTarget.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(737, 36);
            this.panel6.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.btnSaveTarget);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(737, 36);
            this.panel1.TabIndex = 0;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(378, 6);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(125, 24);
            this.button3.TabIndex = 1;
            this.button3.Text = "+";
            this.button3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // btnSaveTarget
            // 
            this.btnSaveTarget.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveTarget.Location = new System.Drawing.Point(532, 6);
            this.btnSaveTarget.Name = "btnSaveTarget";
            this.btnSaveTarget.Size = new System.Drawing.Size(125, 24);
            this.btnSaveTarget.TabIndex = 141;
            this.btnSaveTarget.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveTarget.UseVisualStyleBackColor = true;
            this.btnSaveTarget.Click += new System.EventHandler(this.btnUpdateA_Click);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(268, 6);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(87, 24);
            this.textBox2.TabIndex = 0;
            this.textBox2.Text = "1";
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(216, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "Add:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(51, 4);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(90, 24);
            this.txtName.TabIndex = 0;
            this.txtName.Text = "Unname";
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(143, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(117, 24);
            this.button1.TabIndex = 1;
            this.button1.Text = "New templates";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnSavetemplate_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(261, 404);
            this.panel3.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.LvTemplates);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 56);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(261, 348);
            this.panel5.TabIndex = 149;
            // 
            // LvTemplates
            // 
            this.LvTemplates.AllowDrop = true;
            this.LvTemplates.AllowUserToAddRows = false;
            this.LvTemplates.AllowUserToDeleteRows = false;
            this.LvTemplates.AllowUserToResizeRows = false;
            this.LvTemplates.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.LvTemplates.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.LvTemplates.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.LvTemplates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LvTemplates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl11,
            this.cl12});
            this.LvTemplates.ContextMenuStrip = this.contextMenuStrip2;
            this.LvTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LvTemplates.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.LvTemplates.EnableHeadersVisualStyles = false;
            this.LvTemplates.Location = new System.Drawing.Point(0, 0);
            this.LvTemplates.MultiSelect = false;
            this.LvTemplates.Name = "LvTemplates";
            this.LvTemplates.ReadOnly = true;
            this.LvTemplates.RowHeadersVisible = false;
            this.LvTemplates.RowTemplate.Height = 25;
            this.LvTemplates.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.LvTemplates.ShowCellToolTips = false;
            this.LvTemplates.Size = new System.Drawing.Size(261, 348);
            this.LvTemplates.TabIndex = 3;
            this.LvTemplates.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.LvTemplates_CellClick);
            // 
            // cl11
            // 
            this.cl11.FillWeight = 36.43481F;
            this.cl11.HeaderText = "ID";
            this.cl11.Name = "cl11";
            this.cl11.ReadOnly = true;
            this.cl11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl12
            // 
            this.cl12.FillWeight = 120.2349F;
            this.cl12.HeaderText = "Name";
            this.cl12.Name = "cl12";
            this.cl12.ReadOnly = true;
            this.cl12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Font = new System.Drawing.Font("Calibri", 10F);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCopyTemplate,
            this.tsmPasteTemplate,
            this.tbDelTemplate});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(170, 70);
            // 
            // tsmCopyTemplate
            // 
            this.tsmCopyTemplate.Name = "tsmCopyTemplate";
            this.tsmCopyTemplate.Size = new System.Drawing.Size(169, 22);
            this.tsmCopyTemplate.Text = "Copy";
            this.tsmCopyTemplate.Click += new System.EventHandler(this.tsmCopyTemplate_Click);
            // 
            // tsmPasteTemplate
            // 
            this.tsmPasteTemplate.Name = "tsmPasteTemplate";
            this.tsmPasteTemplate.Size = new System.Drawing.Size(169, 22);
            this.tsmPasteTemplate.Text = "Paste";
            this.tsmPasteTemplate.Click += new System.EventHandler(this.tsmPasteTemplate_Click);
            // 
            // tbDelTemplate
            // 
            this.tbDelTemplate.Name = "tbDelTemplate";
            this.tbDelTemplate.Size = new System.Drawing.Size(169, 22);
            this.tbDelTemplate.Text = "Delete template";
            this.tbDelTemplate.Click += new System.EventHandler(this.tbDelTemplate_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnModify);
            this.panel4.Controls.Add(this.txtModify);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.button1);
            this.panel4.Controls.Add(this.txtName);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(261, 56);
            this.panel4.TabIndex = 0;
            this.panel4.TabStop = true;
            // 
            // btnModify
            // 
            this.btnModify.AllowDrop = true;
            this.btnModify.Location = new System.Drawing.Point(143, 30);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(117, 24);
            this.btnModify.TabIndex = 3;
            this.btnModify.Text = "Modify";
            this.btnModify.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // txtModify
            // 
            this.txtModify.Location = new System.Drawing.Point(51, 29);
            this.txtModify.Name = "txtModify";
            this.txtModify.Size = new System.Drawing.Size(90, 24);
            this.txtModify.TabIndex = 2;
            this.txtModify.Text = "Unname";
            // 
            // frmCmdTemplates
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 404);
            this.Controls.Add(this.gbDevA);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCmdTemplates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setup Button Commands";
            this.Load += new System.EventHandler(this.frmUpgrade_Load);
            this.Shown += new System.EventHandler(this.frmCmdSetup_Shown);
            this.gbDevA.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LvTemplates)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbDevA;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem tbDelTemplate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSaveTarget;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlTarget;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.TextBox txtModify;
        private System.Windows.Forms.ToolStripMenuItem tsmCopyTemplate;
        private System.Windows.Forms.ToolStripMenuItem tsmPasteTemplate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl11;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl12;
        public System.Windows.Forms.DataGridView LvTemplates;
    }
}
