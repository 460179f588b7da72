using Xunit;

namespace ZalteRo.Tests
{
    /// <summary>
    /// The device version read through the bus stand-in (panel 1-30 of its devices file).
    /// </summary>
    [Collection("Bus")]
    public class BaseTests
    {
        readonly BusStandIn bus;

        public BaseTests(BusStandIn fixture) { bus = fixture; }

        /// <summary>ReadDeviceVersion gives the text the device holds, and CsConst.mstrUnRead when no device answers.</summary>
        [Fact]
        public void DeviceVersionIsRead()
        {
            bus.HoldOn(1, 30, 0xEFFD, System.Text.Encoding.ASCII.GetBytes("PNL_V2.05"));
            Assert.Equal("PNL_V2.05", RENVETOSysPF.ReadDeviceVersion(1, 30, false));
            int saved = HDLUDP.ReplyTimeOut;
            HDLUDP.ReplyTimeOut = 200;
            try { Assert.Equal(CsConst.mstrUnRead, RENVETOSysPF.ReadDeviceVersion(9, 9, false)); }
            finally { HDLUDP.ReplyTimeOut = saved; }
        }
    }
}
