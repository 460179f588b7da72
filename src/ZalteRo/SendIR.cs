using System;

namespace ZalteRo
{
    /// <summary>
    /// Multi-channel IR sender as passed to FrmIRCurrent, which does its own bus traffic and
    /// needs only the address the device is reached through.
    /// </summary>
    [Serializable]
    public class SendIR
    {
        public string DevicestrIP = "";
    }
}
