/*
 * Static, program-wide lists of dimmers, relays, DMX, MS04, MHRCU, logic, enviro and colour-panel
 * devices, plus control templates. Each list starts empty, and any code can fill or clear it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZalteRo
{
    /// <summary>The open project's devices of the models that several families share.</summary>
    public static partial class CsConst
    {
        public static List<Dimmer> myDimmers = new List<Dimmer>();
        public static List<Relay> myRelays = new List<Relay>();
        public static List<DMX> myDmxs = new List<DMX>();
        public static List<MS04> myDrys = new List<MS04>();
        public static List<MHRCU> myRcuMixModules = new List<MHRCU>();
        public static List<Logic> myLogics = new List<Logic>();
        public static List<EnviroPanel> myEnviroPanels = new List<EnviroPanel>();
        public static List<ColorDLP> myColorPanels = new List<ColorDLP>();
        public static List<ControlTemplates> myTemplates = new List<ControlTemplates>();
    }
}
