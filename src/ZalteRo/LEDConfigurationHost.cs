using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// UserLEDConfigurationControl on the relay and dimmer module forms (frmRelay, frmDimmer): the
    /// module's panel lights above its channel grid, read from the device with the form's Read
    /// (and when it is first shown) and written with its Save. Backlight and status light go by
    /// 0xE010/0xE012, the screen saver (time before it dims, standby level) by 0xE138/0xE13A, as
    /// the panels of the first commit read and write them. The sleep groups, the light-delay
    /// state and the auto lock are kept in the model only: no caller of the first commit names
    /// their command.
    /// </summary>
    internal static class LEDConfigurationHost
    {
        internal static UserLEDConfigurationControl Add(Form frm, RenvetoDeviceBackupAndRestore oModel, byte SubNetID, byte DevID, int DeviceType)
        {
            if (ModelOtherInfo(oModel) == null) SetOtherInfo(oModel, new OtherInfo());
            UserLEDConfigurationControl oLED = new UserLEDConfigurationControl(oModel);
            frm.ClientSize = new Size(Math.Max(frm.ClientSize.Width, oLED.Width), frm.ClientSize.Height + oLED.Height);
            oLED.Dock = DockStyle.Top;
            frm.Controls.Add(oLED);

            Control btnRead = frm.Controls.Find("btnRead", true).FirstOrDefault();
            Control btnSave = frm.Controls.Find("btnSave", true).FirstOrDefault();
            Control btnSaveAndClose = frm.Controls.Find("btnSaveAndClose", true).FirstOrDefault();
            EventHandler read = (s, e) =>
            {
                if (CsConst.MyEditMode == 1 && !Read(oModel, SubNetID, DevID, DeviceType))
                    ChannelGridForm.ShowResult(frm, false);
                oLED.DisplayLedAndSleepGroupInfo();
            };
            EventHandler save = (s, e) =>
            {
                if (CsConst.MyEditMode == 1 && !Save(oModel, SubNetID, DevID, DeviceType) && !frm.IsDisposed)
                    ChannelGridForm.ShowResult(frm, false);
            };
            frm.Shown += read;
            if (btnRead != null) btnRead.Click += read;
            if (btnSave != null) btnSave.Click += save;
            // Save and close: the form saves its channels and closes, then the lights are written.
            if (btnSaveAndClose != null) btnSaveAndClose.Click += save;
            return oLED;
        }

        static OtherInfo ModelOtherInfo(object oModel)
        {
            if (oModel is Relay) return ((Relay)oModel).otherInfo;
            if (oModel is Dimmer) return ((Dimmer)oModel).otherInfo;
            return null;
        }

        static void SetOtherInfo(object oModel, OtherInfo oInfo)
        {
            if (oModel is Relay) ((Relay)oModel).otherInfo = oInfo;
            else if (oModel is Dimmer) ((Dimmer)oModel).otherInfo = oInfo;
        }

        static bool Send(byte[] arayTmp, int Command, byte SubNetID, byte DevID, int DeviceType, string strIP)
        {
            return CsConst.mySends.AddBufToSndList(arayTmp, Command, SubNetID, DevID, false, true, true,
                CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP);
        }

        /// <summary>Reads backlight, status light and screen saver into the model.</summary>
        internal static bool Read(RenvetoDeviceBackupAndRestore oModel, byte SubNetID, byte DevID, int DeviceType)
        {
            string strIP = oModel.DevicestrIP;
            if (!Send(null, 0xE010, SubNetID, DevID, DeviceType, strIP)) return false;
            byte bytBack = CsConst.myReceiveTmp.myRevBuf[25];
            byte bytLed = CsConst.myReceiveTmp.myRevBuf[26];
            if (oModel is Relay) { ((Relay)oModel).Backlight = bytBack; ((Relay)oModel).Ledlight = bytLed; }
            else if (oModel is Dimmer) { ((Dimmer)oModel).Backlight = bytBack; ((Dimmer)oModel).Ledlight = bytLed; }
            HDLUDP.TimeBetwnNext(20);

            if (!Send(null, 0xE138, SubNetID, DevID, DeviceType, strIP)) return false;
            OtherInfo oInfo = ModelOtherInfo(oModel) ?? new OtherInfo();
            oInfo.bytBacklightTime = CsConst.myReceiveTmp.myRevBuf[25];
            oInfo.bytBacklight = CsConst.myReceiveTmp.myRevBuf[26];
            oInfo.bytGotoPage = CsConst.myReceiveTmp.myRevBuf[27];
            oInfo.bytGotoTime = CsConst.myReceiveTmp.myRevBuf[28];
            oInfo.SoundClick = CsConst.myReceiveTmp.myRevBuf[29];
            SetOtherInfo(oModel, oInfo);
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>Writes backlight, status light and screen saver from the model.</summary>
        internal static bool Save(RenvetoDeviceBackupAndRestore oModel, byte SubNetID, byte DevID, int DeviceType)
        {
            string strIP = oModel.DevicestrIP;
            byte[] arayLight = new byte[2];
            if (oModel is Relay) { arayLight[0] = ((Relay)oModel).Backlight; arayLight[1] = ((Relay)oModel).Ledlight; }
            else if (oModel is Dimmer) { arayLight[0] = ((Dimmer)oModel).Backlight; arayLight[1] = ((Dimmer)oModel).Ledlight; }
            if (!Send(arayLight, 0xE012, SubNetID, DevID, DeviceType, strIP)) return false;
            HDLUDP.TimeBetwnNext(20);

            OtherInfo oInfo = ModelOtherInfo(oModel);
            if (oInfo == null) return true;
            byte[] arayScreen = new byte[] { oInfo.bytBacklightTime, oInfo.bytBacklight, oInfo.bytGotoPage, oInfo.bytGotoTime, oInfo.SoundClick };
            if (!Send(arayScreen, 0xE13A, SubNetID, DevID, DeviceType, strIP)) return false;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }
    }
}
