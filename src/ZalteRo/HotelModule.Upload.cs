/*
 * Writes a hotel room host's stored settings back to the device, one settings page per call or all
 * pages when the page number is 0. The address parsed from the device name is stored in bSubNetId
 * and bDeviceId before anything is sent, because every later frame is addressed with those two
 * fields, whether it goes through a HotelModule Modify helper or straight to
 * CsConst.mySends.AddBufToSndList. Pages run in a fixed order, and each successful frame is
 * followed by a pause through HDLUDP.TimeBetwnNext. The static CsConst check flags and parameters
 * are set before several frames and cleared after them. CsConst.calculationWorker receives the
 * progress figures along the way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.Util;
using Newtonsoft.Json;
using NPOI.DDF;
using Newtonsoft.Json.Converters;

namespace ZalteRo
{
    public partial class HotelModule : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Pushes the stored settings for one page to the device, or every page when intActivePage
        /// is 0. Each step sends in order and the method returns at the first send that fails.
        /// Nothing already written is undone, and later pages are not sent. Progress climbs from 1
        /// to 100 only when the whole run finishes.
        /// </summary>
        public void UploadPanelInfosToDevice(string strDevName, int deviceType, int intActivePage, int num1, int num2)
        {
            string strSceneTemp = strDevName;
            // strDevName is expected as "subnet-device\name" or "subnet-device". The part before
            // the backslash gives the two address bytes. A missing address part throws
            // IndexOutOfRangeException, and a number above 255 makes byte.Parse throw.
            string strComboboxtext = strDevName.IndexOf('\\') >= 0 ? strDevName.Split('\\')[1].Trim() : "";
            // After this line strDevName holds only the address part. For example, "1-20\Lobby"
            // leaves "1-20", and the name after the backslash is no longer part of it.
            strDevName = strDevName.Split('\\')[0].Trim();
            // Splitting "1-20" on '-' gives subnet 1 and device 20. The values are stored on the
            // instance, not in locals, because SendToRoomHost and the other helpers read
            // host.bSubNetId and host.bDeviceId from this same object.
            this.bSubNetId = byte.Parse(strDevName.Split('-')[0].ToString());
            // Text after a second '-' is ignored, so "1-20-3" still gives device 20.
            this.bDeviceId = byte.Parse(strDevName.Split('-')[1].ToString());

            // Channel tables are fixed at 48 entries. ChnList must not exceed 48 channels, or the
            // assignments throw, and unused slots are sent as zero.
            int intPageSize = 48;
            // bytSend is shared by most direct frames. Each use allocates a fresh array of the
            // size that frame needs, except the panel-target loop, which keeps one buffer across
            // its 16 passes.
            byte[] bytSend = null;

            // Every progress report is guarded the same way. Nothing is reported when no worker is
            // set or the worker is not running, and the sends themselves never depend on the
            // worker.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(1);

            // Pages 0 to 3 all start by writing room configuration item 2. If that write fails,
            // nothing else is sent.
            switch (intActivePage)
            {
                // Pages 4 and above skip this write. A page number outside 0 to 12 sends nothing
                // at all and reports only progress 1, 60 and 100, though the address fields have
                // still been set.
                case 0:
                case 1:
                case 2:
                case 3:
                    if (!ModifyRoomConfigInformation(2)) return;
                    break;

            }

            // Page 1 covers general room configuration items 4 and 5 and the per-channel tables:
            // brightness limits, load type, the two delays and the channel remarks.
            if (intActivePage == 0 || intActivePage == 1)
            {
                #region //General Setting
                // Only configuration items 4 and 5 are written here, but progress still steps from
                // 2 to 6 across all five passes.
                for (byte num = 1; num <= 5; num++)
                {
                    switch (num)
                    {
                        case 4:
                        case 5:// 回路通断方式(取反)
                            // A failed write ends the whole upload here, so item 5 is not tried
                            // when item 4 fails.
                            if (!ModifyRoomConfigInformation(num)) return;
                            break;
                    }
                    // Progress is 1 + num, which gives 2, 3, 4, 5 and 6.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress((1 + num));
                }
                #endregion


                #region 回路亮度
                // The six tables are indexed by position in ChnList, not by channel ID. The order
                // of the sent tables therefore follows the list order, whatever the ID values are.
                byte[] ArayChnMinValue = new byte[intPageSize];
                byte[] ArayChnMaxVaue = new byte[intPageSize];
                byte[] ArayChnMaxLevel = new byte[intPageSize];
                byte[] ArayChnLoadType = new byte[intPageSize];
                byte[] ArayChnPowerOnDelay = new byte[intPageSize];
                byte[] ArayChnPowerProtectDelay = new byte[intPageSize];
                // An empty ChnList still sends the four brightness tables and two delay tables,
                // all filled with zeros.
                for (int i = 0; i < ChnList.Count; i++)
                {
                    Channel ch = ChnList[i];
                    // In the default unchecked context each cast to byte keeps only the low eight
                    // bits. A value of 256 or more wraps instead of failing, so 300 becomes 44.
                    ArayChnLoadType[i] = (byte)ch.LoadType;
                    ArayChnMinValue[i] = (byte)ch.MinValue;
                    ArayChnMaxVaue[i] = (byte)ch.MaxValue;
                    ArayChnMaxLevel[i] = (byte)ch.MaxLevel;
                    ArayChnPowerOnDelay[i] = (byte)ch.PowerOnDelay;

                    // ProtectDealy is assigned without a cast, so it already has a type that fits
                    // the byte table.
                    ArayChnPowerProtectDelay[i] = ch.ProtectDealy;

                    // Remarks are sent on a restore or when flagged as edited. The flag is cleared
                    // only after success.
                    if (CsConst.isRestore || ch.isSaveRemark)
                    {
                        // Channel remarks use configuration group 2 and the channel ID. Fan and AC
                        // remarks further on use the list position instead.
                        if (!ModifyConfigRemarkInformation(2, (byte)ch.ID, ch.Remark)) return;
                        // The flag is cleared only after the remark write succeeds. On a failure
                        // the method returns first, so the flag stays set for the next upload.
                        ch.isSaveRemark = false;
                    }
                }

                // Num 0 matches no case, so four tables are sent: minimum, maximum, max level and
                // load type, in that order. A failure after the minimum table leaves the device
                // holding new minimums and its old remaining values.
                for (byte num = 0; num < 5; num++)
                {
                    switch (num)
                    {
                        case 1:// 回路最小亮度
                            if (!ModifyChannelsInformation(num, ArayChnMinValue)) return;
                            break;

                        case 2:// 回路最大亮度
                            if (!ModifyChannelsInformation(num, ArayChnMaxVaue)) return;
                            break;

                        case 3:// 回路最大级别
                            if (!ModifyChannelsInformation(num, ArayChnMaxLevel)) return;
                            break;

                        case 4:// 负载类型
                            if (!ModifyChannelsInformation(num, ArayChnLoadType)) return;
                            break;
                    }
                }
                // Progress 7 comes only after all four tables are written.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(7);
                #endregion

                #region 延时
                // The two delay tables use a separate helper. Selector 1 sends the power-on delays
                // and selector 2 the protect-mode delays, and each table is a full 48 bytes.
                for (byte num = 1; num <= 2; num++)
                {
                    switch (num)
                    {
                        case 1://上电延时
                            if (!ModifyChannelsDelayTimeInformation(num, ArayChnPowerOnDelay)) return;
                            break;

                        case 2://保护模式下电延时
                            if (!ModifyChannelsDelayTimeInformation(num, ArayChnPowerProtectDelay)) return;
                            break;
                    }
                }
                // Progress 8 ends page 1. On a page-0 run the next figure is 18, reported after
                // the AC page.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(8);
                #endregion
            }

            // Page 2 covers curtains, fans and configuration item 5. The curtain and fan parts are
            // each skipped when their list is null, but item 5 is always written.
            if (intActivePage == 0 || intActivePage == 2)
            {
                #region 窗帘
                // Curtain delays and remarks are skipped entirely when no curtain list exists.
                if (ExistedCurtains != null)
                {
                    // ModifyCurtainDelay sends one 13-byte frame per curtain and stops at the
                    // first failure. The curtain remarks below are therefore sent only after every
                    // curtain delay has been written.
                    if (!ModifyCurtainDelay()) return;

                    // Remarks are sent in list order, and each one uses the curtain's own ID with
                    // configuration group 4.
                    foreach (Curtain curtain in ExistedCurtains)
                    {
                        if (CsConst.isRestore || curtain.isSaveRemark)
                        {
                            if (!ModifyConfigRemarkInformation(4, (byte)curtain.ID, curtain.Remark)) return;
                            curtain.isSaveRemark = false;
                        }
                    }
                   
                }

                #endregion

                #region 风机
                // Fan delays and fan remarks are skipped together when FanList is null.
                if (FanList != null)
                {
                    // ModifyFanWindDelay writes all four fans in one 8-byte frame, placed by fan
                    // ID. A fan with ID 4 or more, or one with no delay bytes, leaves its two
                    // bytes as zero. Fan ID 2, for example, fills bytes 4 and 5.
                    if (!ModifyFanWindDelay()) return;

                    // bytcount starts at 1 and advances for every fan, including fans whose remark
                    // is not sent, so each index stays tied to the fan's place in the list.
                    byte bytcount = 1;
                    foreach (Fan fan in FanList)
                    {
                        if (CsConst.isRestore || fan.isSaveRemark)
                        {
                            // Fan remarks use the 1-based position in FanList as the index, not a
                            // fan ID.
                            if (!ModifyConfigRemarkInformation(5, bytcount, fan.Remark)) return;
                            // As with channels and curtains, the remark flag is cleared only after
                            // a successful write.
                            fan.isSaveRemark = false;
                        }
                        bytcount += 1;
                    }
                }

                #endregion

                #region(四合一/六合一Setting)
                // Room configuration item 5 is written again on the curtain and fan page. Page 0
                // therefore writes it twice.
                if (!ModifyRoomConfigInformation(5)) return; //Controls Protect Dealy 
                #endregion
            }

            // Page 3 writes the AC delays, AC panel lists, AC remarks and AC types. AcLists must
            // not be null here, because the loop enumerates it directly.
            if (intActivePage == 0 || intActivePage == 3)
            {
                #region 空调
                if (!ModifyAirConditionerDelay()) return;
                // The panel lists are sent only after the AC delays succeed. No remark or type
                // goes out unless both writes have succeeded.
                if (!ModifyAirConditionerPanelLists()) return;

                // count starts at 1 and rises for each AC whether or not its remark is sent. Being
                // a byte, it wraps after 255 entries.
                byte count = 1;
                foreach (AC ac in AcLists)  //Air Conditioner
                {
                    if (CsConst.isRestore || ac.isSaveRemark)
                    {
                        // Air-conditioner remarks also use the 1-based list position as the index.
                        if (!ModifyConfigRemarkInformation(3, count, ac.Remark)) return;
                        ac.isSaveRemark = false;
                    }
                    // AC types are written only for device types in the logic list, the same list
                    // that gates pages 11 and 12. For other types isSaveACType stays set.
                    if ((CsConst.isRestore || ac.isSaveACType) && HotelHostDeviceTypeList.HotelHostHasLogicDeviceTypeList.Contains(deviceType))
                    {
                        // ModifyACType sends the AC ID, type and control count as three bytes. A
                        // failure returns before the flag is cleared.
                        if (!ModifyACType(ac)) return;
                        ac.isSaveACType = false;
                    }
                    count += 1;
                }

                // On a page-0 run the figure drops back to 11 when the button page starts. That
                // page reports 11, 12, 14, 15 and 19, and then 20 to 29 across the keys.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(18);

                #endregion
            }

            // Page 4 sends the per-key tables for the dry-contact keys. It then sends each key's
            // remark and delays and, on a restore, each key's targets.
            if (intActivePage == 0 || intActivePage == 4)
            {
                #region 按钮

                // Device types without dry contacts skip the whole button page. They also skip the
                // low dimmer level on the alarm page.
                if (!HotelHostDeviceTypeList.HotelHostWithoutDryDeviceTypeList.Contains(deviceType))
                {
                    // The per-key tables follow MSKeys order. The remark, delay and target frames
                    // further down address a key by its ID - 1 instead.
                    byte[] arayBytEnbale = new byte[MSKeys.Count];
                    byte[] arayBytIsDimmer = new byte[MSKeys.Count];
                    byte[] arayMode = new byte[MSKeys.Count];
                    byte[] arayBytSaveDimmer = new byte[MSKeys.Count];
                    byte[] arayBytReflag = new byte[MSKeys.Count];
                    byte[] arayBytInputOrOutputType = new byte[MSKeys.Count];
                    byte[] arayBytInputOrOutputLevel = new byte[MSKeys.Count];
                    byte[] arayBytMaxOutputLevel = new byte[MSKeys.Count];
                    // The bytes are copied field by field from each key, so changes made to MSKeys
                    // after this loop are not sent in the tables.
                    for (int a = 0; a < MSKeys.Count; a++)
                    {
                        arayBytEnbale[a] = MSKeys[a].bytEnable;
                        arayMode[a] = MSKeys[a].Mode;
                        arayBytIsDimmer[a] = MSKeys[a].IsDimmer;
                        arayBytSaveDimmer[a] = MSKeys[a].SaveDimmer;
                        arayBytReflag[a] = MSKeys[a].bytReflag;
                        arayBytInputOrOutputType[a] = MSKeys[a].InputOrOutputType;
                        arayBytInputOrOutputLevel[a] = MSKeys[a].InputOrOutputLevel;
                        arayBytMaxOutputLevel[a] = MSKeys[a].MaxOutputLevel;
                    }


                    // Devices with 120 dry channels take each per-key table in two frames. The
                    // first frame holds keys 0..59 as 60 bare bytes. The second is 61 bytes: a
                    // leading 241, then keys 60..119. MSKeys must then hold at least 120 entries,
                    // or Array.Copy throws. Key index 60, for example, lands in byte 1 of the
                    // second frame.
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(deviceType))
                    {
                        bytSend = new byte[60];
                        Array.Copy(arayBytEnbale, 0, bytSend, 0, 60);
                        // bytParam1 carries the first payload byte of the frame being sent.
                        // IsCheckParam1 is cleared after every send, on success and on failure, so
                        // the next frame does not inherit this frame's check state.
                        CsConst.bytParam1 = bytSend[0];

                        // These direct sends take the wireless flag from the deviceType argument.
                        // The helper-based writes earlier in the method take it from the
                        // intDeviceType field.
                        if (CsConst.mySends.AddBufToSndList(bytSend, 298, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                            HDLUDP.TimeBetwnNext(20);
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return;
                        }
                        CsConst.IsCheckParam1 = false;

                        // First half of the mode table, keys 0..59, sent right after the enable
                        // half.
                        bytSend = new byte[60];
                        Array.Copy(arayMode, 0, bytSend, 0, 60);
                        CsConst.bytParam1 = bytSend[0];

                        if (CsConst.mySends.AddBufToSndList(bytSend, 53767, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                            HDLUDP.TimeBetwnNext(20);
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return;
                        }
                        CsConst.IsCheckParam1 = false;

                        // First half of the reflag table, keys 0..59.
                        bytSend = new byte[60];
                        Array.Copy(arayBytReflag, 0, bytSend, 0, 60);
                        CsConst.bytParam1 = bytSend[0];

                        if (CsConst.mySends.AddBufToSndList(bytSend, 346, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                            HDLUDP.TimeBetwnNext(20);
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return;
                        }
                        CsConst.IsCheckParam1 = false;

                        // First half of the input/output type table. This frame and the level and
                        // max level frames pause 50 ms after success instead of 20.
                        bytSend = new byte[60];
                        Array.Copy(arayBytInputOrOutputType, 0, bytSend, 0, 60);
                        CsConst.bytParam1 = bytSend[0];

                        if (CsConst.mySends.AddBufToSndList(bytSend, 4984, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return;
                        }
                        CsConst.IsCheckParam1 = false;

                        // Unlike the frames around it, this first-half level frame sets no
                        // bytParam1 of its own. It goes out with whatever value the type frame
                        // just before it left there.
                        bytSend = new byte[60];
                        // First half of the input/output level table, keys 0..59.
                        Array.Copy(arayBytInputOrOutputLevel, 0, bytSend, 0, 60);
                        if (CsConst.mySends.AddBufToSndList(bytSend, 4988, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return;
                        }
                        CsConst.IsCheckParam1 = false;

                        // Only device types in the brightness-range list carry a max output level
                        // table. Other types send five first halves before the second half of the
                        // enable table.
                        if (HotelHostDeviceTypeList.HotelHostDryOutBrightnessWithRange.Contains(deviceType))
                        {
                            bytSend = new byte[60];
                            Array.Copy(arayBytMaxOutputLevel, 0, bytSend, 0, 60);
                            CsConst.bytParam1 = bytSend[0];

                            if (CsConst.mySends.AddBufToSndList(bytSend, 4992, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                            {
                                CsConst.IsCheckParam1 = false;
                                return;
                            }
                            CsConst.IsCheckParam1 = false;
                        }

                        // This is the second half of the enable table, keys 60..119, behind the
                        // 241 marker. The second halves of mode, reflag, input/output type, level
                        // and max level follow further down, after the first halves of all six.
                        bytSend = new byte[61];
                        bytSend[0] = 241;
                        Array.Copy(arayBytEnbale, 60, bytSend, 1, 60);
                        CsConst.bytParam1 = bytSend[0];

                        // The enable table's second half goes out before progress 11. The other
                        // tables' second halves each wait for their own place after the progress
                        // reports below.
                        if (CsConst.mySends.AddBufToSndList(bytSend, 298, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                            HDLUDP.TimeBetwnNext(20);
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return;
                        }
                        CsConst.IsCheckParam1 = false;
                    }
                    else
                    {
                        // With fewer dry channels, each table goes out as one frame sized to
                        // MSKeys.Count, with no 241 prefix.
                        if (CsConst.mySends.AddBufToSndList(arayBytEnbale, 298, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                            HDLUDP.TimeBetwnNext(20);
                        else
                            return;
                    }

                    // In both branches progress 11 follows the enable table. In the 120-channel
                    // branch, the first halves of the other tables have already gone out by this
                    // point.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(11);

                    // Second half of the mode table: keys 60..119 behind the 241 marker, sent with
                    // the same opcode as the first half.
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(deviceType))
                    {
                        bytSend = new byte[61];
                        bytSend[0] = 241;
                        Array.Copy(arayMode, 60, bytSend, 1, 60);
                        CsConst.bytParam1 = bytSend[0];

                        if (CsConst.mySends.AddBufToSndList(bytSend, 53767, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                            HDLUDP.TimeBetwnNext(20);
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return;
                        }
                        CsConst.IsCheckParam1 = false;
                    }
                    else
                    {
                        // With fewer channels the mode table is sent whole here, at the same step
                        // the 120-channel second half takes.
                        if (CsConst.mySends.AddBufToSndList(arayMode, 53767, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                            HDLUDP.TimeBetwnNext(20);
                        else
                            return;
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(12);

                    // The dimmer-save flags are written by SaveButtonDimFlagToDeviceFrmBuf rather
                    // than through the saveDimmer array built above.
                    if (SaveButtonDimFlagToDeviceFrmBuf(this.bSubNetId, this.bDeviceId, deviceType))
                        HDLUDP.TimeBetwnNext(20);
                    else
                        return;

                    // The dimmer flags go out between the mode and reflag tables in both branches.
                    // A failed write stops the upload before reflag.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(14);

                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(deviceType))
                    {
                        bytSend = new byte[61];
                        bytSend[0] = 241;
                        Array.Copy(arayBytReflag, 60, bytSend, 1, 60);
                        CsConst.bytParam1 = bytSend[0];

                        if (CsConst.mySends.AddBufToSndList(bytSend, 346, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                            HDLUDP.TimeBetwnNext(20);
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return;
                        }
                        CsConst.IsCheckParam1 = false;
                    }
                    else
                    {
                        // The single-frame reflag table is sized to MSKeys.Count like the other
                        // single frames.
                        if (CsConst.mySends.AddBufToSndList(arayBytReflag, 346, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                            HDLUDP.TimeBetwnNext(20);
                        else
                            return;
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(15);
                    // The second halves of type, level and, where supported, max level follow the
                    // reflag table. Each must succeed before the next is sent.
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(deviceType))
                    {
                        bytSend = new byte[61];
                        bytSend[0] = 241;
                        Array.Copy(arayBytInputOrOutputType, 60, bytSend, 1, 60);
                        CsConst.bytParam1 = bytSend[0];

                        if (CsConst.mySends.AddBufToSndList(bytSend, 4984, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return;
                        }
                        CsConst.IsCheckParam1 = false;

                        bytSend = new byte[61];
                        bytSend[0] = 241;
                        Array.Copy(arayBytInputOrOutputLevel, 60, bytSend, 1, 60);
                        CsConst.bytParam1 = bytSend[0];

                        if (CsConst.mySends.AddBufToSndList(bytSend, 4988, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return;
                        }
                        CsConst.IsCheckParam1 = false;

                        if (HotelHostDeviceTypeList.HotelHostDryOutBrightnessWithRange.Contains(deviceType))
                        {
                            bytSend = new byte[61];
                            bytSend[0] = 241;
                            Array.Copy(arayBytMaxOutputLevel, 60, bytSend, 1, 60);
                            CsConst.bytParam1 = bytSend[0];

                            if (CsConst.mySends.AddBufToSndList(bytSend, 4992, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                            {
                                CsConst.IsCheckParam1 = false;
                                return;
                            }
                            CsConst.IsCheckParam1 = false;
                        }
                    }
                    else
                    {
                        // Single-frame type, level and max level tables, each sized to
                        // MSKeys.Count and paced 50 ms apart.
                        if (CsConst.mySends.AddBufToSndList(arayBytInputOrOutputType, 4984, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else
                            return;

                        if (CsConst.mySends.AddBufToSndList(arayBytInputOrOutputLevel, 4988, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else
                            return;

                        if (HotelHostDeviceTypeList.HotelHostDryOutBrightnessWithRange.Contains(deviceType))
                        {
                            if (CsConst.mySends.AddBufToSndList(arayBytMaxOutputLevel, 4992, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                                return;
                        }
                    }

                    // Progress 19 marks the end of the tables. The per-key loop then reports from
                    // 20 up to just under 30.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(19);

                    // count is 0-based and is used only for the progress figure.
                    byte count = 0;
                    // Keys are handled in list order: remark, then the two delays for modes 0x00
                    // and 0x09, then targets on a restore. A failure at any key stops the upload,
                    // and later keys are left unsent.
                    foreach (MS04Key KeyRemarkAndCMDToDevice in MSKeys)
                    {
                        #region 按键的备注
                        // bytSend is reset for each key, so a key with no pending remark does not
                        // carry the previous key's frame.
                        bytSend = null;
                        if (CsConst.isRestore || KeyRemarkAndCMDToDevice.isSaveRemark)
                        {
                            bytSend = new byte[22];
                            // Key IDs are 1-based while the device index is 0-based. A key with ID
                            // 0 makes Convert.ToByte(-1) throw OverflowException.
                            bytSend[0] = Convert.ToByte((KeyRemarkAndCMDToDevice.ID - 1));
                            // The 22-byte remark frame is the key index, sub-command 0x01, then 20
                            // remark bytes starting at offset 2.
                            bytSend[1] = 0x01;

                            // A null remark leaves 20 zero bytes. A non-null remark is replaced by
                            // the StringToByte result, and the copy helper writes it from offset 2
                            // of the 22-byte frame.
                            byte[] bytRemark = new byte[20];
                            if (KeyRemarkAndCMDToDevice.Remark != null)
                            {
                                bytRemark = HDLUDP.StringToByte(KeyRemarkAndCMDToDevice.Remark);
                            }

                            RENVETOSysPF.CopyRemarkBufferToSendBuffer(bytRemark, bytSend, 0x02);

                            // The remark frame checks two parameters: the key index and the
                            // sub-command 0x01.
                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = bytSend[0];
                            CsConst.bytParam2 = bytSend[1];

                            if (CsConst.mySends.AddBufToSndList(bytSend, 53792, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                            {
                                // The flag is cleared only after a successful send, so a failed
                                // key keeps its pending remark for the next upload.
                                KeyRemarkAndCMDToDevice.isSaveRemark = false;
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return;
                            }
                            CsConst.IsCheckParam2 = false;
                        }
                        #endregion

                        #region 按键的长按延时
                        // Only keys in mode 0x00 or 0x09 get the two on/off delays and the
                        // off-target commands.
                        if (new byte[] { 0x00, 0x09 }.Contains(KeyRemarkAndCMDToDevice.Mode))
                        {
                            // i is the delay selector sent in byte 1: 0 carries ONOFFDelay[0] and
                            // 1 carries ONOFFDelay[1]. For these modes ONOFFDelay must hold at
                            // least two entries.
                            for (byte i = 0; i < 2; i++)
                            {
                                bytSend = new byte[4];
                                bytSend[0] = Convert.ToByte(KeyRemarkAndCMDToDevice.ID - 1);
                                bytSend[1] = i;
                                // Each delay is sent high byte first. For example, 300 becomes 1
                                // and 44. A value above 65535 makes byte.Parse throw.
                                bytSend[2] = byte.Parse((KeyRemarkAndCMDToDevice.ONOFFDelay[i] / 256).ToString());
                                bytSend[3] = byte.Parse((KeyRemarkAndCMDToDevice.ONOFFDelay[i] % 256).ToString());


                                // Delay frames set no check parameters and pause 50 ms after each
                                // success.
                                if (CsConst.mySends.AddBufToSndList(bytSend, 53772, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                                    HDLUDP.TimeBetwnNext(50);
                                else
                                    return;
                            }
                            // Off targets (group 0x00) are written only during a restore, and only
                            // for keys in modes 0x00 or 0x09.
                            if (CsConst.isRestore)
                            {
                                if (KeyRemarkAndCMDToDevice.KeyOffTargets != null)
                                {
                                    // Group byte 0x00 selects the off targets, and the key index
                                    // is ID - 1, as in the remark and delay frames.
                                    if (!ModifyDryCommandsGroupFrmDeviceToBuf(this.bSubNetId, this.bDeviceId, deviceType, (byte)(KeyRemarkAndCMDToDevice.ID - 1), 0x00)) return;
                                }
                            }

                        }
                        #endregion

                        #region 按键的控制项目
                        // On targets (group 0x01) are written only during a restore, and for every
                        // key whatever its mode.
                        if (CsConst.isRestore)
                        {
                            if (KeyRemarkAndCMDToDevice.KeyTargets != null)
                            {
                                if (KeyRemarkAndCMDToDevice.KeyTargets != null)
                                {
                                    // Group byte 0x01 writes the on targets. Only a non-null
                                    // KeyTargets is checked before the helper runs.
                                    if (!ModifyDryCommandsGroupFrmDeviceToBuf(this.bSubNetId, this.bDeviceId, deviceType, (byte)(KeyRemarkAndCMDToDevice.ID - 1), 0x01)) return;
                                }
                            }
                        }
                        #endregion

                        // With 60 keys, the key at count 30 reports 20 + 300 / 60 = 25. Integer
                        // division keeps the figure below 30.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress((20) + (count * 10 / MSKeys.Count));
                        count++;
                    }
                }

                #endregion
            }

            // Page 5 writes the scenes through ModifySceneCommands and ModifySceneRemark, both of
            // which accept only scene numbers below 50.
            if (intActivePage == 0 || intActivePage == 5)
            {
                #region 场景

                // sceneLists must exist before the loop. The first ModifySceneCommands call pads a
                // shorter array to 50 entries, and the loop bound is read again on each pass, so
                // all 50 scenes are visited. If the array holds more than 50 entries, the call for
                // scene 50 returns false and the upload stops there.
                for (byte i = 0; i < sceneLists.Length; i++)
                {
                    // Command 6 goes to every scene, enabled or not. The remark and commands 2, 3,
                    // 4, 5 and 7 go only to enabled scenes.
                    if (!ModifySceneCommands(i, 6)) return;

                    // RoomScene has created the entry by this point, so sceneLists[i] is not null.
                    // The enable flag tested here is the one just sent as part 6.
                    if (sceneLists[i].enable)//if scene id selected
                    {

                        // ModifySceneRemark also clears isSaveRemark itself on success, so this
                        // assignment repeats that outcome.
                        if (CsConst.isRestore || sceneLists[i].isSaveRemark)
                        {//scene remark 
                            if (!ModifySceneRemark(i)) return;
                            sceneLists[i].isSaveRemark = false;
                        }

                        // Parts 2, 3 and 4 carry commands 1-24, 25-48 and 49-65 as seven-byte
                        // records. Part 5 sends AcParams and part 7 sends arayButtonList, and both
                        // must be non-null for an enabled scene, since List.AddRange throws on
                        // null.
                        if (!ModifySceneCommands(i, 2)) return;
                        if (!ModifySceneCommands(i, 3)) return;
                        if (!ModifySceneCommands(i, 4)) return;
                        if (!ModifySceneCommands(i, 5)) return;
                        if (!ModifySceneCommands(i, 7)) return;
                    }

                    // Integer division gives 30 + 10 * i / 50, so scene 25 reports 35 and scene 49
                    // reports 39.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress((30) + (10 * i / 50));
                }

                // Progress 40 is reported only after every scene has been written.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(40);
                #endregion
            }

            // Page 6 writes room configuration item 1, then the leave delay, then the restore
            // list.
            if (intActivePage == 0 || intActivePage == 6)
            {
                #region 客人退房
                // Item 1 is written only on this page. Item 2 is written at the start for pages 0
                // to 3 only, so a page-6 call does not rewrite it.
                if (!ModifyRoomConfigInformation(1)) return;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(41);

                // WriteRoomBlock pads a short leaveDelay with zeros to two bytes and drops any
                // extra bytes. A null array makes it return false, which stops the upload.
                if (!ModifyWhenGuestLeaveRoomOffSceneDelay()) return;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(42);

                // The restore list is fixed at 60 bytes in the same way, with shorter arrays
                // padded with zeros.
                if (!ModifyIfRestoreSceneWhenGuestBackAgain()) return;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(43);

                #endregion
            }

            // Page 7 writes the low dimmer level, door alarm, card reader, doorbell and custom
            // scene table.
            if (intActivePage == 0 || intActivePage == 7)
            {
                #region 报警
                #region Set DimmerLevel
                if (!HotelHostDeviceTypeList.HotelHostWithoutDryDeviceTypeList.Contains(deviceType))
                {
                    // A single byte, dimmerLow, sent alone and only for device types with dry
                    // contacts.
                    bytSend = new byte[1];
                    bytSend[0] = this.dimmerLow;

                    if (CsConst.mySends.AddBufToSndList(bytSend, 57570, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                        HDLUDP.TimeBetwnNext(20);
                    else
                        return;
                }
                #endregion

                // Door alarm (9 bytes), card reader (5) and doorbell (3) are fixed-length blocks
                // written through WriteRoomBlock, each padded or cut to its length.
                if (!ModifyIfAlarmIfDoorKeepOpenedForLongTime()) return;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(44);

                if (!ModifyCardReaderInformation()) return;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(45);

                if (!ModifyDoorbellInformation()) return;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(46);

                // The custom scene table is sent whole, in one frame.
                if (CsConst.mySends.AddBufToSndList(arayCustomScene, 8503, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                    HDLUDP.TimeBetwnNext(20);
                else
                    return;

                #endregion
            }

            // Page 8 applies only to device types in the doorbell-setting list. For other types it
            // sends nothing and reports no progress.
            if (intActivePage == 0 || intActivePage == 8)
            {
                #region 门铃

                if (HotelHostDeviceTypeList.HotelHostWithDoorBellSetting.Contains(deviceType))
                {
                    //UV Waiting Time
                    bytSend = new byte[2];
                    // WaitDelay is sent high byte first. Convert.ToByte throws if the value
                    // exceeds 65535.
                    bytSend[0] = System.Convert.ToByte(WaitDelay / 256);
                    bytSend[1] = System.Convert.ToByte(WaitDelay % 256);

                    // This send passes false for the wireless flag, where the other sends test the
                    // device type. No pause follows it before the status frames.
                    if (!CsConst.mySends.AddBufToSndList(bytSend, 55887, this.bSubNetId, this.bDeviceId, false, true, true, false, this.DevicestrIP)) return;

                    // arayUVStaus holds 12 bytes per item for items 1..6, so it needs at least 72
                    // bytes. Each item goes out as two frames of 6 bytes. Byte 1 of the frame
                    // selects the half: 0 for bytes 0..5, 1 for bytes 6..11. Item 2, for example,
                    // uses offsets 12 and 18.
                    for (byte item = 1; item <= 6; item++)
                    {
                        // One 8-byte buffer carries both halves of an item: the item number, the
                        // half selector, then six bytes.
                        byte[] UVbuffer = new byte[8];
                        UVbuffer[0] = item;
                        UVbuffer[1] = 0;

                        Array.Copy(arayUVStaus, (item - 1) * 12, UVbuffer, 2, 6);
                        if (CsConst.mySends.AddBufToSndList(UVbuffer, 8218, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                            HDLUDP.TimeBetwnNext(20);
                        else
                            return;

                        // Only byte 1 and the six data bytes change for the second half. Byte 0
                        // still holds the item number.
                        UVbuffer[1] = 1;
                        Array.Copy(arayUVStaus, (item - 1) * 12 + 6, UVbuffer, 2, 6);
                        if (CsConst.mySends.AddBufToSndList(UVbuffer, 8218, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                            HDLUDP.TimeBetwnNext(20);
                        else
                            return;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(48);
                    //Bell Remark
                    byte[] bytBellMode = new byte[PanelKey == null ? 0 : PanelKey.Count];
                    // bytDelay stays zero unless a button with ID 1 is found.
                    byte[] bytDelay = new byte[2];

                    // With no panel keys, neither the bell mode frame nor the delay frame is sent,
                    // and progress goes straight to 49.
                    if (PanelKey != null)
                    {
                        foreach (RENVETOButton RenvetoPanel in PanelKey)
                        {
                            // Each panel button uploads its own remark and commands. The return
                            // value is not checked, so a failure here does not stop the run.
                            RenvetoPanel.UploadButtonRemarkAndCMDToDevice(bSubNetId, bDeviceId, deviceType, (byte)(0), this.DevicestrIP);
                            // Button IDs must run from 1 to PanelKey.Count. An ID of 0, or one
                            // past the count, throws IndexOutOfRangeException here, after that
                            // button's own upload has already been sent.
                            bytBellMode[RenvetoPanel.ID - 1] = RenvetoPanel.Mode;
                            // The bell delay is taken only from button 1 and sent high byte first.
                            // If no button has ID 1, two zero bytes are sent.
                            if (RenvetoPanel.ID == 1)
                            {
                                // A delay of 600, for example, is sent as 2 and 88.
                                bytDelay[0] = System.Convert.ToByte(RenvetoPanel.Delay / 256);
                                bytDelay[1] = System.Convert.ToByte(RenvetoPanel.Delay % 256);
                            }
                        }
                        // The bell mode frame is sized to the button count and holds one mode byte
                        // per button, in ID order.
                        if (CsConst.mySends.AddBufToSndList(bytBellMode, 57354, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                            HDLUDP.TimeBetwnNext(20);
                        else
                            return;

                        // The delay frame is sent only after the mode frame succeeds.
                        if (CsConst.mySends.AddBufToSndList(bytDelay, 55879, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                            HDLUDP.TimeBetwnNext(20);
                        else
                            return;

                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(49);
                }

                #endregion
            }

            // Page 9 sends only during a restore, and only for device types with status-target
            // settings.
            if (intActivePage == 0 || intActivePage == 9)
            {
                #region LED Setting
                // Status-light targets are written only during a restore, one 9-byte frame per
                // target. Each frame carries the light ID, the target ID, the type, subnet, device
                // and four parameters. Progress reports 50 + light index after each light.
                if (CsConst.isRestore)
                {
                    if (HotelHostDeviceTypeList.HotelHostWithDoorBellStatusTargetSetting.Contains(deviceType))
                    {
                        for (int i = 0; i < LedTargetInfo.Count; i++)
                        {
                            // KeyTargets must be non-null for every light. An empty list sends
                            // nothing for that light but still reports progress.
                            List<UVCMD.ControlTargets> target = LedTargetInfo[i].KeyTargets;
                            for (int j = 0; j < target.Count; j++)
                            {
                                UVCMD.ControlTargets a = target[j];
                                byte[] bytSnd = new byte[9];

                                bytSnd[0] = LedTargetInfo[i].ID;
                                bytSnd[1] = a.ID;
                                bytSnd[2] = a.Type;
                                bytSnd[3] = a.SubnetID;
                                bytSnd[4] = a.DeviceID;
                                bytSnd[5] = a.Param1;
                                bytSnd[6] = a.Param2;
                                bytSnd[7] = a.Param3;
                                bytSnd[8] = a.Param4;

                                // The light ID and the target ID are both placed in the check
                                // parameters, and these frames are paced 100 ms apart.
                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = bytSnd[0];
                                CsConst.bytParam2 = bytSnd[1];
                                if (CsConst.mySends.AddBufToSndList(bytSnd, 8236, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                                    HDLUDP.TimeBetwnNext(100);
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return;
                                }
                                CsConst.IsCheckParam2 = false;
                            }
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress((50) + i, null);
                        }
                    }
                }
                #endregion
            }

            // Progress 60 is reported whatever page was chosen.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(60);

            // Page 10 sends the panel enable table, then the panel target table. Each is skipped
            // when its array is null.
            if (intActivePage == 0 || intActivePage == 10)
            {
                #region 面板敲击使能
                if (arayPanelControlEnable != null)
                {
                    // The frame is the selector 0x04 followed by at most 32 enable bytes. A longer
                    // arayPanelControlEnable makes Array.Copy throw, and a shorter one leaves the
                    // tail as zeros.
                    bytSend = new byte[33];
                    bytSend[0] = 0x04;

                    CsConst.IsCheckParam1 = true;

                    Array.Copy(arayPanelControlEnable, 0, bytSend, 1, arayPanelControlEnable.Length);
                    // bytParam1 is set to the selector 0x04, the first byte of the frame.
                    CsConst.bytParam1 = bytSend[0];
                    if (CsConst.mySends.AddBufToSndList(bytSend, 8273, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                        HDLUDP.TimeBetwnNext(100);
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return;
                    }
                    CsConst.IsCheckParam1 = false;
                }
                #endregion

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(61);

                #region 面板发送控制目标命令
                // When panelControlList is null, the target frames are skipped but progress 62 is
                // still reported.
                if (panelControlList != null)
                {
                    // Panel targets go out as 16 frames. Each frame is its 1-based number followed
                    // by 16 entries of 3 bytes, 49 bytes in all. panelControlList therefore needs
                    // 256 entries of at least 3 bytes each. Frame 2, for example, carries entries
                    // 16..31. The buffer is reused, and every byte is overwritten on each pass.
                    bytSend = new byte[49];

                    // i runs from 1 to 16. It is both the frame number and, through (i - 1) * 16,
                    // the index of the first entry, so frame 16 starts at entry 240.
                    for (byte i = 1; i <= 16; i++)
                    {
                        bytSend[0] = i;

                        CsConst.IsCheckParam1 = true;

                        CsConst.bytParam1 = bytSend[0];

                        // Only the first three bytes of each entry are copied, so any longer entry
                        // is cut.
                        for (int j = 0; j < 16; j++)
                            Array.Copy(panelControlList[(i - 1) * 16 + j], 0, bytSend, 1 + j * 3, 3);

                        if (CsConst.mySends.AddBufToSndList(bytSend, 8301, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP))
                            HDLUDP.TimeBetwnNext(100);
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return;
                        }
                        CsConst.IsCheckParam1 = false;
                    }
                }
                #endregion

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(62);
            }

            // Page 11 writes the logic enable, then the logic info, then the sleep mode, in that
            // order. Each step stops the run if it fails.
            if (intActivePage == 0 || intActivePage == 11)
            {
                #region 面板逻辑--逻辑使能
                // Logic settings exist only on the listed device types. Other types send nothing
                // for pages 11 and 12.
                if (HotelHostDeviceTypeList.HotelHostHasLogicDeviceTypeList.Contains(deviceType))
                {
                    if (!this.SaveLogicEnable()) return;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(63);

                    #region 夜眠设置
                    if (!this.saveLogicInfo()) return;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(64);
                    #endregion

                    #region 睡眠模式
                    if (!this.SaveSleepMode()) return;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(65);
                    #endregion

                }

                #endregion
            }

            // Page 12 writes restore mode, power without card, AC sleep ECO, balcony ECO and cycle
            // mode in that order. Each stops the run on failure.
            if (intActivePage == 0 || intActivePage == 12)
            {
                #region 逻辑

                if (HotelHostDeviceTypeList.HotelHostHasLogicDeviceTypeList.Contains(deviceType))
                {
                    if (!this.SaveRestoreMode()) return;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(66);

                    #region 启用无卡取电
                    if (!this.SaveGetElectriWithoutCard()) return;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(67);
                    #endregion

                    #region 睡眠风ECO模式
                    if (!this.saveACSleepECOMode()) return;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(68);
                    #endregion

                    #region 阳台ECO设置
                    if (!this.saveBalconyACECO()) return;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(69);
                    #endregion

                    #region Save Cycle Mode
                    if (!this.saveCycleMode()) return;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(70);
                    #endregion
                }

                #endregion
            }

            // Progress 100 is reached only when no step returned early. After an early return, the
            // last figure reported stays as it is.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
        }
    }
}
