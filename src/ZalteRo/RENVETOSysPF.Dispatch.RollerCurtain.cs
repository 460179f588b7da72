using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the roller and motor curtains: FrmRollerCuatain.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenRollerCurtainForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(CurtainDeviceType.RollerCurtainDeviceType.Contains(intDeviceType)
                || CurtainDeviceType.NormalMotorCurtainDeviceType.Contains(intDeviceType)))
                return;
            Curtain oModel = GetDeviceModel(intDIndex, () => new Curtain());
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new FrmRollerCuatain(oModel, strName, intDIndex, intDeviceType);
        }

        /// <summary>
        /// The model the dispatcher keeps for the device with this index when its family has no
        /// list in CsConst (the motor curtains); null when there is none of that type.
        /// </summary>
        public static T KeptDeviceModel<T>(int intDIndex) where T : class
        {
            object oModel;
            return myDeviceModels.TryGetValue(intDIndex, out oModel) ? oModel as T : null;
        }
    }
}
