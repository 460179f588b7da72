/*
 * Static lists of the open project's Vingcard, MHIC, MHBRF, security and wireless receiver
 * devices. All code shares them through CsConst, and they start empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZalteRo
{
    /// <summary>The open project's door, card and security devices.</summary>
    public static partial class CsConst
    {
        public static List<Vingcard> myVingcard = new List<Vingcard>();
        public static List<MHIC> myCardReader = new List<MHIC>();
        public static List<MHBRF> myDoorbells = new List<MHBRF>();
        public static List<Security> mySecurities = new List<Security>();
        public static List<WirelessReceiver> myWirelessReceivers = new List<WirelessReceiver>();
    }
}
