/*
 * Edits zone-based global scenes across the online devices. On load, the zone list is read from a
 * per-project binary file into the shared CsConst.myGloableScene, with every type name in the
 * stream checked against a fixed allow-list. Each zone's channel list is then emptied, and the
 * scene grid gets embedded editors. A global keyboard hook is also started so that Ctrl and Shift
 * toggle multi-selection and range-selection on the channel controls. Choosing a zone through
 * CurrentSelectedZoneID looks its object up in the shared list. On close or dispose, the whole
 * list is serialized back over the same file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        #region 使用全局场景有关的变量


        /// <summary>
        /// 用于保存全局场景。
        /// </summary> 
        GloableScen GloableScenTmp;
        RenvetoDeviceBackupAndRestore RenvetoDeviceBackupAndRestoreTmp;
        BackgroundWorker myBackgroundWorker;
        BackgroundWorker TargetBackgroundWorker;
        /// <summary>
        /// Global keyboard hook created and started in FrmGloableScene_Load and stopped in
        /// FormClosed and Disposed; its key-down and key-up events drive the Ctrl/Shift selection
        /// flags on UserChannel controls.
        /// </summary>
        UserActivityHook choosesc;

        /// <summary>
        /// 当前选定的区域ID号，当值为0的时候表示当前没有任何区域被选中。
        /// </summary> 
        private byte CurrentSelectedZoneID
        {
            get
            {
                return _CurrentSelectedZoneID;
            }
            set
            {
                _CurrentSelectedZoneID = value;
                // Each assignment re-resolves GloableScenTmp from the shared list. FirstOrDefault
                // leaves it null when no zone carries the ID, and when IDs repeat only the first
                // matching zone is used.
                GloableScenTmp = CsConst.myGloableScene.Where(P => P.ZoneID == _CurrentSelectedZoneID).FirstOrDefault();
            }
        }

        byte CurSubnetID;
        byte CurDeviceID;

        public int ControCount = 0;
        /// <summary>
        /// Set to true only while FrmGloableScene_Load runs, including the tsbTarget_Click call
        /// near its end, so it marks work done during form setup.
        /// </summary>
        public bool isLoad = false;
        private byte _CurrentSelectedZoneID = 0;

        private bool isAddZone = false;
        private bool isLoadScene = false;
        private bool isAddScene = false;

        private int CurDeviceType
        {
            get
            {
                return _CurDeviceType;
            }
            set
            {
                _CurDeviceType = value;
                // DALI dimmer types show column clS4 and hide clS3; every other type does the
                // reverse, so exactly one of the two columns is visible after each assignment.
                if (DimmerDeviceTypeList.DALIDimmerDeviceTypeLists.Contains(_CurDeviceType))
                {
                    clS3.Visible = false;
                    clS4.Visible = true;
                }
                else
                {
                    clS3.Visible = true;
                    clS4.Visible = false;
                }
            }
        }

        private int P2Width = 270;
        private int P15With = 585;

        /// <summary>
        /// Column positions in dgvScenes that the embedded editors write into: the time editor
        /// fills index 2 and the DALI combo fills index 3, so these must match the grid's column
        /// order.
        /// </summary>
        private int SceneRemarkIndex = 1;
        private int SceneRuntimeIndex = 2;
        private int SceneDALITimeIndex = 3;

        private bool isPaintChannelList = false;
        private List<GloableScenChannelList> DeviceChannelListTmp1 = new List<GloableScenChannelList>();
        private List<GloableScenChannelList> DeviceChannelListTmp2 = new List<GloableScenChannelList>();

        private bool isStopBackground = false;
        private bool isChooseOtherScene = false;
        private bool isChooseOtherDeviceTarget = false;
        private int CurrentSelectSceneIndex = 0;

        private bool isReadZone = false;
        #endregion

        bool isPaintSceneList = false;

        string CurDevicestrIP = "";

        #region 变量定义
        private int _CurDeviceType = 0;

        private byte bytSelectedPageID = 0;
        private byte bytSelectedRcuType = 0;

        /// <summary>
        /// One shared time editor and one shared combo are hosted inside dgvScenes. Both start
        /// hidden and only write back into the current row while visible.
        /// </summary>
        TimeText TimeTextTmp = new TimeText();
        ComboBox ComboBoxTmp = new ComboBox();

        #endregion

        #region "Windows 窗体设计器生成的代码 "

        /// <summary>
        /// 构造函数，用于创建此类的实例
        /// </summary>
        public FrmGloableScene()
        {

            InitializeComponent();
        }
        //Windows 窗体设计器所必需的
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Panel P5;
        private System.Windows.Forms.Panel pnlChannle;
        private System.Windows.Forms.Panel pnlZone;
        private System.Windows.Forms.Button btnAddNewZone;
        private System.Windows.Forms.Button btnAddScene;
        private System.Windows.Forms.Panel pnlChannel2;
        private System.Windows.Forms.ComboBox cbChooseDevice;
        private System.Windows.Forms.DataGridView dgvScenes;
        private System.Windows.Forms.Panel pnlChannel4;
        private System.Windows.Forms.Panel pnlChannel3;
        private System.Windows.Forms.Panel pnlScene2;
        private System.Windows.Forms.Panel pnlZone2;
        private System.Windows.Forms.Panel pnlZone1;
        private System.Windows.Forms.Label lbZone2;
        private System.Windows.Forms.Label lbZone1;
        private System.Windows.Forms.Panel pnlTarget;
        private System.Windows.Forms.ComboBox cbChooseDevice2;
        private System.Windows.Forms.Panel P13;
        private System.Windows.Forms.Panel P15;
        private System.Windows.Forms.Panel P16;
        private System.Windows.Forms.Panel P14;
        private System.Windows.Forms.Panel P4;
        private System.Windows.Forms.Panel P9;
        private System.Windows.Forms.Panel P8;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel P17;
        private System.Windows.Forms.Label lbChannel3;
        private System.Windows.Forms.Label lbChannel2;
        private System.Windows.Forms.Label lbChannel1;
        private System.Windows.Forms.Panel pnlTarget4;
        private System.Windows.Forms.Panel pnlTargetScene;
        private System.Windows.Forms.Panel P18;
        private System.Windows.Forms.Button btnSysRuntime;
        private System.Windows.Forms.Button btnSysName;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSwitch;
        public System.Windows.Forms.Panel pnlTarget1;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Label lbCount;
        private System.Windows.Forms.Label lbModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn clS1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clS2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clS3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clS4;
        private System.Windows.Forms.Panel pnlScene1;
        private System.Windows.Forms.CheckBox chbOutput;
        private System.Windows.Forms.Label lbScene5;
        private System.Windows.Forms.Label lbScene3;
        private System.Windows.Forms.Label lbScene2;
        private System.Windows.Forms.Label lbScene1;
        private System.Windows.Forms.Label lbScene6;
        private System.Windows.Forms.Panel pnlScene3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel P20;
        private ImageList imageList1;

        #endregion

        #region 界面初始的一些方法

        private void FrmGloableScene_Load(object sender, EventArgs e)
        {

            isLoad = true;

            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            pnlScene2.Visible = true;
            pnlScene2.Dock = DockStyle.Fill;

            // A new hook is created on every load and subscribed before Start, so no key event
            // arrives without a handler attached.
            choosesc = new UserActivityHook();
            choosesc.KeyDownEvent += new KeyEventHandler(MyKeyDown);
            choosesc.KeyPressEvent += new KeyPressEventHandler(MyKeyPress);
            choosesc.KeyUpEvent += new KeyEventHandler(MyKeyUp);
            choosesc.Start();

            pnlChannle.Dock = DockStyle.Right;
            // Subscribing here makes the file save in FrmGloableScene_FormClosed run whenever the
            // form closes.
            this.FormClosed += new FormClosedEventHandler(FrmGloableScene_FormClosed);

            // The data file lives under the startup folder in a subfolder named after the current
            // project, so each project keeps its own zone list.
            string FileFullName = Application.StartupPath + "\\ProjectData\\" + CsConst.strProjectName + "\\myGloableScene.dat";
            if (File.Exists(FileFullName))
            {
                FileStream myFileStream = new FileStream(FileFullName, FileMode.Open);
                BinaryFormatter myBinaryFormatter = new BinaryFormatter();
                // The binder must be set before Deserialize so that every type named in the stream
                // goes through GloableSceneBinder. A type outside its list throws
                // SerializationException, which is not caught here and ends the load.
                myBinaryFormatter.Binder = new GloableSceneBinder();

                CsConst.myGloableScene = myBinaryFormatter.Deserialize(myFileStream) as List<GloableScen>;
                myFileStream.Close();
            }

            //清空数据
            for (int i = 0; i < CsConst.myGloableScene.Count; i++)
            {
                // This runs whether or not the file existed, so zones and scenes remain but every
                // channel list starts empty; the Count check only avoids clearing lists that are
                // already empty.
                if (CsConst.myGloableScene[i].myGloableScenChannelList.Count > 0)
                {
                    CsConst.myGloableScene[i].myGloableScenChannelList.Clear();
                }
            }

            TimeTextTmp.Visible = false;
            TimeTextTmp.UserControlTextChanged += new TimeText.TextChangedEventHandler(TimeTextTmp_UserControlTextChanged);

            // DropDownList limits the DALI time cell to the values in CsConst.arayDALITime; free
            // text cannot be typed.
            ComboBoxTmp.Items.AddRange(CsConst.arayDALITime);
            ComboBoxTmp.Visible = false;
            ComboBoxTmp.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxTmp.SelectedIndexChanged += new EventHandler(ComboBoxTmp_SelectedIndexChanged);

            // Adding the editors and btnAddScene to the grid's own Controls makes them grid
            // children, so they are positioned in grid coordinates and drawn over its cells.
            dgvScenes.Controls.Add(ComboBoxTmp);
            dgvScenes.Controls.Add(TimeTextTmp);
            dgvScenes.Controls.Add(btnAddScene);


            // Row index -1 returns the header cell of clS2. The button is inset 2 px top and
            // bottom and 4 px from the cell's right edge; for example, a header at Left 100 with
            // Width 200 and a 60 px button gives Left = 100 + 200 - 60 - 4 = 236.
            Rectangle rect = dgvScenes.GetCellDisplayRectangle(dgvScenes.Columns[clS2.Name.ToString()].Index, -1, true);
            btnAddScene.Height = rect.Size.Height - 4;
            btnAddScene.Top = rect.Top + 2;
            btnAddScene.Left = rect.Left + rect.Width - btnAddScene.Width - 4;

            // Both device lists are filled before tsbTarget_Click is invoked directly with
            // btnSwitch as sender and null event args, while isLoad is still true.
            gerAllSupportSetZoneDevice();
            GetAllSupportTarget();

            tsbTarget_Click(btnSwitch, null);
            isLoad = false;

        }

        //只允许反序列化全局场景文件中的类型
        private sealed class GloableSceneBinder : SerializationBinder
        {
            /// <summary>
            /// The types myGloableScene.dat holds: the zones and their lists, and the list-changed
            /// handlers a zone's scene and channel lists carry, which are saved as delegates. Any
            /// other type stops the load with a SerializationException.
            /// </summary>
            private static readonly Type[] AllowedTypes = new Type[]
            {
                typeof(List<GloableScen>), typeof(GloableScen), typeof(List<ZoneRemarkList>), typeof(ZoneRemarkList),
                typeof(MyList<GloableSceneList>), typeof(GloableSceneList), typeof(MyList<GloableScenChannelList>), typeof(GloableScenChannelList),
                typeof(List<GloableScenSceneLevele>), typeof(GloableScenSceneLevele), typeof(List<byte>),
                Type.GetType("System.DelegateSerializationHolder"), Type.GetType("System.DelegateSerializationHolder+DelegateEntry"),
                Type.GetType("System.Reflection.MemberInfoSerializationHolder")
            };

            /// <summary>
            /// Type.GetType is called with throwOnError false, so an unresolvable name yields null
            /// and is rejected the same way as a resolved type missing from AllowedTypes.
            /// Array.IndexOf compares exact Type objects, so a subclass of an allowed type is not
            /// admitted. Because a null result is rejected first, any allow-list entry whose
            /// Type.GetType returned null can never match.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type tmpType = Type.GetType(typeName + ", " + assemblyName, false);
                if (tmpType == null || Array.IndexOf(AllowedTypes, tmpType) < 0)
                {
                    throw new SerializationException("Type not allowed in global scene data: " + typeName);
                }
                return tmpType;
            }
        }

        /// <summary>
        /// Stops the hook, then writes the entire shared list over the project file: the file is
        /// deleted if present and created anew. Any exception is caught and ignored, so the form
        /// closes without notice whether or not the write completed.
        /// </summary>
        private void FrmGloableScene_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                choosesc.Stop();

                //关闭的时候保存对象写入到文件中去！
                if (CsConst.myGloableScene != null)
                {
                    string GloableSceneFile = Application.StartupPath + "\\ProjectData\\" + CsConst.strProjectName + "\\myGloableScene.dat";

                    if (File.Exists(GloableSceneFile)) File.Delete(GloableSceneFile);
                    FileStream fs = new FileStream(GloableSceneFile, FileMode.Create);
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(fs, CsConst.myGloableScene);
                    fs.Close();
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Copies the chosen DALI time text into column 3 of the grid's current row. Changes made
        /// while the combo is hidden are not written. With no current row, the null CurrentRow
        /// throws and the exception is swallowed.
        /// </summary>
        void ComboBoxTmp_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ComboBoxTmp.Visible)
                    dgvScenes[SceneDALITimeIndex, dgvScenes.CurrentRow.Index].Value = ComboBoxTmp.Text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The editor's text is parsed as an integer and formatted by HDLPF.GetStringFromTime with
        /// ":" as separator into column 2 of the current row. Non-numeric text makes
        /// Convert.ToInt32 throw; the exception is swallowed and the cell keeps its old value.
        /// </summary>
        void TimeTextTmp_UserControlTextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TimeTextTmp.Visible)
                    dgvScenes[SceneRuntimeIndex, dgvScenes.CurrentRow.Index].Value = HDLPF.GetStringFromTime(Convert.ToInt32(TimeTextTmp.UserControlText), ":");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Ctrl sets isMultiSelected and Shift sets isShiftSlected on every UserChannel in the
        /// visible scene panel. pnlScene2 wins over pnlTargetScene through the else-if, so at most
        /// one of those two is touched. pnlChannel4 is handled on its own whenever it is visible.
        /// The two key checks are independent, so each key press sets only its own flag.
        /// </summary>
        public void MyKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.RControlKey || e.KeyCode == Keys.LControlKey || e.KeyCode == Keys.Control || e.KeyCode == Keys.ControlKey)
                {
                    if (pnlScene2.Visible)
                    {
                        for (int i = 0; i < pnlScene2.Controls.Count; i++)
                        {
                            if (pnlScene2.Controls[i] is UserChannel)
                            {
                                (pnlScene2.Controls[i] as UserChannel).isMultiSelected = true;
                            }
                        }
                    }
                    else if (pnlTargetScene.Visible)
                    {
                        for (int i = 0; i < pnlTargetScene.Controls.Count; i++)
                        {
                            if (pnlTargetScene.Controls[i] is UserChannel)
                            {
                                (pnlTargetScene.Controls[i] as UserChannel).isMultiSelected = true;
                            }
                        }
                    }

                    if (pnlChannel4.Visible)
                    {
                        for (int i = 0; i < pnlChannel4.Controls.Count; i++)
                        {
                            if (pnlChannel4.Controls[i] is UserChannel)
                            {
                                (pnlChannel4.Controls[i] as UserChannel).isMultiSelected = true;
                            }
                        }
                    }
                }

                if (e.KeyCode == Keys.Shift || e.KeyCode == Keys.LShiftKey || e.KeyCode == Keys.RShiftKey || e.KeyCode == Keys.ShiftKey)
                {
                    if (pnlScene2.Visible)
                    {
                        for (int i = 0; i < pnlScene2.Controls.Count; i++)
                        {
                            if (pnlScene2.Controls[i] is UserChannel)
                            {
                                (pnlScene2.Controls[i] as UserChannel).isShiftSlected = true;
                            }
                        }
                    }
                    else if (pnlTargetScene.Visible)
                    {
                        for (int i = 0; i < pnlTargetScene.Controls.Count; i++)
                        {
                            if (pnlTargetScene.Controls[i] is UserChannel)
                            {
                                (pnlTargetScene.Controls[i] as UserChannel).isShiftSlected = true;
                            }
                        }
                    }
                    if (pnlChannel4.Visible)
                    {
                        for (int i = 0; i < pnlChannel4.Controls.Count; i++)
                        {
                            if (pnlChannel4.Controls[i] is UserChannel)
                            {
                                (pnlChannel4.Controls[i] as UserChannel).isShiftSlected = true;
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
        /// Subscribed to the hook's KeyPressEvent but performs no action.
        /// </summary>
        public void MyKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {

            }
            catch
            {
            }
        }

        /// <summary>
        /// Any key release, not only Ctrl or Shift, clears both selection flags. Unlike key-down,
        /// pnlChannel4 is cleared whether or not it is visible, so no channel keeps a stale
        /// modifier flag after the panel is hidden. Exceptions go to the debug output.
        /// </summary>
        public void MyKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (pnlScene2.Visible)
                {
                    for (int i = 0; i < pnlScene2.Controls.Count; i++)
                    {
                        if (pnlScene2.Controls[i] is UserChannel)
                        {
                            (pnlScene2.Controls[i] as UserChannel).isMultiSelected = false;
                            (pnlScene2.Controls[i] as UserChannel).isShiftSlected = false;
                        }
                    }
                }
                else if (pnlTargetScene.Visible)
                {
                    for (int i = 0; i < pnlTargetScene.Controls.Count; i++)
                    {
                        if (pnlTargetScene.Controls[i] is UserChannel)
                        {
                            (pnlTargetScene.Controls[i] as UserChannel).isMultiSelected = false;
                            (pnlTargetScene.Controls[i] as UserChannel).isShiftSlected = false;
                        }
                    }
                }

                for (int i = 0; i < pnlChannel4.Controls.Count; i++)
                {
                    if (pnlChannel4.Controls[i] is UserChannel)
                    {
                        (pnlChannel4.Controls[i] as UserChannel).isMultiSelected = false;
                        (pnlChannel4.Controls[i] as UserChannel).isShiftSlected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }

        }

        /// <summary>
        /// Performs the same save as FrmGloableScene_FormClosed: it stops the hook and rewrites the
        /// project file from the shared list. When both events run, the file is written twice with
        /// identical content, and errors are likewise ignored.
        /// </summary>
        private void FrmGloableScene_Disposed(object sender, EventArgs e)
        {
            try
            {
                choosesc.Stop();

                //关闭的时候保存对象写入到文件中去！
                if (CsConst.myGloableScene != null)
                {
                    string GloableSceneFile = Application.StartupPath + "\\ProjectData\\" + CsConst.strProjectName + "\\myGloableScene.dat";

                    if (File.Exists(GloableSceneFile)) File.Delete(GloableSceneFile);
                    FileStream fs = new FileStream(GloableSceneFile, FileMode.Create);
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(fs, CsConst.myGloableScene);
                    fs.Close();
                }
            }
            catch
            {

            }
        }

        #endregion

        #region 获取支持区域场景的设备

        /// <summary>
        /// Clears and refills cbChooseDevice, so repeated calls do not duplicate entries. A device
        /// is kept when its type appears in any of the five zone-and-scene capable type lists.
        /// </summary>
        private void gerAllSupportSetZoneDevice()
        {
            try
            {
                cbChooseDevice.Items.Clear();
                List<DevOnLine> listTmp = CsConst.myOnlines.Where(u => DimmerDeviceTypeList.DimmerWithZoneAndSceneDeviceType.Contains(u.DeviceType)
                        || RelayDeviceTypeList.RelayWithZoneAndSceneDeviceType.Contains(u.DeviceType)
                        || DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(u.DeviceType)
                        || MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(u.DeviceType)
                        || HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(u.DeviceType)).OrderBy(u => u.strDescription).ToList();

                if (listTmp != null && listTmp.Count > 0)
                {
                    // LINQ ordering is stable, so this sort by subnet and then device ID keeps the
                    // earlier description order as the tie-breaker. For example, devices (1,5),
                    // (1,2) and (0,9) end up as (0,9), (1,2), (1,5). Only DevName strings are
                    // added, so a combo index refers to this sorted order.
                    listTmp = listTmp.OrderBy(P => P.bytSub).ThenBy(P => P.bytDev).ToList();
                    cbChooseDevice.Items.AddRange(listTmp.Select(P => P.DevName).ToArray());
                }
            }
            catch(Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        #endregion

    }
}
