using System;
using ZalteRo;

namespace Shared
{
    /// <summary>
    /// Sends the Shared devices' commands over the program's bus layer (CsConst.mySends), so they
    /// go to the configured bus address and their replies are matched like every other request.
    /// </summary>
    public static class Control
    {
        /// <summary>
        /// Sends data with command to subnetID/deviceID, up to sendCount times (at least once)
        /// until the device replies; the reply is handed to receive when one is given. Returns
        /// whether a reply came.
        /// </summary>
        public static bool ControlBytesSend(Command command, byte subnetID, byte deviceID, byte[] data,
            SendCount sendCount, Packet.DelegateReceive receive, bool showTimeOut)
        {
            int attempts = Math.Max(1, (int)sendCount);
            for (int i = 0; i < attempts; i++)
            {
                bool isLast = i == attempts - 1;
                if (CsConst.mySends.AddBufToSndList(data, (int)command, subnetID, deviceID, false, showTimeOut && isLast, false, false))
                {
                    if (receive != null)
                    {
                        byte[] buf = CsConst.myReceiveTmp.myRevBuf;
                        receive(buf[17], buf[18], (Command)(buf[21] * 256 + buf[22]), ReplyPayload());
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends data with command to subnetID/deviceID and returns the payload of its reply, or
        /// null when none came.
        /// </summary>
        public static byte[] ControlBytesSendHasReturn(Command command, byte subnetID, byte deviceID, byte[] data, bool showTimeOut)
        {
            if (!CsConst.mySends.AddBufToSndList(data, (int)command, subnetID, deviceID, false, showTimeOut, true, false))
                return null;
            return ReplyPayload();
        }

        /// <summary>
        /// The payload of the reply in CsConst.myReceiveTmp: from byte 25, as long as the length
        /// byte (16) says; a big packet (0xFF) gives the rest of the buffer.
        /// </summary>
        private static byte[] ReplyPayload()
        {
            byte[] buf = CsConst.myReceiveTmp.myRevBuf;
            int length = buf[16] == 0xFF ? buf.Length - 27 : buf[16] - 11;
            if (length < 0) length = 0;
            if (length > buf.Length - 25) length = buf.Length - 25;
            byte[] payload = new byte[length];
            Array.Copy(buf, 25, payload, 0, length);
            return payload;
        }
    }
}
