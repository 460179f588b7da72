using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// One music page of a colour panel. Targets holds the music key targets (IDs 0 to 13).
    /// </summary>
    [Serializable]
    public class EnviroMusic
    {
        public byte ID;
        public List<UVCMD.ControlTargets> Targets = new List<UVCMD.ControlTargets>();
    }
}
