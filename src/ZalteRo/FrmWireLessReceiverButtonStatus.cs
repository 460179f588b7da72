/*
 * Edits the two dimmer flags of the eight keys on one page of one wireless receiver address block,
 * and sends the block's flags to the device. The constructor takes the subnet and device IDs from
 * a name of the form "subnet-device\remark". The Shown handler fills one grid row per key from the
 * shared WirelessReceiver model while isRead is set, so CellValueChanged ignores those rows. Later
 * checkbox edits write straight into the model's key objects. The Update button packs all 48 keys
 * of the block through UpDataDimmerArray and queues them for sending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public class FrmWireLessReceiverButtonStatus : Form
    {
       
        public string DeviceName;
        public int AddressID;
        public int PageID;
        public int DeviceType;
        public WirelessReceiver oWirelessReceiver = null;
        /// <summary>
        /// True only while the Shown handler fills the grid, so that adding rows does not write
        /// back into the model through CellValueChanged.
        /// </summary>
        public bool isRead = false;

        /// <summary>
        /// Parsed from the device name in the second constructor; the parameterless constructor
        /// leaves both at zero.
        /// </summary>
        public byte SubnetID;
        public byte DeviceID;

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsl1;
        private System.Windows.Forms.ToolStripStatusLabel tsl2;
        private System.Windows.Forms.ToolStripStatusLabel tsplbDeviceRemark;
        private System.Windows.Forms.ToolStripProgressBar tsbar;
        private System.Windows.Forms.ToolStripStatusLabel tsbl4;
        private System.Windows.Forms.GroupBox gbListA;
        private System.Windows.Forms.DataGridView dgvListA;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnUpdateA;
        private System.Windows.Forms.DataGridViewTextBoxColumn clID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClDimValue;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClDim;
        private System.ComponentModel.IContainer components = null;

        public FrmWireLessReceiverButtonStatus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Expects _DeviceName as "subnet-device\remark": for "1-25\Hall" the text before the
        /// backslash gives SubnetID 1 and DeviceID 25. A name without a backslash or hyphen, or
        /// with a number above 255, throws here.
        /// </summary>
        public FrmWireLessReceiverButtonStatus(WirelessReceiver _oWirelessReceiver, string _DeviceName, int _AddressID, int _PageID, int _DeviceType)
        {
            InitializeComponent();
            oWirelessReceiver = _oWirelessReceiver;
            DeviceName = _DeviceName;
            AddressID = _AddressID;
            PageID = _PageID;
            DeviceType = _DeviceType;
            string strTmpRemark = _DeviceName.Split('\\')[1].Trim();
            string DevTmpNum = _DeviceName.Split('\\')[0].Trim();
            this.SubnetID = byte.Parse(DevTmpNum.Split('-')[0].ToString());
            this.DeviceID = byte.Parse(DevTmpNum.Split('-')[1].ToString());
            tsplbDeviceRemark.Text = _DeviceName;
            this.Text = _DeviceName;
        }

        /// <summary>
        /// Uses the first address block whose AddressID matches and adds eight rows for page
        /// PageID. Column 1 shows SaveDimmer and column 2 shows IsDimmer, each true only when the
        /// stored byte is 1. An exception, for example a page beyond the stored keys, is swallowed,
        /// and any rows already added stay in the grid.
        /// </summary>
        private void FrmWireLessReceiverButtonStatus_Shown(object sender, EventArgs e)
        {
            isRead = true;
            try
            {
                foreach (WirelessReceiver.Address oTmpAddress in oWirelessReceiver.MyAddress)
                {
                    if (oTmpAddress.AddressID == AddressID)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            // Keys are stored in one flat list, eight per page, so PageID 3 with i
                            // 0 reads list index 16.
                            bool bIsDimmer = oTmpAddress.WirelessReceiverKey[(PageID - 1) * 8 + i].IsDimmer == 1;
                            bool bSaveDimmer = oTmpAddress.WirelessReceiverKey[(PageID - 1) * 8 + i].SaveDimmer == 1;
                            object[] values = new object[]{(i + 1).ToString(), bSaveDimmer,bIsDimmer};
                            dgvListA.Rows.Add(values);
                        }
                    }
                }
            }
            catch
            {

            }
            // Cleared after loading so that later user edits reach the model.
            isRead = false;
        }

        /// <summary>
        /// Builds a 49-byte payload: the 48 packed dimmer bytes of the whole address block, not
        /// only the shown page, and then the AddressID as the last byte. This has the same layout
        /// that UploadWireLessReceiverInfosToBuffer sends with command 57654 during a restore. Any
        /// exception is swallowed, and nothing else is done.
        /// </summary>
        private void btnUpdateA_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] TmpBuff = new byte[49];
                Array.Copy(UpDataDimmerArray(), 0, TmpBuff, 0, 48);
                TmpBuff[48] = (byte)AddressID;
                if (CsConst.mySends.AddBufToSndList(TmpBuff, 57654, this.SubnetID, this.DeviceID, false, true,true,CsConst.minAllWirelessDeviceType.Contains<int>(DeviceType),oWirelessReceiver.DevicestrIP))
                {
                    // The pause happens only when the send call reports success.
                    HDLUDP.TimeBetwnNext(1);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes a changed checkbox back into the key object of the matching address block. Column
        /// 1 sets SaveDimmer and column 2 sets IsDimmer, to 1 or 0. The row index plus the page
        /// offset selects the key, so row 0 on page 2 updates list index 8. Column 0 holds the
        /// read-only ID and is not handled. The shared model changes at once, but the device sees
        /// the change only after Update.
        /// </summary>
        private void dgvListA_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isRead) return;
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            foreach (WirelessReceiver.Address oTmpAddress in oWirelessReceiver.MyAddress)
            {
                if (oTmpAddress.AddressID == AddressID)
                {
                    switch (e.ColumnIndex)
                    {
                        case 1:
                            bool b1 = Convert.ToBoolean(dgvListA[e.ColumnIndex, e.RowIndex].Value.ToString());
                            if (b1) oTmpAddress.WirelessReceiverKey[(PageID - 1) * 8 + e.RowIndex].SaveDimmer = 1;
                            else oTmpAddress.WirelessReceiverKey[(PageID - 1) * 8 + e.RowIndex].SaveDimmer = 0;                            
                            break;
                        case 2:
                            bool b2 = Convert.ToBoolean(dgvListA[e.ColumnIndex, e.RowIndex].Value.ToString());
                            if (b2) oTmpAddress.WirelessReceiverKey[(PageID - 1) * 8 + e.RowIndex].IsDimmer = 1;
                            else oTmpAddress.WirelessReceiverKey[(PageID - 1) * 8 + e.RowIndex].IsDimmer = 0;
                            break;
                            
                    }
                    // Only the first block with this AddressID is changed.
                    break;
                }
            }
        }



        /// <summary>
        /// Packs each of the first 48 keys of the matching block into one byte, with IsDimmer in
        /// the upper nibble and SaveDimmer in the lower one. IsDimmer 1 with SaveDimmer 1 gives
        /// 0x11, which is 17. This matches how the read unpacks bits 4 and 0. If no block matches,
        /// all 48 bytes stay zero.
        /// </summary>
        public byte[] UpDataDimmerArray()
        {
            byte[] TmpArryDimmer = new byte[48];

            foreach (WirelessReceiver.Address oTmpAddress in oWirelessReceiver.MyAddress)
            {
                if (oTmpAddress.AddressID == AddressID)
                {
                    for (int i = 0; i < 48; i++)
                    {
                        TmpArryDimmer[i] = (byte)((oTmpAddress.WirelessReceiverKey[i].IsDimmer << 4) + (oTmpAddress.WirelessReceiverKey[i].SaveDimmer));
                    }
                    break;
                }
            }
            return TmpArryDimmer;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column order is ID (read-only), then the SaveDimmer checkbox, then the IsDimmer
        /// checkbox; the Shown and CellValueChanged handlers depend on these indexes 0, 1 and 2.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsl1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsplbDeviceRemark = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsbl4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.gbListA = new System.Windows.Forms.GroupBox();
            this.dgvListA = new System.Windows.Forms.DataGridView();
            this.clID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClDimValue = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClDim = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnUpdateA = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.gbListA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListA)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsl1,
            this.tsl2,
            this.tsplbDeviceRemark,
            this.tsbar,
            this.tsbl4});
            this.statusStrip1.Location = new System.Drawing.Point(0, 375);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(418, 28);
            this.statusStrip1.TabIndex = 86;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsl1
            // 
            this.tsl1.AutoSize = false;
            this.tsl1.Name = "tsl1";
            this.tsl1.Size = new System.Drawing.Size(150, 23);
            this.tsl1.Text = "Device:";
            // 
            // tsl2
            // 
            this.tsl2.Name = "tsl2";
            this.tsl2.Size = new System.Drawing.Size(14, 23);
            this.tsl2.Text = "|";
            // 
            // tsplbDeviceRemark
            // 
            this.tsplbDeviceRemark.AutoSize = false;
            this.tsplbDeviceRemark.Name = "tsplbDeviceRemark";
            this.tsplbDeviceRemark.Size = new System.Drawing.Size(160, 23);
            this.tsplbDeviceRemark.Text = "toolStripStatusLabel1";
            // 
            // tsbar
            // 
            this.tsbar.Name = "tsbar";
            this.tsbar.Size = new System.Drawing.Size(100, 22);
            this.tsbar.Visible = false;
            // 
            // tsbl4
            // 
            this.tsbl4.Name = "tsbl4";
            this.tsbl4.Size = new System.Drawing.Size(0, 23);
            // 
            // gbListA
            // 
            this.gbListA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gbListA.Controls.Add(this.dgvListA);
            this.gbListA.Controls.Add(this.panel2);
            this.gbListA.Controls.Add(this.panel1);
            this.gbListA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbListA.Location = new System.Drawing.Point(0, 0);
            this.gbListA.Name = "gbListA";
            this.gbListA.Size = new System.Drawing.Size(418, 375);
            this.gbListA.TabIndex = 128;
            this.gbListA.TabStop = false;
            this.gbListA.Text = "Button Setup";
            // 
            // dgvListA
            // 
            this.dgvListA.AllowUserToAddRows = false;
            this.dgvListA.AllowUserToDeleteRows = false;
            this.dgvListA.AllowUserToResizeRows = false;
            this.dgvListA.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvListA.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvListA.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvListA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvListA.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clID,
            this.ClDimValue,
            this.ClDim});
            this.dgvListA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvListA.EnableHeadersVisualStyles = false;
            this.dgvListA.Location = new System.Drawing.Point(3, 52);
            this.dgvListA.Name = "dgvListA";
            this.dgvListA.RowHeadersVisible = false;
            this.dgvListA.RowHeadersWidth = 10;
            this.dgvListA.RowTemplate.Height = 23;
            this.dgvListA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvListA.Size = new System.Drawing.Size(412, 280);
            this.dgvListA.TabIndex = 139;
            this.dgvListA.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvListA_CellValueChanged);
            // 
            // clID
            // 
            this.clID.FillWeight = 26.40587F;
            this.clID.HeaderText = "ID";
            this.clID.Name = "clID";
            this.clID.ReadOnly = true;
            this.clID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ClDimValue
            // 
            this.ClDimValue.FillWeight = 123.5665F;
            this.ClDimValue.HeaderText = "Dimming value";
            this.ClDimValue.Name = "ClDimValue";
            this.ClDimValue.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ClDimValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ClDim
            // 
            this.ClDim.FillWeight = 150.0276F;
            this.ClDim.HeaderText = "Dimming";
            this.ClDim.Name = "ClDim";
            this.ClDim.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 20);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(412, 32);
            this.panel2.TabIndex = 144;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnUpdateA);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 332);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(412, 40);
            this.panel1.TabIndex = 143;
            // 
            // btnUpdateA
            // 
            this.btnUpdateA.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnUpdateA.Location = new System.Drawing.Point(128, 8);
            this.btnUpdateA.Name = "btnUpdateA";
            this.btnUpdateA.Size = new System.Drawing.Size(120, 24);
            this.btnUpdateA.TabIndex = 141;
            this.btnUpdateA.Text = "Update";
            this.btnUpdateA.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpdateA.UseVisualStyleBackColor = true;
            this.btnUpdateA.Click += new System.EventHandler(this.btnUpdateA_Click);
            // 
            // FrmWireLessReceiverButtonStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(418, 403);
            this.Controls.Add(this.gbListA);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmWireLessReceiverButtonStatus";
            this.Text = "FrmWireLessReceiverButtonStatus";
            this.Shown += new System.EventHandler(this.FrmWireLessReceiverButtonStatus_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.gbListA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvListA)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
