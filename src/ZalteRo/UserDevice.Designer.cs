namespace ZalteRo
{
    partial class UserDevice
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
            this.pnl1 = new System.Windows.Forms.Panel();
            this.pnl2 = new System.Windows.Forms.Panel();
            this.pnl4 = new System.Windows.Forms.Panel();
            this.pnl3 = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.P3 = new System.Windows.Forms.Panel();
            this.lbDesCribe = new System.Windows.Forms.Label();
            this.P2 = new System.Windows.Forms.Panel();
            this.lbModel = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.P1 = new System.Windows.Forms.Panel();
            this.pnlMain.SuspendLayout();
            this.P3.SuspendLayout();
            this.P2.SuspendLayout();
            this.P1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl1
            // 
            this.pnl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl1.Location = new System.Drawing.Point(0, 0);
            this.pnl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl1.Name = "pnl1";
            this.pnl1.Size = new System.Drawing.Size(221, 10);
            this.pnl1.TabIndex = 3;
            this.pnl1.Click += new System.EventHandler(this.pnl2_Click);
            this.pnl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseDown);
            this.pnl1.MouseLeave += new System.EventHandler(this.pnl1_MouseLeave);
            this.pnl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseMove);
            // 
            // pnl2
            // 
            this.pnl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl2.Location = new System.Drawing.Point(0, 10);
            this.pnl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl2.Name = "pnl2";
            this.pnl2.Size = new System.Drawing.Size(10, 80);
            this.pnl2.TabIndex = 4;
            this.pnl2.Click += new System.EventHandler(this.pnl2_Click);
            this.pnl2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseDown);
            this.pnl2.MouseLeave += new System.EventHandler(this.pnl1_MouseLeave);
            this.pnl2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseMove);
            // 
            // pnl4
            // 
            this.pnl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl4.Location = new System.Drawing.Point(211, 10);
            this.pnl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl4.Name = "pnl4";
            this.pnl4.Size = new System.Drawing.Size(10, 80);
            this.pnl4.TabIndex = 5;
            this.pnl4.Click += new System.EventHandler(this.pnl2_Click);
            this.pnl4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseDown);
            this.pnl4.MouseLeave += new System.EventHandler(this.pnl1_MouseLeave);
            this.pnl4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseMove);
            // 
            // pnl3
            // 
            this.pnl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl3.Location = new System.Drawing.Point(10, 80);
            this.pnl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl3.Name = "pnl3";
            this.pnl3.Size = new System.Drawing.Size(201, 10);
            this.pnl3.TabIndex = 6;
            this.pnl3.Click += new System.EventHandler(this.pnl2_Click);
            this.pnl3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseDown);
            this.pnl3.MouseLeave += new System.EventHandler(this.pnl1_MouseLeave);
            this.pnl3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseMove);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.P3);
            this.pnlMain.Controls.Add(this.P2);
            this.pnlMain.Controls.Add(this.P1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(10, 10);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(201, 70);
            this.pnlMain.TabIndex = 7;
            this.pnlMain.Click += new System.EventHandler(this.pnl2_Click);
            this.pnlMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseDown);
            this.pnlMain.MouseLeave += new System.EventHandler(this.pnl1_MouseLeave);
            this.pnlMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseMove);
            // 
            // P3
            // 
            this.P3.Controls.Add(this.lbDesCribe);
            this.P3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P3.Location = new System.Drawing.Point(0, 50);
            this.P3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(201, 20);
            this.P3.TabIndex = 5;
            // 
            // lbDesCribe
            // 
            this.lbDesCribe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDesCribe.Location = new System.Drawing.Point(0, 0);
            this.lbDesCribe.Name = "lbDesCribe";
            this.lbDesCribe.Size = new System.Drawing.Size(201, 20);
            this.lbDesCribe.TabIndex = 0;
            this.lbDesCribe.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbDesCribe.Click += new System.EventHandler(this.pnl2_Click);
            this.lbDesCribe.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseDown);
            this.lbDesCribe.MouseLeave += new System.EventHandler(this.pnl1_MouseLeave);
            this.lbDesCribe.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseMove);
            // 
            // P2
            // 
            this.P2.Controls.Add(this.lbModel);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 25);
            this.P2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(201, 25);
            this.P2.TabIndex = 4;
            // 
            // lbModel
            // 
            this.lbModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbModel.Location = new System.Drawing.Point(0, 0);
            this.lbModel.Name = "lbModel";
            this.lbModel.Size = new System.Drawing.Size(201, 25);
            this.lbModel.TabIndex = 0;
            this.lbModel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbModel.Click += new System.EventHandler(this.pnl2_Click);
            this.lbModel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseDown);
            this.lbModel.MouseLeave += new System.EventHandler(this.pnl1_MouseLeave);
            this.lbModel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseMove);
            // 
            // lbName
            // 
            this.lbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbName.Location = new System.Drawing.Point(0, 0);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(201, 25);
            this.lbName.TabIndex = 0;
            this.lbName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbName.Click += new System.EventHandler(this.pnl2_Click);
            this.lbName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseDown);
            this.lbName.MouseLeave += new System.EventHandler(this.pnl1_MouseLeave);
            this.lbName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseMove);
            // 
            // P1
            // 
            this.P1.Controls.Add(this.lbName);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(201, 25);
            this.P1.TabIndex = 3;
            this.P1.Visible = false;
            this.P1.Click += new System.EventHandler(this.pnl2_Click);
            this.P1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseDown);
            this.P1.MouseLeave += new System.EventHandler(this.pnl1_MouseLeave);
            this.P1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseMove);
            // 
            // UserDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnl3);
            this.Controls.Add(this.pnl4);
            this.Controls.Add(this.pnl2);
            this.Controls.Add(this.pnl1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserDevice";
            this.Size = new System.Drawing.Size(221, 90);
            this.Load += new System.EventHandler(this.UserDevice_Load);
            this.pnlMain.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.P2.ResumeLayout(false);
            this.P1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnl1;
        private System.Windows.Forms.Panel pnl2;
        private System.Windows.Forms.Panel pnl4;
        private System.Windows.Forms.Panel pnl3;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Label lbModel;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Label lbDesCribe;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Label lbName;
    }
}
