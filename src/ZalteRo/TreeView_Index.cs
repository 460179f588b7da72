namespace ZalteRo
{
    /// <summary>
    /// Pages of a guest-room host, by the number HotelModule.DownloadMHRCUInforsFrmDevice takes as
    /// its active page (0 reads every page), which is frmHotelMain's tab number (MyActivePage); each
    /// page's read sets MyRead2UpFlags[page - 1]. Pages 4 and 7 (dry contacts, other settings) also
    /// read the doorbell part, which that method tests by number.
    /// </summary>
    public enum TreeView_Index
    {
        GuestRoom_RoomSetting = 1,
        GuestRoom_ModuleSetting = 2,
        GuestRoom_ACSetting = 3,
        GuestRoom_SceneSetting = 5,
        GuestRoom_SleepingAndNightMode = 6,
        GuestRoom_MoreSetting = 7,
        GuestRoom_LedTargetSetting = 9,
        GuestRoom_VirtualButtonSetting = 10,
        GuestRoom_LogicSetting = 11,
        GuestRoom_OtherSetting = 12,
    }
}
