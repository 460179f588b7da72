namespace ZalteRo
{
    partial class UserHaike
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

        private void InitializeComponent()
        {
            this.lbType = new System.Windows.Forms.Label();
            this.lbTypeValue = new System.Windows.Forms.Label();
            this.lbLevel = new System.Windows.Forms.Label();
            this.btnSetting = new System.Windows.Forms.Button();
            this.lbLevelValue = new System.Windows.Forms.Label();
            this.chbEnable = new System.Windows.Forms.CheckBox();
            this.lbHaikeID = new System.Windows.Forms.Label();
            this.txtHaike = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.Location = new System.Drawing.Point(41, 3);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(38, 17);
            this.lbType.TabIndex = 0;
            this.lbType.Text = "Type:";
            // 
            // lbTypeValue
            // 
            this.lbTypeValue.AutoSize = true;
            this.lbTypeValue.Location = new System.Drawing.Point(87, 4);
            this.lbTypeValue.Name = "lbTypeValue";
            this.lbTypeValue.Size = new System.Drawing.Size(31, 17);
            this.lbTypeValue.TabIndex = 1;
            this.lbTypeValue.Text = "CO2";
            // 
            // lbLevel
            // 
            this.lbLevel.AutoSize = true;
            this.lbLevel.Location = new System.Drawing.Point(143, 4);
            this.lbLevel.Name = "lbLevel";
            this.lbLevel.Size = new System.Drawing.Size(41, 17);
            this.lbLevel.TabIndex = 2;
            this.lbLevel.Text = "Level:";
            // 
            // btnSetting
            // 
            this.btnSetting.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSetting.Location = new System.Drawing.Point(252, 0);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(42, 54);
            this.btnSetting.TabIndex = 3;
            this.btnSetting.Text = ">>>";
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // lbLevelValue
            // 
            this.lbLevelValue.AutoSize = true;
            this.lbLevelValue.Location = new System.Drawing.Point(191, 5);
            this.lbLevelValue.Name = "lbLevelValue";
            this.lbLevelValue.Size = new System.Drawing.Size(29, 17);
            this.lbLevelValue.TabIndex = 4;
            this.lbLevelValue.Text = "       ";
            // 
            // chbEnable
            // 
            this.chbEnable.AutoSize = true;
            this.chbEnable.Location = new System.Drawing.Point(0, 0);
            this.chbEnable.Name = "chbEnable";
            this.chbEnable.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbEnable.Size = new System.Drawing.Size(34, 21);
            this.chbEnable.TabIndex = 5;
            this.chbEnable.Text = "1";
            this.chbEnable.UseVisualStyleBackColor = true;
            this.chbEnable.CheckedChanged += new System.EventHandler(this.chbEnable_CheckedChanged);
            // 
            // lbHaikeID
            // 
            this.lbHaikeID.AutoSize = true;
            this.lbHaikeID.Location = new System.Drawing.Point(41, 32);
            this.lbHaikeID.Name = "lbHaikeID";
            this.lbHaikeID.Size = new System.Drawing.Size(60, 17);
            this.lbHaikeID.TabIndex = 6;
            this.lbHaikeID.Text = "Haike ID:";
            // 
            // txtHaike
            // 
            this.txtHaike.Location = new System.Drawing.Point(120, 28);
            this.txtHaike.MaxLength = 3;
            this.txtHaike.Name = "txtHaike";
            this.txtHaike.Size = new System.Drawing.Size(100, 24);
            this.txtHaike.TabIndex = 7;
            this.txtHaike.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHaike_KeyPress);
            this.txtHaike.Leave += new System.EventHandler(this.txtHaike_Leave);
            // 
            // UserHaike
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.txtHaike);
            this.Controls.Add(this.lbHaikeID);
            this.Controls.Add(this.chbEnable);
            this.Controls.Add(this.lbLevelValue);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.lbLevel);
            this.Controls.Add(this.lbTypeValue);
            this.Controls.Add(this.lbType);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserHaike";
            this.Size = new System.Drawing.Size(294, 54);
            this.Load += new System.EventHandler(this.UserHaike_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.Label lbTypeValue;
        private System.Windows.Forms.Label lbLevel;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Label lbLevelValue;
        private System.Windows.Forms.CheckBox chbEnable;
        private System.Windows.Forms.Label lbHaikeID;
        private System.Windows.Forms.TextBox txtHaike;
    }
}
