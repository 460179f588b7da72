/*
 * Builds the offline device list in CsConst.myOFFlineData by letting the user drag device tiles
 * onto a grid of per-type counts. A column chart sets two numbers for each control type side by
 * side: how many project devices need that type (Series1) and how much the offline list supplies
 * (Series2). Load builds the category strip, the chart series and the grid in a fixed order. After
 * that, dropping, deleting and resetting change the shared list, and CheckList recomputes the
 * chart. DefaultSubnetID and DefaultDeviceID carry the next address to hand out between drops.
 * When the form closes, the whole list is written to the project's OFFlineData.dat.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZalteRo;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Diagnostics;


namespace ZalteRo
{
    public partial class FrmSetOFFLineDeviceByControlType : Form
    {
        /// <summary>
        /// Category strip created in LoadTile; btnBack passes it back into
        /// temp_UserControlTextChanged to rebuild the tiles for its current tag.
        /// </summary>
        UserTitle UserTitltmp;
        /// <summary>
        /// Project table docked into P6 on load, with its column 0 hidden and its offline control
        /// type column shown.
        /// </summary>
        public UserProjectTable UserProjectTableTmp;

        /// <summary>
        /// Parallel chart data rebuilt by CheckList. xData holds one label per INI control type
        /// used by at least one project device, yData holds the project device count for that
        /// label, and y1Data holds the capacity the offline list supplies for it.
        /// </summary>
        public List<string> xData = new List<string>();
        public List<int> yData = new List<int>();
        public List<int> y1Data = new List<int>();

        /// <summary>
        /// Distinct strFunctionType names gathered for category tags 5, 10 and 11 in that order;
        /// these tags show one interface tile per name instead of one tile per device.
        /// </summary>
        List<string> ListStringTmp1 = new List<string>();
        List<string> ListStringTmp2 = new List<string>();
        List<string> ListStringTmp3 = new List<string>();

        /// <summary>
        /// Becomes 1 only after an interface tile has been opened; btnBack does nothing unless it
        /// is 1.
        /// </summary>
        int CurrentSelectedLevel = 0;//0:ChooseFuncType,1:Device
        /// <summary>
        /// Device type of the last non-interface tile clicked; 0 leaves the selection hint empty.
        /// </summary>
        public int CurrentSlectDeviceType = 0;

        /// <summary>
        /// Spinner hosted inside the grid; its ValueChanged writes back into the count column only
        /// while it is visible.
        /// </summary>
        NumericUpDown numCount = new NumericUpDown();
        /// <summary>
        /// Indexed by INI slot (0 to image count - 1): the number of project devices whose control
        /// type equals that slot's name. CheckList fills it and btnDefault reads it.
        /// </summary>
        int[] ControTypeCount = null;
        /// <summary>
        /// Control type names read from INI section OFFlineControlType under keys "00000", "00001",
        /// …, one per image in imageListDevice.
        /// </summary>
        string[] controlTypeAry = null;

        /// <summary>
        /// Next address to assign. The device ID is incremented before use, so the first drop after
        /// a reset gets device 1. When it reaches 64 it returns to 0 and the subnet advances modulo
        /// 256; for example, subnet 1 device 63 leads to a drop getting 64, then the counters
        /// become subnet 2 device 0.
        /// </summary>
        byte DefaultDeviceID = 0x00;
        byte DefaultSubnetID = 0x01;

        /// <summary>
        /// True while the form adds the grid's rows: Mono raises SelectionChanged for a row being
        /// added, before its count cell holds a value.
        /// </summary>
        bool isFillingGrid = false;

        #region 窗体初始化加载

        /// <summary>
        /// Only creates the designer controls; all data loading waits for the Load event.
        /// </summary>
        public FrmSetOFFLineDeviceByControlType()
        {
            InitializeComponent();
        }

        private void FrmSetOFFLineDeviceByControlType_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);


            // Filled only when empty, because btnDefault indexes this list by INI slot.
            if (CsConst.myOFFlineDefaultDeviceType.Count == 0)
                RENVETOSysPF.getOfflineDefaultDeviceTypeList();


            UserProjectTableTmp = new UserProjectTable();
            UserProjectTableTmp.Dock = DockStyle.Fill;
            UserProjectTableTmp.dgvTable.Columns[0].Visible = false;
            UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.OFFlineControlTypeIndex].Visible = true;
            P6.Controls.Add(UserProjectTableTmp);


            // Replaces the instance made by the field initializer. Adding it to dgvTJ.Controls
            // draws it over the grid cells.
            numCount = new NumericUpDown();
            numCount.Minimum = 0;
            numCount.Maximum = 65535;
            numCount.ValueChanged += new EventHandler(numCount_ValueChanged);
            dgvTJ.Controls.Add(numCount);
            numCount.Visible = false;
            // Order matters: setChart must create Series1 and Series2 before CheckList binds
            // points to them. CheckList also fills ControTypeCount, which btnDefault later needs.
            LoadTile();
            setChart();
            CheckList();
            getList();
        }

        /// <summary>
        /// Rebuilds the grid rows from CsConst.myOFFlineData: one row per distinct nonzero device
        /// type with its entry count. It also raises the address counters past every address
        /// already in use.
        /// </summary>
        private void getList()
        {
            // Keeps dgvTJ_SelectionChanged from reading the count cell of a row still being added.
            // It is reset after the catch, so an exception cannot leave it set.
            isFillingGrid = true;
            try
            {
                Dictionary<int, int> temp = new Dictionary<int, int>();
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    // Entries with device type 0 are skipped entirely, including from the address
                    // scan.
                    if (CsConst.myOFFlineData[i].intDeviceType != 0)
                    {
                        if (!temp.Keys.Contains(CsConst.myOFFlineData[i].intDeviceType))
                        {
                            temp.Add(CsConst.myOFFlineData[i].intDeviceType, 1);
                        }
                        else
                        {
                            // Reads the type's current count, the same value temp[key] would give.
                            int v = temp.Where(w => w.Key == CsConst.myOFFlineData[i].intDeviceType).FirstOrDefault().Value;
                            temp[CsConst.myOFFlineData[i].intDeviceType] = v + 1;
                        }
                        // Subnet and device maxima are tracked separately, not as a pair: entries
                        // (1,10) and (2,5) leave subnet 2 and device 10.
                        if (CsConst.myOFFlineData[i].bytSubnetID > DefaultSubnetID)
                            DefaultSubnetID = CsConst.myOFFlineData[i].bytSubnetID;
                        if (CsConst.myOFFlineData[i].bytDeviceID > DefaultDeviceID)
                            DefaultDeviceID = CsConst.myOFFlineData[i].bytDeviceID;
                    }
                }
                //Because DefaultDeviceID max is 64
                if (DefaultDeviceID >= 64)
                {
                    // Once the highest device ID reaches 64, numbering restarts on the next
                    // subnet; the modulo turns subnet 255 into 0.
                    DefaultDeviceID = 0x00;
                    DefaultSubnetID = Convert.ToByte((DefaultSubnetID + 1) % 256);
                }

                foreach (int key in temp.Keys)
                {
                    int deviceType = key;
                    int ministrationPCCount = DeviceTypeList.GetMaxValueFromPublicModeGroup(deviceType);
                    string[] strTmp = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(deviceType);
                    string str1 = strTmp[0];
                    string str2 = strTmp[1];
                    int count = temp.Where(w => w.Key == key).FirstOrDefault().Value;
                    // Index is 1-based from the current row count. Column 4 stores the device type
                    // as text; dgvTJ_DragDrop and tsm1_Click parse it back from there.
                    object[] arr = new object[] { (dgvTJ.RowCount + 1), str1, str2, count.ToString(), deviceType.ToString() };
                    dgvTJ.Rows.Add(arr);
                }
            }
            catch
            {
            }
            isFillingGrid = false;
        }

        /// <summary>
        /// Programmatic changes made by dgvTJ_SelectionChanged happen while the spinner is hidden,
        /// so they do not write back into the row. The catch absorbs a null CurrentRow.
        /// </summary>
        private void numCount_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (numCount.Visible)
                {
                    dgvTJ[3, dgvTJ.CurrentRow.Index].Value = numCount.Value.ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Discards the designer's series and chart area and recreates them. Series1 holds project
        /// counts, Series2 holds offline capacity, and both use the same column style.
        /// </summary>
        private void setChart()
        {
            try
            {
                myChart.Series.Clear();
                myChart.ChartAreas.Clear();

                Series se = new Series();
                myChart.Series.Add(se);
                // Lookups by "Series1", "Series2" and "ChartArea1" depend on the names the chart
                // gives these unnamed objects when they are added. A missed lookup throws, and the
                // catch then leaves the chart only partly configured.
                myChart.Series["Series1"].ChartType = SeriesChartType.Column; //設定樹狀圖表  

                //只有一個Serirs時圖例會顯示系列名(無意義內容),置為空  
                myChart.Legends[0].Enabled = false;
                myChart.Series["Series1"].LegendText = "";
                //數值標籤顯示為Y值  
                myChart.Series["Series1"].Label = "#VALY";
                //設定滑鼠放上時Tip為X值  
                myChart.Series["Series1"].ToolTip = "#VALX";
                // Each column fills half of its category slot, which leaves room for both series
                // side by side.
                myChart.Series["Series1"]["PointWidth"] = "0.5"; //設定bar寬度 

                //源資料 X/Y 值型別  
                myChart.Series["Series1"].XValueType = ChartValueType.String;
                myChart.Series["Series1"].YValueType = ChartValueType.Int32;

                // Second series for the offline capacity; points with value 0 are later marked
                // empty by CheckList.
                Series se1 = new Series();
                myChart.Series.Add(se1);
                myChart.Series["Series2"].ChartType = SeriesChartType.Column; //設定樹狀圖表  
                myChart.Series["Series2"].LegendText = "";
                //數值標籤顯示為Y值  
                myChart.Series["Series2"].Label = "#VALY";
                //設定滑鼠放上時Tip為X值  
                myChart.Series["Series2"].ToolTip = "#VALX";
                myChart.Series["Series2"]["PointWidth"] = "0.5"; //設定bar寬度 

                //源資料 X/Y 值型別  
                myChart.Series["Series2"].XValueType = ChartValueType.String;
                myChart.Series["Series2"].YValueType = ChartValueType.Int32;

                //Area  
                ChartArea ca = new ChartArea();
                myChart.ChartAreas.Add(ca);
                // An interval of 1 labels every category, so no control type name is skipped.
                myChart.ChartAreas["ChartArea1"].AxisX.Interval = 1;
                // Axis labels use the form's own font.
                myChart.ChartAreas["ChartArea1"].AxisX.LabelStyle.Font = Font;
                myChart.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
                myChart.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;

                //不清楚具體意義是什麼, 全部設為空(不影響圖表顯示)  
                myChart.Series[0].XValueMember = "";
                myChart.Series[0].YValueMembers = "";
                myChart.Series[1].XValueMember = "";
                myChart.Series[1].YValueMembers = "";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Recomputes both chart series from the project tree and the offline list, and refreshes
        /// ControTypeCount for btnDefault. Called on load and after each change to the offline
        /// list. Any exception goes to debug output, and the chart keeps whatever was bound before
        /// the failure.
        /// </summary>
        public void CheckList()
        {
            List<RenvetoDeviceBackupAndRestore> tempList = new List<RenvetoDeviceBackupAndRestore>();

            try
            {
                ControTypeCount = new int[imageListDevice.Images.Count];
                controlTypeAry = new string[imageListDevice.Images.Count];
                for (int j = 0; j < imageListDevice.Images.Count; j++)
                {
                    // A missing INI key yields the empty-string default, not an exception.
                    controlTypeAry[j] = CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", j.ToString("D5"), "");
                }
                bool[] used_ControlType = new bool[imageListDevice.Images.Count];

                xData = new List<string>();
                yData = new List<int>();
                y1Data = new List<int>();
                //Check OffLine Project file
                Dictionary<string, int> temp = new Dictionary<string, int>();
                for (int i = 0; i < CsConst.myZoneList.Count; i++)
                {
                    for (int j = 0; j < CsConst.myZoneList[i].FloorList.Count; j++)
                    {
                        for (int k = 0; k < CsConst.myZoneList[i].FloorList[j].RoomList.Count; k++)
                        {
                            for (int l = 0; l < CsConst.myZoneList[i].FloorList[j].RoomList[k].myDeviceList.Count; l++)
                            {
                                DeviceForProject One_Device = CsConst.myZoneList[i].FloorList[j].RoomList[k].myDeviceList[l];

                                // When a name appears more than once in the INI list, IndexOf
                                // always picks its first slot.
                                if (controlTypeAry.Contains(One_Device.strControlType))
                                {
                                    used_ControlType[controlTypeAry.ToList().IndexOf(One_Device.strControlType)] = true;
                                    ControTypeCount[controlTypeAry.ToList().IndexOf(One_Device.strControlType)]++;
                                }
                                // Counts every control type, including names not in the INI list;
                                // only listed names reach the chart.
                                if (!temp.Keys.Contains(One_Device.strControlType))
                                {
                                    temp.Add(One_Device.strControlType, 1);
                                }
                                else
                                {
                                    int v = temp.Where(w => w.Key == One_Device.strControlType).FirstOrDefault().Value;
                                    temp[One_Device.strControlType] = v + 1;
                                }
                            }
                        }
                    }
                }

                // Chart order follows slot order and keeps only used slots. For example, if slot 2
                // has 3 devices and slot 5 has 1, the results are xData [name2, name5], yData [3,
                // 1] and y1Data [0, 0].
                for (int i = 0; i < used_ControlType.Length; i++)
                {
                    if (used_ControlType[i])
                    {
                        xData.Add(controlTypeAry[i]);
                        yData.Add(temp.Where(w => w.Key == controlTypeAry[i]).FirstOrDefault().Value);
                        y1Data.Add(0);
                    }
                }

                // Each offline entry adds to the capacity of its mapped control type, but only if
                // that type is already on the chart.
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    int deviceType = CsConst.myOFFlineData[i].intDeviceType;
                    string s = RENVETOSysPF.GetControlTypeByDeviceType(deviceType);
                    if (xData.Contains(s))
                    {
                        if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(deviceType) ||
                            RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(deviceType) ||
                             DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(deviceType) ||
                            CurtainDeviceType.NormalCurtainG1DeviceType.Contains(deviceType) ||
                            FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(deviceType) ||
                            MS04DeviceTypeList.HDLMS04DeviceTypeList.Contains(deviceType) ||
                            FanModuleDeviceTypeList.RENVETOFanModuleDeviceTypeLists.Contains(deviceType) ||
                            SecurityDeviceTypeList.RENVETOSecurityDeviceTypeList.Contains(deviceType)
                            )
                        {
                            // Module families listed above add the value
                            // GetMaxValueFromPublicModeGroup returns for the device type; every
                            // other type adds 1. For example, two entries of a type returning 4
                            // add 8.
                            int ministrationPCCount = DeviceTypeList.GetMaxValueFromPublicModeGroup(deviceType);
                            y1Data[xData.IndexOf(s)] = y1Data[xData.IndexOf(s)] + ministrationPCCount;
                        }
                        else
                        {
                            y1Data[xData.IndexOf(s)] = y1Data[xData.IndexOf(s)] + 1;
                        }
                    }
                }

                this.myChart.Series["Series1"].Points.DataBindXY(xData, yData);
                this.myChart.Series["Series2"].Points.DataBindXY(xData, y1Data);

                // Zero-capacity columns are marked empty, so no "0" bar or label is drawn.
                for (int i = 0; i < myChart.Series[1].Points.Count; i++)
                {
                    if (myChart.Series[1].Points[i].YValues[0] == 0)
                        myChart.Series[1].Points[i].IsEmpty = true;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }

            tempList = null;
        }

        /// <summary>
        /// Loads every value of INI section OfflineDeviceType as a category, docks the strip into
        /// pnlInfo1, and fills the tile area once for the strip's initial selection. With no
        /// categories, no tiles are shown.
        /// </summary>
        private void LoadTile()
        {
            try
            {
                List<string> tmp = new List<string>();
                tmp = CsConst.mstrINIDefault.IniReadValuesInALlSectionStr("OfflineDeviceType").ToList();
                UserTitltmp = new UserTitle(true);
                UserTitltmp.myItemList = tmp;
                UserTitltmp.Dock = DockStyle.Fill;
                UserTitltmp.UserControlTextChanged += new UserTitle.TextChangedEventHandler(this.temp_UserControlTextChanged);
                pnlInfo1.Controls.Add(UserTitltmp);
                if (tmp.Count > 0)
                {
                    // Called directly with a null EventArgs; the handler reads only the sender's
                    // CurSelectedTag.
                    temp_UserControlTextChanged(UserTitltmp, null);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region setting device type

        /// <summary>
        /// Shows tiles for the category the strip has selected and returns to level 0. Tags 5, 10
        /// and 11 show one interface tile per distinct function type name; other tags show one tile
        /// per supported device with that FunctionType. If the sender is not a UserTitle, the casts
        /// yield null and the catch ends the call.
        /// </summary>
        private void temp_UserControlTextChanged(object sender, System.EventArgs e)
        {
            try
            {
                CurrentSelectedLevel = 0;
                pnlBack.Visible = false;

                int tmpX = 0;
                int tmpY = 0;
                int tmptmpY = 0;

                pnlInfo2.Controls.Clear();
                ListStringTmp1 = new List<string>();
                ListStringTmp2 = new List<string>();
                ListStringTmp3 = new List<string>();
                // Tiles flow left to right with 10-pixel gaps and wrap when the next tile would
                // pass the panel's width. For example, in a 316-wide panel with 90-wide tiles,
                // they sit at x = 10, 110 and 210, then wrap because 310 > 316 - 90. tmptmpY is
                // never reset, so each row advances by the tallest tile seen so far.
                for (int i = 0; i < CsConst.mySupportOfflineList.Count; i++)
                {
                    if (CsConst.mySupportOfflineList[i].FunctionType == (sender as UserTitle).CurSelectedTag)
                    {
                        if ((sender as UserTitle).CurSelectedTag == 5 || (sender as UserTitle).CurSelectedTag == 10 || (sender as UserTitle).CurSelectedTag == 11)
                        {
                            if ((sender as UserTitle).CurSelectedTag == 5)
                            {
                                if (!ListStringTmp1.Contains(CsConst.mySupportOfflineList[i].strFunctionType))
                                {
                                    ListStringTmp1.Add(CsConst.mySupportOfflineList[i].strFunctionType);
                                }
                            }
                            else if ((sender as UserTitle).CurSelectedTag == 10)
                            {
                                if (!ListStringTmp2.Contains(CsConst.mySupportOfflineList[i].strFunctionType))
                                {
                                    ListStringTmp2.Add(CsConst.mySupportOfflineList[i].strFunctionType);
                                }
                            }
                            else if ((sender as UserTitle).CurSelectedTag == 11)
                            {
                                if (!ListStringTmp3.Contains(CsConst.mySupportOfflineList[i].strFunctionType))
                                {
                                    ListStringTmp3.Add(CsConst.mySupportOfflineList[i].strFunctionType);
                                }
                            }
                        }
                        else
                        {
                            UserDevice tmp = new UserDevice(CsConst.mySupportOfflineList[i].DeviceType);
                            tmp.UserControlClick += new UserDevice.EventHandler(this.temp_UserControlClick);
                            tmp.UserMouseDown += new UserDevice.MouseEventHandler(this.temp_MouseDown);
                            tmp.AllowDrop = true;
                            if (tmpX + 10 > pnlInfo2.Width - tmp.Width)
                            {
                                tmpX = 0;
                                tmpY = tmpY + tmptmpY + 10;
                            }
                            tmp.Left = tmpX + 10;
                            tmp.Top = tmpY + 10;
                            tmpX = tmpX + tmp.Width + 10;
                            if (tmp.Height > tmptmpY) tmptmpY = tmp.Height;
                            pnlInfo2.Controls.Add(tmp);
                        }
                    }
                }

                // For tags 5, 10 and 11 the first loop placed nothing, so these interface tiles
                // start at the top-left corner.
                if ((sender as UserTitle).CurSelectedTag == 5 || (sender as UserTitle).CurSelectedTag == 10 || (sender as UserTitle).CurSelectedTag == 11)
                {
                    if ((sender as UserTitle).CurSelectedTag == 5)
                    {
                        for (int i = 0; i < ListStringTmp1.Count; i++)
                        {
                            UserDevice tmp = new UserDevice(true, ListStringTmp1[i]);
                            tmp.UserControlClick += new UserDevice.EventHandler(this.temp_UserControlClick);
                            tmp.UserMouseDown += new UserDevice.MouseEventHandler(this.temp_MouseDown);
                            tmp.AllowDrop = true;
                            if (tmpX + 10 > pnlInfo2.Width - tmp.Width)
                            {
                                tmpX = 0;
                                tmpY = tmpY + tmptmpY + 10;
                            }
                            tmp.Left = tmpX + 10;
                            tmp.Top = tmpY + 10;
                            tmpX = tmpX + tmp.Width + 10;
                            if (tmp.Height > tmptmpY) tmptmpY = tmp.Height;
                            pnlInfo2.Controls.Add(tmp);
                        }
                    }
                    else if ((sender as UserTitle).CurSelectedTag == 10)
                    {
                        for (int i = 0; i < ListStringTmp2.Count; i++)
                        {
                            UserDevice tmp = new UserDevice(true, ListStringTmp2[i]);
                            tmp.UserControlClick += new UserDevice.EventHandler(this.temp_UserControlClick);
                            tmp.UserMouseDown += new UserDevice.MouseEventHandler(this.temp_MouseDown);
                            tmp.AllowDrop = true;
                            if (tmpX + 10 > pnlInfo2.Width - tmp.Width)
                            {
                                tmpX = 0;
                                tmpY = tmpY + tmptmpY + 10;
                            }
                            tmp.Left = tmpX + 10;
                            tmp.Top = tmpY + 10;
                            tmpX = tmpX + tmp.Width + 10;
                            if (tmp.Height > tmptmpY) tmptmpY = tmp.Height;
                            pnlInfo2.Controls.Add(tmp);
                        }
                    }
                    else if ((sender as UserTitle).CurSelectedTag == 11)
                    {
                        for (int i = 0; i < ListStringTmp3.Count; i++)
                        {
                            UserDevice tmp = new UserDevice(true, ListStringTmp3[i]);
                            tmp.UserControlClick += new UserDevice.EventHandler(this.temp_UserControlClick);
                            tmp.UserMouseDown += new UserDevice.MouseEventHandler(this.temp_MouseDown);
                            tmp.AllowDrop = true;
                            if (tmpX + 10 > pnlInfo2.Width - tmp.Width)
                            {
                                tmpX = 0;
                                tmpY = tmpY + tmptmpY + 10;
                            }
                            tmp.Left = tmpX + 10;
                            tmp.Top = tmpY + 10;
                            tmpX = tmpX + tmp.Width + 10;
                            if (tmp.Height > tmptmpY) tmptmpY = tmp.Height;
                            pnlInfo2.Controls.Add(tmp);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Hides the count spinner, then on a left press starts a copy drag that carries the tile
        /// object itself; dgvTJ_DragEnter and dgvTJ_DragDrop look for that type.
        /// </summary>
        private void temp_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                numCount.Visible = false;
                if (e.Button == MouseButtons.Left)
                {
                    ((UserDevice)sender).DoDragDrop((UserDevice)sender, DragDropEffects.Copy); //创建拖拽事件 
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps a single highlighted tile in pnlInfo2. An interface tile opens level 1, which
        /// lists the devices sharing its function type. A device tile records its type and shows
        /// the first matching description and model in the hint label.
        /// </summary>
        private void temp_UserControlClick(object sender, System.EventArgs e)// choose device type
        {
            try
            {
                lbSelectHint.Text = "";
                for (int i = 0; i < pnlInfo2.Controls.Count; i++)
                {
                    if (pnlInfo2.Controls[i] is UserDevice)
                    {
                        (pnlInfo2.Controls[i] as UserDevice).isSelected = false;
                        (pnlInfo2.Controls[i] as UserDevice).setNormalColor();
                    }
                }
                (sender as UserDevice).isSelected = true;
                (sender as UserDevice).setYellowColor();

                if ((sender as UserDevice).isInterface)
                {
                    int tmpX = 0;
                    int tmpY = 0;
                    int tmptmpY = 0;

                    CurrentSelectedLevel = 1;
                    pnlBack.Visible = true;

                    pnlInfo2.Controls.Clear();
                    // Tiles use the same flow layout as temp_UserControlTextChanged, starting from
                    // a cleared panel.
                    for (int i = 0; i < CsConst.mySupportOfflineList.Count; i++)
                    {
                        if (CsConst.mySupportOfflineList[i].strFunctionType == (sender as UserDevice).strFunctionType)
                        {
                            UserDevice tmp = new UserDevice(CsConst.mySupportOfflineList[i].DeviceType);
                            tmp.UserControlClick += new UserDevice.EventHandler(this.temp_UserControlClick);
                            tmp.UserMouseDown += new UserDevice.MouseEventHandler(this.temp_MouseDown);
                            tmp.AllowDrop = true;
                            if (tmpX + 10 > pnlInfo2.Width - tmp.Width)
                            {
                                tmpX = 0;
                                tmpY = tmpY + tmptmpY + 10;
                            }
                            tmp.Left = tmpX + 10;
                            tmp.Top = tmpY + 10;
                            tmpX = tmpX + tmp.Width + 10;
                            if (tmp.Height > tmptmpY) tmptmpY = tmp.Height;
                            pnlInfo2.Controls.Add(tmp);
                        }
                    }
                }
                else
                {
                    CurrentSlectDeviceType = (sender as UserDevice).DeviceType;
                    if (CurrentSlectDeviceType != 0)
                    {
                        string str = "";
                        for (int i = 0; i < CsConst.mySupportOfflineList.Count; i++)
                        {
                            // Stops at the first supported entry with this device type, so
                            // duplicates never change the hint.
                            if (CsConst.mySupportOfflineList[i].DeviceType == CurrentSlectDeviceType) { str = CsConst.mySupportOfflineList[i].strDescription + "(" + CsConst.mySupportOfflineList[i].strModel + ")"; break; }
                        }
                        lbSelectHint.Text = str;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the tiles for the strip's current category, which undoes an interface
        /// drill-down.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentSelectedLevel == 1)
                {
                    CurrentSelectedLevel = 0;
                    pnlBack.Visible = false;
                    temp_UserControlTextChanged(UserTitltmp, null);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Datagridview method 

        private void dgvTJ_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvTJ.CurrentRow == null || Disposing || isFillingGrid) return; // Mono raises it while the closed form disposes its grid and while rows are added
            // Copies the current row's count into the spinner through HDLPF.IsNumStringMode with
            // bounds 0 and 65535. The spinner is hidden, so numCount_ValueChanged does not write
            // back.
            numCount.Value = Convert.ToInt32(HDLPF.IsNumStringMode(dgvTJ[3, dgvTJ.CurrentRow.Index].Value.ToString(), 0, 65535));
        }

        private void dgvTJ_Scroll(object sender, ScrollEventArgs e)
        {
            // The spinner is a child of the grid and would otherwise stay at its old position
            // while rows scroll.
            numCount.Visible = false;
        }

        private void dgvTJ_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(UserDevice)))//获取拖拽的数据，并判断是否是当前窗体中的控件
                {
                    e.Effect = DragDropEffects.Copy; //如果是控件，则复制控件
                }
                else e.Effect = DragDropEffects.None;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds one offline entry for the dropped tile's device type. It bumps the type's grid row,
        /// or adds a row with count 1, then assigns the next free index and address. Refresh and
        /// CheckList run even after an exception, so the chart always reflects whatever was added.
        /// </summary>
        private void dgvTJ_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                numCount.Visible = false;
                if (e.Data.GetDataPresent(typeof(UserDevice)))//获取拖拽的数据，并判断是否是当前窗体中的控件
                {
                    UserDevice One_device = (UserDevice)e.Data.GetData(typeof(UserDevice));
                    int deviceType = One_device.DeviceType;

                    bool Isnew = true;
                    int CurrentIndex = 0;
                    for (int i = 0; i < dgvTJ.RowCount; i++)
                    {
                        // Matches rows on the hidden device type column; a non-numeric value there
                        // throws and ends the drop in the catch.
                        if (Convert.ToInt32(dgvTJ[4, i].Value.ToString()) == deviceType)
                        {
                            CurrentIndex = i;
                            Isnew = false;
                            break;
                        }
                    }

                    if (Isnew)
                    {
                        string[] strTmp = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(deviceType);
                        string str1 = strTmp[0];
                        string str2 = strTmp[1];
                        object[] arr = new object[] { (dgvTJ.RowCount + 1), str1, str2, 1, deviceType.ToString() };
                        isFillingGrid = true;
                        dgvTJ.Rows.Add(arr);
                        isFillingGrid = false;
                    }
                    else
                    {
                        int tmpCount = Convert.ToInt32(dgvTJ.Rows[CurrentIndex].Cells[3].Value.ToString());
                        dgvTJ.Rows[CurrentIndex].Cells[3].Value = (tmpCount + 1).ToString();
                    }

                    string ControlType = RENVETOSysPF.GetControlTypeByDeviceType(deviceType);

                    int tmpIndex = 0;
                    // The new entry gets the highest existing intOFFlineDeviceIndex plus 1, or 1
                    // when the list is empty.
                    for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                    {
                        if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex > tmpIndex)
                        {
                            tmpIndex = CsConst.myOFFlineData[i].intOFFlineDeviceIndex;
                        }
                    }
                    tmpIndex++;
                    RenvetoDeviceBackupAndRestore tmpDR = new RenvetoDeviceBackupAndRestore();
                    tmpDR.intDeviceType = deviceType;
                    tmpDR.intOFFlineDeviceIndex = tmpIndex;
                    tmpDR.strRemark = "";
                    CsConst.myOFFlineData.Add(tmpDR);

                    // Addresses are filled only where the new entry's fields are 0. The device ID
                    // is pre-incremented: after getList found max device 5, the drop gets device
                    // 6.
                    if (tmpDR.bytSubnetID == 0x00)
                        tmpDR.bytSubnetID = DefaultSubnetID;

                    if (tmpDR.bytDeviceID == 0x00)
                    {
                        DefaultDeviceID++;
                        tmpDR.bytDeviceID = DefaultDeviceID;

                        // Hitting 64 moves the next drop to device 1 on the following subnet,
                        // matching the rollover in getList.
                        if (DefaultDeviceID >= 64)
                        {
                            DefaultDeviceID = 0x00;
                            DefaultSubnetID = Convert.ToByte((DefaultSubnetID + 1) % 256);
                        }
                    }
                }
            }
            catch
            {
            }

            dgvTJ.Refresh();

            CheckList();
        }

        /// <summary>
        /// After confirmation with INI text public/99300, replaces the offline list with a proposal
        /// derived from the project; Cancel returns without changing anything. For each INI slot
        /// with project devices, it takes the device type at the same index of
        /// CsConst.myOFFlineDefaultDeviceType. An exception stops the loop, keeping the rows and
        /// entries added so far.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99300", ""), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    CsConst.myOFFlineData = new MyList<RenvetoDeviceBackupAndRestore>();
                    dgvTJ.Rows.Clear();
                }
                else
                {
                    return;
                }

                dgvTJ.Rows.Clear();
                string stra, strb;
                // Address counters restart, but the entries created below get no subnet or device
                // ID assigned here.
                DefaultDeviceID = 0x00;
                DefaultSubnetID = 0x01;
                for (int i = 0; i < ControTypeCount.Length; i++)
                {
                    if (ControTypeCount[i] > 0)
                    {
                        int deviceType = CsConst.myOFFlineDefaultDeviceType[i].DeviceType;
                        int ministrationPCCount = DeviceTypeList.GetMaxValueFromPublicModeGroup(deviceType);

                        string[] strTmp = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(deviceType);
                        stra = strTmp[0];
                        strb = strTmp[1];
                        int TmpCount = ControTypeCount[i];
                        if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(deviceType) ||
                            RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(deviceType) ||
                            DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(deviceType) ||
                            CurtainDeviceType.NormalCurtainG1DeviceType.Contains(deviceType) ||
                            FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(deviceType) ||
                            MS04DeviceTypeList.HDLMS04DeviceTypeList.Contains(deviceType) ||
                            FanModuleDeviceTypeList.RENVETOFanModuleDeviceTypeLists.Contains(deviceType) ||
                            SecurityDeviceTypeList.RENVETOSecurityDeviceTypeList.Contains(deviceType)
                            )

                        {
                            // Module families get the rounded-up number of modules: 10 devices
                            // with a capacity of 4 give 10 / 4 = 2, remainder 2, so 3. Other types
                            // get one entry per device.
                            TmpCount = ControTypeCount[i] / ministrationPCCount;
                            if (ControTypeCount[i] % ministrationPCCount != 0)
                                TmpCount++;
                        }
                        object[] arr = new object[] { (dgvTJ.RowCount + 1), stra, strb, TmpCount.ToString(), deviceType.ToString() };
                        isFillingGrid = true;
                        dgvTJ.Rows.Add(arr);
                        isFillingGrid = false;

                        // Each new entry takes the current highest index plus 1, so entries are
                        // numbered consecutively across all rows.
                        for (int j = 0; j < TmpCount; j++)
                        {
                            int tmpIndex = 0;
                            for (int m = 0; m < CsConst.myOFFlineData.Count; m++)
                            {
                                if (CsConst.myOFFlineData[m].intOFFlineDeviceIndex > tmpIndex)
                                {
                                    tmpIndex = CsConst.myOFFlineData[m].intOFFlineDeviceIndex;
                                }
                            }
                            tmpIndex++;
                            RenvetoDeviceBackupAndRestore tmpDR = new RenvetoDeviceBackupAndRestore();
                            tmpDR.intDeviceType = deviceType;
                            tmpDR.intOFFlineDeviceIndex = tmpIndex;
                            tmpDR.strRemark = "";
                            CsConst.myOFFlineData.Add(tmpDR);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes the whole offline list with BinaryFormatter to
        /// StartupPath\ProjectData\&lt;project name&gt;\OFFlineData.dat, replacing any earlier
        /// file. Any failure, such as a missing project folder, is shown in a message box and the
        /// form still closes.
        /// </summary>
        private void FrmSetOFFLineDeviceByControlType_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (CsConst.myOFFlineData != null)
                {
                    string tmpPath = System.Windows.Forms.Application.StartupPath + "\\ProjectData\\" + CsConst.strProjectName + "\\OFFlineData.dat";
                    if (File.Exists(tmpPath))
                    {
                        File.Delete(tmpPath);
                    }
                    FileStream fs = new FileStream(tmpPath, FileMode.Create);
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(fs, CsConst.myOFFlineData);
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the current grid row and every offline entry of that row's device type. The list
        /// is walked backwards so RemoveAt does not shift entries that are still unchecked. The
        /// remaining rows keep their Index values.
        /// </summary>
        private void tsm1_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvTJ.RowCount <= 0) return;
                if (dgvTJ.CurrentRow == null) return;
                if (dgvTJ.CurrentRow.Index < 0) return;
                int deviceType = Convert.ToInt32(dgvTJ[4, dgvTJ.CurrentRow.Index].Value.ToString());
                for (int i = CsConst.myOFFlineData.Count - 1; i >= 0; i--)
                {
                    if (CsConst.myOFFlineData[i].intDeviceType == deviceType)
                    {
                        CsConst.myOFFlineData.RemoveAt(i);
                    }
                }
                dgvTJ.Rows.RemoveAt(dgvTJ.CurrentRow.Index);
                CheckList();
            }
            catch
            {
            }
        }

        /// <summary>
        /// After confirmation with INI text public/99299, empties the grid and the offline list and
        /// restarts the address counters. It also clears each project device's assignment: type,
        /// data index, subnet and device become 0, and channel becomes 1. CheckList runs on Cancel
        /// as well, which only redraws the chart.
        /// </summary>
        private void tsm2_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99299", ""), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    DefaultDeviceID = 0x00;
                    DefaultSubnetID = 0x01;
                    dgvTJ.Rows.Clear();
                    CsConst.myOFFlineData = new MyList<RenvetoDeviceBackupAndRestore>();

                    for (int i = 0; i < CsConst.myZoneList.Count; i++)
                    {
                        for (int j = 0; j < CsConst.myZoneList[i].FloorList.Count; j++)
                        {
                            for (int k = 0; k < CsConst.myZoneList[i].FloorList[j].RoomList.Count; k++)
                            {
                                for (int l = 0; l < CsConst.myZoneList[i].FloorList[j].RoomList[k].myDeviceList.Count; l++)
                                {
                                    DeviceForProject One_Device = CsConst.myZoneList[i].FloorList[j].RoomList[k].myDeviceList[l];
                                    One_Device.DeviceType = 0;
                                    One_Device.DeviceDataIndex = 0;
                                    One_Device.SubnetID = 0;
                                    One_Device.DeviceID = 0;
                                    One_Device.Channel = 1;
                                }
                            }
                        }
                    }
                }
                CheckList();
            }
            catch
            {
            }
        }
        #endregion
    }
}
