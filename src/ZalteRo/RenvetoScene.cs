/*
 * Scene containers that each store a list of UVCMD control targets, RoomScene for room scenes and
 * SpecialScene for special scenes.
 */
using Shared;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    [Serializable]
    public class RoomScene : RenvetoDevice
    {
        public List<UVCMD.ControlTargets> CMD = new List<UVCMD.ControlTargets>();
    }

    [Serializable]
    public class SpecialScene : RenvetoDevice
    {
        public List<UVCMD.ControlTargets> CMD = new List<UVCMD.ControlTargets>();
    }
}
