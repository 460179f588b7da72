using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Edits the true (Type 0) or false (Type 1) targets of one logic of a sensor or hotel module.
    /// The targets live in the logic (HotelModule.myHotelLogic: TrueTargets / FalseTargets; MSW and
    /// MSOUT logic[]: SetUp / NoSetUp; the electric meter's myLogicInfo[]: TrueTargets /
    /// FalseTargets) or in the device itself (MSPUBRF: TrueTargets /
    /// FalseTargets). Save puts the grid's targets there; a model that reads and saves them on its
    /// own (ReadTrueTargets / SaveTrueTargets ..., or MSPUBRF's ReadButtonRemarkAndCMDFromDevice /
    /// UploadButtonRemarkAndCMDToDevice: true targets in slots 1-8, false ones in 9-16; the
    /// meter's ReadTargets / SaveTargets; the wind/rain sensor's ReadLogicTargets /
    /// SaveLogicTargets) is also asked to do so on a direct connection.
    /// </summary>
    public partial class FrmTargetFor12In1 : Form
    {
        public int DIndex = -1;
        public int Type;

        private object myDevice;
        private object myHolder;
        private string strListName;
        private int DeviceType;
        private TargetsView myTargetsView;
        private byte SubnetID;
        private byte DeviceID;

        public FrmTargetFor12In1(string strDevName, object device, int intLogicIndex, int deviceType, int type)
        {
            InitializeComponent();
            myDevice = device;
            DeviceType = deviceType;
            Type = type;
            this.Text = strDevName;
            ChannelGridForm.Address(strDevName, out SubnetID, out DeviceID);
            object dindex = FrmPanelKeyTarget.Member(device, "DIndex");
            if (dindex is int) DIndex = (int)dindex;

            myHolder = FindHolder(device, intLogicIndex);
            bool isTrue = type == 0;
            if (HasMember(myHolder, "TrueTargets"))
                strListName = isTrue ? "TrueTargets" : "FalseTargets";
            else
                strListName = isTrue ? "SetUp" : "NoSetUp";

            myTargetsView = new TargetsView(deviceType, 20);
            myTargetsView.Dock = DockStyle.Fill;
            pnlTarget.Controls.Add(myTargetsView);
            myTargetsView.ShowTargets(Targets);
        }

        /// <summary>The object that holds the target lists: the logic at intLogicIndex, or the device.</summary>
        private static object FindHolder(object device, int intLogicIndex)
        {
            IList hotelLogic = FrmPanelKeyTarget.Member(device, "myHotelLogic") as IList;
            if (hotelLogic != null)
            {
                // Hotel logic IDs count from 1; the index passed counts from 0.
                foreach (object logic in hotelLogic)
                {
                    object id = FrmPanelKeyTarget.Member(logic, "LogicID");
                    if (id is byte && (byte)id == intLogicIndex + 1) return logic;
                }
                return null;
            }
            IList logics = (FrmPanelKeyTarget.Member(device, "logic") ?? FrmPanelKeyTarget.Member(device, "myLogicInfo")) as IList;
            if (logics != null)
                return intLogicIndex >= 0 && intLogicIndex < logics.Count ? logics[intLogicIndex] : null;
            return device;
        }

        private static bool HasMember(object obj, string name)
        {
            if (obj == null) return false;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            return obj.GetType().GetField(name, flags) != null || obj.GetType().GetProperty(name, flags) != null;
        }

        /// <summary>The edited target list of the holder.</summary>
        public List<UVCMD.ControlTargets> Targets
        {
            get { return FrmPanelKeyTarget.Member(myHolder, strListName) as List<UVCMD.ControlTargets>; }
            set
            {
                if (myHolder == null) return;
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                FieldInfo fieldInfo = myHolder.GetType().GetField(strListName, flags);
                if (fieldInfo != null) { fieldInfo.SetValue(myHolder, value); return; }
                PropertyInfo prop = myHolder.GetType().GetProperty(strListName, flags);
                if (prop != null && prop.CanWrite) prop.SetValue(myHolder, value, null);
            }
        }

        /// <summary>Runs the device's own ReadTrueTargets / SaveFalseTargets ... for the logic, if it has one.</summary>
        private bool RunDeviceMethod(string strPrefix)
        {
            MSPUBRF oWireless = myDevice as MSPUBRF;
            if (oWireless != null)
            {
                if (strPrefix == "Save") return oWireless.UploadButtonRemarkAndCMDToDevice(SubnetID, DeviceID, DeviceType, (byte)Type, 1);
                return oWireless.ReadButtonRemarkAndCMDFromDevice(SubnetID, DeviceID, DeviceType, (byte)Type, false, (byte)(Type == 0 ? 1 : 9), (byte)(Type == 0 ? 8 : 16));
            }
            DigitalElectricMeterData oMeter = myDevice as DigitalElectricMeterData;
            if (oMeter != null && myHolder != null)
            {
                if (strPrefix == "Save") return oMeter.SaveTargets(SubnetID, DeviceID, DeviceType, (DigitalElectricMeterData.LogicInfo)myHolder, Type);
                return oMeter.ReadTargets(SubnetID, DeviceID, DeviceType, (DigitalElectricMeterData.LogicInfo)myHolder, Type);
            }
            MSW oWindRain = myDevice as MSW;
            if (oWindRain != null && myHolder != null)
            {
                byte bytBlock = (byte)(oWindRain.logic.IndexOf((MSW.Logic)myHolder) + 1);
                if (strPrefix == "Save") return oWindRain.SaveLogicTargets(SubnetID, DeviceID, bytBlock, Type);
                return oWindRain.ReadLogicTargets(SubnetID, DeviceID, bytBlock, Type);
            }
            if (myHolder == null || myHolder == myDevice) return true;
            string name = strPrefix + (Type == 0 ? "TrueTargets" : "FalseTargets");
            MethodInfo method = myDevice.GetType().GetMethod(name, new System.Type[] { myHolder.GetType() });
            if (method == null) return true;
            return (bool)method.Invoke(myDevice, new object[] { myHolder });
        }

        /// <summary>Puts the grid's targets into the model; on a direct connection a hotel module also writes them.</summary>
        public bool SaveTargetsToModel()
        {
            if (myHolder == null) return false;
            Targets = myTargetsView.GetTargets();
            if (CsConst.MyEditMode != 1) return true;
            return RunDeviceMethod("Save");
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode == 1) RunDeviceMethod("Read");
            myTargetsView.ShowTargets(Targets);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveTargetsToModel();
        }
    }
}
