/*
 * Part of the program-wide static state: app-side device, room and scene lists, active projects,
 * the download target and the software list from the service. All of them start empty except
 * ProjectDownload, which stays null until it is assigned.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZalteRo
{
    /// <summary>App projects, cloud account and firmware list state.</summary>
    public static partial class CsConst
    {
        public static List<Shared.Common> APPCommonList = new List<Shared.Common>();
        public static List<Shared.Room> APPRoomList = new List<Shared.Room>();
        public static List<Shared.Scene> APPSceneList = new List<Shared.Scene>();
        public static List<ProjectInformation> myActiveProject = new List<ProjectInformation>();
        public static ProjectInformation ProjectDownload;
        public static List<RoomInformation> myiLifeRoomList = new List<RoomInformation>();
        public static List<RenvetoDevice> oTmpXiaoBaiDeviceList = new List<RenvetoDevice>();
        public static List<ControlTemplates> oTmpXiaoBaiSceneList = new List<ControlTemplates>();
        public static List<myServiceReference.Software> myServicefileList = new List<myServiceReference.Software>();
    }
}
