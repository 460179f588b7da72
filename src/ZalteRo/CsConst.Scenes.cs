/*
 * Global scene data: a plain list of GloableScen and two observable collections, one of scenes and
 * one of system LED panel lists, which tell bound views about every change.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZalteRo
{
    /// <summary>The open project's global scenes and system LED panel list.</summary>
    public static partial class CsConst
    {
        public static List<GloableScen> myGloableScene = new List<GloableScen>();
        public static ObservableCollection<Scene> myGloableSceneList = new ObservableCollection<Scene>();
        public static ObservableCollection<GloableSysLedPanelList> myGloableSysLedPanelList = new ObservableCollection<GloableSysLedPanelList>();
    }
}
