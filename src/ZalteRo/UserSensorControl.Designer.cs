namespace ZalteRo
{
    partial class UserSensorControl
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
            this.P1 = new System.Windows.Forms.Panel();
            this.pnlSensitivity = new System.Windows.Forms.Panel();
            this.lbSensitivity = new System.Windows.Forms.Label();
            this.sbSensitivity = new System.Windows.Forms.HScrollBar();
            this.lbSensitivityValue = new System.Windows.Forms.Label();
            this.pnlRemark = new System.Windows.Forms.Panel();
            this.lbRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.pnlEnable = new System.Windows.Forms.Panel();
            this.chbEnable = new System.Windows.Forms.CheckBox();
            this.P1.SuspendLayout();
            this.pnlSensitivity.SuspendLayout();
            this.pnlRemark.SuspendLayout();
            this.pnlEnable.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.pnlSensitivity);
            this.P1.Controls.Add(this.pnlRemark);
            this.P1.Controls.Add(this.pnlEnable);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(600, 32);
            this.P1.TabIndex = 0;
            this.P1.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlSensitivity
            // 
            this.pnlSensitivity.Controls.Add(this.lbSensitivity);
            this.pnlSensitivity.Controls.Add(this.sbSensitivity);
            this.pnlSensitivity.Controls.Add(this.lbSensitivityValue);
            this.pnlSensitivity.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSensitivity.Location = new System.Drawing.Point(342, 0);
            this.pnlSensitivity.Name = "pnlSensitivity";
            this.pnlSensitivity.Size = new System.Drawing.Size(272, 32);
            this.pnlSensitivity.TabIndex = 1;
            // 
            // lbSensitivity
            // 
            this.lbSensitivity.AutoSize = true;
            this.lbSensitivity.Location = new System.Drawing.Point(6, 7);
            this.lbSensitivity.Name = "lbSensitivity";
            this.lbSensitivity.Size = new System.Drawing.Size(68, 17);
            this.lbSensitivity.TabIndex = 3;
            this.lbSensitivity.Text = "Sensitivity:";
            // 
            // sbSensitivity
            // 
            this.sbSensitivity.LargeChange = 1;
            this.sbSensitivity.Location = new System.Drawing.Point(77, 5);
            this.sbSensitivity.Name = "sbSensitivity";
            this.sbSensitivity.Size = new System.Drawing.Size(140, 22);
            this.sbSensitivity.TabIndex = 4;
            this.sbSensitivity.ValueChanged += new System.EventHandler(this.sbSensitivity_ValueChanged);
            // 
            // lbSensitivityValue
            // 
            this.lbSensitivityValue.AutoSize = true;
            this.lbSensitivityValue.Location = new System.Drawing.Point(224, 8);
            this.lbSensitivityValue.Name = "lbSensitivityValue";
            this.lbSensitivityValue.Size = new System.Drawing.Size(15, 17);
            this.lbSensitivityValue.TabIndex = 5;
            this.lbSensitivityValue.Text = "0";
            // 
            // pnlRemark
            // 
            this.pnlRemark.Controls.Add(this.lbRemark);
            this.pnlRemark.Controls.Add(this.txtRemark);
            this.pnlRemark.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRemark.Location = new System.Drawing.Point(78, 0);
            this.pnlRemark.Name = "pnlRemark";
            this.pnlRemark.Size = new System.Drawing.Size(264, 32);
            this.pnlRemark.TabIndex = 1;
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Location = new System.Drawing.Point(3, 7);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(56, 17);
            this.lbRemark.TabIndex = 0;
            this.lbRemark.Text = "Remark:";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(68, 4);
            this.txtRemark.MaxLength = 20;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(183, 24);
            this.txtRemark.TabIndex = 1;
            this.txtRemark.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            // 
            // pnlEnable
            // 
            this.pnlEnable.Controls.Add(this.chbEnable);
            this.pnlEnable.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEnable.Location = new System.Drawing.Point(0, 0);
            this.pnlEnable.Name = "pnlEnable";
            this.pnlEnable.Size = new System.Drawing.Size(78, 32);
            this.pnlEnable.TabIndex = 6;
            // 
            // chbEnable
            // 
            this.chbEnable.AutoSize = true;
            this.chbEnable.Location = new System.Drawing.Point(3, 6);
            this.chbEnable.Name = "chbEnable";
            this.chbEnable.Size = new System.Drawing.Size(65, 21);
            this.chbEnable.TabIndex = 2;
            this.chbEnable.Text = "Enable";
            this.chbEnable.UseVisualStyleBackColor = true;
            this.chbEnable.CheckedChanged += new System.EventHandler(this.chbEnable_CheckedChanged);
            // 
            // UserSensorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserSensorControl";
            this.Size = new System.Drawing.Size(600, 88);
            this.Load += new System.EventHandler(this.UserSensorControl_Load);
            this.P1.ResumeLayout(false);
            this.pnlSensitivity.ResumeLayout(false);
            this.pnlSensitivity.PerformLayout();
            this.pnlRemark.ResumeLayout(false);
            this.pnlRemark.PerformLayout();
            this.pnlEnable.ResumeLayout(false);
            this.pnlEnable.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Label lbSensitivity;
        private System.Windows.Forms.CheckBox chbEnable;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.Label lbSensitivityValue;
        private System.Windows.Forms.HScrollBar sbSensitivity;
        private System.Windows.Forms.Panel pnlSensitivity;
        private System.Windows.Forms.Panel pnlRemark;
        private System.Windows.Forms.Panel pnlEnable;
    }
}
