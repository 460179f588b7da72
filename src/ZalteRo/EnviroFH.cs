using System;

namespace ZalteRo
{
    /// <summary>
    /// One floor-heating page of a colour panel. AdvancedCommands has 16 slots for target IDs
    /// 100 to 115 (slot = ID - 100); a slot stays null until it is set.
    /// </summary>
    [Serializable]
    public class EnviroFH
    {
        public byte ID;
        public UVCMD.ControlTargets[] AdvancedCommands = new UVCMD.ControlTargets[16];
    }
}
