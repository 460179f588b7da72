/*
 * Lets the user shape one channel's input curve and write it into the channel's point array before
 * starting a download. The curve maps X values from MinX to MaxX, in Sacle steps, to Y values in
 * mV or uA. The curve lives in a one-row grid: each column header is an X value and each cell is
 * its Y value. The Add and Initialize buttons, the overlay text box, and clicks or drags on the
 * picture all change that grid, and each path ends in dgvCurve_CellValueChanged, which redraws the
 * chart. While columns are rebuilt, isLoad must be true so no redraw runs on a half-built grid.
 * Saving checks that Y runs in one direction, stores the marked points, fills the steps between
 * them, then calls Download.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;


namespace ZalteRo
{
    public partial class FrmCurve : Form
    {
        /// <summary>
        /// Only builds the controls; the device, channel, range and X-axis fields stay unset, so
        /// the parameterized constructor is the one that gives the form something to load.
        /// </summary>
        public FrmCurve()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Rebuilt on every redraw; the mouse handlers use it to turn pixel positions back into X
        /// and Y values.
        /// </summary>
        private Curve2DII cuv2D=null;//曲线图
        private int ChannelID;
        private MS04 myMS04;
        /// <summary>
        /// 1 or 2 means a 0-10000 mV range and 3 or 4 means a 4000-20000 uA range; for any other
        /// value both limits stay 0 in every handler.
        /// </summary>
        private int InputType;
        /// <summary>
        /// While true, dgvCurve_CellValueChanged returns at once, so grid rebuilds trigger no
        /// redraws until the caller redraws once at the end.
        /// </summary>
        private bool isLoad = false;
        /// <summary>
        /// Set only after btnSave5_Click reaches the end of a successful download; Save &amp; Close
        /// reads it to decide whether to close.
        /// </summary>
        private bool isSaved = false;
        private int AnalogType;
        /// <summary>
        /// Editor laid over a clicked grid cell, because the grid and its columns are read-only.
        /// </summary>
        private TextBox txtTmp = new TextBox();
        private int MinX;
        private int MaxX;
        /// <summary>
        /// Number of equal steps between MinX and MaxX; it fixes how many X choices cbX offers and
        /// which indexes of arayPoint are written.
        /// </summary>
        private int Sacle;
        /// <summary>
        /// Used only as a "mouse button held" flag through IsEnabled; no Tick handler is attached.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer dispatcherTimer;
        /// <summary>
        /// Its text before the first backslash must have the form "subnet-device" for Download to
        /// parse.
        /// </summary>
        private string strName;
        private int DeviceType;
        /// <summary>
        /// Stores the curve's context; MinX, MaxX and Sacle must match the layout of the channel's
        /// arayPoint, because cbX item i is paired with arayPoint[i].
        /// </summary>
        public FrmCurve(string strname, MS04 ms, int inputtype, int analogtype, int minx, int maxx, int sacle, int channelid, int devicetype)
        {
            InitializeComponent();
            DeviceType = devicetype;
            strName = strname;
            myMS04 = ms;
            InputType = inputtype;
            AnalogType = analogtype;
            MinX = minx;
            MaxX = maxx;
            Sacle = sacle;
            ChannelID = channelid;
            // The overlay is added to the grid's own Controls so its Top and Left can be taken
            // straight from GetCellDisplayRectangle; it stays hidden until a cell is clicked.
            txtTmp = new TextBox();
            // Despite the handler's name, it runs when the overlay loses focus, not on each
            // keystroke.
            txtTmp.Leave += new EventHandler(txtValue_TextChanged);
            dgvCurve.Controls.Add(txtTmp);
            txtTmp.Visible = false;
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }
        /// <summary>
        /// Commits the overlay's text to row 0 of the current column after limiting it to the input
        /// range; writing the cell raises CellValueChanged, which redraws the chart.
        /// </summary>
        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            if (dgvCurve.CurrentRow.Index < 0)
                return;
            if (dgvCurve.RowCount <= 0)
                return;
            int max = 0;
            int min = 0;
            if (InputType == 1 || InputType == 2)
            {
                min = 0;
                max = 10000;
            }
            else if (InputType == 3 || InputType == 4)
            {
                min = 4000;
                max = 20000;
            }
            string strV = txtTmp.Text;
            // An empty overlay leaves the cell unchanged.
            if (txtTmp.TextLength > 0)
            {
                txtTmp.Text = HDLPF.IsNumStringMode(strV, min, max);
                txtTmp.SelectionStart = txtTmp.TextLength;
                dgvCurve[dgvCurve.CurrentCell.ColumnIndex, 0].Value = txtTmp.Text;
            }
        }
        /// <summary>
        /// Builds the X choices, then the grid columns from the endpoints and the stored marked
        /// points, then one row of Y values, and finally draws the chart once.
        /// </summary>
        private void FrmCurve_Load(object sender, EventArgs e)
        {
            try
            {
                // Sets the default Y entry and the range hint to match the input type.
                if (InputType == 1 || InputType == 2)
                {
                    txtValue.Text = "0";
                    lb1.Text = "(0-10000 mV)";
                }
                else if (InputType == 3 || InputType == 4)
                {
                    txtValue.Text = "4000";
                    lb1.Text = "(4000-20000 uA)";
                }
                isLoad = true;
                cbX.Items.Clear();
                // Sacle + 1 items from MinX to MaxX; for example MinX 0, MaxX 10 and Sacle 3 give
                // "0", "3.3", "6.7" and "10".
                for (int i = 0; i <= Sacle; i++)
                {
                    // Multiplying before dividing keeps the last step exactly (MaxX - MinX), so
                    // the final item equals MaxX.
                    decimal d = Decimal.Divide((decimal)((MaxX - MinX) * i), (decimal)Sacle);
                    //数值四舍五入进位，否则导致X轴显示数值不能显示MaxX
                    d = decimal.Round(d, 1);
                    d += (decimal)MinX;
                    cbX.Items.Add(d.ToString());
                }
                cbX.SelectedIndex = 0;
                // The first column is always MinX; its header must match cbX item text for a
                // stored Y value to be found.
                dgvCurve.Columns.Clear();
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = MinX.ToString();
                col.Name = MinX.ToString();
                col.ReadOnly = true;
                col.Width = 100;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCurve.Columns.Add(col);
                // Adds a column for each X whose stored point has bit 32768 set, the mark that
                // Save puts on user-chosen points; the endpoints are skipped here because they get
                // their own fixed columns.
                for (int i = 0; i <= myMS04.myRange[ChannelID].Count; i++)
                {
                    int t = myMS04.myRange[ChannelID].arayPoint[i];
                    if ((t & 32768) > 0)
                    {
                        if (i < cbX.Items.Count)
                        {
                            if (Convert.ToDecimal(cbX.Items[i]) == MinX)
                                continue;
                            if (Convert.ToDecimal(cbX.Items[i]) == MaxX)
                                continue;
                            col = new DataGridViewTextBoxColumn();
                            col.HeaderText = cbX.Items[i].ToString();
                            col.Name = cbX.Items[i].ToString();
                            col.ReadOnly = true;
                            col.Width = 100;
                            col.SortMode = DataGridViewColumnSortMode.NotSortable;
                            dgvCurve.Columns.Add(col);
                        }
                    }
                }
                // MaxX is always the last column, so the columns run from MinX up to MaxX.
                col = new DataGridViewTextBoxColumn();
                col.HeaderText = MaxX.ToString();
                col.Name = MaxX.ToString();
                col.ReadOnly = true;
                col.Width = 100;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCurve.Columns.Add(col);
                object[] obj = new object[dgvCurve.ColumnCount];
                // Looks up each column's X in cbX to find its index in arayPoint, and shows the
                // value with the mark bit removed; a column whose header is not among the items
                // gets no value.
                for (int i = 0; i < dgvCurve.ColumnCount; i++)
                {
                    if (cbX.Items.IndexOf(dgvCurve.Columns[i].HeaderText) >= 0)
                    {
                        int j = Convert.ToInt32(cbX.Items.IndexOf(dgvCurve.Columns[i].HeaderText));
                        int t = myMS04.myRange[ChannelID].arayPoint[j];
                        if ((t & 32768) > 0)
                        {
                            obj[i] = Convert.ToString(t & 32767);
                        }
                        else
                        {
                            obj[i] = myMS04.myRange[ChannelID].arayPoint[j].ToString();
                        }
                    }
                }
                dgvCurve.Rows.Clear();
                dgvCurve.Rows.Add(obj);
            }
            catch
            {
            }
            // Cleared outside the try so a failed load still allows later redraws.
            isLoad = false;
            this.dgvCurve_CellValueChanged(null,null);
        }

        /// <summary>
        /// Only digits and backspace (8) reach the box; range limits are applied later on Leave.
        /// </summary>
        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Limits the Y entry for Add point to the range of the current input type once focus
        /// leaves the box.
        /// </summary>
        private void txtValue_Leave(object sender, EventArgs e)
        {
            int max = 0;
            int min = 0;
            if (InputType == 1 || InputType == 2)
            {
                min = 0;
                max = 10000;
            }
            else if (InputType == 3 || InputType == 4)
            {
                min = 4000;
                max = 20000;
            }
            txtValue.Text = HDLPF.IsNumStringMode(txtValue.Text, min, max);
            txtValue.SelectionStart = txtValue.Text.Length;
        }

        /// <summary>
        /// Inserts the chosen X with the entered Y and rebuilds the grid so the columns stay sorted
        /// by X; an X that already has a column is ignored.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dgvCurve.ColumnCount; i++)
                {
                    if (Convert.ToDecimal(dgvCurve.Columns[i].HeaderText) == Convert.ToDecimal(cbX.Text))
                    {
                        return;
                    }
                }
                isLoad = true;
                // Copies every (X, Y) pair plus the new one into an n-by-2 array; n.Length / 2 is
                // the number of pairs.
                decimal[,] n = new decimal[dgvCurve.ColumnCount + 1, 2];
                for (int i = 0; i < dgvCurve.ColumnCount; i++)
                {
                    n[i, 0]=(Convert.ToDecimal(dgvCurve.Columns[i].HeaderText));
                    n[i, 1]=(Convert.ToDecimal(dgvCurve[i, 0].Value.ToString()));
                }
                n[dgvCurve.ColumnCount, 0] = Convert.ToDecimal(cbX.Text);
                n[dgvCurve.ColumnCount, 1] = Convert.ToDecimal(txtValue.Text);

                decimal tmp = 0;
                decimal tl = 0;
                // Bubble sort on X that moves each pair's Y with it; for example X 0, 100, 50
                // becomes 0, 50, 100.
                for (int i = 0; i < n.Length / 2; i++)
                {
                    for (int j = 0; j < n.Length / 2 - i - 1; j++)
                    {
                        if (n[j, 0] > n[j + 1, 0])
                        {
                            tmp = n[j, 0];
                            tl = n[j, 1];
                            n[j, 0] = n[j + 1, 0];
                            n[j, 1] = n[j + 1, 1];
                            n[j + 1, 0] = tmp;
                            n[j + 1, 1] = tl;
                        }
                    }
                }

                // The grid is rebuilt from the sorted pairs because columns cannot be reordered
                // here; isLoad keeps these changes from redrawing too early.
                dgvCurve.Rows.Clear();
                dgvCurve.Columns.Clear();
                object[] obj1 = new object[n.Length / 2];
                for (int i = 0; i < n.Length / 2; i++)
                {
                    obj1[i] = n[i, 1].ToString();
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.HeaderText = n[i, 0].ToString();
                    col.Name = n[i, 0].ToString();
                    col.ReadOnly = true;
                    col.Width = 100;
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dgvCurve.Columns.Add(col);
                }
                dgvCurve.Rows.Add(obj1);
            }
            catch
            {
            }
            // One redraw after the rebuild is finished.
            isLoad = false;
            this.dgvCurve_CellValueChanged(null, null);
        }

        /// <summary>
        /// Redraws the chart from the grid whenever a cell changes, and is also called directly
        /// with nulls after rebuilds; any error leaves the old image in place.
        /// </summary>
        private void dgvCurve_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isLoad) return;
                int max = 0;
                int min = 0;
                if (InputType == 1 || InputType == 2)
                {
                    min = 0;
                    max = 10000;
                }
                else if (InputType == 3 || InputType == 4)
                {
                    min = 4000;
                    max = 20000;
                }
                float[] y = new float[dgvCurve.ColumnCount];
                for (int i = 0; i < y.Length; i++)
                {
                    // Y is shifted by the range minimum, so 4000 uA plots at the bottom of a uA
                    // chart.
                    y[i] = (float)Convert.ToDecimal(dgvCurve[i,0].Value.ToString()) - min;
                }
                string[] x = new string[dgvCurve.ColumnCount];
                for (int i = 0; i < dgvCurve.ColumnCount; i++)
                    x[i] = dgvCurve.Columns[i].HeaderText.ToString();
                // The chart is sized to the picture box so that GetXValue and GetYValue map mouse
                // pixels in the same coordinates.
                cuv2D = new Curve2DII(pictureBox1.Width, pictureBox1.Height, y, x, MaxX, max, MinX, min);
                if (InputType == 1 || InputType == 2)
                {
                    cuv2D.YAxisText = "mV";
                }
                else if (InputType == 3 || InputType == 4)
                {
                    cuv2D.YAxisText = "uA";
                }
                // AnalogType 0 to 3 chooses the X-axis unit label; any other value leaves it
                // unset.
                if (AnalogType == 0)
                    cuv2D.XAxisText = "C";
                else if (AnalogType == 1)
                    cuv2D.XAxisText = "LUX";
                else if (AnalogType == 2)
                    cuv2D.XAxisText = "RH";
                else if (AnalogType == 3)
                    cuv2D.XAxisText = "Kpa";
                cuv2D.Fit();
                pictureBox1.Image = cuv2D.CreateImage();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks the curve, stores it in the channel's arayPoint, fills the in-between steps, then
        /// downloads; isSaved starts false so any early return keeps Save &amp; Close from closing.
        /// </summary>
        private void btnSave5_Click(object sender, EventArgs e)
        {
            isSaved = false;
            try
            {
                decimal d = Convert.ToDecimal(dgvCurve[0, 0].Value.ToString());
                decimal dt = Convert.ToDecimal(dgvCurve[dgvCurve.ColumnCount - 1, 0].Value.ToString());
                // The first and last Y values fix the expected direction: if Y falls overall no
                // step may rise, if it rises no step may fall, and if they are equal every Y must
                // be equal. The first step that breaks the rule is named by its X in the warning.
                if (d > dt)
                {
                    for (int i = 0; i < dgvCurve.ColumnCount - 1; i++)
                    {
                        decimal tmp = Convert.ToDecimal(dgvCurve[i, 0].Value.ToString());
                        decimal tmpx = Convert.ToDecimal(dgvCurve[i + 1, 0].Value.ToString());
                        if (tmpx > tmp)
                        {
                            MessageBox.Show((CsConst.mstrINIDefault.IniReadValue("public", "99570", "")) + " X:" + dgvCurve.Columns[i + 1].HeaderText, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
                else if (dt > d)
                {
                    for (int i = 0; i < dgvCurve.ColumnCount - 1; i++)
                    {
                        decimal tmp = Convert.ToDecimal(dgvCurve[i, 0].Value.ToString());
                        decimal tmpx = Convert.ToDecimal(dgvCurve[i + 1, 0].Value.ToString());
                        if (tmp > tmpx)
                        {
                            MessageBox.Show((CsConst.mstrINIDefault.IniReadValue("public", "99570", "")) + " X:" + dgvCurve.Columns[i + 1].HeaderText, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < dgvCurve.ColumnCount - 1; i++)
                    {
                        decimal tmp = Convert.ToDecimal(dgvCurve[i, 0].Value.ToString());
                        decimal tmpx = Convert.ToDecimal(dgvCurve[i + 1, 0].Value.ToString());
                        if (tmp != tmpx)
                        {
                            MessageBox.Show((CsConst.mstrINIDefault.IniReadValue("public", "99570", "")) + " X:" + dgvCurve.Columns[i + 1].HeaderText, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
                // The overlay is hidden so it does not cover a grid that no longer matches it.
                txtTmp.Visible = false;
                string[] strTmp = new string[dgvCurve.ColumnCount];
                for (int i = 0; i < strTmp.Length; i++)
                {
                    strTmp[i] = dgvCurve.Columns[i].HeaderText;
                }
                // Each grid column is written into arayPoint at the index of its matching cbX item
                // and marked with bit 32768; values up to 20000 fit below that bit.
                for (int i = 0; i < cbX.Items.Count; i++)
                {
                    string str = cbX.Items[i].ToString();
                    for (int j = 0; j < strTmp.Length; j++)
                    {
                        if (str == strTmp[j])
                        {
                            myMS04.myRange[ChannelID].arayPoint[i] = Convert.ToInt32(dgvCurve[j, 0].Value.ToString());
                            myMS04.myRange[ChannelID].arayPoint[i] = myMS04.myRange[ChannelID].arayPoint[i] | 32768; ;
                        }
                    }
                }
                // For each pair of neighbouring columns, fills the cbX steps strictly between them
                // by straight-line interpolation, without the mark bit. For example, items 0, 25,
                // 50 between Y 0 and 5000 give num 2 after the decrement, and index 1 gets 5000 /
                // 2 * 1 = 2500.
                for (int i = 0; i < strTmp.Length - 1; i++)
                {
                    string str1 = strTmp[i];
                    string str2 = strTmp[i + 1];
                    decimal minX = Convert.ToDecimal(str1);
                    decimal maxX = Convert.ToDecimal(str2);
                    int minV = Convert.ToInt32(dgvCurve[i, 0].Value.ToString());
                    int maxV = Convert.ToInt32(dgvCurve[i + 1, 0].Value.ToString());
                    int num = 0;
                    for (int j = 0; j < cbX.Items.Count; j++)
                    {
                        decimal tmp = Convert.ToDecimal(cbX.Items[j].ToString());
                        if (tmp >= minX && tmp <= maxX)
                        {
                            num++;
                        }
                    }
                    // num counts both ends, so subtracting one gives the number of steps; with no
                    // step between the two X values nothing is filled.
                    num--;
                    if (num > 1)
                    {
                        int m = cbX.Items.IndexOf(str1);
                        int n = cbX.Items.IndexOf(str2);
                        int z = 1;
                        for (int j = m + 1; j < n; j++)
                        {
                            // Integer division happens before the multiply, so a step of 1000 over
                            // 3 gives 333, 666 instead of 333, 667.
                            myMS04.myRange[ChannelID].arayPoint[j] = (maxV - minV) / num * z + minV;
                            z++;
                        }
                    }
                }
                // Only reached when every check and write above succeeded.
                Download();
                isSaved = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Builds one 9-byte request and puts it in shared static state for the modal download
        /// dialog. The request holds subnet, device, the two bytes of DeviceType, the constant 5,
        /// the two bytes of DIndex, the key and the control type.
        /// </summary>
        private void Download()
        {
            string tmp = strName;
            // For example, a name starting "1-23\" gives subnet 1 and device 23; byte.Parse throws
            // on anything outside 0-255.
            string _Position = tmp.Split('\\')[0].ToString();
            byte mSubnetID = byte.Parse(_Position.Split('-')[0]);
            byte mSubnetDeviceID = byte.Parse(_Position.Split('-')[1]);

            byte bKeyID = (byte)(0x01);
            byte bControlType = (byte)(0x01);
            // A negative channel is reset to 0 and keeps key 1; otherwise the key is the channel
            // number plus one.
            if (ChannelID < 0)
            {
                ChannelID = 0;
            }
            else
            {
                bKeyID = (byte)(ChannelID + 1);
            }

             CsConst.MyUPload2DownLists = new List<byte[]> { new byte[] { 
                mSubnetID,
                mSubnetDeviceID,
                (byte)(DeviceType/256),
                (byte)(DeviceType%256),            
                5,
                (byte)((myMS04.DIndex) / 256),
                (byte)((myMS04.DIndex) % 256),              
                bKeyID,
                bControlType} };

            // The list and this flag are set before the dialog opens, so it starts with them in
            // place.
            CsConst.MyUpload2Down = 1;
            FrmDownloadShow frm = new FrmDownloadShow();
            frm.ShowDialog();
        }

        private void btnSaveAndClose5_Click(object sender, EventArgs e)
        {
            // If the save is stopped by the monotonic check or fails, the form stays open.
            btnSave5_Click(null, null);
            if (isSaved) this.Close();
        }

        /// <summary>
        /// Turns a click on the chart into an X and Y value, limits both to their ranges, and
        /// writes Y into the column whose header text equals X. A click that does not land on an
        /// existing column's X changes nothing.
        /// </summary>
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                System.Drawing.Point pt = e.Location;
                decimal x = cuv2D.GetXValue(e.Location.X);
                int y = cuv2D.GetYValue(e.Y);
                int max = 0;
                int min = 0;
                if (InputType == 1 || InputType == 2)
                {
                    max = 10000;
                    min = 0;
                }
                else if (InputType == 3 || InputType == 4)
                {
                    max = 20000;
                    min = 4000;
                }
                if (x > MaxX)
                    x = MaxX;
                else if (x < MinX)
                    x = MinX;
                if (y > max)
                    y = max;
                else if (y < min)
                    y = min;
                for (int i = 0; i < dgvCurve.Columns.Count; i++)
                {
                    // The match is on text, so X must format exactly like the header, such as "25"
                    // and not "25.0".
                    if (dgvCurve.Columns[i].HeaderText == x.ToString())
                    {
                        dgvCurve[i, 0].Value = y.ToString();
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A new timer is created and started on each press so MouseMove can tell that a button is
        /// down.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
                dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 1);
                dispatcherTimer.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Dragging with a button held updates Y in the same way as a click, once per move event;
        /// each change redraws the chart.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.dispatcherTimer != null)
                {
                    if (this.dispatcherTimer.IsEnabled)
                    {
                        System.Drawing.Point pt = e.Location;
                        decimal x = cuv2D.GetXValue(e.Location.X);
                        int y = cuv2D.GetYValue(e.Y);
                        int max = 0;
                        int min = 0;
                        if (InputType == 1 || InputType == 2)
                        {
                            max = 10000;
                            min = 0;
                        }
                        else if (InputType == 3 || InputType == 4)
                        {
                            max = 20000;
                            min = 4000;
                        }
                        if (x > MaxX)
                            x = MaxX;
                        else if (x < MinX)
                            x = MinX;
                        if (y > max)
                            y = max;
                        else if (y < min)
                            y = min;
                        for (int i = 0; i < dgvCurve.Columns.Count; i++)
                        {
                            if (dgvCurve.Columns[i].HeaderText == x.ToString())
                            {
                                dgvCurve[i, 0].Value = y.ToString();
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stops the timer, ending drag editing; a release without a prior press throws inside the
        /// try and is ignored.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.dispatcherTimer.Stop();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the overlay editor over the clicked cell, filled with the cell's current value.
        /// </summary>
        private void dgvCurve_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                txtTmp.Text = dgvCurve[e.ColumnIndex, e.RowIndex].Value.ToString();
                addcontrols(e.ColumnIndex, e.RowIndex, txtTmp, dgvCurve);
            }
        }
        //在data 增加一个控件
        private void addcontrols(int col, int row, Control con, DataGridView dgv)
        {

            // The overlay takes the cell's displayed rectangle, in the grid's client coordinates,
            // since the overlay is a child of the grid.
            con.Show();
            con.Visible = true;
            //获取指定单元格的位置
            //参数1：单元格的列索引
            //参数2：单元格的行索引
            //参数3：表示相对偏移量把单元格的左上角设为（0,0）点
            System.Drawing.Rectangle rect = dgv.GetCellDisplayRectangle(col, row, true);
            con.Size = rect.Size;
            con.Top = rect.Top;
            con.Left = rect.Left;
        }

        /// <summary>
        /// The overlay does not scroll with the grid, so it is hidden rather than left over the
        /// wrong cell.
        /// </summary>
        private void dgvCurve_Scroll(object sender, ScrollEventArgs e)
        {
            txtTmp.Visible = false;
        }

        /// <summary>
        /// Resets the grid to just the MinX and MaxX columns, with Y values read from the stored
        /// points after removing the mark bit, then redraws once.
        /// </summary>
        private void btnIni_Click(object sender, EventArgs e)
        {
            try
            {
                isLoad = true;
                dgvCurve.Columns.Clear();
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = MinX.ToString();
                col.Name = MinX.ToString();
                col.ReadOnly = true;
                col.Width = 100;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCurve.Columns.Add(col);
                col = new DataGridViewTextBoxColumn();
                col.HeaderText = MaxX.ToString();
                col.Name = MaxX.ToString();
                col.ReadOnly = true;
                col.Width = 100;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCurve.Columns.Add(col);
                object[] obj = new object[dgvCurve.ColumnCount];
                for (int i = 0; i < dgvCurve.ColumnCount; i++)
                {
                    if (cbX.Items.IndexOf(dgvCurve.Columns[i].HeaderText) >= 0)
                    {
                        int j = Convert.ToInt32(cbX.Items.IndexOf(dgvCurve.Columns[i].HeaderText));
                        int t = myMS04.myRange[ChannelID].arayPoint[j];
                        if ((t & 32768) > 0)
                        {
                            obj[i] = Convert.ToString(t & 32767);
                        }
                        else
                        {
                            obj[i] = myMS04.myRange[ChannelID].arayPoint[j].ToString();
                        }
                    }
                }
                dgvCurve.Rows.Clear();
                dgvCurve.Rows.Add(obj);
            }
            catch
            {
            }
            isLoad = false;
            this.dgvCurve_CellValueChanged(null, null);
        }
    }
}
