/*
 * Five dispatch cases share one pattern: a type-list guard that returns with frm unchanged, a
 * model from the matching CsConst list, any known IP, then the form. They differ in what they
 * write to the model: only the relay case sets DIndex and the name, and the MS04 case picks the
 * model class through its factory.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher cases of the plain lighting-family forms: frmDimmer, frmRelay (relays with zones
    /// and scenes), frmCurtain (curtain modules), frmFH and frmMS04 (FrmFanController: RENVETOSysPF.Dispatch.FanController.cs).
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenDimmerForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(intDeviceType))
                return;
            // The model is not given DIndex or the name here; frmDimmer gets both as arguments.
            Dimmer oModel = GetDeviceModel(CsConst.myDimmers, intDIndex, x => x.DIndex, () => new Dimmer());
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new frmDimmer(oModel, strName, intDIndex, intDeviceType);
        }

        static partial void OpenRelayChannelForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            // Only the zone-and-scene relay list opens frmRelay. Types in
            // RENVETORelayDeviceTypeList open FrmRelayElectricity instead, and both cases draw
            // from CsConst.myRelays.
            if (!RelayDeviceTypeList.RelayWithZoneAndSceneDeviceType.Contains(intDeviceType))
                return;
            Relay oModel = GetDeviceModel(CsConst.myRelays, intDIndex, x => x.DIndex, () => new Relay());
            oModel.DIndex = intDIndex;
            oModel.DeviceName = strName;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new frmRelay(oModel, strName, intDIndex, intDeviceType);
        }

        static partial void OpenCurtainModuleForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!CurtainDeviceType.NormalCurtainG1DeviceType.Contains(intDeviceType))
                return;
            CurtainModule oModel = GetDeviceModel(CsConst.myCurtains, intDIndex, x => x.DIndex, () => new CurtainModule());
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            // frmCurtain takes the index and then the type, like frmDimmer.
            frm = new frmCurtain(oModel, strName, intDIndex, intDeviceType);
        }

        static partial void OpenFloorHeatingForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(intDeviceType))
                return;
            // FloorHeating models come from CsConst.myFHs and receive only the IP before frmFH is
            // built.
            FloorHeating oModel = GetDeviceModel(CsConst.myFHs, intDIndex, x => x.DIndex, () => new FloorHeating());
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new frmFH(oModel, strName, intDIndex, intDeviceType);
        }

        static partial void OpenMS04Form(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            // The dimmer-curve check in the factory is only reached for types that have already
            // passed this list.
            if (!MS04DeviceTypeList.HDLMS04DeviceTypeList.Contains(intDeviceType))
                return;
            // the types with a dimming curve keep it (and their dimmer channels) in MS04GenerationOneD
            MS04 oModel = GetDeviceModel(CsConst.myDrys, intDIndex, x => x.DIndex,
                () => MS04DeviceTypeList.WirelessMS04WithDimmerCurve.Contains(intDeviceType) ? new MS04GenerationOneD() : new MS04());
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            // Both model classes reach the same frmMS04 through the MS04 variable.
            frm = new frmMS04(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
