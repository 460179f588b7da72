/*
 * Lets the user pick devices and add them to an AdvanceGateway's device list. On load, the shared
 * online-device list CsConst.myOnlines is sorted in place, then every non-gateway device not
 * already in the gateway's list goes into dgv2, and a category button is added to tspLight the
 * first time each category appears. The category buttons refilter dgv2, "Bind selected" moves
 * ticked dgv2 rows into dgv1 and re-sorts it, and the manual fields add one row to dgv1 directly.
 * "Sure" turns each dgv1 row into an AdvanceGateway.DeviceFileInfo with generated objects and
 * functions and appends them to oAdvanceGateway.deviceLists.fileNameList. Every handler relies on
 * dgv1's column order: 0 subnet, 1 device, 2 name, 3 UID, 4 delete image, 5 device type.
 */
#define DEBUG

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ZalteRo
{
    public partial class FrmAddDeviceForAdvGateway : Form
    {
        /// <summary>
        /// With this constructor the form works on the AdvanceGateway created by the field
        /// initializer, so devices confirmed with "Sure" go only into that instance.
        /// </summary>
        public FrmAddDeviceForAdvGateway()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One flag per category index: 0 to 8 for the named categories and 19 for everything else.
        /// getOnlineDevice sets a flag the first time a device of that category is loaded, so each
        /// category gets exactly one button. The length of 20 is what makes index 19 valid, and the
        /// flags are never reset.
        /// </summary>
        bool[] bl = new bool[20];

        /// <summary>
        /// Target of the dialog. Its fileNameList is checked to hide or reject devices it already
        /// holds, and btnSure_Click appends the new entries to it.
        /// </summary>
        public AdvanceGateway oAdvanceGateway=new AdvanceGateway();

        /// <summary>
        /// The Load handler runs only when the form is shown, so the gateway assigned here is in
        /// place before getOnlineDevice reads its list.
        /// </summary>
        public FrmAddDeviceForAdvGateway(AdvanceGateway temp)
        {
            InitializeComponent();
            oAdvanceGateway = temp;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // Entries are built for every row first and only then added to the gateway's list. If
            // a row throws, nothing is added, the error is shown and the form stays open.
            try
            {
                // Collects the built entries so that the gateway's list changes only after every
                // row has converted without an exception.
                List<AdvanceGateway.DeviceFileInfo> newFiles = new List<AdvanceGateway.DeviceFileInfo>();
                for (int i = 0; i < dgv1.RowCount; i++)
                {
                    // Convert.ToByte throws for non-numeric text or values above 255. The
                    // exception goes to the catch below, so no entry from this click is added.
                    byte subnetID = Convert.ToByte(dgv1[0, i].Value.ToString());
                    byte deviceID = Convert.ToByte(dgv1[1, i].Value.ToString());
                    // Column 5 holds the type text from dgv2. For manual rows it is "0", which
                    // reaches the branches below as device type 0.
                    int deviceType = Convert.ToInt32(dgv1[5, i].Value.ToString());
                    string UidHead = "1001";
                    // The UID is "1001" plus the subnet and device as two hex digits each. For
                    // example, subnet 1 and device 12 give "1001" + "01" + "0C" = "1001010C", and
                    // the file name "1001010C.json".
                    string strUID = UidHead + subnetID.ToString("X2") + deviceID.ToString("X2");
                    AdvanceGateway.DeviceFileInfo deviceFile = new AdvanceGateway.DeviceFileInfo();
                    deviceFile.myUIDInfo = new AdvanceGateway.UIDInfo();
                    deviceFile.myUIDInfo.isSave = true;
                    deviceFile.myUIDInfo.strFileName = strUID + ".json";
                    deviceFile.myUIDInfo.module ="";
                    deviceFile.myUIDInfo.name = dgv1[2, i].Value.ToString();
                    deviceFile.myUIDInfo.strUID = strUID;
                    deviceFile.myUIDInfo.isNeedDelete = false;
                    deviceFile.myUIDInfo.isNewAdd = true;
                    deviceFile.myUIDInfo.isNeedUpadate = false;
                    deviceFile.myUIDInfo.objects = new List<AdvanceGateway.UIDObjectInfo>();
                    // Defaults for a type that matches no branch below: maxItemValue stays 0, so
                    // the entry is still added, but with an empty objects list.
                    int maxItemValue = 0;
                    int moudleType = 0;
                    int sidType = 0;
                    bool conti = false;
                    int contiValue = 0;
                    // Sequence-type DMX devices are caught here first. That is why the DMX branch
                    // further down has to exclude them explicitly. Dimmers use function index 1,
                    // while relays, in the next branch, use index 0 under the same module type.
                    if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(deviceType) || DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(deviceType))
                    {
                        maxItemValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(deviceType);
                        moudleType = (int)AdvanceGateway.MoudleType.DimmerDevice;
                        sidType = 1;
                        conti = false;
                    }
                    else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(deviceType))
                    {
                        maxItemValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(deviceType);
                        moudleType = (int)AdvanceGateway.MoudleType.DimmerDevice;
                        sidType = 0;
                        conti = false;
                    }
                    else if (DMXDeviceTypeList.DMXDeviceType.Contains(deviceType) && !DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(deviceType))
                    {
                        maxItemValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(deviceType);
                        moudleType = (int)AdvanceGateway.MoudleType.DimmerDevice;
                        sidType = 0;
                        conti = true;
                        contiValue = 4;
                    }
                    else if (CurtainDeviceType.RENVETOCurtainModuleDeviceType.Contains(deviceType))
                    {
                        maxItemValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(deviceType);
                        moudleType = (int)AdvanceGateway.MoudleType.ShutterDevice;
                        sidType = 0;
                        conti = false;
                    }
                    else if (AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(deviceType))
                    {
                        // Audio boxes always get one item, with functions 0 through 6, so seven
                        // functions.
                        maxItemValue = 1;
                        moudleType = (int)AdvanceGateway.MoudleType.AudioBoxDevice;
                        sidType = 0;
                        conti = true;
                        contiValue = 6;
                    }
                    else if (HVACModuleDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(deviceType))
                    {
                        // HVAC modules also get one item, with functions 0 through 5, so six
                        // functions.
                        maxItemValue = 1;
                        moudleType = (int)AdvanceGateway.MoudleType.HVACDevice;
                        sidType = 0;
                        conti = true;
                        contiValue = 5;
                    }
                    else if (FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(deviceType))
                    {
                        // Floor heating: each item gets functions 0 and 1.
                        maxItemValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(deviceType);
                        moudleType = (int)AdvanceGateway.MoudleType.FloorHeatingDevice;
                        sidType = 0;
                        conti = true;
                        contiValue = 1;
                    }
                    else if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(deviceType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(deviceType) || EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(deviceType))
                    {
                        // Panels pick their item count by subtype, but every item gets functions 0
                        // and 1.
                        if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(deviceType))
                            maxItemValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(deviceType);
                        else if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(deviceType))
                        {
                            int maxColorValue = 4;
                            if (DLPPanelDeviceTypeList.minColorDLPDeviceType.Contains(deviceType))
                            { maxColorValue = 6; }
                            // A DLP panel's item count is the public-mode value times 4, or times
                            // 6 for types in minColorDLPDeviceType. A value of 4, for example,
                            // gives 16 or 24 items.
                            maxItemValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(deviceType) * maxColorValue;
                        }
                        else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(deviceType))
                        {
                            // Enviro panels use a fixed count rather than the public-mode group:
                            // 36 items for the listed types, otherwise 60.
                            if (EnviroNewDeviceTypeList.EnviroPanelHas36Buttons.Contains(deviceType))
                            {
                                maxItemValue = 36;
                            }
                            else
                            {
                                maxItemValue = 60;
                            }
                        }
                        moudleType = (int)AdvanceGateway.MoudleType.NormalPanelDevice;
                        sidType = 0;
                        conti = true;
                        contiValue = 1;
                    }
                    else if (MS04DeviceTypeList.RENVETODryContactDeviceType.Contains(deviceType))
                    {
                        maxItemValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(deviceType);
                        moudleType = (int)AdvanceGateway.MoudleType.DryContactDevice;
                        sidType = 0;
                        conti = false;
                    }

                    // Items are numbered from 1 to maxItemValue inclusive. Each number is used
                    // both in the item name suffix and in the last four hex digits of every sid it
                    // holds.
                    if (maxItemValue > 0)
                    {
                        for (int j = 1; j <= maxItemValue; j++)
                        {
                            AdvanceGateway.UIDObjectInfo obgItem = new AdvanceGateway.UIDObjectInfo();
                            // The base name comes from the "Public" INI section. Panels replace it
                            // on the next line with a different key, and both get a "-j" suffix.
                            obgItem.name = CsConst.mstrINIDefault.IniReadValue("Public", "99416") + "-" + j.ToString();
                            if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(deviceType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(deviceType) || EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(deviceType))
                            { obgItem.name = CsConst.mstrINIDefault.IniReadValue("Public", "99867") + "-" + j.ToString(); }
                            obgItem.type = ((AdvanceGateway.MoudleType)moudleType).ToString();
                            obgItem.function = new List<AdvanceGateway.FunctionInfo>();
                            if (conti)
                            {
                                // The bound is inclusive, so contiValue + 1 functions are created.
                                // For example, contiValue 4 gives indexes 0, 1, 2, 3 and 4.
                                for (int funcIndex = 0; funcIndex <= contiValue; funcIndex++)
                                {
                                    AdvanceGateway.FunctionInfo funcInfo = new AdvanceGateway.FunctionInfo();
                                    // The sid is the UID, then the module type and the function
                                    // index as two hex digits each, then the item number as four
                                    // hex digits. For UID "1001010C", function 1 and item 3, it
                                    // ends in "01" + "0003" after the two-digit module type.
                                    string strID = strUID + moudleType.ToString("X2") + funcIndex.ToString("X2") + j.ToString("X4");
                                    funcInfo.sid = strID;
                                    funcInfo.attr = new AdvanceGateway.attrInfo();
                                    funcInfo.attr.type = AdvanceGateway.getstrValue(moudleType, funcIndex);
                                    funcInfo.attr.maxValue = AdvanceGateway.getMaxValue(moudleType, funcIndex);
                                    funcInfo.attr.minValue = AdvanceGateway.getMinValue(moudleType, funcIndex);
                                    funcInfo.attr.readOnly = AdvanceGateway.getBoolValue(moudleType, funcIndex);
                                    obgItem.function.Add(funcInfo);
                                }
                            }
                            else
                            {
                                AdvanceGateway.FunctionInfo funcInfo = new AdvanceGateway.FunctionInfo();
                                // Non-continuous types get a single function whose index is
                                // sidType. So dimmer sids carry "01" in that position, and relay,
                                // curtain and dry-contact sids carry "00".
                                string strID = strUID + moudleType.ToString("X2") + sidType.ToString("X2") + j.ToString("X4");
                                funcInfo.sid = strID;
                                funcInfo.attr = new AdvanceGateway.attrInfo();
                                funcInfo.attr.type = AdvanceGateway.getstrValue(moudleType, sidType);
                                funcInfo.attr.maxValue = AdvanceGateway.getMaxValue(moudleType, sidType);
                                funcInfo.attr.minValue = AdvanceGateway.getMinValue(moudleType, sidType);
                                funcInfo.attr.readOnly = AdvanceGateway.getBoolValue(moudleType, sidType);
                                obgItem.function.Add(funcInfo);
                            }
                            deviceFile.myUIDInfo.objects.Add(obgItem);
                            deviceFile.myUIDInfo.objectsItemChange();
                        }
                    }
                    newFiles.Add(deviceFile);
                }
                // Reached only if every row built without throwing. The entries are then appended
                // in dgv1's row order and the form closes.
                foreach (AdvanceGateway.DeviceFileInfo newFile in newFiles)
                    oAdvanceGateway.deviceLists.fileNameList.Add(newFile);
                this.Close();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }

        }

        private void btnManual_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty text or a value above 255 (the MaxLength of 3 still allows 999) makes
                // Convert.ToByte throw. The empty catch then ends the click with no row and no
                // message.
                byte sub = Convert.ToByte(txtMSub.Text);
                byte dev = Convert.ToByte(txtMDev.Text);
                string UID = "00000000";
                string UidHead = "1001";
                // Same UID format as in btnSure_Click, so the duplicate check against the
                // gateway's stored strUID values compares like with like.
                UID = UidHead + sub.ToString("X2") + dev.ToString("X2");
                bool isMe = false;
                for (int i = 0; i < oAdvanceGateway.deviceLists.fileNameList.Count; i++)
                {
                    if (oAdvanceGateway.deviceLists.fileNameList[i].myUIDInfo.strUID == UID)
                    {
                        isMe = true;
                        break;
                    }
                }
                // All rows are deselected first so that only a duplicate found below ends up
                // highlighted. Setting CurrentCell also scrolls dgv1 to that row.
                if (dgv1.RowCount > 0)
                {
                    for (int i = 0; i < dgv1.RowCount; i++)
                    {
                        dgv1.Rows[i].Selected = false;
                    }
                    for (int i = 0; i < dgv1.RowCount; i++)
                    {
                        byte sub1 = Convert.ToByte(dgv1[0, i].Value.ToString());
                        byte dev1 = Convert.ToByte(dgv1[1, i].Value.ToString());
                        if (sub1 == sub && dev1 == dev)
                        {
                            isMe = true;
                            dgv1.Rows[i].Selected = true;
                            dgv1.CurrentCell = dgv1.Rows[i].Cells[0];
                            break;
                        }
                    }
                }
                if (!isMe)
                {
                    // The cells follow dgv1's column order. The type is "0" because a manual entry
                    // has no known device type, so btnSure_Click builds it with the defaults,
                    // unless some type list holds 0.
                    object[] dgvRow = { sub.ToString(), dev.ToString(), txtMName.Text, UID, Properties.Resources.delete, "0" };
                    dgv1.Rows.Add(dgvRow);
                }
                else
                {
                    // Shown both when the device is already in the gateway and when it is already
                    // in dgv1. The text comes from the INI file.
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99359"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch { }
        }

        private void btn1_Click(object sender, EventArgs e)
        {
            try
            {
                // Walks from the last row to the first because moved rows are removed at i. Going
                // forward, the row after each removal would shift into i and be skipped.
                int i = dgv2.RowCount - 1;
                for (; i >= 0; i--)
                {
                    // getOnlineDevice and tsbTmp_Click add rows with false in column 0, so the
                    // value is a bool whose text is "True" or "False", hence the lowercase
                    // compare.
                    if (dgv2[0, i].Value.ToString().ToLower() == "true")
                    {
                        byte subnetid = Convert.ToByte(dgv2[1, i].Value.ToString());
                        byte deviceid = Convert.ToByte(dgv2[2, i].Value.ToString());
                        string UID = "00000000";
                        string UidHead = "1001";
                        UID = UidHead + subnetid.ToString("X2") + deviceid.ToString("X2");
                        // Column 3 of dgv2 holds the short device name and column 5 the device
                        // type text. Both carry over so that btnSure_Click can later pick the
                        // object layout by type.
                        object[] dgvRow = { subnetid.ToString(), deviceid.ToString(), dgv2[3, i].Value, UID, Properties.Resources.delete, dgv2[5, i].Value.ToString() };
                        bool isMe = false;
                        for (int j = 0; j < dgv1.RowCount; j++)
                        {
                            byte sub1 = Convert.ToByte(dgv1[0, j].Value.ToString());
                            byte dev1 = Convert.ToByte(dgv1[1, j].Value.ToString());
                            if (sub1 == subnetid && dev1 == deviceid)
                            {
                                isMe = true;
                                break;
                            }
                        }
                        // A ticked device that is already in dgv1 is neither added nor removed,
                        // and it stays ticked in dgv2.
                        if (!isMe)
                        {
                            dgv1.Rows.Add(dgvRow);
                            dgv2.Rows.RemoveAt(i);
                        }
                    }
                }
                #region sort weather 添加完按ID排序
                // dgv1 is re-sorted after every bind by copying all row values out, sorting them,
                // clearing the grid and adding them back. Clearing and re-adding fire the row
                // events that keep lbCountValue current.
                List<object[]> strList = new List<object[]>();
                for (int j = 0; j < dgv1.RowCount; j++)
                {
                    strList.Add(new object[] { dgv1[0, j].Value, dgv1[1, j].Value, dgv1[2, j].Value, dgv1[3, j].Value, dgv1[4, j].Value, dgv1[5, j].Value });
                }

                strList.Sort(new Comparison<object[]>((object[] p1, object[] p2) =>
                {
                    int returnValue = 0;

                    if (returnValue == 0)
                    {
                        // The cells hold decimal text, so Convert.ToInt32 compares numerically.
                        // Subnet 2 sorts before 10, and equal subnets fall back to the device ID.
                        if (Convert.ToInt32(p1[0]).CompareTo(Convert.ToInt32(p2[0])) < 0)
                            returnValue = -1;
                        else if (Convert.ToInt32(p1[0]).CompareTo(Convert.ToInt32(p2[0])) > 0)
                            returnValue = 1;
                        else
                        {
                            if (Convert.ToInt32(p1[1]).CompareTo(Convert.ToInt32(p2[1])) < 0)
                                returnValue = -1;
                            else if (Convert.ToInt32(p1[1]).CompareTo(Convert.ToInt32(p2[1])) > 0)
                                returnValue = 1;
                            else
                                returnValue = 0;
                        }
                    }
                    return returnValue;
                }));

                // Clear runs only after the copy in strList is complete. If the comparison throws,
                // the empty catch leaves dgv1 unchanged.
                dgv1.Rows.Clear();

                for (int j = 0; j < strList.Count; j++)
                    this.dgv1.Rows.Add(strList[j]);
                #endregion
            }
            catch { }
        }

        private void FrmAddDeviceForAdvGateway_Load(object sender, EventArgs e)
        {
            // Sorting runs before filling, so dgv2 rows and the order in which category buttons
            // first appear both follow subnet and device order.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            getOnlineDeviceTmp();
            getOnlineDevice();
        }

        //排序
        private void getOnlineDeviceTmp()
        {
            try
            {
                // Sorts the shared list itself, not a copy, so other readers of CsConst.myOnlines
                // see the new order. Ties on subnet and device fall back to the part of DevName
                // after the first backslash.
                CsConst.myOnlines.Sort(new Comparison<DevOnLine>((p1, p2) =>
                {
                    int returnValue = 0;

                    if (0 == returnValue)
                    {
                        if (p1.bytSub.CompareTo(p2.bytSub) < 0)
                            returnValue = -1;
                        else if (p1.bytSub.CompareTo(p2.bytSub) > 0)
                            returnValue = 1;
                        else
                        {
                            if (p1.bytDev.CompareTo(p2.bytDev) < 0)
                                returnValue = -1;
                            else if (p1.bytDev.CompareTo(p2.bytDev) > 0)
                                returnValue = 1;
                            else
                                returnValue = p1.DevName.Split('\\')[1].ToString().CompareTo(p2.DevName.Split('\\')[1].ToString());
                        }
                    }

                    return returnValue;
                }));
            }
            catch(Exception ex) { Debug.WriteLine(ex.ToString()); }
        }

        private void getOnlineDevice()
        {
            try
            {
                for (int i = 0; i < CsConst.myOnlines.Count; i++)
                {
                    DevOnLine myDev = CsConst.myOnlines[i];
                    // Devices whose type is in the gateway list are never offered.
                    if (!AdvanceGatewayDeviceTypeList.GatewayDeviceTypeList.Contains(myDev.DeviceType))
                    {
                        string[] deviceInformation = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(myDev.DeviceType);
                        byte subnetId = myDev.bytSub;
                        byte deviceId = myDev.bytDev;
                        bool loadDev = true;
                        // Devices already in the gateway are matched by bytSubnetID and
                        // bytDeviceID, not by the UID string that btnManual_Click compares.
                        for (int j = 0; j < oAdvanceGateway.deviceLists.fileNameList.Count; j++)
                        {
                            if (oAdvanceGateway.deviceLists.fileNameList[j].myUIDInfo.bytSubnetID == subnetId && oAdvanceGateway.deviceLists.fileNameList[j].myUIDInfo.bytDeviceID == deviceId)
                            {
                                loadDev = false;
                                break;
                            }
                        }
                        if (loadDev)
                        {
                            bool newGroup = false;
                            int group = 0;
                            // Category indexes follow this order of checks: dimmer or sequence DMX
                            // 0, relay 1, other DMX 2, audio 3, curtain 4, dry contact 5, panels
                            // 6, HVAC 7, floor heating 8, and anything else 19. tsbTmp_Click
                            // filters on the same indexes.
                            if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(myDev.DeviceType) || DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(myDev.DeviceType))//背光调光调压灯光模块	调光模块
                            {
                                if (!bl[0])
                                {
                                    bl[0] = true;
                                    newGroup = true;
                                    group = 0;
                                }
                            }
                            else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(myDev.DeviceType))//All Relay	继电器模块
                            {
                                if (!bl[1])
                                {
                                    bl[1] = true;
                                    newGroup = true;
                                    group = 1;
                                }
                            }
                            else if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(myDev.DeviceType)&&!DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(myDev.DeviceType))//dmx 非主动模块
                            {
                                if (!bl[2])
                                {
                                    bl[2] = true;
                                    newGroup = true;
                                    group = 2;
                                }
                            }
                            else if (AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(myDev.DeviceType))//Audio Output Module	Audio
                            {
                                if (!bl[3])
                                {
                                    bl[3] = true;
                                    newGroup = true;
                                    group = 3;
                                }
                            }
                            else if (CurtainDeviceType.RENVETOCurtainModuleDeviceType.Contains(myDev.DeviceType))
                            {
                                if (!bl[4])
                                {
                                    bl[4] = true;
                                    newGroup = true;
                                    group = 4;
                                }
                            }
                            else if (MS04DeviceTypeList.RENVETODryContactDeviceType.Contains(myDev.DeviceType))
                            {
                                if (!bl[5])
                                {
                                    bl[5] = true;
                                    newGroup = true;
                                    group = 5;
                                }
                            }
                            else if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(myDev.DeviceType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(myDev.DeviceType) || EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(myDev.DeviceType))
                            {
                                if (!bl[6])
                                {
                                    bl[6] = true;
                                    newGroup = true;
                                    group = 6;
                                }
                            }
                            else if (HVACModuleDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(myDev.DeviceType))
                            {
                                if (!bl[7])
                                {
                                    bl[7] = true;
                                    newGroup = true;
                                    group = 7;
                                }
                            }
                            else if (FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(myDev.DeviceType))
                            {
                                if (!bl[8])
                                {
                                    bl[8] = true;
                                    newGroup = true;
                                    group = 8;
                                }
                            }
                            else { if (!bl[19]) { bl[19] = true; newGroup = true; group = 19; } }
                            if (newGroup)
                            {
                                tsButton newTsItem = new tsButton();
                                newTsItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
                                newTsItem.ImageTransparentColor = System.Drawing.Color.Magenta;
                                // Names the button by its position at creation, giving "tsb1",
                                // "tsb2" and so on in the order categories are first met.
                                newTsItem.Name = "tsb" + (tspLight.Items.Count + 1).ToString();
                                newTsItem.AutoSize = true;
                                newTsItem.Size = new System.Drawing.Size(62, 43);
                                // The label is read from the "AdvGatewayDeviceType" INI section
                                // under "000" plus the two-digit index. Category 7, for example,
                                // reads key "00007".
                                newTsItem.Text = CsConst.mstrINIDefault.IniReadValue("AdvGatewayDeviceType", ("000" + group.ToString("D2")));
                                // The category index travels in Tag. tsbTmp_Click reads it back to
                                // decide which devices to list.
                                newTsItem.Tag = group;
                                newTsItem.Click += new System.EventHandler(tsbTmp_Click);
                                tspLight.Items.Add(newTsItem);
                            }
                            // The name cell keeps only the part of DevName after the first
                            // backslash. A throw here, or anywhere in this loop, stops the rest of
                            // the devices from loading because the try wraps the whole loop.
                            object[] dgvRow = { false, subnetId.ToString(), deviceId.ToString(),myDev.DevName.Split('\\')[1].ToString(), deviceInformation[1],myDev.DeviceType.ToString() };
                            dgv2.Rows.Add(dgvRow);
                        }
                    }
                }
            }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }
        }

        private void tsbTmp_Click(object sender, EventArgs e)
        {
            try
            {
                // dgv2 is rebuilt from all online devices, so earlier ticks are lost. As in the
                // initial load, devices already in the gateway's list are skipped.
                dgv2.Rows.Clear();
                // Every category button is created with this handler, and its Tag holds the
                // category index set in getOnlineDevice.
                int group = Convert.ToInt32((sender as System.Windows.Forms.ToolStripButton).Tag);
                for (int i = 0; i < CsConst.myOnlines.Count; i++)
                {
                    DevOnLine myDev = CsConst.myOnlines[i];
                    string[] deviceInformation = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(myDev.DeviceType);
                    byte subnetId = myDev.bytSub;
                    byte deviceId = myDev.bytDev;
                    bool isAdd = false;
                        // Each branch needs both a type match and the clicked category, so a
                        // device is listed only under the index it was grouped by at load.
                        if ((DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(myDev.DeviceType) || DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(myDev.DeviceType)) && group == 0)//背光调光调压灯光模块	调光模块
                        { isAdd = true; }
                        else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(myDev.DeviceType) && group == 1)//All Relay	继电器模块
                        { isAdd = true; }
                        else if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(myDev.DeviceType) && !DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(myDev.DeviceType) && group == 2)//dmx 非主动模块
                        { isAdd = true; }
                        else if (AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(myDev.DeviceType) && group == 3)//Audio Output Module	Audio
                        { isAdd = true; }
                        else if (CurtainDeviceType.RENVETOCurtainModuleDeviceType.Contains(myDev.DeviceType) && group == 4)
                        { isAdd = true; }
                        else if (MS04DeviceTypeList.RENVETODryContactDeviceType.Contains(myDev.DeviceType) && group == 5)
                        { isAdd = true; }
                        else if ((NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(myDev.DeviceType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(myDev.DeviceType) || EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(myDev.DeviceType)) && group == 6)
                        { isAdd = true; }
                        else if (HVACModuleDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(myDev.DeviceType) && group == 7)
                        { isAdd = true; }
                        else if (FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(myDev.DeviceType) && group == 8)
                        { isAdd = true; }
                        else if (group == 19 && !DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(myDev.DeviceType) && !RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(myDev.DeviceType) && !DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(myDev.DeviceType) && !AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(myDev.DeviceType) && !CurtainDeviceType.RENVETOCurtainModuleDeviceType.Contains(myDev.DeviceType) && !MS04DeviceTypeList.RENVETODryContactDeviceType.Contains(myDev.DeviceType) && !NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(myDev.DeviceType) && !DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(myDev.DeviceType) && !AdvanceGatewayDeviceTypeList.GatewayDeviceTypeList.Contains(myDev.DeviceType) && !HVACModuleDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(myDev.DeviceType) && !FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(myDev.DeviceType) && !EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(myDev.DeviceType))
                        {
                            isAdd = true;
                        }
                    // Runs after the category test and can only clear isAdd, so a device already
                    // in the gateway is never listed, whatever its category.
                    for (int j = 0; j < oAdvanceGateway.deviceLists.fileNameList.Count; j++)
                    {
                        if (oAdvanceGateway.deviceLists.fileNameList[j].myUIDInfo.bytSubnetID == subnetId && oAdvanceGateway.deviceLists.fileNameList[j].myUIDInfo.bytDeviceID == deviceId)
                        {
                            isAdd = false;
                            break;
                        }
                    }
                    if (isAdd)
                    {
                        object[] dgvRow = { false, subnetId.ToString(), deviceId.ToString(), myDev.DevName.Split('\\')[1].ToString(), deviceInformation[1],myDev.DeviceType.ToString() };
                        dgv2.Rows.Add(dgvRow);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Shared by the subnet and device boxes. Digits and backspace (8) pass through, Enter (13)
        /// runs the manual add and is swallowed, and every other key is swallowed. Pasted text does
        /// not pass through this handler, and btnManual_Click quietly ignores values it cannot
        /// convert.
        /// </summary>
        private void txtMSub_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                if (e.KeyChar == 13)
                    btnManual_Click(null, null);
                e.Handled = true;
            }

        }

        private void dgv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 4 is the delete image. Removing the row fires RowsRemoved, which updates
                // the count, but the device is not put back into dgv2. A header click gives
                // RowIndex -1, whose RemoveAt throws into the empty catch.
                if (e.ColumnIndex == 4)
                {
                    dgv1.Rows.RemoveAt(e.RowIndex);
                }
            }
            catch { }
        }

        private void dgv1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Rows.Add and Rows.Clear both fire these row events, so the label follows manual
                // adds, binds, sorts and deletes alike.
                lbCountValue.Text = dgv1.RowCount.ToString();
            }
            catch { }
        }

        private void dgv1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            lbCountValue.Text = dgv1.RowCount.ToString();
        }

        private void chbAll_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the tick on every row currently in dgv2, which after a category filter means
            // only that category's devices.
            if (chbAll.Checked)
            {
                for (int i = 0; i < dgv2.RowCount; i++)
                {
                    dgv2.Rows[i].Cells[0].Value = true;
                }
            }
            else
            {
                for (int i = 0; i < dgv2.RowCount; i++)
                {
                    dgv2.Rows[i].Cells[0].Value = false;
                }
            }
        }

        private void dgv2_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Centres the select-all box over the checkbox column header. Its width stands in
                // for its height because the box is 20 by 20. For a 40-pixel column and a 30-pixel
                // header, Left is 20 - 10 + 2 = 12 and Top is 15 - 10 = 5.
                chbAll.Left = dgv2Cl1.Width / 2 - chbAll.Width / 2 + 2;
                chbAll.Top = dgv2.ColumnHeadersHeight / 2 - chbAll.Width / 2;
            }
            catch { }
        }
    }
}
