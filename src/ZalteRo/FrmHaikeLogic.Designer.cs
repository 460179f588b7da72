namespace ZalteRo
{
    partial class FrmHaikeLogic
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
        /// Initializes the components of the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHaikeLogic));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRef = new System.Windows.Forms.Button();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlTarget = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pnlInput = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lbLogic1 = new System.Windows.Forms.Label();
            this.rbAnd = new System.Windows.Forms.RadioButton();
            this.rbOr = new System.Windows.Forms.RadioButton();
            this.lbAuto2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tsAuto = new System.Windows.Forms.ToolStrip();
            this.cms1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.modifyNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.btnAdd = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tsAuto.SuspendLayout();
            this.cms1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRef);
            this.panel1.Controls.Add(this.btnSaveAndClose);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 550);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1146, 31);
            this.panel1.TabIndex = 0;
            // 
            // btnRef
            // 
            this.btnRef.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRef.Location = new System.Drawing.Point(243, 1);
            this.btnRef.Name = "btnRef";
            this.btnRef.Size = new System.Drawing.Size(140, 28);
            this.btnRef.TabIndex = 23;
            this.btnRef.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose.Location = new System.Drawing.Point(614, 1);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(140, 28);
            this.btnSaveAndClose.TabIndex = 22;
            this.btnSaveAndClose.Text = "Save && Close";
            this.btnSaveAndClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose.UseVisualStyleBackColor = true;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave.Location = new System.Drawing.Point(433, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 28);
            this.btnSave.TabIndex = 21;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click_1);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pnlTarget);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1146, 550);
            this.panel2.TabIndex = 1;
            // 
            // pnlTarget
            // 
            this.pnlTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTarget.Location = new System.Drawing.Point(487, 0);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.Size = new System.Drawing.Size(659, 550);
            this.pnlTarget.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.lbAuto2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(179, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(308, 550);
            this.panel4.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.pnlInput);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 28);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(308, 522);
            this.panel6.TabIndex = 0;
            // 
            // pnlInput
            // 
            this.pnlInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInput.Location = new System.Drawing.Point(0, 35);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new System.Drawing.Size(308, 487);
            this.pnlInput.TabIndex = 3;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lbLogic1);
            this.panel7.Controls.Add(this.rbAnd);
            this.panel7.Controls.Add(this.rbOr);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(308, 35);
            this.panel7.TabIndex = 0;
            // 
            // lbLogic1
            // 
            this.lbLogic1.AutoSize = true;
            this.lbLogic1.Location = new System.Drawing.Point(6, 8);
            this.lbLogic1.Name = "lbLogic1";
            this.lbLogic1.Size = new System.Drawing.Size(120, 17);
            this.lbLogic1.TabIndex = 98;
            this.lbLogic1.Text = "Logic input relation:";
            // 
            // rbAnd
            // 
            this.rbAnd.AutoSize = true;
            this.rbAnd.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbAnd.Location = new System.Drawing.Point(243, 5);
            this.rbAnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbAnd.Name = "rbAnd";
            this.rbAnd.Size = new System.Drawing.Size(52, 21);
            this.rbAnd.TabIndex = 97;
            this.rbAnd.Text = "AND";
            this.rbAnd.UseVisualStyleBackColor = true;
            this.rbAnd.CheckedChanged += new System.EventHandler(this.rbOr_CheckedChanged);
            // 
            // rbOr
            // 
            this.rbOr.AutoSize = true;
            this.rbOr.Checked = true;
            this.rbOr.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbOr.Location = new System.Drawing.Point(157, 5);
            this.rbOr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbOr.Name = "rbOr";
            this.rbOr.Size = new System.Drawing.Size(43, 21);
            this.rbOr.TabIndex = 96;
            this.rbOr.TabStop = true;
            this.rbOr.Text = "OR";
            this.rbOr.UseVisualStyleBackColor = true;
            this.rbOr.CheckedChanged += new System.EventHandler(this.rbOr_CheckedChanged);
            // 
            // lbAuto2
            // 
            this.lbAuto2.BackColor = System.Drawing.Color.Gainsboro;
            this.lbAuto2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbAuto2.Location = new System.Drawing.Point(0, 0);
            this.lbAuto2.Name = "lbAuto2";
            this.lbAuto2.Size = new System.Drawing.Size(308, 28);
            this.lbAuto2.TabIndex = 2;
            this.lbAuto2.Text = "Conditions list";
            this.lbAuto2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tsAuto);
            this.panel3.Controls.Add(this.btnAdd);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(179, 550);
            this.panel3.TabIndex = 0;
            // 
            // tsAuto
            // 
            this.tsAuto.BackColor = System.Drawing.Color.White;
            this.tsAuto.ContextMenuStrip = this.cms1;
            this.tsAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsAuto.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1});
            this.tsAuto.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tsAuto.Location = new System.Drawing.Point(0, 32);
            this.tsAuto.Name = "tsAuto";
            this.tsAuto.Size = new System.Drawing.Size(179, 518);
            this.tsAuto.TabIndex = 3;
            this.tsAuto.Text = "toolStrip1";
            // 
            // cms1
            // 
            this.cms1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyNameToolStripMenuItem,
            this.deleteSelectedToolStripMenuItem});
            this.cms1.Name = "cms1";
            this.cms1.Size = new System.Drawing.Size(166, 48);
            // 
            // modifyNameToolStripMenuItem
            // 
            this.modifyNameToolStripMenuItem.Name = "modifyNameToolStripMenuItem";
            this.modifyNameToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.modifyNameToolStripMenuItem.Text = "Modify name";
            this.modifyNameToolStripMenuItem.Click += new System.EventHandler(this.modifyNameToolStripMenuItem_Click);
            // 
            // deleteSelectedToolStripMenuItem
            // 
            this.deleteSelectedToolStripMenuItem.Name = "deleteSelectedToolStripMenuItem";
            this.deleteSelectedToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.deleteSelectedToolStripMenuItem.Text = "Delete selected";
            this.deleteSelectedToolStripMenuItem.Click += new System.EventHandler(this.deleteSelectedToolStripMenuItem_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(177, 4);
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(0, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(179, 32);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "Add";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // FrmHaikeLogic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1146, 581);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHaikeLogic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Logic";
            this.Load += new System.EventHandler(this.FrmHaikeLogic_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tsAuto.ResumeLayout(false);
            this.tsAuto.PerformLayout();
            this.cms1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlTarget;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lbAuto2;
        private System.Windows.Forms.ToolStrip tsAuto;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton rbAnd;
        private System.Windows.Forms.RadioButton rbOr;
        private System.Windows.Forms.Panel pnlInput;
        private System.Windows.Forms.Label lbLogic1;
        private System.Windows.Forms.ContextMenuStrip cms1;
        private System.Windows.Forms.ToolStripMenuItem modifyNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteSelectedToolStripMenuItem;
        private System.Windows.Forms.Button btnRef;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.Button btnSave;
    }
}
