/*
 * Round-trips settings of an environment panel, a curtain module and one curtain channel on subnet
 * 1 through the models' own write and read calls, clearing the local value between them so each
 * assertion can only pass on a value read back from the device.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace ZalteRo.Tests
{
    [Collection("Bus")]
    public class ModelsBTests
    {
        public ModelsBTests(BusStandIn fixture) { }

        [Fact]
        public void EnviroPanelKeyModesRoundTrip()
        {
            EnviroPanel panel = new EnviroPanel();
            panel.ReadDefaultInfo();
            panel.bytSubnetID = 1; panel.bytDeviceID = 30;
            Assert.True(panel.ReadButtonModeFrmDeviceToBuf());
            panel.MyKeys[2].Mode = 5;
            Assert.True(panel.SaveButtonModeToDeviceFrmBuf());
            // Cleared locally, so the 5 asserted next can only come from the device.
            panel.MyKeys[2].Mode = 0;
            Assert.True(panel.readButtonModeFromDevice());
            Assert.Equal(5, panel.MyKeys[2].Mode);
        }

        [Fact]
        public void CurtainRoundTrip()
        {
            Curtain curtain = new Curtain();
            curtain.ReadDefaultInfo();
            curtain.bytInvert = 1;
            Assert.True(curtain.UploadCurtainInfosToDevice("1-20\\Curtain", 700, 0));
            // Resets the model's fields, so bytInvert is 1 only if the download restores it.
            curtain.ReadDefaultInfo();
            Assert.True(curtain.DownloadCurtainInfosFrmDevice("1-20\\Curtain", 700, 0));
            Assert.Equal(1, curtain.bytInvert);

            BasicCurtain chn = new BasicCurtain { runTime = 300 };
            Assert.True(chn.ModifyCurtainSetupInformation(1, 20, 1, 700));
            chn.runTime = 0;
            Assert.True(chn.ReadCurtainSetupInformation(1, 20, 1, 700));
            Assert.Equal(300, chn.runTime);
        }
    }
}
