/*
 * Queries a device for its panel style by sending command 0x19BA to SubnetID and DeviceID, then
 * copies byte 25 of the shared CsConst.myReceiveTmp.myRevBuf into CurrentPanleStyle.
 */
using System;
using Newtonsoft.Json;
using System.Linq;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using System.Data.OleDb;
using System.Web.Script.Services;
using System.Web.Script.Serialization;
using System.ServiceModel.Channels;
using System.IO.Ports;

namespace ZalteRo
{
    public partial class FrmDownloadPicture : Form
    {
        #region 面板样式—主动下载使用

        public bool readPanleStyle()
        {
            // The wireless flag is true when DeviceType is listed in
            // CsConst.minAllWirelessDeviceType. If the send fails, the method returns false and
            // CurrentPanleStyle keeps its earlier value.
            if (CsConst.mySends.AddBufToSndList(null, 0x19BA, SubnetID, DeviceID,
                                                false, true, true,
                                                CsConst.minAllWirelessDeviceType.Contains(DeviceType),
                                                TmpEnviro.DevicestrIP))
                CurrentPanleStyle = CsConst.myReceiveTmp.myRevBuf[25];
            else
                return false;
            return true;
        }

        #endregion
    }
}
