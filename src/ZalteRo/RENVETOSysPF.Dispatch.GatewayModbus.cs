/*
 * Opens frmRENVETO_Modbus for the types in RENVETOAcDeviceTypeList, storing the index, name, type
 * and IP on the model before the form is built.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the Modbus data forwarders (ModbusDeviceTypeList): frmRENVETO_Modbus.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenModbusForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(ModbusDeviceTypeList.RENVETOAcDeviceTypeList.Contains(intDeviceType)))
                return;
            RENVETO_Modbus oModel = GetDeviceModel(intDIndex, () => new RENVETO_Modbus());
            oModel.DIndex = intDIndex;
            oModel.DeviceName = strName;
            oModel.intDeviceType = intDeviceType;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            // This form takes only the model, so the name arrives as the title set next, and the
            // index and type reach the form only through the model.
            frm = new frmRENVETO_Modbus(oModel);
            frm.Text = strName;
        }
    }
}
