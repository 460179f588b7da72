/*
 * Registers, for each device family, the handlers FrmDownloadShow uses to find a loaded model and
 * read or write it, plus two helpers that pull extra request bytes out of
 * CsConst.MyUPload2DownLists. Each entry pairs a Find lambda with Read and Write lambdas. Find
 * turns a device type and DIndex into a model or null. Read and Write cast that model to its own
 * class and call its transfer methods with the name, type, page and the two numbers n1 and n2.
 * Some Find lambdas filter on device type before searching, while others match on DIndex alone.
 * Security, DMX and SixPortGateway need more than two numbers for some pages, so they take those
 * from the queued request through SecurityParams and QueuedRequestTail.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// The device families of FrmDownloadShow's read/write dispatch. Each entry finds the model in
    /// its CsConst list by DIndex and calls the model's own read and write methods. A family whose
    /// model is written later adds its entry here.
    /// </summary>
    public partial class FrmDownloadShow
    {
        /// <summary>
        /// AddFamilies is a partial method, so this body runs when the declaring part calls it. It
        /// appends to the list passed in rather than replacing it.
        /// </summary>
        static partial void AddFamilies(List<DeviceFamily> families)
        {
            // The cast in Read and Write must match the class stored in the list that Find
            // searched, or the cast throws InvalidCastException during dispatch. This Find checks
            // no device type, so any type whose DIndex matches a Vingcard gets that model, and
            // FirstOrDefault gives null when none matches.
            families.Add(new DeviceFamily
            {
                Name = "Vingcard",
                Find = (type, dindex) => CsConst.myVingcard.FirstOrDefault(p => p.DIndex == dindex),
                Read = (m, name, type, page, n1, n2) => ((Vingcard)m).DownloadInfosToDevice(name, type, page),
                Write = (m, name, type, page, n1, n2) => ((Vingcard)m).UploadInfosToDevice(name, type, page),
            });
            // MHIC models are kept in CsConst.myCardReader. As with Vingcard, only name, type and
            // page are passed on, so n1 and n2 are dropped.
            families.Add(new DeviceFamily
            {
                Name = "MHIC",
                Find = (type, dindex) => CsConst.myCardReader.FirstOrDefault(p => p.DIndex == dindex),
                Read = (m, name, type, page, n1, n2) => ((MHIC)m).DownLoadMHICInfoFrmDevice(name, type, page),
                Write = (m, name, type, page, n1, n2) => ((MHIC)m).UploadMHICInfosToDevice(name, type, page),
            });
            // Doorbell reads get n1 and n2, but writes pass only name, type and page.
            families.Add(new DeviceFamily
            {
                Name = "MHBRF",
                Find = (type, dindex) => CsConst.myDoorbells.FirstOrDefault(p => p.DIndex == dindex),
                Read = (m, name, type, page, n1, n2) => ((MHBRF)m).DownLoadMHBRFInfoFrmDevice(name, type, page, n1, n2),
                Write = (m, name, type, page, n1, n2) => ((MHBRF)m).UploadMHBRFInfosToDevice(name, type, page),
            });
            // HotelACPanel's methods take the type before the name, so both lambdas swap the order
            // in which they receive them. Only the read gets n1 and n2.
            families.Add(new DeviceFamily
            {
                Name = "HotelACPanel",
                Find = (type, dindex) => CsConst.myHotelACPanle.FirstOrDefault(p => p.DIndex == dindex),
                Read = (m, name, type, page, n1, n2) => ((HotelACPanel)m).DownLoadHotelInformationFrmDevice(type, name, page, n1, n2),
                Write = (m, name, type, page, n1, n2) => ((HotelACPanel)m).UploadHotelPanelInfosToDevice(type, name, page),
            });
            // Both lambdas return true whatever the security methods do. SecurityParams is looked
            // up on every call, so each transfer uses the latest queued request for that page and
            // DIndex. Its p[2] to p[4] are param3 to param5.
            families.Add(new DeviceFamily
            {
                Name = "Security",
                Find = (type, dindex) => CsConst.mySecurities.FirstOrDefault(p => p.DIndex == dindex),
                Read = (m, name, type, page, n1, n2) => { byte[] p = SecurityParams((Security)m, page); ((Security)m).DownLoadSecurityInfosToBuffer(name, type, page, n1, n2, p[2], p[3], p[4]); return true; },
                Write = (m, name, type, page, n1, n2) => { byte[] p = SecurityParams((Security)m, page); ((Security)m).UploadSecurityInfosToBuffer(name, type, page, n1, n2, p[2]); return true; },
            });
            // The last argument is always 0 and both lambdas return true, so this family never
            // reports a failed transfer to the dispatch.
            families.Add(new DeviceFamily
            {
                Name = "WirelessReceiver",
                Find = (type, dindex) => CsConst.myWirelessReceivers.FirstOrDefault(p => p.DIndex == dindex),
                Read = (m, name, type, page, n1, n2) => { ((WirelessReceiver)m).DownLoadWireLessReceiverInfosToBuffer(name, type, page, n1, n2, 0); return true; },
                Write = (m, name, type, page, n1, n2) => { ((WirelessReceiver)m).UploadWireLessReceiverInfosToBuffer(name, type, page, n1, n2, 0); return true; },
            });
            // Device types outside the hotel host list give null even when CsConst.myHostLists
            // holds a model with that DIndex, so only listed types reach the HotelModule casts.
            families.Add(new DeviceFamily
            {
                Name = "HotelModule",
                Find = (type, dindex) => HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(type) ? CsConst.myHostLists.FirstOrDefault(p => p.DIndex == dindex) : null,
                Read = (m, name, type, page, n1, n2) => { ((HotelModule)m).DownloadMHRCUInforsFrmDevice(name, type, page, n1, n2); return true; },
                Write = (m, name, type, page, n1, n2) => { ((HotelModule)m).UploadPanelInfosToDevice(name, type, page, n1, n2); return true; },
            });
            // FANController uses the same method names as Vingcard but its own list,
            // CsConst.myFans. The cast must follow the list, not the method names.
            families.Add(new DeviceFamily
            {
                Name = "FANController",
                Find = (type, dindex) => CsConst.myFans.FirstOrDefault(p => p.DIndex == dindex),
                Read = (m, name, type, page, n1, n2) => ((FANController)m).DownloadInfosToDevice(name, type, page),
                Write = (m, name, type, page, n1, n2) => ((FANController)m).UploadInfosToDevice(name, type, page),
            });
            families.Add(new DeviceFamily
            {
                Name = "MSPUBRF",
                Find = (type, dindex) => MSPUBRFDeviceTypeList.RENVETONormalWirelessSensorDeviceTypeList.Contains(type) ? CsConst.myWirelessSensors.FirstOrDefault(p => p.DIndex == dindex) : null,
                Read = (m, name, type, page, n1, n2) => ((MSPUBRF)m).DownLoadInformationFrmDevice(name, type, page),
                Write = (m, name, type, page, n1, n2) => ((MSPUBRF)m).UploadPanelInfosToDevice(name, type, page),
            });
            // Like MSPUBRF, this Find returns null without searching when the type is not a wind
            // and rain sensor type.
            families.Add(new DeviceFamily
            {
                Name = "MSW",
                Find = (type, dindex) => WindRainSensorDeviceTypeList.RENVETOWindRainSensorDeviceType.Contains(type) ? CsConst.myWindRainSensors.FirstOrDefault(p => p.DIndex == dindex) : null,
                Read = (m, name, type, page, n1, n2) => ((MSW)m).DownloadSensorInfosToDevice(name, type, page, n1, n2),
                Write = (m, name, type, page, n1, n2) => ((MSW)m).UploadSensorInfosToDevice(name, type, page, n1, n2),
            });
            // Here the type test is a call to RENVETOSysPF.IsMSOUTFormDeviceType rather than a
            // list lookup. A false result gives null without searching CsConst.myOutdoorSensors.
            families.Add(new DeviceFamily
            {
                Name = "MSOUT",
                Find = (type, dindex) => RENVETOSysPF.IsMSOUTFormDeviceType(type) ? CsConst.myOutdoorSensors.FirstOrDefault(p => p.DIndex == dindex) : null,
                Read = (m, name, type, page, n1, n2) => ((MSOUT)m).DownloadSensorInfosToDevice(name, type, page, n1, n2),
                Write = (m, name, type, page, n1, n2) => ((MSOUT)m).UploadSensorInfosToDevice(name, type, page, n1, n2),
            });
            // n1 and n2 are narrowed to byte with an explicit cast, which keeps only the low eight
            // bits in an unchecked context. For example, 300 arrives as 44.
            families.Add(new DeviceFamily
            {
                Name = "ThirdSensor",
                Find = (type, dindex) => ThirdSensorDeviceType.ThirdSensorDeviceTypeList.Contains(type) ? CsConst.myThirdSensors.FirstOrDefault(p => p.DIndex == dindex) : null,
                Read = (m, name, type, page, n1, n2) => ((ThirdSensor)m).DownloadSensorInfosToDevice(name, type, page, (byte)n1, (byte)n2),
                Write = (m, name, type, page, n1, n2) => ((ThirdSensor)m).UploadSensorInfosToDevice(name, type, page, (byte)n1, (byte)n2),
            });
            // SH5106BG's write takes the page before the type, while its read takes type then
            // page.
            families.Add(new DeviceFamily
            {
                Name = "SH5106BG",
                Find = (type, dindex) => SH5106BGDeviceType.AllSH5106BGDeviceType.Contains(type) ? CsConst.mySH5106BGs.FirstOrDefault(p => p.DIndex == dindex) : null,
                Read = (m, name, type, page, n1, n2) => ((SH5106BG)m).DownloadDeviceToBuf(name, type, page, n1, n2),
                Write = (m, name, type, page, n1, n2) => ((SH5106BG)m).UploadDeviceInfosToDevice(name, page, type, n1, n2),
            });
            // CsConst.myTempSensors is keyed by DIndex. The ContainsKey guard turns a missing key
            // into null instead of a KeyNotFoundException, and no device type is checked.
            families.Add(new DeviceFamily
            {
                Name = "TempSensor",
                Find = (type, dindex) => CsConst.myTempSensors.ContainsKey(dindex) ? CsConst.myTempSensors[dindex] : null,
                Read = (m, name, type, page, n1, n2) => ((TempSensor)m).DownloadTempSensorInfoFrmDevice(name, type, page),
                Write = (m, name, type, page, n1, n2) => ((TempSensor)m).UploadTempSensorInfoToDevice(name, type, page),
            });
            // Read and write get the whole tail after the DIndex. A queued request of 11 bytes
            // gives a 4-byte tail, and one of exactly 7 bytes gives an empty tail.
            families.Add(new DeviceFamily
            {
                Name = "DMX",
                Find = (type, dindex) => DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(type) ? CsConst.myDmxs.FirstOrDefault(p => p.DIndex == dindex) : null,
                Read = (m, name, type, page, n1, n2) => ((DMX)m).DownLoadDMXInfoFrmDevice(name, type, page, QueuedRequestTail(type, page, ((DMX)m).DIndex)),
                Write = (m, name, type, page, n1, n2) => ((DMX)m).UploadDMXInfosToDevice(name, type, page, QueuedRequestTail(type, page, ((DMX)m).DIndex)),
            });
            // For MS04GenerationOneD models, only page 5 goes through the MS04 methods. Every
            // other page goes to the generation-one methods, and the lambda then returns true.
            families.Add(new DeviceFamily
            {
                Name = "MS04",
                Find = (type, dindex) => MS04DeviceTypeList.HDLMS04DeviceTypeList.Contains(type) ? CsConst.myDrys.FirstOrDefault(p => p.DIndex == dindex) : null,
                // MS04GenerationOneD hands its base 0, 0; the analog curve (page 5) needs its numbers.
                Read = (m, name, type, page, n1, n2) => { if (!(m is MS04GenerationOneD) || page == 5) return ((MS04)m).DownLoadInformationFrmDevice(name, type, page, n1, n2); ((MS04GenerationOneD)m).DownLoadMS04GenerationOneD(name, type, page, n1, n2); return true; },
                Write = (m, name, type, page, n1, n2) => { if (!(m is MS04GenerationOneD) || page == 5) return ((MS04)m).UploadMS04ToDevice(name, type, page, n1, n2); ((MS04GenerationOneD)m).UploadMS04GenerationOneD(name, type, page, n1, n2); return true; },
            });
            families.Add(new DeviceFamily
            {
                Name = "Curtain",
                Find = (type, dindex) => CurtainDeviceType.RENVETOCurtainModuleDeviceType.Contains(type) ? RENVETOSysPF.KeptDeviceModel<Curtain>(dindex) : null,
                Read = (m, name, type, page, n1, n2) => ((Curtain)m).DownloadCurtainInfosFrmDevice(name, type, page),
                Write = (m, name, type, page, n1, n2) => ((Curtain)m).UploadCurtainInfosToDevice(name, type, page),
            });
            // Only n1 reaches the relay electricity methods; n2 is dropped.
            families.Add(new DeviceFamily
            {
                Name = "RelayElectricity",
                Find = (type, dindex) => RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(type) ? CsConst.myRelays.FirstOrDefault(p => p.DIndex == dindex) : null,
                Read = (m, name, type, page, n1, n2) => ((Relay)m).DownLoadRelayElectricityFrmDevice(name, type, page, n1),
                Write = (m, name, type, page, n1, n2) => ((Relay)m).UploadRelayElectricityToDevice(name, type, page, n1),
            });
            // Find matches on DIndex alone through FindDeviceModel. The read passes the page
            // before the type, while the write passes type then page.
            families.Add(new DeviceFamily
            {
                Name = "AdvanceGateway",
                Find = (type, dindex) => RENVETOSysPF.FindDeviceModel<AdvanceGateway>(dindex),
                Read = (m, name, type, page, n1, n2) => ((AdvanceGateway)m).DownloadZaudioFrmDeviceToBuf(name, page, type),
                Write = (m, name, type, page, n1, n2) => ((AdvanceGateway)m).UploadInfosToDevice(name, type, page),
            });
            families.Add(new DeviceFamily
            {
                Name = "SixPortGateway",
                Find = (type, dindex) => RENVETOSysPF.FindDeviceModel<SixPortGateway>(dindex),
                // frmSixPortGateway queues the two filters and the port after the DIndex (bytes 7..9).
                Read = (m, name, type, page, n1, n2) =>
                {
                    // For a tail of three bytes, the two filters followed by the port, tail[2] is
                    // the port. A tail of two bytes or fewer hands 0 instead.
                    byte[] tail = QueuedRequestTail(type, page, ((SixPortGateway)m).DIndex);
                    ((SixPortGateway)m).DownLoadSixPortGatewayInfosToBuffer(name, type, page, n1, n2, tail.Length > 2 ? tail[2] : 0);
                    return true;
                },
                Write = (m, name, type, page, n1, n2) => ((SixPortGateway)m).UploadSixPortGatewayInfosToDevice(name, type, page),
            });
            // EnergyModule, and RENVETO_Modbus below, take the type before the name in both
            // directions.
            families.Add(new DeviceFamily
            {
                Name = "EnergyModule",
                Find = (type, dindex) => RENVETOSysPF.FindDeviceModel<EnergyModule>(dindex),
                Read = (m, name, type, page, n1, n2) => ((EnergyModule)m).DownloadConfig(type, name, page),
                Write = (m, name, type, page, n1, n2) => ((EnergyModule)m).UploadConfig(type, name, page),
            });
            families.Add(new DeviceFamily
            {
                Name = "RENVETO_Modbus",
                Find = (type, dindex) => RENVETOSysPF.FindDeviceModel<RENVETO_Modbus>(dindex),
                Read = (m, name, type, page, n1, n2) => ((RENVETO_Modbus)m).DownloadConfig(type, name, page),
                Write = (m, name, type, page, n1, n2) => ((RENVETO_Modbus)m).UploadConfig(type, name, page),
            });
            // IRACC reads get n1, but writes get neither number.
            families.Add(new DeviceFamily
            {
                Name = "IRACC",
                Find = (type, dindex) => RENVETOSysPF.FindDeviceModel<IRACC>(dindex),
                Read = (m, name, type, page, n1, n2) => ((IRACC)m).DownloadIRACCInfoFrmDevice(name, type, page, n1),
                Write = (m, name, type, page, n1, n2) => ((IRACC)m).UploadIRACCInfoToDevice(name, type, page),
            });
            families.Add(new DeviceFamily
            {
                Name = "NewBusRCU",
                Find = (type, dindex) => RENVETOSysPF.FindDeviceModel<NewBusRCU>(dindex),
                // FrmNewBusRCU queues the group and part after the DIndex.
                Read = (m, name, type, page, n1, n2) => { ((NewBusRCU)m).DownloadMHRCUInforsFrmDevice(name, type, page, n1, n2); return true; },
                Write = (m, name, type, page, n1, n2) => { ((NewBusRCU)m).UploadPanelInfosToDevice(name, type, page, n1, n2); return true; },
            });
        }

        /// <summary>
        /// param1..param6 of the security module's queued request (FrmSecurity sends them after
        /// the DIndex, bytes 7..12); the dispatch hands on only the first two, the pages of
        /// vacation commands, zone parameters and advanced settings need the others too.
        /// </summary>
        static byte[] SecurityParams(Security oSecurity, int intPage)
        {
            // Six zero bytes come back when nothing matches, so callers can still index p[2] to
            // p[4] and read 0.
            byte[] result = new byte[6];
            // LastOrDefault picks the most recently added match. Only the page in byte 4 and the
            // DIndex in bytes 5 and 6 (high byte first, so 1 and 4 give 260) are compared, not the
            // device type. Null entries and heads shorter than seven bytes are passed over.
            byte[] head = (CsConst.MyUPload2DownLists ?? new List<byte[]>()).LastOrDefault(h => h != null && h.Length >= 7
                && h[4] == intPage && h[5] * 256 + h[6] == oSecurity.DIndex);
            if (head != null)
                Array.Copy(head, 7, result, 0, Math.Min(6, head.Length - 7));
            return result;
        }

        /// <summary>
        /// The bytes after the DIndex of the queued request for this device and page (frmDMX's
        /// scene page carries its zone and a scene range of up to four bytes there, more than the
        /// two numbers a family is handed); empty when there is none.
        /// </summary>
        private static byte[] QueuedRequestTail(int type, int page, int dindex)
        {
            // FirstOrDefault picks the earliest match on type (bytes 2 and 3), page (byte 4) and
            // DIndex (bytes 5 and 6). A null MyUPload2DownLists is searched as an empty list and
            // gives no match.
            byte[] head = (CsConst.MyUPload2DownLists ?? new List<byte[]>()).FirstOrDefault(h => h != null && h.Length >= 7
                && h[2] * 256 + h[3] == type && h[4] == page && h[5] * 256 + h[6] == dindex);
            // Skip(7) returns every byte after byte 6, whatever the head's length.
            return head == null ? new byte[0] : head.Skip(7).ToArray();
        }
    }
}
