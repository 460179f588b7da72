using System;

namespace ZalteRo
{
    /// <summary>
    /// One device of an app project (the simple device lists of frmThirdApp / frmTirdPart and the
    /// rooms of ProjectInformation). bigType: 1 light, 2 curtain, 3 IR, 4 button/dry contact,
    /// 7 HVAC, 8 floor heating, 9 music, 10 security, 254 scene; smallType picks the model.
    /// </summary>
    [Serializable]
    public class RenvetoDevice
    {
        public int ID;
        public byte bigType;
        public byte smallType;
        public byte subnetID;
        public byte deviceID;
        public byte sumChns;
        public string remark = "";
        /// <summary>Area of the room the device belongs to (ProjectFunctionLists).</summary>
        public byte bvirtualAreaId;
        /// <summary>Index into CsConst.myOnlines, -1 when not taken from the online list.</summary>
        public int iDeviceTextID = -1;
        /// <summary>Level of this device in each of the room's twelve light scenes.</summary>
        public byte[] lightSceneLevel = new byte[12];

        /// <summary>
        /// Switches one channel of the device on the bus from the grid's basic information: lights
        /// get the level (0x0031), curtains stop/open/close (0xE3E0), HVAC and floor heating on/off
        /// (0xE3D8).
        /// </summary>
        public void UpdateRenvetoDeviceFrmBasicInformation(byte bytChannel, string strValue)
        {
            int iValue = 0;
            int.TryParse(strValue, out iValue);
            if (iValue < 0) iValue = 0;
            if (iValue > 100) iValue = 100;
            byte[] arayTmp;
            int Opcode;
            switch (bigType)
            {
                case 2:
                    arayTmp = new byte[] { bytChannel, (byte)iValue };
                    Opcode = 0xE3E0;
                    break;
                case 7:
                    arayTmp = new byte[] { 0x03, (byte)(iValue > 0 ? 1 : 0), 0, bytChannel };
                    Opcode = 0xE3D8;
                    break;
                case 8:
                    arayTmp = new byte[] { 0x12, bytChannel, (byte)(iValue > 0 ? 1 : 0) };
                    Opcode = 0xE3D8;
                    break;
                default:
                    arayTmp = new byte[] { bytChannel, (byte)iValue, 0, 0 };
                    Opcode = 0x0031;
                    break;
            }
            CsConst.mySends.AddBufToSndList(arayTmp, Opcode, subnetID, deviceID, false, true, true, false);
        }
    }
}
