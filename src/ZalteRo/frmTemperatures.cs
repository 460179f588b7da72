/*
 * A borderless Windows Forms view that fills one grid with a row for each channel of the dimmer
 * and relay devices held in the shared CsConst lists. On load it fills dimmers (type 0) and then
 * relays (type 1) through DisplayDeviceInformationAccordingTypeAndDeviceList. That method passes
 * each device to DisplayDimmerChnInformation or DisplayRelayChnInformation, which parse subnet and
 * device IDs from the device name and shade the rows alternately. Two fields carry state across
 * fills: bIsNeedHide makes later fills skip channels with empty remarks, and iCurrentColorId keeps
 * the shading going across devices and calls. Most methods wrap their work in a try/catch that
 * discards exceptions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public class frmTemperatures : Form
    {
        #region 界面窗体
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tbHint;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tbReturn;
        #endregion
        #region 公共变量
        /// <summary>
        /// Picks the branch in GetCurrentDeviceFromDataGrid and
        /// GetDropCommandListsFromDataGridView; 0 is the dimmer branch, 1 relays, 2 panels, 3 dry
        /// contacts.
        /// </summary>
        private int bWorkindType = 0;
        /// <summary>
        /// Index into colorAry for the next added row, toggled 1, 0, 1, … so the first row is
        /// LightCyan and the next is WhiteSmoke.
        /// </summary>
        private int iCurrentColorId = 1;
        private Color[] colorAry = { Color.WhiteSmoke, Color.LightCyan };
        /// <summary>
        /// When true, channels whose Remark is null or empty get no row; only fills run after it is
        /// set are affected.
        /// </summary>
        private bool bIsNeedHide = false;
        #endregion
        #region 成员变量
        private System.ComponentModel.IContainer components = null;
        private ImageList img;
        private DataGridView dgTemperature;
        private DataGridViewTextBoxColumn cl1;
        private DataGridViewImageColumn clName;
        private DataGridViewTextBoxColumn clDesp;
        private DataGridViewTextBoxColumn cl2;
        private DataGridViewTextBoxColumn clSubID;
        private DataGridViewTextBoxColumn clDevID;
        private DataGridViewTextBoxColumn Remark;
        #endregion
        #region 各类动作
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmTemperatures()
        {
            InitializeComponent();
        }
        private void frmTemplate_Load(object sender, EventArgs e)
        {
            try
            {
                // Both calls append to the same grid without clearing, so relay rows follow dimmer
                // rows and the shading simply continues.
                this.DisplayDeviceInformationAccordingTypeAndDeviceList(0);
                this.DisplayDeviceInformationAccordingTypeAndDeviceList(1);
            }
            catch { }
        }
        void DisplayDimmerChnInformation(Dimmer tmp, int iDeviceIndex)
        {
            try
            {
                if (tmp != null)
                {
                    string strName = tmp.DeviceName;
                    // The name is cut at the first backslash, trimmed and split on '-', e.g.
                    // "1-23\Hall" gives "1-23", so subnet 1 and device 23. A missing '-' or a part
                    // outside 0–255 throws before the channel loop, and the catch leaves that
                    // device with no rows.
                    string DeviceIfo = strName.Split('\\')[0].Trim();
                    byte bySubnetID = byte.Parse(DeviceIfo.Split('-')[0].ToString());
                    byte byDeviceID = byte.Parse(DeviceIfo.Split('-')[1].ToString());
                    foreach (Dimmer.Channel ch in tmp.Chans)
                    {
                        if (this.bIsNeedHide)
                        {
                            if (ch.Remark == "" || ch.Remark == null)
                            {
                                continue;
                            }
                        }
                        // Values follow the seven grid columns in order: device name, icon 0 from
                        // img, remark, channel ID, subnet ID, device ID, and an empty "Adjust
                        // temperature" cell.
                        object[] oStr = new object[] {  tmp.DeviceName,
                                                        img.Images[0],
                                                        ch.Remark,
                                                        ch.ID,
                                                        bySubnetID,
                                                        byDeviceID,
                                                        "" };
                        this.dgTemperature.Rows.Add(oStr);
                        // AllowUserToAddRows is false, so there is no placeholder new row and
                        // RowCount - 1 is the row just added.
                        this.dgTemperature.Rows[this.dgTemperature.RowCount - 1].DefaultCellStyle.BackColor = colorAry[iCurrentColorId];
                        // (1 + 1) % 2 = 0, then (0 + 1) % 2 = 1, alternating the two colours.
                        this.iCurrentColorId = (iCurrentColorId + 1) % 2;
                    }
                }
            }
            catch { }
        }
        private void dgvTarget_DragDrop(object sender, DragEventArgs e)
        {
        }
        private void dgvTarget_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Accepts only drags whose payload is a DataGridView, which is what
                // dgList_MouseDown passes to DoDragDrop.
                if (e.Data.GetDataPresent(typeof(DataGridView)))
                {
                    e.Effect = DragDropEffects.Copy;
                    // The command list is stored in the shared CsConst.copyCMDGroup when the drag
                    // enters, before any drop happens.
                    CsConst.copyCMDGroup = GetDropCommandListsFromDataGridView();
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch { }
        }
        /// <summary>
        /// Same row layout, icon, hiding rule and shading as the dimmer version, applied to relay
        /// channels.
        /// </summary>
        void DisplayRelayChnInformation(Relay tmp, int iDeviceIndex)
        {
            try
            {
                if (tmp != null)
                {
                    string strName = tmp.DeviceName;
                    string DeviceIfo = strName.Split('\\')[0].Trim();
                    byte bySubnetID = byte.Parse(DeviceIfo.Split('-')[0].ToString());
                    byte byDeviceID = byte.Parse(DeviceIfo.Split('-')[1].ToString());
                    foreach (RelayChannel ch in tmp.Chans)
                    {
                        if (this.bIsNeedHide)
                        {
                            if (ch.Remark == "" || ch.Remark == null)
                            {
                                continue;
                            }
                        }
                        object[] oStr = new object[] {  tmp.DeviceName,
                                                        img.Images[0],
                                                        ch.Remark,
                                                        ch.ID,
                                                        bySubnetID,
                                                        byDeviceID,
                                                        "" };
                        this.dgTemperature.Rows.Add(oStr);
                        this.dgTemperature.Rows[this.dgTemperature.RowCount - 1].DefaultCellStyle.BackColor = colorAry[iCurrentColorId];
                        this.iCurrentColorId = (iCurrentColorId + 1) % 2;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// bType 0 fills dimmers and 1 fills relays; any other value adds nothing. With bIsReAdd
        /// the grid is emptied first, outside the try, but iCurrentColorId is not reset, so the new
        /// first row may start on either colour.
        /// </summary>
        public void DisplayDeviceInformationAccordingTypeAndDeviceList(byte bType, bool bIsReAdd = false)
        {
            if (bIsReAdd) dgTemperature.Rows.Clear();
            try
            {
                int iDeviceIndex;
                switch (bType)
                {
                    case 0:
                        iDeviceIndex = 0;
                        foreach (Dimmer dim in CsConst.myDimmers)
                        {
                            this.DisplayDimmerChnInformation(dim, iDeviceIndex);
                            iDeviceIndex++;
                        }
                        break;
                    case 1:
                        iDeviceIndex = 0;
                        foreach (Relay rel in CsConst.myRelays)
                        {
                            this.DisplayRelayChnInformation(rel, iDeviceIndex);
                            iDeviceIndex++;
                        }
                        break;
                }
            }
            catch { }
        }
        public void DisplayDeviceInformationFromEasySearchDeviceList(byte bType)
        {
            // With no online devices nothing is added and the grid keeps its rows.
            if (CsConst.myOnlines == null || CsConst.myOnlines.Count == 0) { return; }
            try
            {
                foreach (DevOnLine dol in CsConst.myOnlines)
                {
                    if (dol.bytSimpleParam != null)
                    {
                        // bytSimpleParam is read in groups of three bytes; Length / 3 drops a
                        // trailing partial group, so a 7-byte array gives two groups.
                        for (int i = 0; i < dol.bytSimpleParam.Length / 3; i++)
                        {
                            if (dol.bytSimpleParam[i * 3] == 1)
                            {
                                // The third byte of a group whose first byte is 1 is taken as that
                                // entry's channel count.
                                int iChnTotalNumber = dol.bytSimpleParam[2 + i * 3];
                                if (iChnTotalNumber > 0)
                                {
                                    for (int j = 1; j <= iChnTotalNumber; j++)
                                    {
                                    }
                                }
                            }
                        }
                        // The grid is filled from the shared dimmer or relay lists, not from the
                        // online entry itself, using the same bType rule as
                        // DisplayDeviceInformationAccordingTypeAndDeviceList.
                        int iDeviceIndex;
                        switch (bType)
                        {
                            case 0:
                                iDeviceIndex = 0;
                                foreach (Dimmer dim in CsConst.myDimmers)
                                {
                                    DisplayDimmerChnInformation(dim, iDeviceIndex);
                                    iDeviceIndex++;
                                }
                                break;
                            case 1:
                                iDeviceIndex = 0;
                                foreach (Relay rel in CsConst.myRelays)
                                {
                                    DisplayRelayChnInformation(rel, iDeviceIndex);
                                    iDeviceIndex++;
                                }
                                break;
                        }
                        // Returns after the first online entry that has parameters, so the lists
                        // are added at most once per call; entries with null bytSimpleParam are
                        // passed over.
                        return;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Reads a device index from the row's cell in a column set by bWorkindType (5, 11, 10 or
        /// 10) and returns that element of the matching shared list. An unknown type, an empty or
        /// non-numeric cell, or an index out of range gives null.
        /// </summary>
        private RenvetoDeviceBackupAndRestore GetCurrentDeviceFromDataGrid(DataGridView oDg, int RowIndex)
        {
            try
            {
                RenvetoDeviceBackupAndRestore renveto = null;
                int DeviceIndex;
                switch (bWorkindType)
                {
                    case 0:
                        DeviceIndex = Convert.ToInt32(oDg[5, RowIndex].Value.ToString());
                        renveto = CsConst.myDimmers[DeviceIndex];
                        break;
                    case 1:
                        DeviceIndex = Convert.ToInt32(oDg[11, RowIndex].Value.ToString());
                        renveto = CsConst.myRelays[DeviceIndex];
                        break;
                    case 2:
                        DeviceIndex = Convert.ToInt32(oDg[10, RowIndex].Value.ToString());
                        renveto = CsConst.myPanels[DeviceIndex];
                        break;
                    case 3:
                        DeviceIndex = Convert.ToInt32(oDg[10, RowIndex].Value.ToString());
                        renveto = CsConst.myDrys[DeviceIndex];
                        break;

                }
                return renveto;
            }
            catch { return null; }
        }
        /// <summary>
        /// A left press starts a copy drag carrying the grid itself; a right press calls
        /// dgList_CellDoubleClick with the grid as sender and no event arguments.
        /// </summary>
        private void dgList_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    DataGridView dgv = (DataGridView)sender;
                    if (dgv == null) return;
                    ((DataGridView)sender).DoDragDrop(dgv, DragDropEffects.Copy);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    dgList_CellDoubleClick((DataGridView)sender, null);
                }
            }
            catch { }
        }
        private List<UVCMD.ControlTargets> GetDropCommandListsFromDataGridView()
        {
            // Starts as null and is returned unchanged on the shown paths; an exception also
            // yields null.
            List<UVCMD.ControlTargets> commands = null;
            try
            {
                if (this.bWorkindType == 0)
                {
                }
                return commands;
            }
            catch { return null; }
        }
        private void tbHint_Click(object sender, EventArgs e)
        {
            try
            {
                // Only sets the flag; existing rows stay until the grid is refilled, for example
                // with bIsReAdd set to true.
                bIsNeedHide = true;
            }
            catch { }
        }
        private void dgList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // SelectedRows is a collection on the grid, so this test passes even when nothing is
            // selected.
            if (this.dgTemperature.SelectedRows == null) { return; }
            try
            {
                if (e.ColumnIndex == 1)
                {
                }
            }
            catch { }
        }
        #endregion
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menu and image list, so disposing it releases both
            // before the base form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTemperatures));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tbHint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbReturn = new System.Windows.Forms.ToolStripMenuItem();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.dgTemperature = new System.Windows.Forms.DataGridView();
            this.cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clName = new System.Windows.Forms.DataGridViewImageColumn();
            this.clDesp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSubID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTemperature)).BeginInit();
            this.SuspendLayout();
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
            // dgTemperature
            // 
            this.dgTemperature.AllowDrop = true;
            this.dgTemperature.AllowUserToAddRows = false;
            this.dgTemperature.AllowUserToDeleteRows = false;
            this.dgTemperature.AllowUserToResizeRows = false;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Calibri", 9F);
            this.dgTemperature.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgTemperature.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgTemperature.BackgroundColor = System.Drawing.Color.White;
            this.dgTemperature.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgTemperature.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgTemperature.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1,
            this.clName,
            this.clDesp,
            this.cl2,
            this.clSubID,
            this.clDevID,
            this.Remark});
            this.dgTemperature.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgTemperature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTemperature.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgTemperature.EnableHeadersVisualStyles = false;
            this.dgTemperature.Location = new System.Drawing.Point(0, 0);
            this.dgTemperature.Name = "dgTemperature";
            this.dgTemperature.RowHeadersVisible = false;
            this.dgTemperature.RowHeadersWidth = 10;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Calibri", 9F);
            this.dgTemperature.RowsDefaultCellStyle = dataGridViewCellStyle15;
            this.dgTemperature.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 9F);
            this.dgTemperature.RowTemplate.Height = 23;
            this.dgTemperature.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTemperature.Size = new System.Drawing.Size(644, 401);
            this.dgTemperature.TabIndex = 51;
            // 
            // cl1
            // 
            this.cl1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cl1.DefaultCellStyle = dataGridViewCellStyle12;
            this.cl1.FillWeight = 77.31959F;
            this.cl1.Frozen = true;
            this.cl1.HeaderText = "Device";
            this.cl1.Name = "cl1";
            this.cl1.ReadOnly = true;
            this.cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl1.Width = 48;
            // 
            // clName
            // 
            this.clName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clName.Frozen = true;
            this.clName.HeaderText = "";
            this.clName.Name = "clName";
            // 
            // clDesp
            // 
            this.clDesp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Calibri", 9F);
            this.clDesp.DefaultCellStyle = dataGridViewCellStyle16;
            this.clDesp.FillWeight = 97.42664F;
            this.clDesp.HeaderText = "Remark";
            this.clDesp.Name = "clDesp";
            this.clDesp.ReadOnly = true;
            this.clDesp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl2
            // 
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl2.DefaultCellStyle = dataGridViewCellStyle13;
            this.cl2.FillWeight = 114.614F;
            this.cl2.HeaderText = "Channel";
            this.cl2.Name = "cl2";
            this.cl2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clSubID
            // 
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Calibri", 9F);
            this.clSubID.DefaultCellStyle = dataGridViewCellStyle14;
            this.clSubID.FillWeight = 73.28168F;
            this.clSubID.HeaderText = "SubNet ID";
            this.clSubID.Name = "clSubID";
            this.clSubID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clDevID
            // 
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Calibri", 9F);
            this.clDevID.DefaultCellStyle = dataGridViewCellStyle17;
            this.clDevID.FillWeight = 76.94517F;
            this.clDevID.HeaderText = "Device ID";
            this.clDevID.Name = "clDevID";
            this.clDevID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Remark
            // 
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Calibri", 9F);
            this.Remark.DefaultCellStyle = dataGridViewCellStyle18;
            this.Remark.FillWeight = 160.4129F;
            this.Remark.HeaderText = "Adjust temperature";
            this.Remark.Name = "Remark";
            this.Remark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // frmTemperatures
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 401);
            this.Controls.Add(this.dgTemperature);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmTemperatures";
            this.Text = "Temperatures";
            this.Load += new System.EventHandler(this.frmTemplate_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgTemperature)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
