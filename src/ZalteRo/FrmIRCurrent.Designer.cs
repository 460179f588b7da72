namespace ZalteRo
{
    partial class FrmIRCurrent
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

        #region Windows Form Code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbHint = new System.Windows.Forms.Label();
            this.P1 = new System.Windows.Forms.Panel();
            this.lbFirst = new System.Windows.Forms.Label();
            this.lb1 = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.lbStep2 = new System.Windows.Forms.Label();
            this.lb2 = new System.Windows.Forms.Label();
            this.btnZero = new System.Windows.Forms.Button();
            this.lb3 = new System.Windows.Forms.Label();
            this.txtZero = new System.Windows.Forms.TextBox();
            this.lbStep3 = new System.Windows.Forms.Label();
            this.lb4 = new System.Windows.Forms.Label();
            this.P2 = new System.Windows.Forms.Panel();
            this.btnLoad = new System.Windows.Forms.Button();
            this.txtRange1 = new System.Windows.Forms.TextBox();
            this.lb6 = new System.Windows.Forms.Label();
            this.lb5 = new System.Windows.Forms.Label();
            this.txtRange2 = new System.Windows.Forms.TextBox();
            this.lb7 = new System.Windows.Forms.Label();
            this.txtStandard = new System.Windows.Forms.TextBox();
            this.P3 = new System.Windows.Forms.Panel();
            this.btnCurrent = new System.Windows.Forms.Button();
            this.txtCurrent = new System.Windows.Forms.TextBox();
            this.P4 = new System.Windows.Forms.Panel();
            this.P5 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnEmpty = new System.Windows.Forms.Button();
            this.P6 = new System.Windows.Forms.Panel();
            this.txtResult = new System.Windows.Forms.RichTextBox();
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            this.P3.SuspendLayout();
            this.P4.SuspendLayout();
            this.P5.SuspendLayout();
            this.P6.SuspendLayout();
            this.SuspendLayout();
            //
            // lbHint
            //
            this.lbHint.AutoSize = true;
            this.lbHint.Location = new System.Drawing.Point(45, 5);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new System.Drawing.Size(395, 34);
            this.lbHint.TabIndex = 0;
            this.lbHint.Text = "Hint:currently, it can only be used to detect hardware parameters of \r\ninfrared t" +
    "ransmitter module (with current detection) ";
            //
            // P1
            //
            this.P1.Controls.Add(this.lbHint);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(544, 44);
            this.P1.TabIndex = 1;
            //
            // lbFirst
            //
            this.lbFirst.AutoSize = true;
            this.lbFirst.Location = new System.Drawing.Point(12, 10);
            this.lbFirst.Name = "lbFirst";
            this.lbFirst.Size = new System.Drawing.Size(63, 17);
            this.lbFirst.TabIndex = 2;
            this.lbFirst.Text = "First setp:";
            //
            // lb1
            //
            this.lb1.AutoSize = true;
            this.lb1.Location = new System.Drawing.Point(121, 10);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(88, 17);
            this.lb1.TabIndex = 3;
            this.lb1.Text = "Start checking";
            //
            // btnStart
            //
            this.btnStart.Location = new System.Drawing.Point(409, 5);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(120, 25);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "Start calibration";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            //
            // lbStep2
            //
            this.lbStep2.AutoSize = true;
            this.lbStep2.Location = new System.Drawing.Point(12, 47);
            this.lbStep2.Name = "lbStep2";
            this.lbStep2.Size = new System.Drawing.Size(79, 17);
            this.lbStep2.TabIndex = 5;
            this.lbStep2.Text = "Second step:";
            //
            // lb2
            //
            this.lb2.Location = new System.Drawing.Point(121, 47);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(230, 38);
            this.lb2.TabIndex = 6;
            this.lb2.Text = "Detecting the parameters of \r\nrelated hardware when no load occurs ";
            //
            // btnZero
            //
            this.btnZero.Enabled = false;
            this.btnZero.Location = new System.Drawing.Point(409, 47);
            this.btnZero.Name = "btnZero";
            this.btnZero.Size = new System.Drawing.Size(120, 25);
            this.btnZero.TabIndex = 7;
            this.btnZero.Text = "Zeroing";
            this.btnZero.UseVisualStyleBackColor = true;
            this.btnZero.Click += new System.EventHandler(this.btnZero_Click);
            //
            // lb3
            //
            this.lb3.AutoSize = true;
            this.lb3.ForeColor = System.Drawing.Color.Blue;
            this.lb3.Location = new System.Drawing.Point(121, 93);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(91, 17);
            this.lb3.TabIndex = 8;
            this.lb3.Text = "Zero bias limit:";
            //
            // txtZero
            //
            this.txtZero.Location = new System.Drawing.Point(228, 90);
            this.txtZero.MaxLength = 3;
            this.txtZero.Name = "txtZero";
            this.txtZero.Size = new System.Drawing.Size(100, 24);
            this.txtZero.TabIndex = 9;
            this.txtZero.Text = "6";
            //
            // lbStep3
            //
            this.lbStep3.AutoSize = true;
            this.lbStep3.Location = new System.Drawing.Point(12, 128);
            this.lbStep3.Name = "lbStep3";
            this.lbStep3.Size = new System.Drawing.Size(66, 17);
            this.lbStep3.TabIndex = 10;
            this.lbStep3.Text = "third step:";
            //
            // lb4
            //
            this.lb4.AutoSize = true;
            this.lb4.Location = new System.Drawing.Point(121, 128);
            this.lb4.Name = "lb4";
            this.lb4.Size = new System.Drawing.Size(275, 34);
            this.lb4.TabIndex = 11;
            this.lb4.Text = "It is recommended that the third step be tested\r\n after receiving the load. ";
            //
            // P2
            //
            this.P2.Controls.Add(this.txtStandard);
            this.P2.Controls.Add(this.lb7);
            this.P2.Controls.Add(this.txtRange2);
            this.P2.Controls.Add(this.lb5);
            this.P2.Controls.Add(this.txtRange1);
            this.P2.Controls.Add(this.lb6);
            this.P2.Controls.Add(this.btnLoad);
            this.P2.Controls.Add(this.lbFirst);
            this.P2.Controls.Add(this.lb4);
            this.P2.Controls.Add(this.lb1);
            this.P2.Controls.Add(this.lbStep3);
            this.P2.Controls.Add(this.btnStart);
            this.P2.Controls.Add(this.txtZero);
            this.P2.Controls.Add(this.lbStep2);
            this.P2.Controls.Add(this.lb3);
            this.P2.Controls.Add(this.lb2);
            this.P2.Controls.Add(this.btnZero);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 44);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(544, 227);
            this.P2.TabIndex = 12;
            //
            // btnLoad
            //
            this.btnLoad.Enabled = false;
            this.btnLoad.Location = new System.Drawing.Point(409, 124);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(120, 25);
            this.btnLoad.TabIndex = 12;
            this.btnLoad.Text = "Load calibration ";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            //
            // txtRange1
            //
            this.txtRange1.Location = new System.Drawing.Point(304, 168);
            this.txtRange1.Name = "txtRange1";
            this.txtRange1.Size = new System.Drawing.Size(60, 24);
            this.txtRange1.TabIndex = 14;
            this.txtRange1.Text = "7";
            //
            // lb6
            //
            this.lb6.AutoSize = true;
            this.lb6.ForeColor = System.Drawing.Color.Blue;
            this.lb6.Location = new System.Drawing.Point(121, 171);
            this.lb6.Name = "lb6";
            this.lb6.Size = new System.Drawing.Size(158, 17);
            this.lb6.TabIndex = 13;
            this.lb6.Text = "Coil original current range:";
            //
            // lb5
            //
            this.lb5.AutoSize = true;
            this.lb5.Location = new System.Drawing.Point(370, 171);
            this.lb5.Name = "lb5";
            this.lb5.Size = new System.Drawing.Size(12, 17);
            this.lb5.TabIndex = 15;
            this.lb5.Text = "-";
            //
            // txtRange2
            //
            this.txtRange2.Location = new System.Drawing.Point(388, 168);
            this.txtRange2.MaxLength = 3;
            this.txtRange2.Name = "txtRange2";
            this.txtRange2.Size = new System.Drawing.Size(60, 24);
            this.txtRange2.TabIndex = 16;
            this.txtRange2.Text = "25";
            //
            // lb7
            //
            this.lb7.AutoSize = true;
            this.lb7.ForeColor = System.Drawing.Color.Blue;
            this.lb7.Location = new System.Drawing.Point(121, 200);
            this.lb7.Name = "lb7";
            this.lb7.Size = new System.Drawing.Size(177, 17);
            this.lb7.TabIndex = 17;
            this.lb7.Text = "Standard current parameters:";
            //
            // txtStandard
            //
            this.txtStandard.Location = new System.Drawing.Point(304, 197);
            this.txtStandard.MaxLength = 3;
            this.txtStandard.Name = "txtStandard";
            this.txtStandard.Size = new System.Drawing.Size(60, 24);
            this.txtStandard.TabIndex = 18;
            this.txtStandard.Text = "12";
            //
            // P3
            //
            this.P3.Controls.Add(this.txtCurrent);
            this.P3.Controls.Add(this.btnCurrent);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 271);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(544, 32);
            this.P3.TabIndex = 13;
            //
            // btnCurrent
            //
            this.btnCurrent.Location = new System.Drawing.Point(3, 3);
            this.btnCurrent.Name = "btnCurrent";
            this.btnCurrent.Size = new System.Drawing.Size(110, 25);
            this.btnCurrent.TabIndex = 0;
            this.btnCurrent.Text = "Viewing current ";
            this.btnCurrent.UseVisualStyleBackColor = true;
            this.btnCurrent.Click += new System.EventHandler(this.btnCurrent_Click);
            //
            // txtCurrent
            //
            this.txtCurrent.Location = new System.Drawing.Point(124, 4);
            this.txtCurrent.Name = "txtCurrent";
            this.txtCurrent.Size = new System.Drawing.Size(100, 24);
            this.txtCurrent.TabIndex = 10;
            //
            // P4
            //
            this.P4.Controls.Add(this.P6);
            this.P4.Controls.Add(this.P5);
            this.P4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P4.Location = new System.Drawing.Point(0, 303);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(544, 198);
            this.P4.TabIndex = 14;
            //
            // P5
            //
            this.P5.Controls.Add(this.btnClose);
            this.P5.Controls.Add(this.btnEmpty);
            this.P5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P5.Location = new System.Drawing.Point(0, 168);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(544, 30);
            this.P5.TabIndex = 0;
            //
            // btnClose
            //
            this.btnClose.Location = new System.Drawing.Point(285, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(111, 25);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.button5_Click);
            //
            // btnEmpty
            //
            this.btnEmpty.Location = new System.Drawing.Point(124, 3);
            this.btnEmpty.Name = "btnEmpty";
            this.btnEmpty.Size = new System.Drawing.Size(111, 25);
            this.btnEmpty.TabIndex = 0;
            this.btnEmpty.Text = "Empty result";
            this.btnEmpty.UseVisualStyleBackColor = true;
            this.btnEmpty.Click += new System.EventHandler(this.btnEmpty_Click);
            //
            // P6
            //
            this.P6.Controls.Add(this.txtResult);
            this.P6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P6.Location = new System.Drawing.Point(0, 0);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(544, 168);
            this.P6.TabIndex = 1;
            //
            // txtResult
            //
            this.txtResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtResult.Location = new System.Drawing.Point(0, 0);
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new System.Drawing.Size(544, 168);
            this.txtResult.TabIndex = 0;
            this.txtResult.Text = "";
            //
            // FrmIRCurrent
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(544, 501);
            this.Controls.Add(this.P4);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(560, 540);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(560, 540);
            this.Name = "FrmIRCurrent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmIRCurrent_Load);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P2.PerformLayout();
            this.P3.ResumeLayout(false);
            this.P3.PerformLayout();
            this.P4.ResumeLayout(false);
            this.P5.ResumeLayout(false);
            this.P6.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbHint;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Label lbFirst;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label lbStep2;
        private System.Windows.Forms.Label lb2;
        private System.Windows.Forms.Button btnZero;
        private System.Windows.Forms.Label lb3;
        private System.Windows.Forms.TextBox txtZero;
        private System.Windows.Forms.Label lbStep3;
        private System.Windows.Forms.Label lb4;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.TextBox txtStandard;
        private System.Windows.Forms.Label lb7;
        private System.Windows.Forms.TextBox txtRange2;
        private System.Windows.Forms.Label lb5;
        private System.Windows.Forms.TextBox txtRange1;
        private System.Windows.Forms.Label lb6;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.TextBox txtCurrent;
        private System.Windows.Forms.Button btnCurrent;
        private System.Windows.Forms.Panel P4;
        private System.Windows.Forms.Panel P6;
        private System.Windows.Forms.Panel P5;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnEmpty;
        private System.Windows.Forms.RichTextBox txtResult;
    }
}
