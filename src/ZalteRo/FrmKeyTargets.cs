using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// The key target editor for devices whose keys are grouped: a wireless receiver (group =
    /// address ID, keys WirelessReceiverKey of the address of MyAddress with that ID) or a colour / environment panel
    /// (group = page, the keys of MyKeys on that page). The address ID goes to the device as the
    /// group number; a panel page goes as 0.
    /// </summary>
    public partial class FrmKeyTargets : FrmPanelKeyTarget
    {
        public FrmKeyTargets(string strDevName, object device, int intGroup, int intKeyIndex, int deviceType, object owner)
        {
            List<RENVETOButton> keys;
            byte group = 0;
            IList addresses = Member(device, "MyAddress") as IList;
            if (addresses != null)
            {
                // The receiver form passes the address ID (its address list holds only the
                // addresses read, in ID order).
                object address = addresses.Cast<object>().FirstOrDefault(a => Member(a, "AddressID") is int && (int)Member(a, "AddressID") == intGroup);
                keys = KeysFrom(Member(address, "WirelessReceiverKey"));
                group = (byte)intGroup;
                Setup(strDevName, device, keys, group, intKeyIndex, deviceType);
                return;
            }
            List<RENVETOButton> all = KeysFrom(Member(device, "MyKeys"));
            if (all.Count == 0) all = KeysOf(device);
            // Panel keys carry their page (PageID, counted from 1); the page passed counts from 0.
            keys = all.Where(k => Member(k, "PageID") is byte && (byte)Member(k, "PageID") == intGroup + 1).ToList();
            if (keys.Count == 0) keys = all;
            Setup(strDevName, device, keys, group, intKeyIndex, deviceType);
        }

        private static List<RENVETOButton> KeysFrom(object list)
        {
            IEnumerable e = list as IEnumerable;
            return e == null ? new List<RENVETOButton>() : e.OfType<RENVETOButton>().ToList();
        }
    }
}
