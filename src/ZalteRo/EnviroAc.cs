using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// One air-conditioning page of a colour panel (EnviroPanel or ColorDLP). ID is the page
    /// position within the AC icon range, starting at 0; addtionalTarget holds the extra targets
    /// sent with the AC page (IDs 150 and 151).
    /// </summary>
    [Serializable]
    public class EnviroAc
    {
        public byte ID;
        public List<UVCMD.ControlTargets> addtionalTarget = new List<UVCMD.ControlTargets>();
    }
}
