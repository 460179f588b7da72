/*
 * Keeps three views of which alarm actions are enabled in step, for every Local, Impulse, Modbus
 * and M_Bus channel: twenty named boolean flags, a twenty-slot bool array, and three packed bytes.
 * With argument 0 it only copies the named flags into the array, and leaves the packed bytes and
 * the save marks alone. Any other argument snapshots each array, derives it again from whether
 * each configured action is NormalTarget, and tests the old copy against the live array with
 * CompareArray. Each alarm type where CompareArray returns false gets its save mark set and all
 * twenty bits rewritten through RENVETOSysPF.SetBit and ClearBit. Channels are handled in two
 * passes: first the four Local and Impulse pairs, then the thirty-two Modbus and M_Bus pairs.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Net.Sockets;

namespace ZalteRo
{
    public partial class EnergyModule:RenvetoDeviceBackupAndRestore
    {
        #region 转换 跟创建preset流程类似
        /// <summary>
        /// Keeps each channel's per-action enable flags and packed enable bytes in step with its
        /// four alarm action lists: over-current, overload, over-voltage and low voltage. A value
        /// of 0 copies the twenty named flags into the bitTarget array. Any other value, not only
        /// 1, takes the else branch and rebuilds the flags from the configured actions.
        /// </summary>
        public void loadTargetBoolArray(int iUploadorDownload)
        {
            // Only exactly 0 selects the copy path. Every other value, including negatives, falls
            // through to the rebuild path below.
            if (iUploadorDownload == 0)
            {
                // Local and Impulse have 4 channels each. Both arrays must hold at least 4
                // entries, or indexing throws.
                for (int i = 0; i < 4; i++)
                {
                    // The named flags are numbered from 1 and the array from 0. So bitTarget1
                    // lands in bitTarget[0] and bitTarget20 in bitTarget[19]. Each bitTarget array
                    // must have at least 20 slots.
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[0] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget1;
                    // Each statement reads one named flag and writes one slot. No statement reads
                    // a slot that another one writes, so these twenty assignments give the same
                    // result in any order.
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[1] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget2;
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[2] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget3;
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[3] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget4;
                    // bitTarget5 lands in slot 4. If the rebuild path later runs, slot 4 is the
                    // entry it packs into byte 0 at bit 4.
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[4] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget5;
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[5] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget6;
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[6] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget7;
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[7] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget8;
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[8] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget9;
                    // bitTarget10 goes to slot 9, not slot 10. Slot 9 is the second entry of the
                    // middle byte range in the rebuild path, where j=9 gives byte 1 bit 1.
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[9] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget10;
                    // Slot 10 here matches j=10 in the rebuild path, which is byte 1 bit 2 (10
                    // minus 8).
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[10] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget11;
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[11] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget12;
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[12] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget13;
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[13] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget14;
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[14] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget15;
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[15] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget16;
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[16] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget17;
                    // Slot 17 is the second entry of the last byte range. In the rebuild path it
                    // becomes byte 2 bit 1 (17 minus 16).
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[17] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget18;
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[18] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget19;
                    // Slot 19 is the last slot written. Any slots past index 19 keep whatever they
                    // held before this method ran.
                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[19] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget20;

                    // Same one-off mapping for the overload flags of the same Local channel.
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[0] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget1;
                    // The copy path never writes arayAlarmEnable or isSaveAlarmChannel. After a
                    // call with 0, the packed bytes and save marks keep the values they had
                    // before, whatever the named flags now hold.
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[1] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget2;
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[2] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget3;
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[3] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget4;
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[4] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget5;
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[5] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget6;
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[6] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget7;
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[7] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget8;
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[8] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget9;
                    // The two-digit names shift by one like the others: bitTarget10 is the tenth
                    // named flag and goes to slot 9.
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[9] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget10;
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[10] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget11;
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[11] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget12;
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[12] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget13;
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[13] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget14;
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[14] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget15;
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[15] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget16;
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[16] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget17;
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[17] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget18;
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[18] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget19;
                    // The overload array is now filled from OverLoadTargetEnable's own named flags
                    // only. No flag from the over-current object feeds it.
                    this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[19] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget20;

                    // Same mapping for the over-voltage flags.
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[0] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget1;
                    // The over-voltage object is read and written only through itself. A named
                    // flag of one alarm type never goes into another type's array.
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[1] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget2;
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[2] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget3;
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[3] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget4;
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[4] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget5;
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[5] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget6;
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[6] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget7;
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[7] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget8;
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[8] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget9;
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[9] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget10;
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[10] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget11;
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[11] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget12;
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[12] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget13;
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[13] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget14;
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[14] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget15;
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[15] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget16;
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[16] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget17;
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[17] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget18;
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[18] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget19;
                    // This finishes the twenty over-voltage slots for Local channel i. Low voltage
                    // is the last of the four types for this channel.
                    this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[19] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget20;

                    // Same mapping for the low-voltage flags.
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[0] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget1;
                    // After this block Local channel i is fully copied. The next copies go to
                    // Impulse channel i, not Local channel i+1, so the two arrays are filled in
                    // turns by index.
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[1] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget2;
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[2] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget3;
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[3] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget4;
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[4] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget5;
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[5] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget6;
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[6] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget7;
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[7] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget8;
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[8] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget9;
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[9] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget10;
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[10] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget11;
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[11] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget12;
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[12] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget13;
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[13] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget14;
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[14] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget15;
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[15] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget16;
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[16] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget17;
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[17] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget18;
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[18] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget19;
                    // The last Local copy for index i. If oImpulse holds fewer entries than i+1,
                    // the next statement throws, and Local channel i stays copied with nothing
                    // undone.
                    this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[19] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget20;

                    // The Impulse channel with the same index i gets the same four copies.
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[0] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget1;
                    // Impulse channel i copies from its own named flags. The same index in oLocal
                    // is never read here, so the two channel kinds stay independent.
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[1] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget2;
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[2] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget3;
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[3] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget4;
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[4] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget5;
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[5] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget6;
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[6] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget7;
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[7] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget8;
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[8] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget9;
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[9] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget10;
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[10] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget11;
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[11] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget12;
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[12] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget13;
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[13] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget14;
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[14] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget15;
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[15] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget16;
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[16] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget17;
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[17] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget18;
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[18] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget19;
                    // Impulse over-current ends with bitTarget20 in slot 19, the same one-off
                    // shift used for every object in this method.
                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[19] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget20;

                    // Impulse overload starts here: bitTarget1 goes to slot 0, bitTarget2 to slot
                    // 1, and so on up to slot 19.
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[0] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget1;
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[1] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget2;
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[2] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget3;
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[3] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget4;
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[4] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget5;
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[5] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget6;
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[6] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget7;
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[7] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget8;
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[8] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget9;
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[9] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget10;
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[10] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget11;
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[11] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget12;
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[12] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget13;
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[13] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget14;
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[14] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget15;
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[15] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget16;
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[16] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget17;
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[17] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget18;
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[18] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget19;
                    // After this the Impulse overload array matches its named flags in all twenty
                    // slots.
                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[19] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget20;

                    // Impulse over-voltage, the same twenty copies from OverVTargetEnable's named
                    // flags into its array.
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[0] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget1;
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[1] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget2;
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[2] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget3;
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[3] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget4;
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[4] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget5;
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[5] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget6;
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[6] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget7;
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[7] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget8;
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[8] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget9;
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[9] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget10;
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[10] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget11;
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[11] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget12;
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[12] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget13;
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[13] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget14;
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[14] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget15;
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[15] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget16;
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[16] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget17;
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[17] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget18;
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[18] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget19;
                    // The last Impulse over-voltage slot. Low voltage follows and finishes this
                    // index.
                    this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[19] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget20;

                    // Impulse low voltage, the fourth and last alarm type copied for Impulse
                    // channel i.
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[0] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget1;
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[1] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget2;
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[2] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget3;
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[3] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget4;
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[4] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget5;
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[5] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget6;
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[6] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget7;
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[7] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget8;
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[8] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget9;
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[9] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget10;
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[10] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget11;
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[11] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget12;
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[12] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget13;
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[13] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget14;
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[14] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget15;
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[15] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget16;
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[16] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget17;
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[17] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget18;
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[18] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget19;
                    // The last copy in the first loop. When i reaches 4 the loop ends, so every
                    // Local and Impulse channel is done before any Modbus channel is touched.
                    this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[19] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget20;
                }
                // Modbus and M_Bus have 32 channels each and share one loop. Both arrays must hold
                // at least 32 entries.
                for (int i = 0; i < 32; i++)
                {
                    // Same bitTargetN to bitTarget[N-1] copy for the Modbus channel.
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[0] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget1;
                    // Modbus channel i, second over-current flag into slot 1. The same loop index
                    // also picks the M_Bus channel copied below.
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[1] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget2;
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[2] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget3;
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[3] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget4;
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[4] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget5;
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[5] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget6;
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[6] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget7;
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[7] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget8;
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[8] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget9;
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[9] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget10;
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[10] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget11;
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[11] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget12;
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[12] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget13;
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[13] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget14;
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[14] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget15;
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[15] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget16;
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[16] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget17;
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[17] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget18;
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[18] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget19;
                    // The last Modbus over-current slot. Overload follows for the same channel.
                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[19] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget20;

                    // Modbus overload, bitTarget1 into slot 0. The pattern is the same as for
                    // Local and Impulse.
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[0] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget1;
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[1] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget2;
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[2] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget3;
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[3] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget4;
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[4] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget5;
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[5] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget6;
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[6] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget7;
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[7] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget8;
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[8] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget9;
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[9] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget10;
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[10] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget11;
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[11] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget12;
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[12] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget13;
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[13] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget14;
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[14] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget15;
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[15] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget16;
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[16] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget17;
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[17] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget18;
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[18] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget19;
                    // This finishes the Modbus overload slots for index i.
                    this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[19] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget20;

                    // Modbus over-voltage, filled from OverVTargetEnable's own named flags.
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[0] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget1;
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[1] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget2;
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[2] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget3;
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[3] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget4;
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[4] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget5;
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[5] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget6;
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[6] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget7;
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[7] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget8;
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[8] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget9;
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[9] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget10;
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[10] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget11;
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[11] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget12;
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[12] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget13;
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[13] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget14;
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[14] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget15;
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[15] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget16;
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[16] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget17;
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[17] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget18;
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[18] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget19;
                    // The twentieth Modbus over-voltage flag goes into slot 19.
                    this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[19] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget20;

                    // Modbus low voltage, the last of the four alarm types for this Modbus
                    // channel.
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[0] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget1;
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[1] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget2;
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[2] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget3;
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[3] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget4;
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[4] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget5;
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[5] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget6;
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[6] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget7;
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[7] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget8;
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[8] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget9;
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[9] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget10;
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[10] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget11;
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[11] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget12;
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[12] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget13;
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[13] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget14;
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[14] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget15;
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[15] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget16;
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[16] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget17;
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[17] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget18;
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[18] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget19;
                    // After this, Modbus channel i is fully copied, and the statements below copy
                    // M_Bus channel i before the loop moves on.
                    this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[19] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget20;


                    // Same copy for the M_Bus channel with the same index.
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[0] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget1;
                    // M_Bus over-current continues with bitTarget2 into slot 1. If oM_Bus holds
                    // fewer than 32 entries, an index past its end throws after the Modbus channel
                    // at that index was already copied.
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[1] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget2;
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[2] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget3;
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[3] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget4;
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[4] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget5;
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[5] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget6;
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[6] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget7;
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[7] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget8;
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[8] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget9;
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[9] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget10;
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[10] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget11;
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[11] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget12;
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[12] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget13;
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[13] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget14;
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[14] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget15;
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[15] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget16;
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[16] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget17;
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[17] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget18;
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[18] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget19;
                    // The last M_Bus over-current slot for this index.
                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[19] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget20;

                    // M_Bus overload starts with bitTarget1 in slot 0.
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[0] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget1;
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[1] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget2;
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[2] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget3;
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[3] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget4;
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[4] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget5;
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[5] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget6;
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[6] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget7;
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[7] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget8;
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[8] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget9;
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[9] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget10;
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[10] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget11;
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[11] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget12;
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[12] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget13;
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[13] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget14;
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[14] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget15;
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[15] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget16;
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[16] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget17;
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[17] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget18;
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[18] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget19;
                    // This finishes the M_Bus overload slots.
                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[19] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget20;

                    // M_Bus over-voltage, with the same one-off shift from named flag to slot.
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[0] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget1;
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[1] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget2;
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[2] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget3;
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[3] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget4;
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[4] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget5;
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[5] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget6;
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[6] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget7;
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[7] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget8;
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[8] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget9;
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[9] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget10;
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[10] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget11;
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[11] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget12;
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[12] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget13;
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[13] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget14;
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[14] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget15;
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[15] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget16;
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[16] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget17;
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[17] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget18;
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[18] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget19;
                    // The last M_Bus over-voltage slot.
                    this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[19] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget20;

                    // M_Bus low voltage, the final alarm type in the copy path.
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[0] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget1;
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[1] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget2;
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[2] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget3;
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[3] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget4;
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[4] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget5;
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[5] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget6;
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[6] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget7;
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[7] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget8;
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[8] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget9;
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[9] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget10;
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[10] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget11;
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[11] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget12;
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[12] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget13;
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[13] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget14;
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[14] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget15;
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[15] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget16;
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[16] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget17;
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[17] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget18;
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[18] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget19;
                    // After i=31 the copy path ends. It returns nothing, sets no save mark and
                    // leaves every packed byte as it was.
                    this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[19] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget20;
                }
            }
            else
            {
                // Rebuild path. For each channel, it snapshots the current flags and recomputes
                // them from the action lists. Only alarm types whose flags changed get marked and
                // repacked.
                for (int i = 0; i < 4; i++)
                {
                    // Sixteen arrays of 20, paired by alarm type. Odd suffixes (11, 13, 21, 23,
                    // 31, 33, 41, 43) hold the copy taken before recompute. Even suffixes hold the
                    // result after recompute.
                    bool[] bTemp11 = new bool[20], bTemp12 = new bool[20],
                           bTemp13 = new bool[20], bTemp14 = new bool[20],
                           bTemp21 = new bool[20], bTemp22 = new bool[20],
                           bTemp23 = new bool[20], bTemp24 = new bool[20],
                           bTemp31 = new bool[20], bTemp32 = new bool[20],
                           bTemp33 = new bool[20], bTemp34 = new bool[20],
                           bTemp41 = new bool[20], bTemp42 = new bool[20],
                           bTemp43 = new bool[20], bTemp44 = new bool[20];
                    // The snapshot must be copied element by element before the recompute loop.
                    // That loop overwrites bitTarget in place, so a reference taken now would see
                    // the new values, and every comparison below would find no change.
                    for (int j = 0; j < 20; j++)
                    {
                        // Order of the pairs: 11 and 12 are over-current, 13 and 14 overload, 21
                        // and 22 over-voltage, 23 and 24 low voltage, all for Local. Suffixes 3x
                        // and 4x are the same four types for Impulse.
                        bTemp11[j] = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[j];
                        // The overload snapshot for Local goes into bTemp13. Each element is a
                        // bool value, so later writes to the live array cannot change this copy.
                        bTemp13[j] = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[j];
                        // The over-voltage snapshot uses suffix 21. Its partner is suffix 22, the
                        // array tested against it further down.
                        bTemp21[j] = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[j];
                        // The low-voltage snapshot uses suffix 23, paired with 24 below.
                        bTemp23[j] = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[j];

                        // The Impulse snapshots are taken in the same pass over j. So all eight
                        // snapshots for index i are complete before any flag of this index is
                        // recomputed.
                        bTemp31[j] = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[j];
                        bTemp33[j] = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[j];
                        bTemp41[j] = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[j];
                        // This is the last snapshot for this index. From here on the live arrays
                        // may be overwritten without losing the old state.
                        bTemp43[j] = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[j];
                    }
                    // An entry counts as enabled whenever its action type is anything other than
                    // NormalTarget. The action arrays for each of the four types need at least 20
                    // entries.
                    for (int j = 0; j < 20; j++)
                    {
                        // For example, if OverCurrentTarget[5].cmdTarget.Type equals NormalTarget,
                        // slot 5 becomes false. Any other type value, including one this code
                        // never names, makes it true. The old value of the slot plays no part in
                        // the result.
                        this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[j] = !(this.oLocal[i].channelInfo.OverCurrentTarget[j].cmdTarget.Type == Target.TargetType.NormalTarget);
                        // Overload flags come from the OverLoadTarget action list, a different
                        // member from the OverLoadTargetEnable flag object being written.
                        this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[j] = !(this.oLocal[i].channelInfo.OverLoadTarget[j].cmdTarget.Type == Target.TargetType.NormalTarget);
                        // Over-voltage flags are derived from the OverVTarget list by the same
                        // NormalTarget test.
                        this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[j] = !(this.oLocal[i].channelInfo.OverVTarget[j].cmdTarget.Type == Target.TargetType.NormalTarget);
                        // Low-voltage flags are derived from the LowVTarget list. Every slot from
                        // 0 to 19 is overwritten, so no earlier value survives.
                        this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[j] = !(this.oLocal[i].channelInfo.LowVTarget[j].cmdTarget.Type == Target.TargetType.NormalTarget);

                        // Impulse flags for index i are recomputed in the same j pass as Local,
                        // each from Impulse's own action lists.
                        this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[j] = !(this.oImpulse[i].channelInfo.OverCurrentTarget[j].cmdTarget.Type == Target.TargetType.NormalTarget);
                        this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[j] = !(this.oImpulse[i].channelInfo.OverLoadTarget[j].cmdTarget.Type == Target.TargetType.NormalTarget);
                        this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[j] = !(this.oImpulse[i].channelInfo.OverVTarget[j].cmdTarget.Type == Target.TargetType.NormalTarget);
                        // After j reaches 19, all eight live arrays for this index hold only
                        // values derived from the actions.
                        this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[j] = !(this.oImpulse[i].channelInfo.LowVTarget[j].cmdTarget.Type == Target.TargetType.NormalTarget);
                    }

                    // These take a reference to the live flag arrays that were just recomputed,
                    // not a copy. The comparison is therefore old snapshot against current state.
                    bTemp12 = this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget;
                    // bTemp14 and the live overload array are now the same object. Reading either
                    // one gives the recomputed flags.
                    bTemp14 = this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget;
                    bTemp22 = this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget;
                    bTemp24 = this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget;

                    // The Impulse over-current array is taken by reference the same way, so
                    // bTemp32 always reflects the current state.
                    bTemp32 = this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget;
                    bTemp34 = this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget;
                    bTemp42 = this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget;
                    // The last live reference for this index. The eight tests below each compare
                    // one snapshot with one of these references.
                    bTemp44 = this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget;
                    //local
                    if (!(CompareArray(bTemp11, bTemp12)))
                    {
                        // The mark is only ever set here, never cleared. A channel marked earlier
                        // stays marked even if this pass finds no change.
                        this.oLocal[i].channelInfo.OverCurrentTargetEnable.isSaveAlarmChannel = true;
                        // All 20 bits are rewritten, not just the changed ones. The three bytes
                        // then match the flags completely after any change.
                        for (int j = 0; j < 20; j++)
                        {
                            // The bit test reads the live array, the same object as bTemp12. For
                            // example, a non-NormalTarget action at index 4 makes this true, and
                            // byte 0 is passed to SetBit with position 4.
                            if (this.oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[j])
                            {
                                // Flags are packed eight per byte. Entries 0 to 7 go to byte 0 at
                                // bit j, 8 to 15 go to byte 1 at bit j-8, and 16 to 19 go to byte
                                // 2 at bit j-16. For example, j=13 is byte 1 bit 5, and j=19 is
                                // byte 2 bit 3. Bits 4 to 7 of byte 2 are never touched by this
                                // code. arayAlarmEnable must hold at least 3 bytes.
                                if (j < 8)
                                {
                                    // The element is passed by value, so byte 0 changes only
                                    // because SetBit's return value is stored back. For j from 0
                                    // to 7 the bit position equals j, so j=3 targets bit 3.
                                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.SetBit(this.oLocal[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    // For j=8 the position is 0, and for j=15 it is 7. This covers
                                    // the whole of byte 1.
                                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.SetBit(this.oLocal[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    // Only j from 16 to 19 reach here, giving positions 0 to 3 of
                                    // byte 2. For example, j=17 gives position 1.
                                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.SetBit(this.oLocal[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                            else
                            {
                                // This branch handles a slot whose action is NormalTarget. The
                                // matching bit is cleared, so a flag that turned off since the
                                // snapshot reads as zero in the bytes.
                                if (j < 8)
                                {
                                    // For example, j=6 clears bit 6 of byte 0. Its return value
                                    // replaces the byte just as with SetBit.
                                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.ClearBit(this.oLocal[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    // For example, j=12 clears position 4 of byte 1 (12 minus 8).
                                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.ClearBit(this.oLocal[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    // For example, j=18 clears position 2 of byte 2 (18 minus 16).
                                    this.oLocal[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.ClearBit(this.oLocal[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                        }
                    }

                    // Same change test and repack for the Local overload flags.
                    if (!(CompareArray(bTemp13, bTemp14)))
                    {
                        // Each alarm type has its own mark. A difference found in overload marks
                        // only OverLoadTargetEnable, even if over-current stayed the same.
                        this.oLocal[i].channelInfo.OverLoadTargetEnable.isSaveAlarmChannel = true;
                        // The mark is set before the repack. If the bytes array is too short and
                        // the repack throws, the mark stays set.
                        for (int j = 0; j < 20; j++)
                        {
                            // For example, with non-NormalTarget overload actions only at 2 and
                            // 17, byte 0 ends with only bit 2 of bits 0 to 7 set. Byte 1 has all
                            // eight bits cleared. Byte 2 has bit 1 set and bits 0, 2 and 3
                            // cleared.
                            if (this.oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[j])
                            {
                                if (j < 8)
                                {
                                    // The same stored-back SetBit on byte 0 as for over-current,
                                    // but on the overload object's bytes.
                                    this.oLocal[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.SetBit(this.oLocal[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    // Byte 1 of overload holds action slots 8 to 15.
                                    this.oLocal[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.SetBit(this.oLocal[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    // Byte 2 of overload holds slots 16 to 19 in positions 0 to 3.
                                    this.oLocal[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.SetBit(this.oLocal[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                            else
                            {
                                if (j < 8)
                                {
                                    // A cleared overload slot from 0 to 7 zeroes the bit of the
                                    // same number in byte 0.
                                    this.oLocal[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.ClearBit(this.oLocal[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    // A cleared overload slot from 8 to 15 zeroes position j minus
                                    // 8 in byte 1.
                                    this.oLocal[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.ClearBit(this.oLocal[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    // A cleared overload slot from 16 to 19 zeroes position j
                                    // minus 16 in byte 2.
                                    this.oLocal[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.ClearBit(this.oLocal[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                        }
                    }

                    // Same change test and repack for the Local over-voltage flags.
                    if (!(CompareArray(bTemp21, bTemp22)))
                    {
                        // When CompareArray returns true for the over-voltage pair, this block is
                        // skipped. The packed bytes then keep their earlier values, even if they
                        // never matched the flags.
                        this.oLocal[i].channelInfo.OverVTargetEnable.isSaveAlarmChannel = true;
                        for (int j = 0; j < 20; j++)
                        {
                            // All twenty slots are visited, so an unchanged slot still has its bit
                            // written again with the same value.
                            if (this.oLocal[i].channelInfo.OverVTargetEnable.bitTarget[j])
                            {
                                if (j < 8)
                                {
                                    this.oLocal[i].channelInfo.OverVTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.SetBit(this.oLocal[i].channelInfo.OverVTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    // Over-voltage slots 8 to 15 set positions 0 to 7 of byte 1.
                                    this.oLocal[i].channelInfo.OverVTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.SetBit(this.oLocal[i].channelInfo.OverVTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    this.oLocal[i].channelInfo.OverVTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.SetBit(this.oLocal[i].channelInfo.OverVTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                            else
                            {
                                if (j < 8)
                                {
                                    this.oLocal[i].channelInfo.OverVTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.ClearBit(this.oLocal[i].channelInfo.OverVTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    // Over-voltage slots 8 to 15 that are false clear the same
                                    // positions in byte 1.
                                    this.oLocal[i].channelInfo.OverVTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.ClearBit(this.oLocal[i].channelInfo.OverVTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    this.oLocal[i].channelInfo.OverVTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.ClearBit(this.oLocal[i].channelInfo.OverVTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                        }
                    }

                    // Same change test and repack for the Local low-voltage flags.
                    if (!(CompareArray(bTemp23, bTemp24)))
                    {
                        // The Local low-voltage mark, set only when CompareArray returns false for
                        // the pair 23 and 24.
                        this.oLocal[i].channelInfo.LowVTargetEnable.isSaveAlarmChannel = true;
                        for (int j = 0; j < 20; j++)
                        {
                            // The same three-byte split applies to low voltage. For example, j=16
                            // maps to byte 2 position 0.
                            if (this.oLocal[i].channelInfo.LowVTargetEnable.bitTarget[j])
                            {
                                if (j < 8)
                                {
                                    this.oLocal[i].channelInfo.LowVTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.SetBit(this.oLocal[i].channelInfo.LowVTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oLocal[i].channelInfo.LowVTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.SetBit(this.oLocal[i].channelInfo.LowVTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    // Low-voltage slots 16 to 19 set positions 0 to 3 of byte 2.
                                    this.oLocal[i].channelInfo.LowVTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.SetBit(this.oLocal[i].channelInfo.LowVTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                            else
                            {
                                if (j < 8)
                                {
                                    this.oLocal[i].channelInfo.LowVTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.ClearBit(this.oLocal[i].channelInfo.LowVTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oLocal[i].channelInfo.LowVTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.ClearBit(this.oLocal[i].channelInfo.LowVTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    // This is the last Local repack for index i. The Impulse tests
                                    // below use the 3x and 4x pairs.
                                    this.oLocal[i].channelInfo.LowVTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.ClearBit(this.oLocal[i].channelInfo.LowVTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                        }
                    }
                    //Impulse
                    if (!(CompareArray(bTemp31, bTemp32)))
                    {
                        // The Impulse marks are independent of the Local ones. A change for Local
                        // index i marks nothing on Impulse index i, and the reverse holds too.
                        this.oImpulse[i].channelInfo.OverCurrentTargetEnable.isSaveAlarmChannel = true;
                        for (int j = 0; j < 20; j++)
                        {
                            // The Impulse over-current bits come from the live Impulse array
                            // recomputed above, never from the Local one.
                            if (this.oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[j])
                            {
                                if (j < 8)
                                {
                                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.SetBit(this.oImpulse[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    // Impulse over-current slots 8 to 15 fill byte 1 of its own
                                    // arayAlarmEnable.
                                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.SetBit(this.oImpulse[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.SetBit(this.oImpulse[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                            else
                            {
                                if (j < 8)
                                {
                                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.ClearBit(this.oImpulse[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.ClearBit(this.oImpulse[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    // For example, j=19 false clears position 3 of byte 2.
                                    this.oImpulse[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.ClearBit(this.oImpulse[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                        }
                    }

                    // Impulse overload, same packing.
                    if (!(CompareArray(bTemp33, bTemp34)))
                    {
                        // The Impulse overload mark, set only when CompareArray returns false for
                        // bTemp33 and bTemp34.
                        this.oImpulse[i].channelInfo.OverLoadTargetEnable.isSaveAlarmChannel = true;
                        for (int j = 0; j < 20; j++)
                        {
                            // For example, an Impulse overload action at 9 that is not
                            // NormalTarget sets byte 1 position 1.
                            if (this.oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[j])
                            {
                                if (j < 8)
                                {
                                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.SetBit(this.oImpulse[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.SetBit(this.oImpulse[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    // Impulse overload slots 16 to 19 set positions 0 to 3 of byte
                                    // 2.
                                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.SetBit(this.oImpulse[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                            else
                            {
                                if (j < 8)
                                {
                                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.ClearBit(this.oImpulse[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.ClearBit(this.oImpulse[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    this.oImpulse[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.ClearBit(this.oImpulse[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                        }
                    }

                    // Impulse over-voltage, same packing.
                    if (!(CompareArray(bTemp41, bTemp42)))
                    {
                        // The Impulse over-voltage mark uses the pair 41 and 42.
                        this.oImpulse[i].channelInfo.OverVTargetEnable.isSaveAlarmChannel = true;
                        for (int j = 0; j < 20; j++)
                        {
                            // Repacking here ignores which slots actually changed. All twenty
                            // positions across the three bytes are rewritten from the live array.
                            if (this.oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[j])
                            {
                                if (j < 8)
                                {
                                    this.oImpulse[i].channelInfo.OverVTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.SetBit(this.oImpulse[i].channelInfo.OverVTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oImpulse[i].channelInfo.OverVTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.SetBit(this.oImpulse[i].channelInfo.OverVTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    this.oImpulse[i].channelInfo.OverVTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.SetBit(this.oImpulse[i].channelInfo.OverVTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                            else
                            {
                                if (j < 8)
                                {
                                    this.oImpulse[i].channelInfo.OverVTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.ClearBit(this.oImpulse[i].channelInfo.OverVTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oImpulse[i].channelInfo.OverVTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.ClearBit(this.oImpulse[i].channelInfo.OverVTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    this.oImpulse[i].channelInfo.OverVTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.ClearBit(this.oImpulse[i].channelInfo.OverVTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                        }
                    }

                    // Impulse low voltage, same packing.
                    if (!(CompareArray(bTemp43, bTemp44)))
                    {
                        // The Impulse low-voltage mark uses the pair 43 and 44. It is the last
                        // test for index i in the first loop.
                        this.oImpulse[i].channelInfo.LowVTargetEnable.isSaveAlarmChannel = true;
                        for (int j = 0; j < 20; j++)
                        {
                            // For example, if only action 0 differs from NormalTarget, byte 0 gets
                            // bit 0 set and bits 1 to 7 cleared, and byte 1 and positions 0 to 3
                            // of byte 2 are cleared.
                            if (this.oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[j])
                            {
                                if (j < 8)
                                {
                                    this.oImpulse[i].channelInfo.LowVTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.SetBit(this.oImpulse[i].channelInfo.LowVTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oImpulse[i].channelInfo.LowVTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.SetBit(this.oImpulse[i].channelInfo.LowVTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    this.oImpulse[i].channelInfo.LowVTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.SetBit(this.oImpulse[i].channelInfo.LowVTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                            else
                            {
                                if (j < 8)
                                {
                                    this.oImpulse[i].channelInfo.LowVTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.ClearBit(this.oImpulse[i].channelInfo.LowVTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oImpulse[i].channelInfo.LowVTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.ClearBit(this.oImpulse[i].channelInfo.LowVTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    // After this, the loop advances to the next Local and Impulse
                                    // index, or leaves once i reaches 4.
                                    this.oImpulse[i].channelInfo.LowVTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.ClearBit(this.oImpulse[i].channelInfo.LowVTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                        }
                    }
                }


                // The same rebuild for 32 Modbus and M_Bus channels. Each pass creates fresh
                // arrays, so no snapshot carries over between channels.
                for (int i = 0; i < 32; i++)
                {
                    // Sixteen arrays of twenty are declared again inside the loop, so each of the
                    // 32 passes starts without any snapshot left over from the previous index.
                    bool[] bTemp11 = new bool[20], bTemp12 = new bool[20],
                          bTemp13 = new bool[20], bTemp14 = new bool[20],
                          bTemp21 = new bool[20], bTemp22 = new bool[20],
                          bTemp23 = new bool[20], bTemp24 = new bool[20],
                          bTemp31 = new bool[20], bTemp32 = new bool[20],
                          bTemp33 = new bool[20], bTemp34 = new bool[20],
                          bTemp41 = new bool[20], bTemp42 = new bool[20],
                          bTemp43 = new bool[20], bTemp44 = new bool[20];
                    // The snapshot is again copied before the recompute. Suffixes 1x and 2x belong
                    // to Modbus, and 3x and 4x to M_Bus.
                    for (int j = 0; j < 20; j++)
                    {
                        // The Modbus over-current snapshot goes into bTemp11, copied one bool at a
                        // time before anything is recomputed.
                        bTemp11[j] = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[j];
                        bTemp13[j] = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[j];
                        bTemp21[j] = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[j];
                        bTemp23[j] = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[j];

                        // The M_Bus snapshots use suffixes 31, 33, 41 and 43, the slots that
                        // Impulse used in the first loop.
                        bTemp31[j] = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[j];
                        bTemp33[j] = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[j];
                        bTemp41[j] = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[j];
                        // With this copy, all eight snapshots for Modbus and M_Bus index i exist
                        // before the recompute loop runs.
                        bTemp43[j] = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[j];
                    }
                    // Enabled means any action type other than NormalTarget, the same rule as for
                    // Local and Impulse.
                    for (int j = 0; j < 20; j++)
                    {
                        // The same rule as above: slot j of the Modbus over-current array is true
                        // unless OverCurrentTarget[j] has type NormalTarget.
                        this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[j] = !(this.oModbus[i].channelInfo.OverCurrentTarget[j].cmdTarget.Type == Target.TargetType.NormalTarget);
                        this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[j] = !(this.oModbus[i].channelInfo.OverLoadTarget[j].cmdTarget.Type == Target.TargetType.NormalTarget);
                        this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[j] = !(this.oModbus[i].channelInfo.OverVTarget[j].cmdTarget.Type == Target.TargetType.NormalTarget);
                        // The Modbus low-voltage flags come from the LowVTarget list of the same
                        // Modbus channel.
                        this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[j] = !(this.oModbus[i].channelInfo.LowVTarget[j].cmdTarget.Type == Target.TargetType.NormalTarget);

                        // The M_Bus flags are recomputed from M_Bus's own action lists in the same
                        // j pass.
                        this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[j] = !(this.oM_Bus[i].channelInfo.OverCurrentTarget[j].cmdTarget.Type == Target.TargetType.NormalTarget);
                        this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[j] = !(this.oM_Bus[i].channelInfo.OverLoadTarget[j].cmdTarget.Type == Target.TargetType.NormalTarget);
                        this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[j] = !(this.oM_Bus[i].channelInfo.OverVTarget[j].cmdTarget.Type == Target.TargetType.NormalTarget);
                        // After j reaches 19, all eight live arrays for this index hold only the
                        // derived values.
                        this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[j] = !(this.oM_Bus[i].channelInfo.LowVTarget[j].cmdTarget.Type == Target.TargetType.NormalTarget);
                    }

                    // Live references to the recomputed arrays, compared against the copies taken
                    // above.
                    bTemp12 = this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget;
                    // bTemp14 now refers to the live Modbus overload array, so the test below
                    // compares old copy against new state.
                    bTemp14 = this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget;
                    bTemp22 = this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget;
                    bTemp24 = this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget;

                    // The M_Bus references pair with the snapshots at suffixes 31, 33, 41 and 43.
                    bTemp32 = this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget;
                    bTemp34 = this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget;
                    bTemp42 = this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget;
                    // The last reference taken. Eight independent tests follow, four for Modbus
                    // and four for M_Bus.
                    bTemp44 = this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget;


                    // Modbus over-current: the channel is marked and its three bytes repacked only
                    // when the flags changed. Entries 0 to 7 go to byte 0, 8 to 15 to byte 1, and
                    // 16 to 19 to byte 2.
                    if (!(CompareArray(bTemp11, bTemp12)))
                    {
                        // If this method runs twice with no action changed in between, the second
                        // call's test finds the same values. It then skips this block and sets no
                        // new mark, although an earlier mark stays.
                        this.oModbus[i].channelInfo.OverCurrentTargetEnable.isSaveAlarmChannel = true;
                        for (int j = 0; j < 20; j++)
                        {
                            // For example, if Modbus over-current actions 0, 8 and 16 are not
                            // NormalTarget and all others are, then position 0 is set in each of
                            // the three bytes and every other position from 0 to 7, 0 to 7 and 0
                            // to 3 is cleared.
                            if (this.oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[j])
                            {
                                if (j < 8)
                                {
                                    // The result is stored back into byte 0, because the byte is
                                    // passed by value.
                                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.SetBit(this.oModbus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    // For example, j=11 sets position 3 of byte 1.
                                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.SetBit(this.oModbus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    // For example, j=16 sets position 0 of byte 2.
                                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.SetBit(this.oModbus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                            else
                            {
                                if (j < 8)
                                {
                                    // A false slot from 0 to 7 clears the same-numbered bit of
                                    // byte 0.
                                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.ClearBit(this.oModbus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    // For example, j=14 clears position 6 of byte 1.
                                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.ClearBit(this.oModbus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    // For example, j=17 clears position 1 of byte 2.
                                    this.oModbus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.ClearBit(this.oModbus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                        }
                    }

                    // Modbus overload, same rule.
                    if (!(CompareArray(bTemp13, bTemp14)))
                    {
                        // The Modbus overload mark, independent of the Modbus over-current mark
                        // set above.
                        this.oModbus[i].channelInfo.OverLoadTargetEnable.isSaveAlarmChannel = true;
                        for (int j = 0; j < 20; j++)
                        {
                            // The overload bits are read from the live array that bTemp14 also
                            // points to.
                            if (this.oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[j])
                            {
                                if (j < 8)
                                {
                                    this.oModbus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.SetBit(this.oModbus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oModbus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.SetBit(this.oModbus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    // Overload slots 16 to 19 set positions 0 to 3 of byte 2.
                                    this.oModbus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.SetBit(this.oModbus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                            else
                            {
                                if (j < 8)
                                {
                                    this.oModbus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.ClearBit(this.oModbus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oModbus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.ClearBit(this.oModbus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    this.oModbus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.ClearBit(this.oModbus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                        }
                    }

                    // Modbus over-voltage, same rule.
                    if (!(CompareArray(bTemp21, bTemp22)))
                    {
                        // The Modbus over-voltage mark, from the pair 21 and 22.
                        this.oModbus[i].channelInfo.OverVTargetEnable.isSaveAlarmChannel = true;
                        for (int j = 0; j < 20; j++)
                        {
                            // For example, a non-NormalTarget over-voltage action at 7 sets bit 7
                            // of byte 0, the highest position in that byte.
                            if (this.oModbus[i].channelInfo.OverVTargetEnable.bitTarget[j])
                            {
                                if (j < 8)
                                {
                                    this.oModbus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.SetBit(this.oModbus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oModbus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.SetBit(this.oModbus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    // Over-voltage slots 16 to 19 set positions 0 to 3 of byte 2.
                                    this.oModbus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.SetBit(this.oModbus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                            else
                            {
                                if (j < 8)
                                {
                                    this.oModbus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.ClearBit(this.oModbus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oModbus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.ClearBit(this.oModbus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    this.oModbus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.ClearBit(this.oModbus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                        }
                    }

                    // Modbus low voltage, same rule.
                    if (!(CompareArray(bTemp23, bTemp24)))
                    {
                        // The Modbus low-voltage mark, from the pair 23 and 24. It is the last
                        // Modbus test for index i.
                        this.oModbus[i].channelInfo.LowVTargetEnable.isSaveAlarmChannel = true;
                        for (int j = 0; j < 20; j++)
                        {
                            // Low-voltage slots are packed with the same three ranges: 0 to 7, 8
                            // to 15 and 16 to 19.
                            if (this.oModbus[i].channelInfo.LowVTargetEnable.bitTarget[j])
                            {
                                if (j < 8)
                                {
                                    this.oModbus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.SetBit(this.oModbus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oModbus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.SetBit(this.oModbus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    this.oModbus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.SetBit(this.oModbus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                            else
                            {
                                if (j < 8)
                                {
                                    this.oModbus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.ClearBit(this.oModbus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oModbus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.ClearBit(this.oModbus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    // This is the last Modbus repack for this index. The M_Bus
                                    // tests follow.
                                    this.oModbus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.ClearBit(this.oModbus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                        }
                    }

                    // M_Bus over-current, using the same change test and byte mapping as above.
                    if (!(CompareArray(bTemp31, bTemp32)))
                    {
                        // The M_Bus over-current mark, set only when CompareArray returns false
                        // for bTemp31 and bTemp32. A Modbus change at the same index does not set
                        // it.
                        this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.isSaveAlarmChannel = true;
                        for (int j = 0; j < 20; j++)
                        {
                            // The M_Bus over-current bits come from the live M_Bus array, never
                            // from Modbus.
                            if (this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[j])
                            {
                                if (j < 8)
                                {
                                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.SetBit(this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.SetBit(this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    // For example, j=18 sets position 2 of byte 2.
                                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.SetBit(this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                            else
                            {
                                if (j < 8)
                                {
                                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.ClearBit(this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.ClearBit(this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.ClearBit(this.oM_Bus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                        }
                    }

                    // M_Bus overload, same rule.
                    if (!(CompareArray(bTemp33, bTemp34)))
                    {
                        // The M_Bus overload mark, from the pair 33 and 34.
                        this.oM_Bus[i].channelInfo.OverLoadTargetEnable.isSaveAlarmChannel = true;
                        for (int j = 0; j < 20; j++)
                        {
                            // For example, an M_Bus overload action at 15 that is not NormalTarget
                            // sets position 7 of byte 1, the last position of that byte.
                            if (this.oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[j])
                            {
                                if (j < 8)
                                {
                                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.SetBit(this.oM_Bus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.SetBit(this.oM_Bus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.SetBit(this.oM_Bus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                            else
                            {
                                if (j < 8)
                                {
                                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.ClearBit(this.oM_Bus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.ClearBit(this.oM_Bus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    this.oM_Bus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.ClearBit(this.oM_Bus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                        }
                    }

                    // M_Bus over-voltage, same rule.
                    if (!(CompareArray(bTemp41, bTemp42)))
                    {
                        // The M_Bus over-voltage mark, from the pair 41 and 42.
                        this.oM_Bus[i].channelInfo.OverVTargetEnable.isSaveAlarmChannel = true;
                        for (int j = 0; j < 20; j++)
                        {
                            // All twenty positions are rewritten once any over-voltage slot
                            // differs, so the three bytes follow the live array afterwards.
                            if (this.oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[j])
                            {
                                if (j < 8)
                                {
                                    this.oM_Bus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.SetBit(this.oM_Bus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oM_Bus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.SetBit(this.oM_Bus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    this.oM_Bus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.SetBit(this.oM_Bus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                            else
                            {
                                if (j < 8)
                                {
                                    this.oM_Bus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.ClearBit(this.oM_Bus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oM_Bus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.ClearBit(this.oM_Bus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    this.oM_Bus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.ClearBit(this.oM_Bus[i].channelInfo.OverVTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                        }
                    }

                    // M_Bus low voltage, same rule.
                    if (!(CompareArray(bTemp43, bTemp44)))
                    {
                        // The M_Bus low-voltage mark, from the pair 43 and 44. It is the final
                        // test of each pass.
                        this.oM_Bus[i].channelInfo.LowVTargetEnable.isSaveAlarmChannel = true;
                        for (int j = 0; j < 20; j++)
                        {
                            // For example, if every M_Bus low-voltage action is NormalTarget but
                            // one was enabled before, byte 0, byte 1 and positions 0 to 3 of byte
                            // 2 all end up cleared.
                            if (this.oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[j])
                            {
                                if (j < 8)
                                {
                                    this.oM_Bus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.SetBit(this.oM_Bus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oM_Bus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.SetBit(this.oM_Bus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    this.oM_Bus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.SetBit(this.oM_Bus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                            else
                            {
                                if (j < 8)
                                {
                                    this.oM_Bus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[0] = RENVETOSysPF.ClearBit(this.oM_Bus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[0], j);
                                }
                                else if (j >= 8 && j < 16)
                                {
                                    this.oM_Bus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[1] = RENVETOSysPF.ClearBit(this.oM_Bus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[1], j - 8);
                                }
                                else if (j >= 16)
                                {
                                    // The last write of the method. After index 31 both loops are
                                    // done, and nothing is returned.
                                    this.oM_Bus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[2] = RENVETOSysPF.ClearBit(this.oM_Bus[i].channelInfo.LowVTargetEnable.arayAlarmEnable[2], j - 16);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
