/*
 * Keeps one tamper dry-contact input's settings (enable flag, on and off voltages and alarm
 * targets) and copies them to and from a device through CsConst.mySends.AddBufToSndList. When that
 * call succeeds, the device's reply is read from CsConst.myReceiveTmp.myRevBuf. Reading sends
 * 0x1364 and takes the enable flag and voltages from the reply; when CsConst.isBackUp is set, it
 * then reads targets 1 to 8 with command 4968. Writing sends 0x1366 with the settings; when
 * CsConst.isRestore is set, it then writes each stored target with command 4970. The alarmTargets
 * list is shared between the two paths: reading rebuilds it and writing sends from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    [Serializable()]
    public class DryTamper
    {
        public byte bDryId;             //Tamper sensor’s dry contact ID     //Tamper input
        public bool bEnable;            //Tamper ON/OFF: 0=OFF; 1=ON
        public int iOnVoltage;          //Tamper ON voltage
        public int iOffVoltage;         //Tamper OFF voltage
        public List<UVCMD.ControlTargets> alarmTargets;                 //Tamper alarm targets

        #region Dry Contact Tamper


        #region New Add

        public bool ModifyDryContactTamperSetupInformation(byte SubNetID, byte DeviceID, int wdDeviceType, string strIP)
        {
            bool blnShowMe = true;

            try
            {
                #region Prepare the COMMAND and Send the data
                // The buffer is six bytes, but only the first four are filled, so the last two go
                // out as zero.
                byte[] bData = new byte[2 + 4];
                bData[0] = this.bDryId;

                if (bEnable)
                    bData[1] = 1;
                else
                    bData[1] = 0;

                // The cast to byte keeps only the low 8 bits, so 300 would be sent as 44.
                bData[2] = (byte)iOnVoltage;
                bData[3] = (byte)iOffVoltage;

                int bMsgType = 0x1366;
                // If the send fails, the method returns false at once, with no pause and no target
                // write.
                if (!CsConst.mySends.AddBufToSndList(bData, bMsgType, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), strIP)) return false;
                #endregion

                HDLUDP.TimeBetwnNext(20);

                // Targets are written only in restore mode, after the 20 ms pause.
                if (CsConst.isRestore)
                    ModifyDryContactCMDFromDevice(SubNetID, DeviceID, wdDeviceType, strIP);
            }
            catch
            {

            }

            // Once the settings send succeeds, the result is true, even if an exception was caught
            // along the way.
            return blnShowMe;
        }



        /// <summary>
        /// Get the settings from the device.
        /// </summary>
        public bool ReadDryContactTamperSetupInformation(byte SubNetID, byte DeviceID, int wdDeviceType, string strIP)
        {
            bool blnShowMe = true;

            // The request carries only the contact ID.
            byte[] bData = new byte[] { bDryId };
            int iMsgType = 0x1364;

            if (CsConst.mySends.AddBufToSndList(bData, iMsgType, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), strIP))
            {
                // Reply bytes 26 to 28 hold the enable flag and the two voltages. The flag counts
                // as on only when its byte is exactly 1.
                this.bEnable = CsConst.myReceiveTmp.myRevBuf[26] == 1;
                this.iOnVoltage = CsConst.myReceiveTmp.myRevBuf[27];
                this.iOffVoltage = CsConst.myReceiveTmp.myRevBuf[28];

                HDLUDP.TimeBetwnNext(20);
            }
            else
                return false;


            // In backup mode, targets 1 to 8 are read, and a failure returns false even though the
            // settings fields were already updated.
            if (CsConst.isBackUp)
                if (!ReadDryContactCMDFromDevice(SubNetID, DeviceID, wdDeviceType, false, 0x01, 0x08, strIP))
                    return false;


            return blnShowMe;
        }

        public bool ReadDryContactCMDFromDevice(byte SubNetID, byte DeviceID, int DeviceType,
              bool blnIsSupportE474, byte bStartCmd, byte bToCmd, string strIP)
        {
            try
            {
                #region
                if (EnviroNewDeviceTypeList.EnviroPanelHas60Buttons.Contains(DeviceType))
                    blnIsSupportE474 = true;
                #endregion

                byte bExtraSize = 0;

                byte[] bData = new byte[2 + bExtraSize];

                // The list is replaced before the loop starts. If an exception stops the loop, the
                // partly filled list is kept and the method returns false.
                alarmTargets = new List<UVCMD.ControlTargets>();

                for (byte i = bStartCmd; i <= bToCmd; i++)
                {
                    bool bSendOk = true;
                    #region
                    UVCMD.ControlTargets msg = new UVCMD.ControlTargets();
                    msg.ID = i;
                    msg.Type = 0;

                    if (bSendOk)
                    {
                        bData = new byte[2 + bExtraSize];
                        bData[0] = bDryId;
                        // The device counts targets from 0 while msg.ID starts at 1, so target 1
                        // is requested as 0.
                        bData[1] = (byte)((i - 1));

                        // If the request fails, msg keeps Type 0 and is still added, so each ID in
                        // the range gets one entry.
                        if (CsConst.mySends.AddBufToSndList(bData, 4968, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP))
                        {
                            msg = new UVCMD.ControlTargets();
                            msg.ID = i;
                            // Reply bytes 27 to 33 give the type, subnet, device and the four
                            // parameters, in that order.
                            msg.Type = CsConst.myReceiveTmp.myRevBuf[27];
                            msg.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                            msg.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                            msg.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                            msg.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                            msg.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                            msg.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                        }

                        HDLUDP.TimeBetwnNext(20);
                    }
                    alarmTargets.Add(msg);
                    #endregion
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        public void ModifyDryContactCMDFromDevice(byte SubNetID, byte DeviceID, int DeviceType, string strIP)
        {
            byte bExtraSize = 0;

            if (alarmTargets != null)
            {
                foreach (UVCMD.ControlTargets msg in alarmTargets)
                {
                    // Entries with type 0 or 0xFF are skipped and never sent.
                    if (msg.Type != 0 && msg.Type != 0xFF)
                    {
                        byte[] bData = new byte[7 + 2 + bExtraSize];
                        bData[0] = bDryId;
                        bData[1] = byte.Parse((msg.ID - 1).ToString());
                        bData[2] = msg.Type;
                        bData[3] = msg.SubnetID;
                        bData[4] = msg.DeviceID;
                        bData[5] = msg.Param1;
                        bData[6] = msg.Param2;
                        bData[7] = msg.Param3;
                        bData[8] = msg.Param4;

                        // The first failed send stops the loop, and the targets after it are not
                        // written.
                        if (!CsConst.mySends.AddBufToSndList(bData, 4970, SubNetID, DeviceID, false, true, true, true, strIP))
                            return;

                        HDLUDP.TimeBetwnNext(50);
                    }
                }
            }
        }

        #endregion

        #endregion
    }
}
