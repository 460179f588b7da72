/*
 * Checks HDLPF's time, number, text and picture helpers by converting values and converting them
 * back, and checks DataModule's database reads against the shipped SQL script. The database test
 * points the global CsConst path and language at a fresh temporary folder and restores both in
 * finally, because every other test reads the same static fields.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace ZalteRo.Tests
{
    public class HDLPFTests
    {
        [Fact]
        public void TimeTextRoundTrips()
        {
            // 90 seconds is 1 minute and 30 seconds, so the text is "01:30". GetTimeFromString
            // turns it back into the text "90", while GetTimeIntegerFromString returns an int.
            Assert.Equal("01:30", HDLPF.GetStringFromTime(90, ":"));
            Assert.Equal("90", HDLPF.GetTimeFromString("01:30", ':'));
            // 300 seconds is written with "." as the separator and read back with '.', so the test
            // only requires the pair to agree, not any particular text.
            Assert.Equal(300, HDLPF.GetTimeIntegerFromString(HDLPF.GetStringFromTime(300, "."), '.'));
            Assert.Equal("1500", HDLPF.GetTimeFrmStringMs(HDLPF.GetStringFrmTimeMs(1500)));
            // 3725 = 3600 + 2 * 60 + 5, so the result is hours, minutes and seconds "01:02:05".
            Assert.Equal("01:02:05", HDLPF.TransTimeSecondIntToString(3725));
        }

        [Fact]
        public void NumberTextChecks()
        {
            // A value out of range is clamped to the nearer bound: 300 is above 255 and becomes
            // "255", and 3 is below 16 and becomes "16".
            Assert.Equal("255", HDLPF.IsNumStringMode("300", 0, 255));
            Assert.Equal("16", HDLPF.IsNumStringMode("3", 16, 30));
            // Empty text stays empty unless the fourth argument is true; then the range's minimum,
            // "1", is returned.
            Assert.Equal("", HDLPF.IsNumStringMode("", 1, 120));
            Assert.Equal("1", HDLPF.IsNumStringMode("", 1, 120, true));
            Assert.True(HDLPF.IsRightNumStringMode("44", 0, 255));
            Assert.False(HDLPF.IsRightNumStringMode("30", 1, 10));
            Assert.False(HDLPF.IsRightNumStringMode("a", 0, 255));
            // 300 = 1 * 256 + 44, so the high byte comes first: { 1, 44 }.
            Assert.Equal(new byte[] { 1, 44 }, HDLPF.IntegerStringFormatToByteArray("300"));
            Assert.Equal(0x17D6, HDLPF.ConvertHexToDecimal("17D6"));
            // 0x41 and 0x42 give "AB". The text ends at the first zero byte, so the 0xFF after it
            // is not included.
            Assert.Equal("AB", HDLPF.Byte2String(new byte[] { 0x41, 0x42, 0, 0xFF }));
        }

        [Fact]
        public void MonoPageRoundTrips()
        {
            Bitmap bmp = new Bitmap(80, 128);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 5, 40, 20, 30);
            }
            // Mode 1 packs one bit per pixel: 80 * 128 / 8 = 1280 bytes.
            byte[] data = HDLPF.ImageToByte(bmp, 80, 128, 1);
            Assert.Equal(1280, data.Length);
            Bitmap back = (Bitmap)HDLPF.ByteToImage(data, 80, 128, 0);
            // (10, 50) lies inside the filled rectangle, which spans x 5..24 and y 40..69; (50,
            // 10) lies outside it.
            Assert.Equal(Color.Black.ToArgb(), back.GetPixel(10, 50).ToArgb());
            Assert.Equal(Color.White.ToArgb(), back.GetPixel(50, 10).ToArgb());
            // Packing the unpacked picture again must give the same bytes, so no pixel changes on
            // the way there and back.
            Assert.Equal(data, HDLPF.ImageToByte(back, 80, 128, 1));
        }

        [Fact]
        public void ColourIconRoundTrips()
        {
            Bitmap bmp = new Bitmap(6, 4);
            bmp.SetPixel(2, 1, Color.FromArgb(255, 0, 0));
            bmp.SetPixel(5, 3, Color.FromArgb(0, 0, 248));
            // Mode 5 takes two bytes per pixel: 6 * 4 * 2 = 48.
            byte[] data = HDLPF.ImageToByte(bmp, 6, 4, 5);
            Assert.Equal(6 * 4 * 2, data.Length);
            Bitmap back = (Bitmap)HDLPF.ByteToImage(data, 6, 4, 0);
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), back.GetPixel(2, 1).ToArgb());
            // A blue of 248 is expected back as 255, while the full red of 255 comes back
            // unchanged.
            Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), back.GetPixel(5, 3).ToArgb());
        }

        [Fact]
        public void DataModuleReadsTheShippedDatabase()
        {
            string dir = Path.Combine(Path.GetTempPath(), "hdlpf-db-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string script = Path.Combine(BusStandIn.TestFolder, "Database", "Easy_Design.sql");
            // Only the .sql script is copied into the new folder; the .mdb path set below names a
            // file that is not in that folder yet.
            File.Copy(script, Path.Combine(dir, "Easy_Design.sql"));
            string oldPath = CsConst.mstrDefaultPath;
            int oldLanguage = CsConst.iLanguageId;
            try
            {
                CsConst.mstrDefaultPath = Path.Combine(dir, "Easy_Design.mdb");
                CsConst.iLanguageId = 0;
                // Each of the four KeyFunType values is expected to match exactly one row, so four
                // rows in total.
                var rd = DataModule.SearchAResultSQLDB("select * from defKeyFunType where KeyFunType = 0 or KeyFunType = 85 or KeyFunType = 88 or KeyFunType = 89");
                Assert.NotNull(rd);
                int rows = 0;
                while (rd.Read()) rows++;
                rd.Close();
                Assert.Equal(4, rows);

                ButtonControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass();
                // Mapping 89 to its mode group and then back to a control type must give 89 again.
                Assert.Equal((byte)89, ButtonControlType.ConvertorKeyControlTypeToPublicModeGroup(ButtonControlType.ConvertorKeyModeToPublicModeGroup(89)));
                LoadControlsText.LoadButtonCoontrolTypeFromDatabaseToPublicClass();
                Assert.NotEqual("", CsConst.WholeTextsList[2466].sDisplayName);
            }
            finally
            {
                CsConst.mstrDefaultPath = oldPath;
                CsConst.iLanguageId = oldLanguage;
            }
        }
    }
}
