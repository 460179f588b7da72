using System;
using System.Threading;
using Xunit;

namespace ZalteRo.Tests
{
    /// <summary>
    /// The bus layer as every device job uses it: a request through CsConst.mySends is answered by
    /// the device it was sent to and matched, a request to an absent device times out, the reply
    /// checks of CsConst.IsCheckParam1 hold a reply back, and the hotel socket's search is answered.
    /// </summary>
    [Collection("Bus")]
    public class BusTests
    {
        readonly BusStandIn bus;

        public BusTests(BusStandIn fixture) { bus = fixture; }

        /// <summary>
        /// Each of two devices answers the program's remark read (0x000E) with its own remark, and
        /// the program takes each reply for the request to its device.
        /// </summary>
        [Fact]
        public void RequestIsAnsweredByItsDeviceAndMatched()
        {
            CsConst.IsCheckParam1 = false;
            bus.HoldOn(1, 10, 0x000E, System.Text.Encoding.ASCII.GetBytes("Relay 12ch"));
            bus.HoldOn(1, 20, 0x000E, System.Text.Encoding.ASCII.GetBytes("Curtain"));
            string remark = "";
            Assert.True(RENVETOSysPF.ReadDeviceMainRemark(1, 10, ref remark));
            Assert.Equal("Relay 12ch", remark);
            Assert.True(RENVETOSysPF.ReadDeviceMainRemark(1, 20, ref remark));
            Assert.Equal("Curtain", remark);
        }

        [Fact]
        public void RequestToAnAbsentDeviceTimesOut()
        {
            int saved = HDLUDP.ReplyTimeOut;
            HDLUDP.ReplyTimeOut = 200;
            try
            {
                Assert.False(CsConst.mySends.AddBufToSndList(new byte[] { 1 }, 0x0031, 9, 9, false, true, false, false));
            }
            finally { HDLUDP.ReplyTimeOut = saved; }
        }

        [Fact]
        public void ReplyWhoseFirstByteDiffersFromTheCheckedValueIsNotTaken()
        {
            int saved = HDLUDP.ReplyTimeOut;
            HDLUDP.ReplyTimeOut = 200;
            try
            {
                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = 4;
                Assert.False(CsConst.mySends.AddBufToSndList(new byte[] { 3, 60, 0, 0 }, 0x0031, 1, 10, false, false, false, false));
                CsConst.bytParam1 = 3;
                Assert.True(CsConst.mySends.AddBufToSndList(new byte[] { 3, 60, 0, 0 }, 0x0031, 1, 10, false, false, false, false));
            }
            finally
            {
                CsConst.IsCheckParam1 = false;
                HDLUDP.ReplyTimeOut = saved;
            }
        }

        [Fact]
        public void HotelSearchOnTheHotelSocketIsAnswered()
        {
            // A hotel list form left open by another test may take answers from the same queue:
            // the search is sent again until an answer comes to this test.
            byte[] answer = null;
            DateTime until = DateTime.Now.AddSeconds(5);
            while (answer == null && DateTime.Now < until)
            {
                UDPReceive.receiveSeachBufferForHotel.Clear();
                CsConst.mySends.AddBufToSndList2(null, 0x2049, 0xff, 0xff, false);
                DateTime again = DateTime.Now.AddMilliseconds(500);
                while (answer == null && DateTime.Now < again)
                {
                    try { if (UDPReceive.receiveSeachBufferForHotel.Count > 0) answer = UDPReceive.receiveSeachBufferForHotel.Dequeue().arayTmp; }
                    catch (InvalidOperationException) { }
                    Thread.Sleep(20);
                }
            }
            Assert.NotNull(answer);
            Assert.Equal(0x204A, answer[21] * 256 + answer[22]);
        }
    }
}
