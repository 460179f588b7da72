using Xunit;

namespace ZalteRo.Tests
{
    public class SysPFTests
    {
        [Fact]
        public void SetClearGetBit()
        {
            byte b = 0;
            b = RENVETOSysPF.SetBit(b, 0);
            b = RENVETOSysPF.SetBit(b, 7);
            Assert.Equal(0x81, b);
            Assert.Equal(1, RENVETOSysPF.GetBit(b, 7));
            Assert.Equal(0, RENVETOSysPF.GetBit(b, 3));
            b = RENVETOSysPF.ClearBit(b, 0);
            Assert.Equal(0x80, b);
            Assert.Equal(0, RENVETOSysPF.GetBit(b, 0));
            // Setting a bit that is set, or clearing one that is clear, changes nothing.
            Assert.Equal(0x80, RENVETOSysPF.SetBit(b, 7));
            Assert.Equal(0x80, RENVETOSysPF.ClearBit(b, 1));
        }

        [Fact]
        public void RemarkBufferRoundTrip()
        {
            byte[] remark = HDLUDP.StringToByte("Kitchen light");
            byte[] frame = new byte[40];
            for (int i = 0; i < frame.Length; i++) frame[i] = 0xEE;
            RENVETOSysPF.CopyRemarkBufferToSendBuffer(remark, frame, 5);
            // The 20 remark bytes end in zeros; bytes outside them are untouched.
            Assert.Equal(0xEE, frame[4]);
            Assert.Equal(0, frame[5 + remark.Length]);
            Assert.Equal(0, frame[24]);
            Assert.Equal(0xEE, frame[25]);

            byte[] back = new byte[20];
            RENVETOSysPF.CopyRemarkBufferFrmMyRevBuffer(frame, back, 5);
            Assert.Equal("Kitchen light", HDLPF.Byte2String(back));
        }

        [Fact]
        public void LongRemarkIsCutAt20Bytes()
        {
            byte[] remark = HDLUDP.StringToByte("ABCDEFGHIJKLMNOPQRSTUVWXYZ");
            byte[] frame = new byte[30];
            RENVETOSysPF.CopyRemarkBufferToSendBuffer(remark, frame, 2);
            Assert.Equal((byte)'T', frame[21]);
            Assert.Equal(0, frame[22]);
        }

        [Fact]
        public void ControlTypeNumbersRoundTrip()
        {
            for (byte t = 0; t < 20; t++)
            {
                int id = RENVETOSysPF.GetIDAccordinglyRightControlType(t);
                if (id == 0 && t != 3) continue;
                Assert.Equal(t, RENVETOSysPF.GetValueAfterChangeType((byte)id));
            }
            Assert.Equal(85, RENVETOSysPF.GetIDAccordinglyRightControlType(0));
            Assert.Equal(95, RENVETOSysPF.GetIDAccordinglyRightControlType(14));
        }
    }
}
