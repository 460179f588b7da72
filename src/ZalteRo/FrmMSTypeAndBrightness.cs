/*
 * A Windows Forms dialog that reads, shows and writes the per-channel switch type, dimming limits
 * and output mode of one device, addressed by subnet and device ID. The constructor parses the
 * address, and the device type sets the channel count. On Load the combo lists are filled and
 * readInfomation runs: it sends the read commands 0x137a, 0x137e and, except for type 360, 0x1382,
 * copying each reply into a byte array, then fetches output modes through MS04 and builds one grid
 * row per channel. btnSave_Click turns the rows back into those arrays and sends them with the
 * matching write commands. The isRead flag stops the cell-change handler from acting while code
 * writes cells.
 */
namespace ZalteRo
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Linq;

    public class FrmMSTypeAndBrightness : Form
    {
        public int DIndex;

        private byte SubnetID;
        private byte DeviceID;
        private MS04 myMS04;
        private int MyDeviceType;
        private string strRemark;

        /// <summary>
        /// Per-channel buffers of MaxChannel bytes. Index i matches grid row i. readInfomation
        /// fills them from device replies, and btnSave_Click overwrites them from the grid before
        /// sending them back.
        /// </summary>
        private byte[] arayType;
        private byte[] arayMin;
        private byte[] arayMax;

        private GroupBox grpBasic;
        private Label lbKeyRemarkValue;
        private Label lbRemarkValue;
        private Label lbRemark;
        private Label lbDevValue;
        private Label lbDev;
        private Label lbSubValue;
        private Label lbSub;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private Button btnSave;
        private DataGridView dgvTarget;
        private Button btnRead;
        private DataGridViewTextBoxColumn cl1;
        private DataGridViewComboBoxColumn cl2;
        private DataGridViewTextBoxColumn cl3;
        private DataGridViewTextBoxColumn cl4;
        private DataGridViewTextBoxColumn cl5;
        private DataGridViewComboBoxColumn cl6;

        /// <summary>
        /// True while readInfomation or the change handler itself writes cells, so
        /// dgvTarget_CellValueChanged returns early instead of copying values to the selected rows
        /// again.
        /// </summary>
        bool isRead = false;       
        /// <summary>
        /// Channel count. It stays 38 only with the parameterless constructor; otherwise it comes
        /// from the device type and sizes both the arrays and the number of grid rows.
        /// </summary>
        int MaxChannel = 38;

        private System.ComponentModel.IContainer components = null;

        public FrmMSTypeAndBrightness()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// strname must look like subnet-device\remark; for example "1-25\Hall" gives SubnetID 1,
        /// DeviceID 25 and remark "Hall". A missing backslash or dash throws
        /// IndexOutOfRangeException, and a number above 255 makes Convert.ToByte throw.
        /// </summary>
        public FrmMSTypeAndBrightness(string strname, MS04 ms04, int devicetype, int dindex)
        {
            this.InitializeComponent();

            string str = strname.Split(new char[] { '\\' })[0].ToString();
            this.strRemark = strname.Split(new char[] { '\\' })[1].ToString();
            this.SubnetID = Convert.ToByte(str.Split(new char[] { '-' })[0]);
            this.DeviceID = Convert.ToByte(str.Split(new char[] { '-' })[1]);
            this.myMS04 = ms04;
            this.DIndex = dindex;
            this.MyDeviceType = devicetype;
            this.MaxChannel = DeviceTypeList.GetMaxValueFromPublicModeGroup(MyDeviceType);   // 掃描限定範圍
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        /// <summary>
        /// Type 360 shows only the single Brightness column, and other types show Min and Max
        /// instead. Output Mode is visible only for types in the dry-contact-with-output-mode list.
        /// </summary>
        private void FrmMSTypeAndBrightness_Load(object sender, EventArgs e)
        {
            this.lbSubValue.Text = this.SubnetID.ToString();
            this.lbDevValue.Text = this.DeviceID.ToString();
            this.lbRemarkValue.Text = this.strRemark;
            if (this.MyDeviceType == 360)
            {
                this.cl4.Visible = false;
                this.cl5.Visible = false;
            }
            else
            {
                this.cl3.Visible = false;
            }
            this.cl6.Visible = MS04DeviceTypeList.MS04DryContactWithOutputMode.Contains(MyDeviceType);

            this.cl2.Items.Clear();
            // The order of these two names matters, because an item's index is the type byte read
            // from and sent to the device.
            this.cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99571", ""));
            this.cl2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99572", ""));

            this.cl6.Items.Clear();
            // Keys 03060 to 03063 give four mode names; item index k stands for output mode k + 1.
            for (int i = 0; i < 4; i++) this.cl6.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0306" + i.ToString(), ""));

            readInfomation();
        }

        private void readInfomation()
        {
            try
            {
                // The grid is cleared before any request, so a failed send leaves it empty; any
                // exception is swallowed by the catch below.
                this.dgvTarget.Rows.Clear();
                isRead = true;
                Cursor.Current = Cursors.WaitCursor;
                // Read requests carry no payload.
                byte[] tmpdata = new byte[] { };
                this.arayType = new byte[this.MaxChannel];
                this.arayMin = new byte[this.MaxChannel];
                this.arayMax = new byte[this.MaxChannel];

                //讀取 開關類型
                if (CsConst.mySends.AddBufToSndList(tmpdata, 0x137a, this.SubnetID, this.DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.MyDeviceType), myMS04.DevicestrIP))
                {
                    // Channel values begin at byte 25 of the received frame, so this copy must
                    // stay right after its own send and before the next request.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, this.arayType, 0, this.MaxChannel);
                    // Pauses before the next request is sent.
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }

                //讀取 調光最大值
                if (CsConst.mySends.AddBufToSndList(tmpdata, 0x137e, this.SubnetID, this.DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.MyDeviceType), myMS04.DevicestrIP))
                {
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, this.arayMax, 0, this.MaxChannel);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
                
                //360迷你調光 沒有調光最小值
                if (this.MyDeviceType != 360)
                {
                    //讀取 調光最小值
                    if (CsConst.mySends.AddBufToSndList(tmpdata, 0x1382, this.SubnetID, this.DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.MyDeviceType), myMS04.DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, this.arayMin, 0, this.MaxChannel);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                }

                
                //讀取 輸出模式
                if (!myMS04.ReadLedOutputMode(this.SubnetID, this.DeviceID, MyDeviceType)) return;

                for (int i = 0; i < this.MaxChannel; i++)
                {
                    string tmpType = cl2.Items[0].ToString();
                    // A type byte of 0 or 1 selects that combo entry; any larger value, for
                    // example 5, falls back to item 0.
                    if (this.arayType[i] < cl2.Items.Count)  tmpType = cl2.Items[this.arayType[i]].ToString();
                   
                    string tmpMin = this.arayMin[i].ToString();
                    string tmpMax = this.arayMax[i].ToString();
         

                    string tmpOutputMode = this.cl6.Items[0].ToString();
                    // Modes 1 to 4 map to cl6 items 0 to 3, and 0 or anything above 4 shows item
                    // 0. arayLEDOutputMode must hold at least MaxChannel entries.
                    if (1<= myMS04.arayLEDOutputMode[i] && myMS04.arayLEDOutputMode[i] <=4) tmpOutputMode = this.cl6.Items[myMS04.arayLEDOutputMode[i] - 1].ToString();

                    // Column order is row number (1-based from RowCount + 1), type, single
                    // brightness, min, max, output mode. The single Brightness column and Max both
                    // show arayMax.
                    object[] values = { this.dgvTarget.RowCount + 1, tmpType, tmpMax, tmpMin, tmpMax, tmpOutputMode };
                    this.dgvTarget.Rows.Add(values);
                }
            }
            catch
            {
            }
            Cursor.Current = Cursors.Default;
            isRead = false;
        }

        /// <summary>
        /// Writes in the same order as the read: type, maximum, minimum (not for 360), then output
        /// mode. The first failed send stops the rest, while earlier writes have already reached
        /// the device.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                for (int i = 0; i < this.dgvTarget.Rows.Count; i++)
                {
                    // Text not in the list gives IndexOf -1, and Convert.ToByte(-1) throws, so the
                    // whole save ends in the catch.
                    arayType[i] = Convert.ToByte(this.cl2.Items.IndexOf(this.dgvTarget[1, i].Value.ToString()));
                    // For type 360 the Brightness column is the maximum. For other types the Max
                    // column overwrites this value a few lines below.
                    arayMax[i] = Convert.ToByte(HDLPF.IsNumStringMode(dgvTarget[2, i].Value.ToString(), 0, 100));                    

                    if (this.MyDeviceType != 360)
                    {
                        arayMin[i] = Convert.ToByte(HDLPF.IsNumStringMode(this.dgvTarget[3, i].Value.ToString(), 0, 100));
                        arayMax[i] = Convert.ToByte(HDLPF.IsNumStringMode(this.dgvTarget[4, i].Value.ToString(), 0, 100));
                    }                    
                    // Inverse of the read mapping: combo index 0 to 3 becomes mode 1 to 4.
                    myMS04.arayLEDOutputMode[i] = Convert.ToByte(this.cl6.Items.IndexOf(this.dgvTarget[5, i].Value.ToString()) + 1);
                }


                //設置 開關類型
                if (CsConst.mySends.AddBufToSndList(this.arayType, 0x1378, this.SubnetID, this.DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.MyDeviceType), myMS04.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }

                //設置 調光最大值
                if (CsConst.mySends.AddBufToSndList(this.arayMax, 0x137c, this.SubnetID, this.DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.MyDeviceType), myMS04.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }

                //360迷你調光 沒有調光最小值
                if (this.MyDeviceType != 360)
                {
                    //設置 調光最小值
                    if (CsConst.mySends.AddBufToSndList(this.arayMin, 0x1380, this.SubnetID, this.DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(this.MyDeviceType), myMS04.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                }



                //設置 輸出模式
                if (!myMS04.SaveLedOutputMode(this.SubnetID, this.DeviceID, MyDeviceType))
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }

            }
            catch
            {
            }
            Cursor.Current = Cursors.Default;
        }
        private void dgvTarget_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing on every dirty change makes a combo selection raise CellValueChanged at
            // once, instead of only when the cell loses focus.
            this.dgvTarget.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        /// <summary>
        /// Copies the edited value into the same column of every selected row, then does per-column
        /// follow-up. isRead is held true during this, so the handler's own writes do not re-enter
        /// it.
        /// </summary>
        private void dgvTarget_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            
            try
            {
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                // With full-row selection this also skips changes made while no row is selected.
                if(this.dgvTarget.SelectedRows.Count == 0) return;
                if(this.isRead) return;

                // A cleared cell becomes an empty string so the ToString calls below do not throw
                // on null.
                if (this.dgvTarget[e.ColumnIndex, e.RowIndex].Value == null) this.dgvTarget[e.ColumnIndex, e.RowIndex].Value = "";
                for (int i = 0; i <this.dgvTarget.SelectedRows.Count; i++)
                {
                    this.dgvTarget[e.ColumnIndex, this.dgvTarget.SelectedRows[i].Index].Value = this.dgvTarget[e.ColumnIndex, e.RowIndex].Value;
                }

                isRead = true;
                switch (e.ColumnIndex)
                {
                    case 1:
                        // For temperature-broadcast dry contacts, type index 0 fixes Min at 0 and
                        // Max at 100 and locks both cells; any other type unlocks them.
                        // dgvTarget_RowsAdded applies the same rule to rows added while reading.
                        if (MS04DeviceTypeList.MS04DryContactWithTemperatureBroadcast.Contains(MyDeviceType))
                        {
                            if (this.cl2.Items.IndexOf(this.dgvTarget[1, e.RowIndex].Value.ToString()) == 0)
                            {
                                this.dgvTarget[3, e.RowIndex].Value = 0;
                                this.dgvTarget[4, e.RowIndex].Value = 100;
                                this.dgvTarget[3, e.RowIndex].ReadOnly = true;
                                this.dgvTarget[4, e.RowIndex].ReadOnly = true;
                            }
                            else
                            {
                                this.dgvTarget[3, e.RowIndex].ReadOnly = false;
                                this.dgvTarget[4, e.RowIndex].ReadOnly = false;
                            }
                        }
                            break;
                    case 2:
                        // Stores the cell again as a byte parsed from IsNumStringMode with bounds
                        // 0 and 100. If parsing throws, the catch leaves the typed text in place.
                        dgvTarget[e.ColumnIndex, e.RowIndex].Value = byte.Parse(HDLPF.IsNumStringMode(dgvTarget[2, e.RowIndex].Value.ToString(), 0, 100));
                        break;
                    case 3:
                        dgvTarget[e.ColumnIndex, e.RowIndex].Value = byte.Parse(HDLPF.IsNumStringMode(dgvTarget[3, e.RowIndex].Value.ToString(), 0, 100));
                        break;
                    case 4:
                        dgvTarget[e.ColumnIndex, e.RowIndex].Value = byte.Parse(HDLPF.IsNumStringMode(dgvTarget[4, e.RowIndex].Value.ToString(), 0,100));
                        break;
                    case 5:
                       // Output mode also goes straight into myMS04, so it takes effect there
                       // before Save is pressed.
                       myMS04.arayLEDOutputMode[e.RowIndex] = Convert.ToByte(this.cl6.Items.IndexOf(this.dgvTarget[5, e.RowIndex].Value.ToString()) + 1);
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
            isRead = false;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            readInfomation();
        }

        /// <summary>
        /// Runs for each Rows.Add in readInfomation, once the type text is already in the row, to
        /// apply the Min/Max lock rule used in the change handler. Because isRead is true then,
        /// these cell writes do not trigger the change handler's copying.
        /// </summary>
        private void dgvTarget_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (MS04DeviceTypeList.MS04DryContactWithTemperatureBroadcast.Contains(MyDeviceType))
                {
                    if (this.cl2.Items.IndexOf(this.dgvTarget.Rows[e.RowIndex].Cells[1].Value.ToString()) == 0)
                    {
                        this.dgvTarget[3, e.RowIndex].Value = 0;
                        this.dgvTarget[4, e.RowIndex].Value = 100;
                        this.dgvTarget[3, e.RowIndex].ReadOnly = true;
                        this.dgvTarget[4, e.RowIndex].ReadOnly = true;
                    }
                    else
                    {
                        this.dgvTarget[3, e.RowIndex].ReadOnly = false;
                        this.dgvTarget[4, e.RowIndex].ReadOnly = false;
                    }
                }
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: grpBasic at the top shows the address and name, the grid fills
        /// panel3, and Read and Save sit in the bottom panel2. The change handlers rely on the
        /// grid's full-row selection and edit-on-enter mode.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvTarget = new DataGridView();
            this.cl1 = new DataGridViewTextBoxColumn();
            this.cl2 = new DataGridViewComboBoxColumn();
            this.cl3 = new DataGridViewTextBoxColumn();
            this.cl4 = new DataGridViewTextBoxColumn();
            this.cl5 = new DataGridViewTextBoxColumn();
            this.cl6 = new DataGridViewComboBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRead = new Button();
            this.btnSave = new Button();
            this.grpBasic = new GroupBox();
            this.lbKeyRemarkValue = new Label();
            this.lbRemarkValue = new Label();
            this.lbRemark = new Label();
            this.lbDevValue = new Label();
            this.lbDev = new Label();
            this.lbSubValue = new Label();
            this.lbSub = new Label();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgvTarget).BeginInit();
            this.panel2.SuspendLayout();
            this.grpBasic.SuspendLayout();
            this.SuspendLayout();

            // panel1
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(747, 395);
            this.panel1.TabIndex = 2;

            // panel3
            this.panel3.Controls.Add(this.dgvTarget);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(747, 353);
            this.panel3.TabIndex = 1;

            // dgvTarget
            this.dgvTarget.AllowUserToAddRows = false;
            this.dgvTarget.AllowUserToDeleteRows = false;
            this.dgvTarget.AllowUserToResizeRows = false;
            this.dgvTarget.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTarget.BackgroundColor = Color.White;
            this.dgvTarget.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.Gainsboro;
            headerStyle.Font = new Font("Calibri", 10f);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvTarget.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvTarget.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTarget.Columns.AddRange(new DataGridViewColumn[] { this.cl1, this.cl2, this.cl3, this.cl4, this.cl5, this.cl6 });
            this.dgvTarget.Dock = DockStyle.Fill;
            this.dgvTarget.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvTarget.EnableHeadersVisualStyles = false;
            this.dgvTarget.Location = new Point(0, 0);
            this.dgvTarget.Name = "dgvTarget";
            this.dgvTarget.RowHeadersVisible = false;
            this.dgvTarget.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvTarget.Size = new Size(747, 353);
            this.dgvTarget.TabIndex = 1;
            this.dgvTarget.CellValueChanged += new DataGridViewCellEventHandler(this.dgvTarget_CellValueChanged);
            this.dgvTarget.CurrentCellDirtyStateChanged += new EventHandler(this.dgvTarget_CurrentCellDirtyStateChanged);
            this.dgvTarget.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgvTarget_RowsAdded);

            // cl1
            this.cl1.FillWeight = 67.20429f;
            this.cl1.HeaderText = "Switch No.";
            this.cl1.Name = "cl1";
            this.cl1.ReadOnly = true;
            this.cl1.SortMode = DataGridViewColumnSortMode.NotSortable;

            // cl2
            this.cl2.FillWeight = 108.7573f;
            this.cl2.HeaderText = "Type";
            this.cl2.Name = "cl2";

            // cl3
            this.cl3.FillWeight = 108.3306f;
            this.cl3.HeaderText = "Brightness";
            this.cl3.MaxInputLength = 3;
            this.cl3.Name = "cl3";
            this.cl3.SortMode = DataGridViewColumnSortMode.NotSortable;

            // cl4
            this.cl4.FillWeight = 107.9899f;
            this.cl4.HeaderText = "Min brightness";
            this.cl4.MaxInputLength = 3;
            this.cl4.Name = "cl4";
            this.cl4.SortMode = DataGridViewColumnSortMode.NotSortable;

            // cl5
            this.cl5.FillWeight = 107.7179f;
            this.cl5.HeaderText = "Max brightness";
            this.cl5.MaxInputLength = 3;
            this.cl5.Name = "cl5";
            this.cl5.SortMode = DataGridViewColumnSortMode.NotSortable;

            // cl6
            this.cl6.HeaderText = "Output Mode";
            this.cl6.Name = "cl6";
            this.cl6.Resizable = DataGridViewTriState.True;
            this.cl6.Visible = false;

            // panel2
            this.panel2.Controls.Add(this.btnRead);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 353);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(747, 42);
            this.panel2.TabIndex = 0;

            // btnRead
            this.btnRead.Image = Properties.Resources.Refresh;
            this.btnRead.Location = new Point(475, 3);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new Size(122, 32);
            this.btnRead.TabIndex = 19;
            this.btnRead.Text = "Read";
            this.btnRead.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new EventHandler(this.btnRead_Click);

            // btnSave
            this.btnSave.Image = Properties.Resources.Save;
            this.btnSave.Location = new Point(622, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(122, 32);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);

            // grpBasic
            this.grpBasic.BackgroundImageLayout = ImageLayout.Zoom;
            this.grpBasic.Controls.Add(this.lbKeyRemarkValue);
            this.grpBasic.Controls.Add(this.lbRemarkValue);
            this.grpBasic.Controls.Add(this.lbRemark);
            this.grpBasic.Controls.Add(this.lbDevValue);
            this.grpBasic.Controls.Add(this.lbDev);
            this.grpBasic.Controls.Add(this.lbSubValue);
            this.grpBasic.Controls.Add(this.lbSub);
            this.grpBasic.Dock = DockStyle.Top;
            this.grpBasic.Font = new Font("Calibri", 10f);
            this.grpBasic.Location = new Point(0, 0);
            this.grpBasic.Name = "grpBasic";
            this.grpBasic.Size = new Size(747, 53);
            this.grpBasic.TabIndex = 1;
            this.grpBasic.TabStop = false;
            this.grpBasic.Text = "Basic information";

            // lbKeyRemarkValue
            this.lbKeyRemarkValue.AutoSize = true;
            this.lbKeyRemarkValue.Location = new Point(673, 43);
            this.lbKeyRemarkValue.Name = "lbKeyRemarkValue";
            this.lbKeyRemarkValue.Size = new Size(17, 17);
            this.lbKeyRemarkValue.TabIndex = 10;
            this.lbKeyRemarkValue.Text = "   ";

            // lbRemarkValue
            this.lbRemarkValue.AutoSize = true;
            this.lbRemarkValue.Font = new Font("Calibri", 10f);
            this.lbRemarkValue.Location = new Point(414, 24);
            this.lbRemarkValue.Name = "lbRemarkValue";
            this.lbRemarkValue.Size = new Size(26, 17);
            this.lbRemarkValue.TabIndex = 5;
            this.lbRemarkValue.Text = "      ";

            // lbRemark
            this.lbRemark.AutoSize = true;
            this.lbRemark.Font = new Font("Calibri", 10f);
            this.lbRemark.Location = new Point(351, 24);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new Size(46, 17);
            this.lbRemark.TabIndex = 4;
            this.lbRemark.Text = "Name:";

            // lbDevValue
            this.lbDevValue.AutoSize = true;
            this.lbDevValue.Font = new Font("Calibri", 10f);
            this.lbDevValue.Location = new Point(233, 24);
            this.lbDevValue.Name = "lbDevValue";
            this.lbDevValue.Size = new Size(15, 17);
            this.lbDevValue.TabIndex = 3;
            this.lbDevValue.Text = "0";

            // lbDev
            this.lbDev.AutoSize = true;
            this.lbDev.Font = new Font("Calibri", 10f);
            this.lbDev.Location = new Point(156, 24);
            this.lbDev.Name = "lbDev";
            this.lbDev.Size = new Size(66, 17);
            this.lbDev.TabIndex = 2;
            this.lbDev.Text = "Device ID:";

            // lbSubValue
            this.lbSubValue.AutoSize = true;
            this.lbSubValue.Font = new Font("Calibri", 10f);
            this.lbSubValue.Location = new Point(83, 24);
            this.lbSubValue.Name = "lbSubValue";
            this.lbSubValue.Size = new Size(15, 17);
            this.lbSubValue.TabIndex = 1;
            this.lbSubValue.Text = "0";

            // lbSub
            this.lbSub.AutoSize = true;
            this.lbSub.Font = new Font("Calibri", 10f);
            this.lbSub.Location = new Point(6, 24);
            this.lbSub.Name = "lbSub";
            this.lbSub.Size = new Size(67, 17);
            this.lbSub.TabIndex = 0;
            this.lbSub.Text = "Subnet ID:";

            // FrmMSTypeAndBrightness
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(747, 448);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grpBasic);
            this.Font = new Font("Calibri", 10f);
            this.Name = "FrmMSTypeAndBrightness";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Input/output brightness";
            this.Load += new EventHandler(this.FrmMSTypeAndBrightness_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dgvTarget).EndInit();
            this.panel2.ResumeLayout(false);
            this.grpBasic.ResumeLayout(false);
            this.grpBasic.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
