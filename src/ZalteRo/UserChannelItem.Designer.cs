using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZalteRo
{
    public partial class UserChannelItem : UserControl
    {
        public delegate void TextChangedEventHandler(object sender, AdTouchPanle.DeviceParam e);
        public event TextChangedEventHandler UserControlTextChanged;
        public event TextChangedEventHandler UserControlRemove;


        byte _SubnetID;
        public byte SubnetID
        {
            get { return _SubnetID; }
            set { _SubnetID = value; }
        }

        byte _DeviceID;
        public byte DeviceID
        {
            get { return _DeviceID; }
            set { _DeviceID = value; }
        }

        byte _type;
        public byte type
        {
            get { return _type; }
            set { _type = value; }
        }

        public int ChannelID
        {
            get { return Convert.ToInt32(lbChannelValue.Text); }
            set { lbChannelValue.Text = (value.ToString()); }
        }

        public string Remark
        {
            get { return txtRemark.Text; }
            set { txtRemark.Text = (value.ToString()); }
        }

        private int _intDeviceParmaType = 255;
        public int intDeviceParmaType
        {
            set { _intDeviceParmaType = value; }
            get { return _intDeviceParmaType; }
        }

        private void UserChannelItem_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99333", ""), txtRemark.Text), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    if (UserControlRemove != null)
                        UserControlRemove(this, new AdTouchPanle.DeviceParam(SubnetID, DeviceID, ChannelID, Remark));
                }
            }
            catch
            {
            }
        }

        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (UserControlTextChanged != null)
                    UserControlTextChanged(this, new AdTouchPanle.DeviceParam(SubnetID, DeviceID, ChannelID, Remark));
            }
            catch
            {
            }
        }

        private void P1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                this.setGoldenrodYellowColor();
            }
            catch
            {
            }
        }

        private void P1_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                this.setNormalColor();
            }
            catch
            {
            }
        }

        public void setNormalColor()
        {
            P1.BackColor = this.BackColor;
            btnDelete.BackColor = this.BackColor;
        }

        public void setGoldenrodYellowColor()
        {
            P1.BackColor = Color.LightBlue;
            btnDelete.BackColor = Color.LightBlue;
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbChannel;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Button btnDelete;
        public System.Windows.Forms.Label lbChannelValue;
        public System.Windows.Forms.TextBox txtRemark;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserChannelItem));
            this.lbChannel = new System.Windows.Forms.Label();
            this.lbChannelValue = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lbRemark = new System.Windows.Forms.Label();
            this.P2 = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.P1 = new System.Windows.Forms.Panel();
            this.P2.SuspendLayout();
            this.P1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbChannel
            // 
            this.lbChannel.AutoSize = true;
            this.lbChannel.Location = new System.Drawing.Point(3, 2);
            this.lbChannel.Name = "lbChannel";
            this.lbChannel.Size = new System.Drawing.Size(57, 17);
            this.lbChannel.TabIndex = 0;
            this.lbChannel.Text = "Channel:";
            // 
            // lbChannelValue
            // 
            this.lbChannelValue.AutoSize = true;
            this.lbChannelValue.Location = new System.Drawing.Point(67, 2);
            this.lbChannelValue.Name = "lbChannelValue";
            this.lbChannelValue.Size = new System.Drawing.Size(15, 17);
            this.lbChannelValue.TabIndex = 1;
            this.lbChannelValue.Text = "1";
            // 
            // txtRemark
            // 
            this.txtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRemark.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtRemark.Location = new System.Drawing.Point(66, 24);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(160, 24);
            this.txtRemark.TabIndex = 3;
            this.txtRemark.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Location = new System.Drawing.Point(3, 28);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(56, 17);
            this.lbRemark.TabIndex = 4;
            this.lbRemark.Text = "Remark:";
            // 
            // P2
            // 
            this.P2.Controls.Add(this.btnDelete);
            this.P2.Dock = System.Windows.Forms.DockStyle.Right;
            this.P2.Location = new System.Drawing.Point(230, 0);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(30, 50);
            this.P2.TabIndex = 5;
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(0, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(30, 50);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // P1
            // 
            this.P1.Controls.Add(this.lbChannel);
            this.P1.Controls.Add(this.lbChannelValue);
            this.P1.Controls.Add(this.lbRemark);
            this.P1.Controls.Add(this.txtRemark);
            this.P1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(230, 50);
            this.P1.TabIndex = 6;
            this.P1.MouseLeave += new System.EventHandler(this.P1_MouseLeave);
            this.P1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.P1_MouseMove);
            // 
            // UserChannelItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.P1);
            this.Controls.Add(this.P2);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "UserChannelItem";
            this.Size = new System.Drawing.Size(260, 50);
            this.Load += new System.EventHandler(this.UserChannelItem_Load);
            this.P2.ResumeLayout(false);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
