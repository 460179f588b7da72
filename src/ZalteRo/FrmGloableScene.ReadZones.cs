/*
 * Reads the zone layout of one chosen online device and merges its zones and channels into the
 * shared scene list CsConst.myGloableScene. readZoneInfo filters CsConst.myOnlines down to
 * zone-capable device types and finds the entry with the requested subnet and device ID. It then
 * looks that address up in the first of five device collections that holds it. For each area it
 * finds or creates the scene with the same zone ID, adds a zone note for the device and appends
 * channel entries typed 0 or 1, calling readChannelRemark where needed. ReadZone must succeed
 * before the areas and arayZoneChnInfo are used, and any failed read or exception ends with false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NPOI;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using System.Runtime.Serialization.Formatters.Binary;
using System.Net.Sockets;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        //读取区域
        public bool readZoneInfo(byte bytSubnetID, byte bytDeviceID)
        {
            // The whole body sits in one try block. An exception thrown by any device read, lookup
            // or conversion below skips the rest of the work and lands in the catch that returns
            // false. Whatever was already merged into the shared lists stays there.
            try
            {
                // Only online devices whose type has zones and scenes are considered.
                // Onlines.Count is also the divisor for the progress percentage below.
                List<DevOnLine> Onlines = CsConst.myOnlines.Where
                    (P => DimmerDeviceTypeList.DimmerWithZoneAndSceneDeviceType.Contains(P.DeviceType)
                    || RelayDeviceTypeList.RelayWithZoneAndSceneDeviceType.Contains(P.DeviceType)
                    || DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(P.DeviceType)
                    || MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(P.DeviceType)
                    || HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(P.DeviceType)).ToList();
                // j is incremented once for each matching device and drives the progress value. It
                // starts at zero on each call, so progress never carries over from an earlier
                // call.
                byte j = 0;
                // The loop does not stop after the match, so every filtered device is visited. If
                // Onlines holds the same subnet and device ID twice, that device is merged twice.
                // The zone-note and channel duplicate tests keep the second pass from adding
                // copies, while j reaches 2.
                foreach (DevOnLine temp in Onlines)
                {

                    // Only the device with the requested subnet and device ID is read. All other
                    // filtered devices are passed over.
                    if (temp.bytSub == bytSubnetID && temp.bytDev == bytDeviceID)
                    {
                        // The device lists are checked in a fixed order: dimmers, relays, DMX, RCU
                        // mix modules, then dry-contact modules. Only the first list that holds
                        // this subnet and device ID is read.
                        if (CsConst.myDimmers.Where(p => p.bytSubnet == temp.bytSub && p.bytDevice == temp.bytDev).Count() > 0)
                        {
                            // The Count test just above ensures this query finds a dimmer entry
                            // with the same subnet and device ID. The collection is scanned twice,
                            // once for the test and once here, and the first match is used if
                            // several share the address.
                            Dimmer TempDimmer = CsConst.myDimmers.Where(p => p.bytSubnet == temp.bytSub && p.bytDevice == temp.bytDev).FirstOrDefault();
                            // The zone layout has to be read from the device first, because the
                            // Areas loop below depends on it. A failed read returns false before
                            // the shared scene list is touched.
                            if (!TempDimmer.ReadZone(temp.bytSub, temp.bytDev, temp.DeviceType))
                                return false;
                            // Areas is walked only after ReadZone returned true. Each area is
                            // merged by its ID, and an empty Areas list leaves the shared scene
                            // list unchanged.
                            foreach (Dimmer.Area areaTmp in TempDimmer.Areas)
                            {
                                // TempGloableScen ends up as either the existing shared scene for
                                // this zone or a new one that is held back until the channel loop
                                // is done.
                                GloableScen TempGloableScen;
                                // FlagAddGloableScen stays true only on the new-scene path. It
                                // decides whether the scene is appended at the end of this area's
                                // pass.
                                bool FlagAddGloableScen = true;
                                // Scenes are merged by zone ID alone. Zone N from any device ends
                                // up in the same shared scene entry.
                                if (CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).Count() > 0)
                                {
                                    // Marks the scene as already shared, so it is not appended a
                                    // second time at the end of the area pass.
                                    FlagAddGloableScen = false;
                                    // Where plus FirstOrDefault returns the earliest scene with
                                    // this ZoneID. If the shared list ever holds two scenes with
                                    // one zone ID, the later ones are never reached from here.
                                    TempGloableScen = CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).FirstOrDefault();
                                    // Each device gets at most one zone note per scene, matched on
                                    // subnet, device ID and device type. The note starts with an
                                    // empty remark.
                                    if (!(TempGloableScen.myZoneRemarkList.Where(P => P.SubnetID == temp.bytSub && P.DeviceID == temp.bytDev && P.DeviceType == temp.DeviceType).Count() > 0))
                                    {
                                        // The new note's ZoneID is copied from the scene, which
                                        // equals areaTmp.ID on this path.
                                        ZoneRemarkList TmpZoneRemarkList = new ZoneRemarkList();
                                        TmpZoneRemarkList.SubnetID = temp.bytSub;
                                        TmpZoneRemarkList.DeviceID = temp.bytDev;
                                        TmpZoneRemarkList.DeviceType = temp.DeviceType;
                                        TmpZoneRemarkList.ZoneID = TempGloableScen.ZoneID;
                                        TmpZoneRemarkList.ZoneRemark = "";
                                        TempGloableScen.myZoneRemarkList.Add(TmpZoneRemarkList);
                                    }
                                }
                                else
                                {
                                    // A new scene starts with this device's zone note as its only
                                    // note. It is not added to the shared list until its channels
                                    // have been filled in.
                                    TempGloableScen = new GloableScen();
                                    // The new scene takes the area's zone ID. With zone 3 read
                                    // from two devices, the first device creates scene 3, and the
                                    // second reaches the branch above and only adds its own note.
                                    TempGloableScen.ZoneID = areaTmp.ID;
                                    // The note records this device against the zone, with an empty
                                    // ZoneRemark.
                                    ZoneRemarkList TmpZoneRemarkList = new ZoneRemarkList();
                                    TmpZoneRemarkList.SubnetID = temp.bytSub;
                                    TmpZoneRemarkList.DeviceID = temp.bytDev;
                                    TmpZoneRemarkList.DeviceType = temp.DeviceType;
                                    TmpZoneRemarkList.ZoneID = TempGloableScen.ZoneID;
                                    TmpZoneRemarkList.ZoneRemark = "";
                                    TempGloableScen.myZoneRemarkList.Add(TmpZoneRemarkList);
                                }
                                // ChannelList is rebuilt from arayZoneChnInfo on every area pass.
                                // The indexed Select overload hands each byte and its zero-based
                                // position to the constructor. The Where drops entries whose Data
                                // is 255, and the last Select keeps Index, so the result is a list
                                // of int positions.
                                var GloableScenTmp = new
                                {
                                    ChannelList = TempDimmer.arayZoneChnInfo.ToList().Select((n, i) => new bo<byte, int>(n, i)).Where(b => b.Data != 255).Select(b => b.Index).ToList()
                                };

                                // Each position becomes a one-based channel ID by adding 1, so
                                // position 0 becomes channel 1 and position 11 becomes channel 12.
                                // Convert.ToByte throws OverflowException for position 255, and
                                // the catch turns that into false.
                                for (int i = 0; i < GloableScenTmp.ChannelList.Count; i++)
                                {
                                    // FlagaddChannel defaults to true. The query below clears it
                                    // when the scene already holds this exact channel.
                                    bool FlagaddChannel = true;
                                    // A channel counts as already listed only when subnet, device,
                                    // device type, zone, channel ID and ChannelType all match. The
                                    // same channel number from another device or zone is added as
                                    // its own entry.
                                    if (TempGloableScen.myGloableScenChannelList.Count > 0 && TempGloableScen.myGloableScenChannelList.Where(P => P.DeviceID == temp.bytDev && P.SubnetID == temp.bytSub && P.DeviceType == temp.DeviceType && P.ZoneID == areaTmp.ID && P.ChannleID == Convert.ToByte(GloableScenTmp.ChannelList[i] + 1) && P.ChannelType == 0).Count() > 0)
                                        FlagaddChannel = false;
                                    // A skipped channel costs nothing: there is no remark read and
                                    // no new entry.
                                    if (FlagaddChannel)
                                    {
                                        // The entry copies the address and zone, the DevicestrIP
                                        // of the dimmer object and the one-based channel ID.
                                        // ChannelType is left unset here and is filled in after
                                        // the remark step.
                                        var GloableScenChannelTmp = new
                                        {
                                            GloableScenChannelTmp = new GloableScenChannelList { SubnetID = temp.bytSub, DeviceID = temp.bytDev, DeviceType = temp.DeviceType, ZoneID = areaTmp.ID, DevicestrIP = TempDimmer.DevicestrIP, ChannleID = Convert.ToByte(GloableScenTmp.ChannelList[i] + 1) },
                                        };
                                        // Channel remarks are read from the bus only when the
                                        // device's Chans list has no entry for this channel yet. A
                                        // failed read ends the whole method with false.
                                        if (TempDimmer.Chans == null || TempDimmer.Chans.Count == 0 || TempDimmer.Chans.Where(p => p.chn == GloableScenChannelTmp.GloableScenChannelTmp.ChannleID).Count() <= 0)
                                        {
                                            // The Chans test short-circuits. A null or empty Chans
                                            // always leads to a read, and the null check has to
                                            // stay first so that Count is never called on null.
                                            // The two true flags are passed as they stand.
                                            if (!TempDimmer.readChannelRemark(true, true, GloableScenChannelTmp.GloableScenChannelTmp.ChannleID))
                                                return false;
                                        }
                                        // The type is set after the remark read, so an entry is
                                        // added only once its remark lookup has succeeded.
                                        GloableScenChannelTmp.GloableScenChannelTmp.ChannelType = 0;
                                        // The entry goes into the scene's channel list by
                                        // reference. For an existing scene this changes the shared
                                        // list at once. For a new scene it shows up only once the
                                        // scene itself is added.
                                        TempGloableScen.myGloableScenChannelList.Add(GloableScenChannelTmp.GloableScenChannelTmp);
                                    }
                                }
                                // A scene that was newly created is added to the shared list only
                                // after all of its channels are in place. A false return above
                                // therefore drops the new scene. A scene that already existed
                                // keeps whatever was added to it before the failure.
                                if (FlagAddGloableScen)
                                {
                                    // The scene is added after its area's channels. From then on,
                                    // the ZoneID lookup of every later area and later device with
                                    // the same zone finds it.
                                    CsConst.myGloableScene.Add(TempGloableScen);
                                }

                            }
                        }
                        else if (CsConst.myRelays.Where(p => p.bytSubnet == temp.bytSub && p.bytDevice == temp.bytDev).Count() > 0)
                        {
                            // Relays are tried only when no dimmer has this address, so a device
                            // listed in both collections is merged as a dimmer.
                            Relay TempRelay = CsConst.myRelays.Where(p => p.bytSubnet == temp.bytSub && p.bytDevice == temp.bytDev).FirstOrDefault();
                            // As with dimmers, a false ReadZone returns before any scene work is
                            // done for this relay.
                            if (!TempRelay.ReadZone(temp.bytSub, temp.bytDev, temp.DeviceType))
                                return false;
                            // The relay pass follows the dimmer pass step for step. It differs in
                            // the Relay types, in using TempRelay for DevicestrIP and remarks, and
                            // in typing every channel 1.
                            foreach (Relay.Area areaTmp in TempRelay.Areas)
                            {
                                GloableScen TempGloableScen;
                                bool FlagAddGloableScen = true;
                                // Zone IDs are shared across device kinds. A relay zone with the
                                // same ID as a dimmer zone joins the dimmer's scene instead of
                                // making a new one.
                                if (CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).Count() > 0)
                                {
                                    FlagAddGloableScen = false;
                                    TempGloableScen = CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).FirstOrDefault();
                                    // The note test ignores the zone, since each scene has one
                                    // zone ID already. It compares only the device's address and
                                    // type.
                                    if (!(TempGloableScen.myZoneRemarkList.Where(P => P.SubnetID == temp.bytSub && P.DeviceID == temp.bytDev && P.DeviceType == temp.DeviceType).Count() > 0))
                                    {
                                        ZoneRemarkList TmpZoneRemarkList = new ZoneRemarkList();
                                        TmpZoneRemarkList.SubnetID = temp.bytSub;
                                        TmpZoneRemarkList.DeviceID = temp.bytDev;
                                        TmpZoneRemarkList.DeviceType = temp.DeviceType;
                                        TmpZoneRemarkList.ZoneID = TempGloableScen.ZoneID;
                                        TmpZoneRemarkList.ZoneRemark = "";
                                        TempGloableScen.myZoneRemarkList.Add(TmpZoneRemarkList);
                                    }
                                }
                                else
                                {
                                    TempGloableScen = new GloableScen();
                                    TempGloableScen.ZoneID = areaTmp.ID;
                                    ZoneRemarkList TmpZoneRemarkList = new ZoneRemarkList();
                                    TmpZoneRemarkList.SubnetID = temp.bytSub;
                                    TmpZoneRemarkList.DeviceID = temp.bytDev;
                                    TmpZoneRemarkList.DeviceType = temp.DeviceType;
                                    TmpZoneRemarkList.ZoneID = TempGloableScen.ZoneID;
                                    TmpZoneRemarkList.ZoneRemark = "";
                                    TempGloableScen.myZoneRemarkList.Add(TmpZoneRemarkList);
                                }
                                // The list is built from the relay's arayZoneChnInfo in the same
                                // way as the dimmer list: positions of bytes other than 255, later
                                // offset by one.
                                var GloableScenTmp = new
                                {
                                    ChannelList = TempRelay.arayZoneChnInfo.ToList().Select((n, i) => new bo<byte, int>(n, i)).Where(b => b.Data != 255).Select(b => b.Index).ToList()
                                };

                                // Entries typed 0 from the dimmer or DMX branches never block a
                                // relay channel here, because the duplicate test below requires
                                // type 1.
                                for (int i = 0; i < GloableScenTmp.ChannelList.Count; i++)
                                {
                                    bool FlagaddChannel = true;
                                    // Relay channels are stored with ChannelType 1, so the
                                    // duplicate test here matches only type 1 entries.
                                    if (TempGloableScen.myGloableScenChannelList.Count > 0 && TempGloableScen.myGloableScenChannelList.Where(P => P.DeviceID == temp.bytDev && P.SubnetID == temp.bytSub && P.DeviceType == temp.DeviceType && P.ZoneID == areaTmp.ID && P.ChannleID == Convert.ToByte(GloableScenTmp.ChannelList[i] + 1) && P.ChannelType == 1).Count() > 0)
                                        FlagaddChannel = false;
                                    if (FlagaddChannel)
                                    {
                                        // DevicestrIP comes from the relay object, not from the
                                        // online entry.
                                        var GloableScenChannelTmp = new
                                        {
                                            GloableScenChannelTmp = new GloableScenChannelList { SubnetID = temp.bytSub, DeviceID = temp.bytDev, DeviceType = temp.DeviceType, ZoneID = areaTmp.ID, DevicestrIP = TempRelay.DevicestrIP, ChannleID = Convert.ToByte(GloableScenTmp.ChannelList[i] + 1) },
                                        };
                                        // A null or empty Chans forces a readChannelRemark call. A
                                        // channel already listed skips the read.
                                        if (TempRelay.Chans == null || TempRelay.Chans.Count == 0 || TempRelay.Chans.Where(p => p.chn == GloableScenChannelTmp.GloableScenChannelTmp.ChannleID).Count() <= 0)
                                        {
                                            if (!TempRelay.readChannelRemark(true, true, GloableScenChannelTmp.GloableScenChannelTmp.ChannleID))
                                                return false;
                                        }
                                        // Relay entries are typed 1 before being added to the
                                        // scene.
                                        GloableScenChannelTmp.GloableScenChannelTmp.ChannelType = 1;
                                        // The entry is added only after the remark step succeeded
                                        // for this channel.
                                        TempGloableScen.myGloableScenChannelList.Add(GloableScenChannelTmp.GloableScenChannelTmp);
                                    }
                                }
                                // The rule is the same as in the dimmer branch: a new scene is
                                // published only after its channel loop finishes.
                                if (FlagAddGloableScen)
                                {
                                    CsConst.myGloableScene.Add(TempGloableScen);
                                }
                            }
                        }
                        else if (CsConst.myDmxs.Where(p => p.bytSubnet == temp.bytSub && p.bytDevice == temp.bytDev).Count() > 0)
                        {
                            // DMX devices are tried only after neither the dimmer nor the relay
                            // collection had an entry for this address.
                            DMX TempDMX = CsConst.myDmxs.Where(p => p.bytSubnet == temp.bytSub && p.bytDevice == temp.bytDev).FirstOrDefault();
                            // A DMX device whose ReadZone fails returns false before any scene or
                            // note is touched for it.
                            if (!TempDMX.ReadZone(temp.bytSub, temp.bytDev, temp.DeviceType))
                                return false;
                            // Each DMX area is merged by zone ID with the same find-or-create rule
                            // as dimmers and relays.
                            foreach (DMX.Area areaTmp in TempDMX.Areas)
                            {
                                GloableScen TempGloableScen;
                                bool FlagAddGloableScen = true;
                                if (CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).Count() > 0)
                                {
                                    FlagAddGloableScen = false;
                                    TempGloableScen = CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).FirstOrDefault();
                                    if (!(TempGloableScen.myZoneRemarkList.Where(P => P.SubnetID == temp.bytSub && P.DeviceID == temp.bytDev && P.DeviceType == temp.DeviceType).Count() > 0))
                                    {
                                        ZoneRemarkList TmpZoneRemarkList = new ZoneRemarkList();
                                        TmpZoneRemarkList.SubnetID = temp.bytSub;
                                        TmpZoneRemarkList.DeviceID = temp.bytDev;
                                        TmpZoneRemarkList.DeviceType = temp.DeviceType;
                                        TmpZoneRemarkList.ZoneID = TempGloableScen.ZoneID;
                                        TmpZoneRemarkList.ZoneRemark = "";
                                        TempGloableScen.myZoneRemarkList.Add(TmpZoneRemarkList);
                                    }
                                }
                                else
                                {
                                    // A new DMX scene starts with this DMX device's note and no
                                    // channels.
                                    TempGloableScen = new GloableScen();
                                    TempGloableScen.ZoneID = areaTmp.ID;
                                    ZoneRemarkList TmpZoneRemarkList = new ZoneRemarkList();
                                    TmpZoneRemarkList.SubnetID = temp.bytSub;
                                    TmpZoneRemarkList.DeviceID = temp.bytDev;
                                    TmpZoneRemarkList.DeviceType = temp.DeviceType;
                                    TmpZoneRemarkList.ZoneID = TempGloableScen.ZoneID;
                                    TmpZoneRemarkList.ZoneRemark = "";
                                    TempGloableScen.myZoneRemarkList.Add(TmpZoneRemarkList);
                                }
                                // Positions come from the DMX object's arayZoneChnInfo. A 255 byte
                                // yields no channel.
                                var GloableScenTmp = new
                                {
                                    ChannelList = TempDMX.arayZoneChnInfo.ToList().Select((n, i) => new bo<byte, int>(n, i)).Where(b => b.Data != 255).Select(b => b.Index).ToList()
                                };

                                // DMX and dimmer entries are both typed 0, so the type alone
                                // cannot tell them apart in the duplicate test. DeviceType and the
                                // address fields do.
                                for (int i = 0; i < GloableScenTmp.ChannelList.Count; i++)
                                {
                                    bool FlagaddChannel = true;
                                    // DMX channels share ChannelType 0 with dimmer channels.
                                    if (TempGloableScen.myGloableScenChannelList.Count > 0 && TempGloableScen.myGloableScenChannelList.Where(P => P.DeviceID == temp.bytDev && P.SubnetID == temp.bytSub && P.DeviceType == temp.DeviceType && P.ZoneID == areaTmp.ID && P.ChannleID == Convert.ToByte(GloableScenTmp.ChannelList[i] + 1) && P.ChannelType == 0).Count() > 0)
                                        FlagaddChannel = false;
                                    if (FlagaddChannel)
                                    {
                                        // DevicestrIP is taken from the DMX object.
                                        var GloableScenChannelTmp = new
                                        {
                                            GloableScenChannelTmp = new GloableScenChannelList { SubnetID = temp.bytSub, DeviceID = temp.bytDev, DeviceType = temp.DeviceType, ZoneID = areaTmp.ID, DevicestrIP = TempDMX.DevicestrIP, ChannleID = Convert.ToByte(GloableScenTmp.ChannelList[i] + 1) },
                                        };
                                        // As in the dimmer branch, a remark is fetched only for a
                                        // channel that is not yet in Chans. A failed fetch returns
                                        // false.
                                        if (TempDMX.Chans == null || TempDMX.Chans.Count == 0 || TempDMX.Chans.Where(p => p.chn == GloableScenChannelTmp.GloableScenChannelTmp.ChannleID).Count() <= 0)
                                        {
                                            if (!TempDMX.readChannelRemark(true, true, GloableScenChannelTmp.GloableScenChannelTmp.ChannleID))
                                                return false;
                                        }
                                        // Type 0 matches the duplicate test above. A second merge
                                        // of the same DMX device finds this entry and adds
                                        // nothing.
                                        GloableScenChannelTmp.GloableScenChannelTmp.ChannelType = 0;
                                        TempGloableScen.myGloableScenChannelList.Add(GloableScenChannelTmp.GloableScenChannelTmp);
                                    }
                                }
                                // A new DMX scene joins the shared list only at this point.
                                if (FlagAddGloableScen)
                                {
                                    CsConst.myGloableScene.Add(TempGloableScen);
                                }
                            }
                        }
                        else if (CsConst.myRcuMixModules.Where(p => p.bytSubnet == temp.bytSub && p.bytDevice == temp.bytDev).Count() > 0)
                        {
                            // RCU mix modules come fourth in the lookup order. An address also
                            // found among dimmers, relays or DMX devices never reaches here.
                            MHRCU TempMHRCU = CsConst.myRcuMixModules.Where(p => p.bytSubnet == temp.bytSub && p.bytDevice == temp.bytDev).FirstOrDefault();
                            // The zone read has to succeed before Areas and arayZoneChnInfo are
                            // used.
                            if (!TempMHRCU.ReadZone(temp.bytSub, temp.bytDev, temp.DeviceType))
                                return false;
                            // The RCU module's areas are merged like those of the other kinds.
                            // Only the channel typing differs.
                            foreach (MHRCU.Area areaTmp in TempMHRCU.Areas)
                            {
                                GloableScen TempGloableScen;
                                bool FlagAddGloableScen = true;
                                if (CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).Count() > 0)
                                {
                                    FlagAddGloableScen = false;
                                    TempGloableScen = CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).FirstOrDefault();
                                    // A module that already has a note for this zone gets no
                                    // second one. Only address and type are compared.
                                    if (!(TempGloableScen.myZoneRemarkList.Where(P => P.SubnetID == temp.bytSub && P.DeviceID == temp.bytDev && P.DeviceType == temp.DeviceType).Count() > 0))
                                    {
                                        ZoneRemarkList TmpZoneRemarkList = new ZoneRemarkList();
                                        TmpZoneRemarkList.SubnetID = temp.bytSub;
                                        TmpZoneRemarkList.DeviceID = temp.bytDev;
                                        TmpZoneRemarkList.DeviceType = temp.DeviceType;
                                        TmpZoneRemarkList.ZoneID = TempGloableScen.ZoneID;
                                        TmpZoneRemarkList.ZoneRemark = "";
                                        TempGloableScen.myZoneRemarkList.Add(TmpZoneRemarkList);
                                    }
                                }
                                else
                                {
                                    // A new scene for an RCU zone starts with only this module's
                                    // note.
                                    TempGloableScen = new GloableScen();
                                    TempGloableScen.ZoneID = areaTmp.ID;
                                    ZoneRemarkList TmpZoneRemarkList = new ZoneRemarkList();
                                    TmpZoneRemarkList.SubnetID = temp.bytSub;
                                    TmpZoneRemarkList.DeviceID = temp.bytDev;
                                    TmpZoneRemarkList.DeviceType = temp.DeviceType;
                                    TmpZoneRemarkList.ZoneID = TempGloableScen.ZoneID;
                                    TmpZoneRemarkList.ZoneRemark = "";
                                    TempGloableScen.myZoneRemarkList.Add(TmpZoneRemarkList);
                                }
                                var GloableScenTmp = new
                                {
                                    ChannelList = TempMHRCU.arayZoneChnInfo.ToList().Select((n, i) => new bo<byte, int>(n, i)).Where(b => b.Data != 255).Select(b => b.Index).ToList()
                                };

                                // Each position again becomes a channel ID by adding 1.
                                for (int i = 0; i < GloableScenTmp.ChannelList.Count; i++)
                                {
                                    bool FlagaddChannel = true;
                                    // The expected type is worked out from the one-based channel
                                    // number before the entry exists. Position 17 gives channel
                                    // 18, which lies inside 18 to 21, so type 0 is expected.
                                    // Position 21 gives channel 22, which lies outside, so type 1
                                    // is expected. This has to agree with the typing applied
                                    // below, or duplicates would get past the test.
                                    if (TempGloableScen.myGloableScenChannelList.Count > 0 && TempGloableScen.myGloableScenChannelList.Where(P => P.DeviceID == temp.bytDev && P.SubnetID == temp.bytSub && P.DeviceType == temp.DeviceType && P.ZoneID == areaTmp.ID && P.ChannleID == Convert.ToByte(GloableScenTmp.ChannelList[i] + 1) && P.ChannelType == ((GloableScenTmp.ChannelList[i] + 1 >= 18 && GloableScenTmp.ChannelList[i] + 1 <= 21) ? 0 : 1)).Count() > 0)
                                        FlagaddChannel = false;
                                    if (FlagaddChannel)
                                    {
                                        // DevicestrIP is copied from the RCU module object.
                                        var GloableScenChannelTmp = new
                                        {
                                            GloableScenChannelTmp = new GloableScenChannelList { SubnetID = temp.bytSub, DeviceID = temp.bytDev, DeviceType = temp.DeviceType, ZoneID = areaTmp.ID, DevicestrIP = TempMHRCU.DevicestrIP, ChannleID = Convert.ToByte(GloableScenTmp.ChannelList[i] + 1) },
                                        };
                                        // RCU mix modules keep their channels in ChnList, and
                                        // their readChannelRemark takes one flag fewer than the
                                        // dimmer, relay and DMX versions.
                                        if (TempMHRCU.ChnList == null || TempMHRCU.ChnList.Count == 0 || TempMHRCU.ChnList.Where(p => p.chn == GloableScenChannelTmp.GloableScenChannelTmp.ChannleID).Count() <= 0)
                                        {
                                            // A false remark read returns from the method, and the
                                            // partly filled new scene for this area is lost with
                                            // it.
                                            if (!TempMHRCU.readChannelRemark(true, GloableScenChannelTmp.GloableScenChannelTmp.ChannleID))
                                                return false;
                                        }
                                        // Type 1 is the default for RCU channels and is
                                        // overwritten only for the range checked next.
                                        GloableScenChannelTmp.GloableScenChannelTmp.ChannelType = 1;

                                        // On this RCU mix module, channels 18 to 21 are stored as
                                        // ChannelType 0, the type the dimmer and DMX branches use.
                                        // Every other channel of the module keeps type 1. The
                                        // duplicate test above looks for the matching type.
                                        if (GloableScenChannelTmp.GloableScenChannelTmp.ChannleID == 18 || GloableScenChannelTmp.GloableScenChannelTmp.ChannleID == 19 || GloableScenChannelTmp.GloableScenChannelTmp.ChannleID == 20 || GloableScenChannelTmp.GloableScenChannelTmp.ChannleID == 21 )
                                        {
                                            GloableScenChannelTmp.GloableScenChannelTmp.ChannelType = 0;
                                        }

                                        // The entry is added after typing, so its stored type
                                        // matches what the duplicate test expects on a later
                                        // merge.
                                        TempGloableScen.myGloableScenChannelList.Add(GloableScenChannelTmp.GloableScenChannelTmp);

                                    }
                                }
                                // A new RCU scene is published only after all of its channels are
                                // in place.
                                if (FlagAddGloableScen)
                                {
                                    CsConst.myGloableScene.Add(TempGloableScen);
                                }
                            }
                        }
                        else if (CsConst.myDrys.Where(p => p.bytSubnet == temp.bytSub && p.bytDevice == temp.bytDev).Count() > 0)
                        {
                            // The entry found in myDrys is used as a MixHotelModuleWithZone.
                            MixHotelModuleWithZone TempMS04 = CsConst.myDrys.Where(p => p.bytSubnet == temp.bytSub && p.bytDevice == temp.bytDev).FirstOrDefault() as MixHotelModuleWithZone;
                            // If the myDrys entry is not a MixHotelModuleWithZone, the as cast
                            // yields null. This call then throws a NullReferenceException, which
                            // the catch reports as false.
                            if (!TempMS04.ReadZone(temp.bytSub, temp.bytDev, temp.DeviceType))
                                return false;
                            // Areas are taken from the cast module after a successful ReadZone.
                            foreach (MixHotelModuleWithZone.Area areaTmp in TempMS04.Areas)
                            {
                                GloableScen TempGloableScen;
                                bool FlagAddGloableScen = true;
                                if (CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).Count() > 0)
                                {
                                    FlagAddGloableScen = false;
                                    TempGloableScen = CsConst.myGloableScene.Where(P => P.ZoneID == areaTmp.ID).FirstOrDefault();
                                    // Each module gets at most one note per scene, matched on
                                    // subnet, device ID and type.
                                    if (!(TempGloableScen.myZoneRemarkList.Where(P => P.SubnetID == temp.bytSub && P.DeviceID == temp.bytDev && P.DeviceType == temp.DeviceType).Count() > 0))
                                    {
                                        ZoneRemarkList TmpZoneRemarkList = new ZoneRemarkList();
                                        TmpZoneRemarkList.SubnetID = temp.bytSub;
                                        TmpZoneRemarkList.DeviceID = temp.bytDev;
                                        TmpZoneRemarkList.DeviceType = temp.DeviceType;
                                        TmpZoneRemarkList.ZoneID = TempGloableScen.ZoneID;
                                        TmpZoneRemarkList.ZoneRemark = "";
                                        TempGloableScen.myZoneRemarkList.Add(TmpZoneRemarkList);
                                    }
                                }
                                else
                                {
                                    // A new scene for this module's zone starts with this module's
                                    // note only.
                                    TempGloableScen = new GloableScen();
                                    TempGloableScen.ZoneID = areaTmp.ID;
                                    ZoneRemarkList TmpZoneRemarkList = new ZoneRemarkList();
                                    TmpZoneRemarkList.SubnetID = temp.bytSub;
                                    TmpZoneRemarkList.DeviceID = temp.bytDev;
                                    TmpZoneRemarkList.DeviceType = temp.DeviceType;
                                    TmpZoneRemarkList.ZoneID = TempGloableScen.ZoneID;
                                    TmpZoneRemarkList.ZoneRemark = "";
                                    TempGloableScen.myZoneRemarkList.Add(TmpZoneRemarkList);
                                }
                                // Positions come from this module's arayZoneChnInfo, and the same
                                // 255 rule applies.
                                var GloableScenTmp = new
                                {
                                    ChannelList = TempMS04.arayZoneChnInfo.ToList().Select((n, i) => new bo<byte, int>(n, i)).Where(b => b.Data != 255).Select(b => b.Index).ToList()
                                };

                                // Position 0 gives channel 1 and position 1 gives channel 2, the
                                // two channels typed 0 below. Position 2 gives channel 3, which is
                                // typed 1.
                                for (int i = 0; i < GloableScenTmp.ChannelList.Count; i++)
                                {
                                    bool FlagaddChannel = true;
                                    // The expected type follows the typing below: a channel number
                                    // of at most 2 means type 0, otherwise type 1. ChannelList
                                    // holds positions of zero or more, so the smallest channel
                                    // tested is 1.
                                    if (TempGloableScen.myGloableScenChannelList.Count > 0 && TempGloableScen.myGloableScenChannelList.Where(P => P.DeviceID == temp.bytDev && P.SubnetID == temp.bytSub && P.DeviceType == temp.DeviceType && P.ZoneID == areaTmp.ID && P.ChannleID == Convert.ToByte(GloableScenTmp.ChannelList[i] + 1) && P.ChannelType == ((GloableScenTmp.ChannelList[i] + 1 <= 2) ? 0 : 1)).Count() > 0)
                                        FlagaddChannel = false;
                                    if (FlagaddChannel)
                                    {
                                        // DevicestrIP is copied from the module object.
                                        var GloableScenChannelTmp = new
                                        {
                                            GloableScenChannelTmp = new GloableScenChannelList { SubnetID = temp.bytSub, DeviceID = temp.bytDev, DeviceType = temp.DeviceType, ZoneID = areaTmp.ID, DevicestrIP = TempMS04.DevicestrIP, ChannleID = Convert.ToByte(GloableScenTmp.ChannelList[i] + 1) },
                                        };
                                        // Channel remarks are fetched only for channels missing
                                        // from ChnList. A failed fetch returns false, and by then
                                        // earlier zones of this module may already have been
                                        // merged.
                                        if (TempMS04.ChnList == null || TempMS04.ChnList.Count == 0 || TempMS04.ChnList.Where(p => p.chn == GloableScenChannelTmp.GloableScenChannelTmp.ChannleID).Count() <= 0)
                                        {
                                            // Like the RCU version, this module's
                                            // readChannelRemark takes a single flag before the
                                            // channel ID.
                                            if (!TempMS04.readChannelRemark(true, GloableScenChannelTmp.GloableScenChannelTmp.ChannleID))
                                                return false;
                                        }
                                        // Type 1 is the default here and is replaced only for
                                        // channels 1 and 2.
                                        GloableScenChannelTmp.GloableScenChannelTmp.ChannelType = 1;

                                        // On this module, channels 1 and 2 are stored as
                                        // ChannelType 0, the type the dimmer and DMX branches use.
                                        // Every other channel keeps type 1. The duplicate test
                                        // above looks for the matching type.
                                        if (GloableScenChannelTmp.GloableScenChannelTmp.ChannleID == 1 || GloableScenChannelTmp.GloableScenChannelTmp.ChannleID == 2)
                                        {
                                            GloableScenChannelTmp.GloableScenChannelTmp.ChannelType = 0;
                                        }

                                        // The entry is added after typing, which keeps it in line
                                        // with the type the duplicate test looks for.
                                        TempGloableScen.myGloableScenChannelList.Add(GloableScenChannelTmp.GloableScenChannelTmp);
                                    }
                                }
                                // A new scene from this module is published only once all of its
                                // channels are in.
                                if (FlagAddGloableScen)
                                {
                                    CsConst.myGloableScene.Add(TempGloableScen);
                                }
                            }
                        }
                        // j counts only the device that matched the chosen subnet and device ID,
                        // not every entry in Onlines. With one match among 4 filtered online
                        // devices, progress reports (1 * 100) / 4 = 25.
                        j++;
                        // Progress goes out only while the shared background worker is running. j
                        // is a byte, but j * 100 is worked out as an int, so it cannot wrap at
                        // 255.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress((j * 100) / (Onlines.Count));
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception is written to the debug output and the method returns false.
                System.Diagnostics.Debug.WriteLine(err.ToString());
                // The false return undoes nothing. Scenes and notes already placed in
                // CsConst.myGloableScene stay there.
                return false;
            }
            // The method returns true when the device was merged or when no online device matched.
            return true;
        }
    }
}
