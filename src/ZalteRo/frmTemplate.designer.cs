namespace ZalteRo
{
    partial class frmTemplate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTemplate));
            this.panIcon = new System.Windows.Forms.Panel();
            this.btnGs = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dgList = new System.Windows.Forms.DataGridView();
            this.clId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clImg = new System.Windows.Forms.DataGridViewImageColumn();
            this.clName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clChn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSubNetId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDeviceId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDeviceIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tbHint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbReturn = new System.Windows.Forms.ToolStripMenuItem();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.panIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panIcon
            // 
            this.panIcon.Controls.Add(this.btnGs);
            this.panIcon.Controls.Add(this.pictureBox2);
            this.panIcon.Controls.Add(this.pictureBox1);
            this.panIcon.Dock = System.Windows.Forms.DockStyle.Right;
            this.panIcon.Location = new System.Drawing.Point(204, 0);
            this.panIcon.Name = "panIcon";
            this.panIcon.Size = new System.Drawing.Size(45, 401);
            this.panIcon.TabIndex = 1;
            // 
            // btnGs
            // 
            this.btnGs.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnGs.Location = new System.Drawing.Point(0, 86);
            this.btnGs.Name = "btnGs";
            this.btnGs.Size = new System.Drawing.Size(45, 45);
            this.btnGs.TabIndex = 2;
            this.btnGs.Text = "GS";
            this.btnGs.UseVisualStyleBackColor = true;
            this.btnGs.Click += new System.EventHandler(this.btnGs_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox2.Image = global::ZalteRo.Properties.Resources.icon10;
            this.pictureBox2.Location = new System.Drawing.Point(0, 43);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(45, 43);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::ZalteRo.Properties.Resources.ON;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(45, 43);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // dgList
            // 
            this.dgList.AllowDrop = true;
            this.dgList.AllowUserToAddRows = false;
            this.dgList.AllowUserToDeleteRows = false;
            this.dgList.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clId,
            this.clImg,
            this.clName,
            this.clChn,
            this.clSubNetId,
            this.clDeviceId,
            this.clStatus,
            this.clDeviceIndex});
            this.dgList.ContextMenuStrip = this.contextMenuStrip1;
            this.dgList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgList.GridColor = System.Drawing.SystemColors.ButtonFace;
            this.dgList.Location = new System.Drawing.Point(0, 0);
            this.dgList.Name = "dgList";
            this.dgList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgList.RowHeadersWidth = 5;
            this.dgList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgList.RowTemplate.Height = 23;
            this.dgList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgList.Size = new System.Drawing.Size(204, 401);
            this.dgList.TabIndex = 2;
            this.dgList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgList_CellDoubleClick);
            this.dgList.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvTarget_DragEnter);
            this.dgList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgList_MouseDown);
            // 
            // clId
            // 
            this.clId.HeaderText = "";
            this.clId.Name = "clId";
            this.clId.Visible = false;
            // 
            // clImg
            // 
            this.clImg.HeaderText = "";
            this.clImg.Name = "clImg";
            this.clImg.Width = 48;
            // 
            // clName
            // 
            this.clName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clName.HeaderText = "备注";
            this.clName.Name = "clName";
            // 
            // clChn
            // 
            this.clChn.HeaderText = "回路号";
            this.clChn.Name = "clChn";
            this.clChn.ReadOnly = true;
            this.clChn.Visible = false;
            // 
            // clSubNetId
            // 
            this.clSubNetId.HeaderText = "子网ID";
            this.clSubNetId.Name = "clSubNetId";
            this.clSubNetId.ReadOnly = true;
            this.clSubNetId.Visible = false;
            // 
            // clDeviceId
            // 
            this.clDeviceId.HeaderText = "设备ID";
            this.clDeviceId.Name = "clDeviceId";
            this.clDeviceId.ReadOnly = true;
            this.clDeviceId.Visible = false;
            // 
            // clStatus
            // 
            this.clStatus.HeaderText = "状态";
            this.clStatus.Name = "clStatus";
            this.clStatus.Visible = false;
            this.clStatus.Width = 80;
            // 
            // clDeviceIndex
            // 
            this.clDeviceIndex.HeaderText = "Index";
            this.clDeviceIndex.Name = "clDeviceIndex";
            this.clDeviceIndex.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbHint,
            this.toolStripSeparator1,
            this.tbReturn});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 54);
            // 
            // tbHint
            // 
            this.tbHint.Name = "tbHint";
            this.tbHint.Size = new System.Drawing.Size(160, 22);
            this.tbHint.Text = "隐藏未启用回路";
            this.tbHint.Click += new System.EventHandler(this.tbHint_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // tbReturn
            // 
            this.tbReturn.Name = "tbReturn";
            this.tbReturn.Size = new System.Drawing.Size(160, 22);
            this.tbReturn.Text = "返回";
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "light 3.ico");
            this.img.Images.SetKeyName(1, "Light2.ICO");
            // 
            // frmTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(249, 401);
            this.Controls.Add(this.dgList);
            this.Controls.Add(this.panIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmTemplate";
            this.Text = "Templates";
            this.Load += new System.EventHandler(this.frmTemplate_Load);
            this.panIcon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgList)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panIcon;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.DataGridView dgList;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tbHint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tbReturn;
        private System.Windows.Forms.ImageList img;
        private System.Windows.Forms.DataGridViewTextBoxColumn clId;
        private System.Windows.Forms.DataGridViewImageColumn clImg;
        private System.Windows.Forms.DataGridViewTextBoxColumn clName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clChn;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSubNetId;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDeviceId;
        private System.Windows.Forms.DataGridViewTextBoxColumn clStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDeviceIndex;
        private System.Windows.Forms.Button btnGs;
    }
}
