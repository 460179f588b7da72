/*
 * Edits a 101-point dimming curve for one device in a single-row grid and a drawn graph, and sends
 * it back to the device. When the form loads, the values come from the device object's DimProFile;
 * every cell change rebuilds the Curve2D and its image. The user sets a point by clicking or
 * dragging on the picture, or by typing in the ChnValue box laid over a clicked cell. Save writes
 * the grid into DimProFile and queues it as two packets under the same command code, the second
 * only if the first was queued.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;
using System.Timers;
using System.Windows.Threading;
using System.Linq;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
using Microsoft.Win32;

namespace ZalteRo
{
    public class frmDimTemplates : Form
    {       
        #region 申明变量
        /// <summary>
        /// Created anew on each mouse press and never given a Tick handler; MouseMove reads only
        /// its IsEnabled as a "button held" flag.
        /// </summary>
        public DispatcherTimer dispatcherTimer;//计数器

        //记录模块的子网ID和设备ID
        private byte SubNetID = 255;
        /// <summary>
        /// Both IDs stay 255 when the form is built without a device name; otherwise they are
        /// parsed from that name.
        /// </summary>
        private byte DeviceID = 255;
        /// <summary>
        /// Checked against CsConst.minAllWirelessDeviceType to set the wireless flag on each send.
        /// </summary>
        private int mywdDevicerType = 0;
        public byte[] arrCurrentCurve;//调光曲线数组
        private ContextMenuStrip cm1;
        private ToolStripMenuItem tbDelTemplate;
        private ToolStripMenuItem Newtemplates;
        private ToolStripSeparator toolStripMenuItem1;
        private ImageList img2;
        private System.Windows.Forms.Panel panel14;
        private Button btnSave3;
        private PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel13;
        private DataGridView dgvCurve;


        /// <summary>
        /// Read as MS04GenerationOneD wherever the curve is loaded or saved.
        /// </summary>
        private MS04 myDry = null;//选择设备
        ////创建Curve2D对象
        Curve2D cuv2D = null;
        public List<UVCMD.ControlTargets> TempCMDGroup = null;
        //当前通道曲线值
        ChnValue DimmingPro = new ChnValue("0");
        // The point DimmingPro was placed over: what is typed there goes to that point.
        private int iDimmingProColumn = 0;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 构造函数
        public frmDimTemplates()
        {
            InitializeComponent(); 
            Control.CheckForIllegalCrossThreadCalls = false;//取消默认跨线程访问检查
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sDeviceName"></param>
        public frmDimTemplates(string sDeviceName, int intDeviceType, MS04 mso4)
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;//取消默认跨线程访问检查
            // Expects "subnet-device\name", e.g. "1-20\Hall" gives SubNetID 1 and DeviceID 20;
            // byte.Parse throws above 255. With a null name the input box is never added to the
            // grid.
            if (sDeviceName != null)
            {
                //读取设备名称
                string strDeviceName = sDeviceName.Split('\\')[1].Trim();
                //读取设备ID
                string str = sDeviceName.Split('\\')[0].Trim();
                myDry = mso4;

                SubNetID = byte.Parse(str.Split('-')[0].ToString());
                DeviceID = byte.Parse(str.Split('-')[1].ToString());

                mywdDevicerType = intDeviceType;

                DimmingPro.Visible = false;
                dgvCurve.Controls.Add(DimmingPro);
                DimmingPro.UserControlValueChanged += new ChnValue.TextBoxChangedHandle(DimmingPro_UserControlValueChanged);

            }
        }

        #endregion

        #region 控制图形大小
        //控制图形大小
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if (cuv2D == null)
                return;
            System.Drawing.Point p = e.Location;
            // Curve2D maps pixels to curve coordinates. Clamping x to 1..101 and y to 0..255 keeps
            // clicks outside the plot on the first or last point, e.g. x 0 writes column 0.
            int x = cuv2D.GetXValue(e.Location.X);
            int y = cuv2D.GetYValue(e.Y);
            if (x > 101) { x = 101; };
            if (x < 1) { x = 1; };
            if (y > 255) { y = 255; };
            if (y < 0) { y = 0; };
            // Setting the cell raises CellValueChanged, which redraws the graph and replaces
            // cuv2D.
            dgvCurve[x - 1, 0].Value = y.ToString();
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            dispatcherTimer.Stop();
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (dispatcherTimer != null && cuv2D != null)
            {

                // Only points passed while the button is held change the curve.
                if (dispatcherTimer.IsEnabled)
                {
                    System.Drawing.Point p = e.Location;
                    int x = cuv2D.GetXValue(e.Location.X);
                    int y = cuv2D.GetYValue(e.Y);
                    if (x > 101) { x = 101; };
                    if (x < 1) { x = 1; };
                    if (y > 255) { y = 255; };
                    if (y < 0) { y = 0; };
                    dgvCurve[x - 1, 0].Value = y.ToString();

                }

            }
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // A 1 ms interval is set, but nothing listens for ticks.
            dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
            dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 1);
            dispatcherTimer.Start();
        }

        #endregion

        #region 功能控件
        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmUpgrade_Load(object sender, EventArgs e)
        {
           
            // Columns are named and headed "1".."101", read-only, so typed values come only
            // through DimmingPro.
            dgvCurve.Columns.Clear();
            for (int i = 1; i <= 101; i++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = i.ToString();
                col.Name = i.ToString();
                col.ReadOnly = true;
                col.Width = 50;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCurve.Columns.Add(col);
            }
            //显示文本
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            showDimPro();
        }
        #endregion

        #region 显示DIM/PWM曲线值
        /// <summary>
        /// 显示DIM/PWM曲线值
        /// </summary>
        private void showDimPro()
        {
            try
            {

                dgvCurve.Rows.Clear();
                // Without a device the grid has no row and no graph is drawn.
                if (myDry == null)
                    return;

                object[] vals = new object[101];
                (myDry as MS04GenerationOneD).DimProFile.CopyTo(vals, 0);
                dgvCurve.Rows.Add(vals);
                // Called by hand to draw the loaded curve once.
                dgvCurve_CellValueChanged(null,new DataGridViewCellEventArgs(0,0));

            }
            catch
            {
            };
        }
        #endregion

        #region dgvCurve_CellValueChanged
        private void dgvCurve_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Index 0 is left at 0 and unused so that point i sits at arrValue[i], matching the
            // labels "1".."101" in XValues.
            float[] arrValue = new float[101 + 1];
            for (int i = 1; i <= 101; i++)
            {
                // A non-numeric cell throws here; one not filled yet counts as 0.
                arrValue[i] = Convert.ToInt32(dgvCurve[i - 1, 0].Value);
            }
            string[] XValues = new string[102];
            XValues[0] = "";
            for (int i = 1; i <= 101; i++)
                XValues[i] = i.ToString();

            cuv2D = new Curve2D(pictureBox1.Width, pictureBox1.Height, arrValue, XValues);
            // The Y range is fixed at 0..255 rather than fitted to the data, so a flat curve still
            // plots at its true level.
            cuv2D.fltYMinValue = 0;
            cuv2D.fltYMaxValue = 255;
            cuv2D.Fit();
            pictureBox1.Image = cuv2D.CreateImage();
        }
        #endregion dgvCurve_CellValueChanged

        #region dgvCurve_CellClick
        private void dgvCurve_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header row (index -1) does not open the input box.
            if (e.RowIndex < 0)
                return;
            // Mono takes a typed value only when the editor loses focus, which can come after this
            // click: it goes to its own point before the editor moves to the clicked one.
            DimmingPro.TakeTypedValue();
            // Remembered so that a later value change goes to this column even if the grid's
            // current cell moves.
            iDimmingProColumn = e.ColumnIndex;
            DimmingPro.Text = dgvCurve[e.ColumnIndex, e.RowIndex].Value.ToString();
            RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, this.DimmingPro,dgvCurve);
        }
        #endregion dgvCurve_CellClick

        #region DimmingPro_UserControlValueChanged
        /// <summary>
        /// 当前通道曲线值输入框变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DimmingPro_UserControlValueChanged(object sender, ChnValue.TextChangeEventArgs e)
        {
            
            // CurrentRow is read before RowCount is checked, so this handler expects a row to
            // exist.
            if (dgvCurve.CurrentRow.Index < 0)
                return;
            if (dgvCurve.RowCount <= 0)
                return;

            int iChnIndex = iDimmingProColumn;
            // Columns[i].DataGridView is dgvCurve itself, so this writes cell (iChnIndex, 0), and
            // the graph redraws through CellValueChanged.
            dgvCurve.Columns[iChnIndex].DataGridView[iChnIndex, 0].Value = DimmingPro.Text.ToString();
            if (dgvCurve.SelectedRows.Count > 1)
            {
                for (int i = 0; i < dgvCurve.SelectedRows.Count; i++)
                {
                    dgvCurve.SelectedRows[i].Cells[iChnIndex].Value = dgvCurve[0, iChnIndex].Value;
                }

            }
        }
        #endregion DimmingPro_UserControlValueChanged

        #region 保存
        private void btnSave3_Click(object sender, EventArgs e)
        {
            // Skips when nothing has been loaded or the device is not MS04GenerationOneD.
            if (dgvCurve.RowCount <= 0)
                return;
            if ((myDry as MS04GenerationOneD) == null)
                return;
            Cursor.Current = Cursors.WaitCursor;
            // Convert.ToByte throws on text that is not a number from 0 to 255, and nothing here
            // catches it.
            for (int i = 0; i < dgvCurve.ColumnCount; i++)
            {
                (myDry as MS04GenerationOneD).DimProFile[i] = Convert.ToByte(dgvCurve[i, 0].Value.ToString());
            }
            // The first packet is 51 bytes: a page byte of 0, then points 1..50
            // (DimProFile[0..49]).
            byte[] buffer1 = new byte[51];
            Array.Copy((myDry as MS04GenerationOneD).DimProFile, 0, buffer1, 1, 50);
            buffer1[0] = 0;

            if (CsConst.mySends.AddBufToSndList(buffer1, 13160, SubNetID, DeviceID, false, true,true, CsConst.minAllWirelessDeviceType.Contains(mywdDevicerType), myDry.DevicestrIP))
            {
                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                // If the first half is not queued, the second is not sent either.
                Cursor.Current = Cursors.Default;
                return;
            }

            buffer1 = new byte[52];
            // The second packet is 52 bytes: a page byte of 1, then points 51..101
            // (DimProFile[50..100]), so 50 + 51 covers all 101 points.
            Array.Copy((myDry as MS04GenerationOneD).DimProFile, 50, buffer1, 1, 51);
            buffer1[0] = 1;
            if (CsConst.mySends.AddBufToSndList(buffer1, 13160, SubNetID, DeviceID, false, true,true, CsConst.minAllWirelessDeviceType.Contains(mywdDevicerType), myDry.DevicestrIP))
            {
                HDLUDP.TimeBetwnNext(20);
            }

            Cursor.Current = Cursors.Default;
        }
        #endregion 保存

        /// <summary>
        /// Releases the designer container. The DispatcherTimer and Curve2D are not tracked by it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a fixed 953×600 window with the read-only curve grid docked at the top, the save
        /// bar at the bottom, and the picture filling the middle. The picture's four mouse events
        /// drive point editing. The cm1 menu items are given no click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDimTemplates));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.cm1 = new ContextMenuStrip(this.components);
            this.Newtemplates = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.tbDelTemplate = new ToolStripMenuItem();
            this.img2 = new ImageList(this.components);
            this.panel14 = new System.Windows.Forms.Panel();
            this.btnSave3 = new Button();
            this.pictureBox1 = new PictureBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.dgvCurve = new DataGridView();
            this.cm1.SuspendLayout();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurve)).BeginInit();
            this.SuspendLayout();
            // 
            // cm1
            // 
            this.cm1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cm1.Items.AddRange(new ToolStripItem[] {
            this.Newtemplates,
            this.toolStripMenuItem1,
            this.tbDelTemplate});
            this.cm1.Name = "contextMenuStrip1";
            this.cm1.Size = new System.Drawing.Size(138, 54);
            // 
            // Newtemplates
            // 
            this.Newtemplates.Name = "Newtemplates";
            this.Newtemplates.Size = new System.Drawing.Size(137, 22);
            this.Newtemplates.Text = "New Project";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(134, 6);
            // 
            // tbDelTemplate
            // 
            this.tbDelTemplate.Name = "tbDelTemplate";
            this.tbDelTemplate.Size = new System.Drawing.Size(137, 22);
            this.tbDelTemplate.Text = "Delete ";
            // 
            // img2
            // 
            this.img2.ImageStream = ((ImageListStreamer)(resources.GetObject("img2.ImageStream")));
            this.img2.TransparentColor = System.Drawing.Color.Transparent;
            this.img2.Images.SetKeyName(0, "Blue House.ico");
            this.img2.Images.SetKeyName(1, "Light2.ICO");
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.btnSave3);
            this.panel14.Dock = DockStyle.Bottom;
            this.panel14.Location = new System.Drawing.Point(0, 527);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(937, 34);
            this.panel14.TabIndex = 4;
            // 
            // btnSave3
            // 
            this.btnSave3.Location = new System.Drawing.Point(785, 3);
            this.btnSave3.Name = "btnSave3";
            this.btnSave3.Size = new System.Drawing.Size(140, 28);
            this.btnSave3.TabIndex = 7;
            this.btnSave3.Text = "Save";
            this.btnSave3.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSave3.UseVisualStyleBackColor = true;
            this.btnSave3.Click += new EventHandler(this.btnSave3_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 154);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(937, 407);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseClick += new MouseEventHandler(this.pictureBox1_MouseClick);
            this.pictureBox1.MouseDown += new MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.dgvCurve);
            this.panel13.Dock = DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(937, 154);
            this.panel13.TabIndex = 3;
            // 
            // dgvCurve
            // 
            this.dgvCurve.AllowUserToAddRows = false;
            this.dgvCurve.AllowUserToDeleteRows = false;
            this.dgvCurve.AllowUserToResizeColumns = false;
            this.dgvCurve.AllowUserToResizeRows = false;
            this.dgvCurve.BackgroundColor = System.Drawing.Color.White;
            this.dgvCurve.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvCurve.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCurve.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCurve.Dock = DockStyle.Fill;
            this.dgvCurve.Location = new System.Drawing.Point(0, 0);
            this.dgvCurve.Name = "dgvCurve";
            this.dgvCurve.ReadOnly = true;
            this.dgvCurve.RowHeadersVisible = false;
            this.dgvCurve.RowTemplate.Height = 150;
            this.dgvCurve.Size = new System.Drawing.Size(937, 154);
            this.dgvCurve.TabIndex = 0;
            this.dgvCurve.CellClick += new DataGridViewCellEventHandler(this.dgvCurve_CellClick);
            this.dgvCurve.CellValueChanged += new DataGridViewCellEventHandler(this.dgvCurve_CellValueChanged);
            // 
            // frmDimTemplates
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(937, 561);
            this.Controls.Add(this.panel14);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel13);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(953, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(953, 600);
            this.Name = "frmDimTemplates";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Setup Button Commands";
            this.Load += new EventHandler(this.frmUpgrade_Load);
            this.cm1.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurve)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
