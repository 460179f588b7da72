namespace Shared
{
    /// <summary>
    /// Kinds of the Shared devices. The name (ToString) is the second part of a device file name,
    /// "Equipment_&lt;kind&gt;_&lt;subnet&gt;_&lt;device&gt;[_&lt;loop&gt;]".
    /// </summary>
    public enum DeviceType
    {
        LightSwitch,
        LightSwitchSocket,
        LightMixSwitch,
        LightEnergySwitch,
        LightDimming,
        LightMixDimming,
        LightRGB,
        LightLogic,
        DMX48,
        CommonSwitch,
        CurtainModel,
        CurtainRoller,
        CurtainTrietex,
        HVAC,
        ACPanel,
        ACInfrared,
        FoolHeat,
        FoolHeatPanel,
        MusicModel,
        MusicPanel,
        MusicA31,
        A31MusicModel,
        DryContact,
        ButtonPanel,
        InfraredMode,
        UniversalDevice,
        FanModule,
        SecurityModule,
        LogicModule,
        OnePortBus,
        OnePortWirelessFR,
        RCU,
        Scene,
        Series,
    }
}
