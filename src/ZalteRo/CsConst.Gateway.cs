using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZalteRo
{
    /// <summary>Advanced gateway table data.</summary>
    public static partial class CsConst
    {
        public static List<AdvanceGateway.myTableInfo> myAdvTableInfo = new List<AdvanceGateway.myTableInfo>();

        /// <summary>
        /// What the advanced gateway sends while AdvanceGateway.UploadFile writes a file to it
        /// (0xAEAE from the gateway named by CurrentUploadFiLe…ForAdvGateway, a big packet whose
        /// bytes 25-26 give the length of what follows): 1 with a 4-byte offset and a 2-byte
        /// length asks for that part of the file (queued in myUploadFileForAdvGateway); 2 says the
        /// file is complete (isUploadFileFinishForAdvGateway).
        /// </summary>
        public static void TakeAdvGatewayFileRequest(byte[] frame)
        {
            if (frame.Length < 30 || frame[17] != CurrentUploadFiLeSubnetIDForAdvGateway || frame[18] != CurrentUploadFiLeDeviceIDForAdvGateway) return;
            if (frame[27] == 1 && frame.Length >= 27 + 2 + 7)
            {
                byte[] request = new byte[6];
                Array.Copy(frame, 28, request, 0, 6);
                lock (myUploadFileForAdvGateway) myUploadFileForAdvGateway.Enqueue(request);
            }
            else if (frame[27] == 2)
                isUploadFileFinishForAdvGateway = true;
        }
    }
}
