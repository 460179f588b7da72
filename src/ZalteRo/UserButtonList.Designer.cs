namespace ZalteRo
{
	partial class UserButtonList
	{
		/// <summary> 
		/// 设计器支持所需的变量。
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

		#region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.P1 = new System.Windows.Forms.Panel();
			this.lbDeviceName = new System.Windows.Forms.Label();
			this.P2 = new System.Windows.Forms.Panel();
			this.P1.SuspendLayout();
			this.SuspendLayout();
			// 
			// P1
			// 
			this.P1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.P1.Controls.Add(this.lbDeviceName);
			this.P1.Dock = System.Windows.Forms.DockStyle.Top;
			this.P1.Location = new System.Drawing.Point(0, 0);
			this.P1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.P1.Name = "P1";
			this.P1.Size = new System.Drawing.Size(200, 35);
			this.P1.TabIndex = 0;
			this.P1.Paint += new System.Windows.Forms.PaintEventHandler(this.P1_Paint);
			// 
			// lbDeviceName
			// 
			this.lbDeviceName.AutoSize = true;
			this.lbDeviceName.Location = new System.Drawing.Point(90, 9);
			this.lbDeviceName.Name = "lbDeviceName";
			this.lbDeviceName.Size = new System.Drawing.Size(42, 17);
			this.lbDeviceName.TabIndex = 0;
			this.lbDeviceName.Text = "label1";
			// 
			// P2
			// 
			this.P2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.P2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.P2.Location = new System.Drawing.Point(0, 35);
			this.P2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.P2.Name = "P2";
			this.P2.Size = new System.Drawing.Size(200, 65);
			this.P2.TabIndex = 1;
			// 
			// UserButtonList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.P2);
			this.Controls.Add(this.P1);
			this.Font = new System.Drawing.Font("Calibri", 10F);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "UserButtonList";
			this.Size = new System.Drawing.Size(200, 100);
			this.Load += new System.EventHandler(this.UserButtonList_Load);
			this.P1.ResumeLayout(false);
			this.P1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		public System.Windows.Forms.Panel P2;
		public System.Windows.Forms.Panel P1;
		public System.Windows.Forms.Label lbDeviceName;
	}
}
