namespace ZalteRo
{
    partial class UserButtonControl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.P1 = new System.Windows.Forms.Panel();
            this.cbIconType = new System.Windows.Forms.ComboBox();
            this.chbEnable = new System.Windows.Forms.CheckBox();
            this.lbIconType = new System.Windows.Forms.Label();
            this.btnTarget = new System.Windows.Forms.Button();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lbRemark = new System.Windows.Forms.Label();
            this.P2 = new System.Windows.Forms.Panel();
            this.lbColor = new System.Windows.Forms.Label();
            this.pnlColor = new System.Windows.Forms.Panel();
            this.chbSaveDimming = new System.Windows.Forms.CheckBox();
            this.chbStatus = new System.Windows.Forms.CheckBox();
            this.chbDimming = new System.Windows.Forms.CheckBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.pnlTarget = new System.Windows.Forms.Panel();
            this.PnlView = new System.Windows.Forms.Panel();
            this.pnlInput = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.txtFrm = new System.Windows.Forms.TextBox();
            this.btnSure = new System.Windows.Forms.Button();
            this.lbTo = new System.Windows.Forms.Label();
            this.lbFrm = new System.Windows.Forms.Label();
            this.lbTarget = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            this.pnlTarget.SuspendLayout();
            this.pnlInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.cbIconType);
            this.P1.Controls.Add(this.chbEnable);
            this.P1.Controls.Add(this.lbIconType);
            this.P1.Controls.Add(this.btnTarget);
            this.P1.Controls.Add(this.txtRemark);
            this.P1.Controls.Add(this.lbRemark);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(600, 32);
            this.P1.TabIndex = 0;
            this.P1.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // cbIconType
            // 
            this.cbIconType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIconType.FormattingEnabled = true;
            this.cbIconType.Location = new System.Drawing.Point(374, 4);
            this.cbIconType.Name = "cbIconType";
            this.cbIconType.Size = new System.Drawing.Size(119, 23);
            this.cbIconType.TabIndex = 1;
            this.cbIconType.SelectedIndexChanged += new System.EventHandler(this.cbIconType_SelectedIndexChanged);
            // 
            // chbEnable
            // 
            this.chbEnable.AutoSize = true;
            this.chbEnable.Location = new System.Drawing.Point(5, 5);
            this.chbEnable.Name = "chbEnable";
            this.chbEnable.Size = new System.Drawing.Size(65, 21);
            this.chbEnable.TabIndex = 4;
            this.chbEnable.Text = "Enable";
            this.chbEnable.UseVisualStyleBackColor = true;
            this.chbEnable.CheckedChanged += new System.EventHandler(this.chbEnable_CheckedChanged);
            // 
            // lbIconType
            // 
            this.lbIconType.AutoSize = true;
            this.lbIconType.Location = new System.Drawing.Point(302, 7);
            this.lbIconType.Name = "lbIconType";
            this.lbIconType.Size = new System.Drawing.Size(64, 17);
            this.lbIconType.TabIndex = 0;
            this.lbIconType.Text = "Icon type:";
            // 
            // btnTarget
            // 
            this.btnTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTarget.Location = new System.Drawing.Point(506, 3);
            this.btnTarget.Name = "btnTarget";
            this.btnTarget.Size = new System.Drawing.Size(90, 25);
            this.btnTarget.TabIndex = 3;
            this.btnTarget.Tag = "0";
            this.btnTarget.Text = "Show target";
            this.btnTarget.UseVisualStyleBackColor = true;
            this.btnTarget.Click += new System.EventHandler(this.btnTarget_Click);
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(139, 4);
            this.txtRemark.MaxLength = 20;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(150, 24);
            this.txtRemark.TabIndex = 1;
            this.txtRemark.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Location = new System.Drawing.Point(76, 7);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(56, 17);
            this.lbRemark.TabIndex = 0;
            this.lbRemark.Text = "Remark:";
            // 
            // P2
            // 
            this.P2.Controls.Add(this.lbColor);
            this.P2.Controls.Add(this.pnlColor);
            this.P2.Controls.Add(this.chbSaveDimming);
            this.P2.Controls.Add(this.chbStatus);
            this.P2.Controls.Add(this.chbDimming);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 32);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(600, 32);
            this.P2.TabIndex = 1;
            this.P2.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // lbColor
            // 
            this.lbColor.AutoSize = true;
            this.lbColor.Location = new System.Drawing.Point(388, 7);
            this.lbColor.Name = "lbColor";
            this.lbColor.Size = new System.Drawing.Size(106, 17);
            this.lbColor.TabIndex = 4;
            this.lbColor.Text = "Status light color:";
            // 
            // pnlColor
            // 
            this.pnlColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlColor.Location = new System.Drawing.Point(500, 3);
            this.pnlColor.Name = "pnlColor";
            this.pnlColor.Size = new System.Drawing.Size(40, 25);
            this.pnlColor.TabIndex = 3;
            this.pnlColor.BackColorChanged += new System.EventHandler(this.pnlColor_BackColorChanged);
            this.pnlColor.Click += new System.EventHandler(this.pnlColor_Click);
            // 
            // chbSaveDimming
            // 
            this.chbSaveDimming.AutoSize = true;
            this.chbSaveDimming.Location = new System.Drawing.Point(230, 5);
            this.chbSaveDimming.Name = "chbSaveDimming";
            this.chbSaveDimming.Size = new System.Drawing.Size(138, 21);
            this.chbSaveDimming.TabIndex = 2;
            this.chbSaveDimming.Text = "Save dimming value";
            this.chbSaveDimming.UseVisualStyleBackColor = true;
            this.chbSaveDimming.CheckedChanged += new System.EventHandler(this.chbSaveDimming_CheckedChanged);
            // 
            // chbStatus
            // 
            this.chbStatus.AutoSize = true;
            this.chbStatus.Location = new System.Drawing.Point(5, 5);
            this.chbStatus.Name = "chbStatus";
            this.chbStatus.Size = new System.Drawing.Size(115, 21);
            this.chbStatus.TabIndex = 1;
            this.chbStatus.Text = "Status indicator";
            this.chbStatus.UseVisualStyleBackColor = true;
            this.chbStatus.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // chbDimming
            // 
            this.chbDimming.AutoSize = true;
            this.chbDimming.Location = new System.Drawing.Point(133, 5);
            this.chbDimming.Name = "chbDimming";
            this.chbDimming.Size = new System.Drawing.Size(78, 21);
            this.chbDimming.TabIndex = 0;
            this.chbDimming.Text = "Dimming";
            this.chbDimming.UseVisualStyleBackColor = true;
            this.chbDimming.CheckedChanged += new System.EventHandler(this.chbDimming_CheckedChanged);
            // 
            // pnlTarget
            // 
            this.pnlTarget.Controls.Add(this.PnlView);
            this.pnlTarget.Controls.Add(this.pnlInput);
            this.pnlTarget.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTarget.Location = new System.Drawing.Point(0, 64);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.Size = new System.Drawing.Size(600, 400);
            this.pnlTarget.TabIndex = 3;
            this.pnlTarget.Visible = false;
            this.pnlTarget.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // PnlView
            // 
            this.PnlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlView.Location = new System.Drawing.Point(0, 32);
            this.PnlView.Name = "PnlView";
            this.PnlView.Size = new System.Drawing.Size(600, 368);
            this.PnlView.TabIndex = 4;
            // 
            // pnlInput
            // 
            this.pnlInput.Controls.Add(this.btnSave);
            this.pnlInput.Controls.Add(this.txtTo);
            this.pnlInput.Controls.Add(this.txtFrm);
            this.pnlInput.Controls.Add(this.btnSure);
            this.pnlInput.Controls.Add(this.lbTo);
            this.pnlInput.Controls.Add(this.lbFrm);
            this.pnlInput.Controls.Add(this.lbTarget);
            this.pnlInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInput.Font = new System.Drawing.Font("Calibri", 12F);
            this.pnlInput.Location = new System.Drawing.Point(0, 0);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new System.Drawing.Size(600, 32);
            this.pnlInput.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSave.Location = new System.Drawing.Point(496, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 25);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save target";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtTo
            // 
            this.txtTo.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtTo.Location = new System.Drawing.Point(313, 4);
            this.txtTo.MaxLength = 2;
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(60, 24);
            this.txtTo.TabIndex = 4;
            this.txtTo.Text = "1";
            this.txtTo.Leave += new System.EventHandler(this.txtTo_Leave);
            // 
            // txtFrm
            // 
            this.txtFrm.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtFrm.Location = new System.Drawing.Point(220, 4);
            this.txtFrm.MaxLength = 2;
            this.txtFrm.Name = "txtFrm";
            this.txtFrm.Size = new System.Drawing.Size(60, 24);
            this.txtFrm.TabIndex = 3;
            this.txtFrm.Text = "1";
            this.txtFrm.Leave += new System.EventHandler(this.txtFrm_Leave);
            // 
            // btnSure
            // 
            this.btnSure.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSure.Location = new System.Drawing.Point(391, 3);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(100, 25);
            this.btnSure.TabIndex = 5;
            this.btnSure.Text = "Read target";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // lbTo
            // 
            this.lbTo.AutoSize = true;
            this.lbTo.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTo.Location = new System.Drawing.Point(286, 7);
            this.lbTo.Name = "lbTo";
            this.lbTo.Size = new System.Drawing.Size(21, 17);
            this.lbTo.TabIndex = 2;
            this.lbTo.Text = "To";
            // 
            // lbFrm
            // 
            this.lbFrm.AutoSize = true;
            this.lbFrm.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbFrm.Location = new System.Drawing.Point(174, 7);
            this.lbFrm.Name = "lbFrm";
            this.lbFrm.Size = new System.Drawing.Size(37, 17);
            this.lbFrm.TabIndex = 1;
            this.lbFrm.Text = "From";
            // 
            // lbTarget
            // 
            this.lbTarget.AutoSize = true;
            this.lbTarget.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTarget.Location = new System.Drawing.Point(3, 7);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Size = new System.Drawing.Size(161, 17);
            this.lbTarget.TabIndex = 0;
            this.lbTarget.Text = "Input target number(1-99):";
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // UserButtonControl
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlTarget);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserButtonControl";
            this.Size = new System.Drawing.Size(600, 30);
            this.Load += new System.EventHandler(this.UserButtonControl_Load);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P2.PerformLayout();
            this.pnlTarget.ResumeLayout(false);
            this.pnlInput.ResumeLayout(false);
            this.pnlInput.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.CheckBox chbDimming;
        private System.Windows.Forms.CheckBox chbSaveDimming;
        private System.Windows.Forms.CheckBox chbStatus;
        private System.Windows.Forms.Label lbColor;
        private System.Windows.Forms.Panel pnlColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ComboBox cbIconType;
        private System.Windows.Forms.Label lbIconType;
        private System.Windows.Forms.Panel pnlTarget;
        public System.Windows.Forms.Button btnSave;
        public System.Windows.Forms.Panel pnlInput;
        private System.Windows.Forms.TextBox txtTo;
        private System.Windows.Forms.TextBox txtFrm;
        private System.Windows.Forms.Label lbTo;
        private System.Windows.Forms.Label lbFrm;
        private System.Windows.Forms.Label lbTarget;
        public System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.Panel PnlView;
        public System.Windows.Forms.Button btnTarget;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox chbEnable;
        public System.Windows.Forms.TextBox txtRemark;
    }
}
