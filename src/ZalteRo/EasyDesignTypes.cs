namespace ZalteRo
{
    /// <summary>Bus commands the easy design sends straight from its grids.</summary>
    public enum AllCommandType
    {
        /// <summary>Single channel control: channel, level, run time (2 bytes).</summary>
        CONTROL_DimmerChannel = 0x0031,
        /// <summary>Curtain control: curtain number, 0 stop / 1 open / 2 close.</summary>
        CONTROL_Curtain = 0xE3E0,
    }

    /// <summary>Tag of a curtain image in the curtain grid.</summary>
    public enum CurtainControlStatus
    {
        stop = 0,
        open = 1,
        close = 2,
    }

    /// <summary>Tag of a lighting image: 0 off, 100 on.</summary>
    public enum DimmerWorkingStatus
    {
        TurnOff = 0,
        turnOn = 100,
    }

    /// <summary>Tag of getLightingList: 1 lighting, 2 relay, 3 DMX.</summary>
    public enum DeviceFunctionType
    {
        Lighting = 1,
        Relay = 2,
        DMX = 3,
    }

    /// <summary>Tag of the filter drop-down buttons: by device type (room box) or by device name (subnet).</summary>
    public enum FilterType
    {
        RoomBox = 1,
        Subnet = 2,
        RoomBoxRelay = 3,
        SubnetRelay = 4,
        RoomBoxDMX = 5,
        SubnetDMX = 6,
    }

    /// <summary>First byte of a simple-design triple: 1 channels, 4 key panel, 9 audio panel.</summary>
    public enum SimpleDesignType
    {
        Dimmer = 1,
        Panel = 4,
        DictatePanel = 9,
    }

    /// <summary>Second byte of a key-panel triple.</summary>
    public enum Panel8KeyTypeSub
    {
        NormalPanel = 1,
    }
}
