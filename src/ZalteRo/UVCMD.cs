using System;

namespace UVCMD
{
    /// <summary>
    /// One target (command) of a key, logic or sensor: slot ID, target type byte, target address
    /// and four parameters, laid out on the bus as Type, SubnetID, DeviceID, Param1..Param4.
    /// </summary>
    [Serializable]
    public class ControlTargets : ICloneable
    {
        public byte ID;
        public byte Type;
        public byte SubnetID;
        public byte DeviceID;
        public byte Param1;
        public byte Param2;
        public byte Param3;
        public byte Param4;
        /// <summary>Set when the target was changed and still has to be written.</summary>
        public bool isSave;
        /// <summary>Status of the source channel the target was made from (templates).</summary>
        public int intStatus;
        /// <summary>Display text shown beside the target.</summary>
        public string Hint;

        /// <summary>
        /// A copy that shares nothing with this target (all fields are values or immutable strings).
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// One security module entry of a sensor: SEU number, its address, area and terms.
    /// </summary>
    [Serializable]
    public class SecurityInfo
    {
        public byte bytSeuID;
        public byte bytTerms;
        public byte bytSubID;
        public byte bytDevID;
        public byte bytArea;
        public string strRemark;
    }

    /// <summary>
    /// One learnt infrared code of a sensor: key number, whether it holds a code, its remark and
    /// the code data with its length and storage location.
    /// </summary>
    [Serializable]
    public class IRCode
    {
        public int KeyID;
        public byte Enable;
        public string Remark1;
        public bool isSaveRemark;
        public bool isDeletCodes;
        public string Codes;
        public int IRLength;
        public int IRLoation;
    }

    /// <summary>
    /// Target type bytes of key commands. Scene, sequence, universal switch, single channel,
    /// curtain switch and music control are the type codes the targets tables use
    /// (defKeyFunType: 85, 86, 88, 89, 100, 103). The given files name no code for the other four;
    /// they take codes that no target table uses, so they never match a real target.
    /// </summary>
    public enum CommandType : byte
    {
        ButtonScene = 85,
        ButtonSequence = 86,
        ButtonUVSwitch = 88,
        LightControl = 89,
        Curtain_control = 100,
        music_control = 103,
        Button_UV_one = 90,
        ButtonAirconditioner = 91,
        ButtonAircondition = 93,
        ButtonChangeSwitch = 96,
    }
}
