/*
 * Checks the static helpers of RENVETOSysPF against fixed inputs. The helpers set and clear bits
 * in a byte, copy a 20-byte remark into and out of a frame, and map control type numbers to IDs
 * and back. They also turn raw button parameters into display texts and back, build a command from
 * a grid row, read start-up preferences from ini/Default.ini, and keep logic parameters in range.
 * Several tests change CsConst and ButtonControlType statics. The fields capture those statics
 * when xUnit builds the class for a test, and Dispose writes them back afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests
{
    public class SysPFTests : System.IDisposable
    {
        // What these tests change of the program's statics is given back after each test, so the
        // test classes that run later find the language file and the control types as they were.
        readonly IniFile texts = CsConst.mstrINIDefault;
        readonly List<ControlTypeInfo> controlTypes = ButtonControlType.myPublicControlType;
        readonly int editMode = CsConst.MyEditMode;
        readonly bool alwaysShow = CsConst.isAllwaysShowChooseProject, autoLogin = CsConst.isAutoLogin;
        readonly string email = CsConst.strUserEmail, password = CsConst.strUserPW;

        /// <summary>
        /// xUnit calls Dispose on the instance it built for each test, so these assignments restore
        /// the values read when that instance's fields were initialised.
        /// </summary>
        public void Dispose()
        {
            CsConst.mstrINIDefault = texts;
            ButtonControlType.myPublicControlType = controlTypes;
            CsConst.MyEditMode = editMode;
            CsConst.isAllwaysShowChooseProject = alwaysShow;
            CsConst.isAutoLogin = autoLogin;
            CsConst.strUserEmail = email;
            CsConst.strUserPW = password;
        }

        [Fact]
        public void SetClearGetBit()
        {
            byte b = 0;
            b = RENVETOSysPF.SetBit(b, 0);
            b = RENVETOSysPF.SetBit(b, 7);
            // Bit 0 gives 0x01 and bit 7 gives 0x80, so both together make 0x81.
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
            // This is the first byte past the copied text, which the copy pads with zero.
            Assert.Equal(0, frame[5 + remark.Length]);
            // The field begins at offset 5 and is 20 bytes long, so it covers 5 to 24: byte 24 is
            // its last byte and byte 25 lies outside it.
            Assert.Equal(0, frame[24]);
            Assert.Equal(0xEE, frame[25]);

            byte[] back = new byte[20];
            // Reading back from the same offset gives the text again, and the zero padding does
            // not appear in the resulting string.
            RENVETOSysPF.CopyRemarkBufferFrmMyRevBuffer(frame, back, 5);
            Assert.Equal("Kitchen light", HDLPF.Byte2String(back));
        }

        [Fact]
        public void LongRemarkIsCutAt20Bytes()
        {
            byte[] remark = HDLUDP.StringToByte("ABCDEFGHIJKLMNOPQRSTUVWXYZ");
            byte[] frame = new byte[30];
            RENVETOSysPF.CopyRemarkBufferToSendBuffer(remark, frame, 2);
            // The field begins at 2, so frame[21] is its 20th byte and holds the 20th letter.
            // frame[22] lies past the field and keeps the zero it started with.
            Assert.Equal((byte)'T', frame[21]);
            Assert.Equal(0, frame[22]);
        }

        [Fact]
        public void ControlTypeNumbersRoundTrip()
        {
            // Types 0 to 19 are tried. A type that maps to ID 0 has no reverse mapping to check
            // and is skipped, except type 3, whose ID 0 must map back to 3.
            for (byte t = 0; t < 20; t++)
            {
                int id = RENVETOSysPF.GetIDAccordinglyRightControlType(t);
                if (id == 0 && t != 3) continue;
                Assert.Equal(t, RENVETOSysPF.GetValueAfterChangeType((byte)id));
            }
            // These are two fixed points of the mapping: type 0 is ID 85 and type 14 is ID 95.
            Assert.Equal(85, RENVETOSysPF.GetIDAccordinglyRightControlType(0));
            Assert.Equal(95, RENVETOSysPF.GetIDAccordinglyRightControlType(14));
        }

        /// <summary>
        /// Installs a known list of six type names, so the names the tests expect do not depend on
        /// the program's data; Dispose restores the real list.
        /// </summary>
        static void UseTypeNames()
        {
            // Type texts as defKeyFunType gives them; no language file, so the words are the defaults.
            CsConst.mstrINIDefault = null;
            ButtonControlType.myPublicControlType = new List<ControlTypeInfo>
            {
                new ControlTypeInfo { TypeID = 0, TypeName = "Invalid" },
                new ControlTypeInfo { TypeID = 85, TypeName = "Scene" },
                new ControlTypeInfo { TypeID = 88, TypeName = "Universal switch" },
                new ControlTypeInfo { TypeID = 89, TypeName = "Single channel" },
                new ControlTypeInfo { TypeID = 92, TypeName = "Channel control" },
                new ControlTypeInfo { TypeID = 100, TypeName = "Curtain switch" },
            };
        }

        /// <summary>
        /// SetParams rewrites the type and the four cells in place as display texts. The type name
        /// is then mapped back to an ID, and GetParamValue parses the cells into bytes. The result
        /// is the ID followed by the four bytes, so a lossless round trip returns its own input.
        /// </summary>
        static byte[] RoundTrip(byte type, byte p1, byte p2, byte p3, byte p4)
        {
            string strType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(type);
            string s1 = p1.ToString(), s2 = p2.ToString(), s3 = p3.ToString(), s4 = p4.ToString();
            RENVETOSysPF.SetParams(ref strType, ref s1, ref s2, ref s3, ref s4, 0);
            byte id = (byte)RENVETOSysPF.getIDFromControlTypeString(strType);
            byte b1 = 0, b2 = 0, b3 = 0, b4 = 0;
            // The callers cut each cell at "(" before they call GetParamValue.
            RENVETOSysPF.GetParamValue(id, s1.Split('(')[0], s2.Split('(')[0], s3.Split('(')[0], s4.Split('(')[0], ref b1, ref b2, ref b3, ref b4);
            return new byte[] { id, b1, b2, b3, b4 };
        }

        [Fact]
        public void SetParamsGetParamValueRoundTrip()
        {
            UseTypeNames();
            Assert.Equal(new byte[] { 85, 1, 7, 0, 0 }, RoundTrip(85, 1, 7, 0, 0));
            Assert.Equal(new byte[] { 88, 201, 255, 0, 0 }, RoundTrip(88, 201, 255, 0, 0));
            Assert.Equal(new byte[] { 88, 201, 0, 0, 0 }, RoundTrip(88, 201, 0, 0, 0));
            // Running time 300 s (1, 44) is shown as 05:00 and read back.
            Assert.Equal(new byte[] { 89, 3, 80, 1, 44 }, RoundTrip(89, 3, 80, 1, 44));
            Assert.Equal(new byte[] { 92, 4, 2, 0, 0 }, RoundTrip(92, 4, 2, 0, 0));
            Assert.Equal(new byte[] { 92, 4, 60, 0, 0 }, RoundTrip(92, 4, 60, 0, 0));
            Assert.Equal(new byte[] { 100, 2, 1, 0, 0 }, RoundTrip(100, 2, 1, 0, 0));
            // Type 0 is Invalid, and all four parameters come back as 0 whatever values were
            // given.
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0 }, RoundTrip(0, 9, 9, 9, 9));
        }

        [Fact]
        public void SetParamsShowsWordsAndTime()
        {
            UseTypeNames();
            // The type is given as the ID text 88, and SetParams replaces it with the type's name.
            string t = "88", s1 = "5", s2 = "255", s3 = "0", s4 = "0";
            RENVETOSysPF.SetParams(ref t, ref s1, ref s2, ref s3, ref s4, 0);
            Assert.Equal("Universal switch", t);
            Assert.Equal(CsConst.Status[1], s2);
            Assert.Equal(CsConst.mstrInvalid, s3);
            // Here the type is already a name. Parameters 3 and 4 are the high and low bytes of a
            // time: 1 × 256 + 44 = 300 seconds, which is shown as minutes and seconds.
            t = "Single channel"; s1 = "1"; s2 = "100"; s3 = "1"; s4 = "44";
            RENVETOSysPF.SetParams(ref t, ref s1, ref s2, ref s3, ref s4, 0);
            Assert.Equal("05:00", s3);
        }

        [Fact]
        public void ReadyCommandFromGridRow()
        {
            UseTypeNames();
            using (DataGridView dgv = new DataGridView())
            {
                // Eight plain text columns hold the row's cells. With AllowUserToAddRows off, row
                // 0 is the only row.
                for (int i = 0; i < 8; i++) dgv.Columns.Add("c" + i, "c" + i);
                dgv.AllowUserToAddRows = false;
                dgv.Rows.Add("3", "1", "20", "Single channel", "2", "50", "01:30", "N/A");
                byte[] data = RENVETOSysPF.GetReadyCMDDataFromDataGrid(dgv, 0, 0);
                // The bytes begin with 0, then come 3, ID 89 for the name, 1, 20, 2 and 50. The
                // time 01:30 is 90 seconds, split into high byte 0 and low byte 90. The N/A cell
                // adds no byte.
                Assert.Equal(new byte[] { 0, 3, 89, 1, 20, 2, 50, 0, 90 }, data);
            }
        }

        [Fact]
        public void ReadInfoFromIniFileReadsStartUpPreferences()
        {
            // The reader takes its settings from ini/Default.ini under the start-up folder. The
            // test writes its own file there and, in finally, restores the old content or deletes
            // the file.
            string dir = Path.Combine(Application.StartupPath, "ini");
            string path = Path.Combine(dir, "Default.ini");
            Directory.CreateDirectory(dir);
            string saved = File.Exists(path) ? File.ReadAllText(path) : null;
            try
            {
                File.WriteAllText(path, "[WizardSetup]\nSetupMode=1\nisAllwaysShowChooseProject=False\n[UserInformation]\nisAutoLogin=True\nUserEmail=a@b.c\nUserPassword=pw\n");
                RENVETOSysPF.ReadInfoFromIniFile();
                Assert.Equal(1, CsConst.MyEditMode);
                Assert.False(CsConst.isAllwaysShowChooseProject);
                Assert.True(CsConst.isAutoLogin);
                Assert.Equal("a@b.c", CsConst.strUserEmail);
                Assert.Equal("pw", CsConst.strUserPW);

                // What FrmProject writes back is read the same way.
                IniFile ini = new IniFile(path);
                ini.IniWriteValue("WizardSetup", "SetupMode", "0");
                // true.ToString() yields True, the same spelling as the True written in the file
                // above.
                ini.IniWriteValue("WizardSetup", "isAllwaysShowChooseProject", true.ToString());
                RENVETOSysPF.ReadInfoFromIniFile();
                Assert.Equal(0, CsConst.MyEditMode);
                Assert.True(CsConst.isAllwaysShowChooseProject);
            }
            finally
            {
                if (saved != null) File.WriteAllText(path, saved); else File.Delete(path);
            }
        }

        [Fact]
        public void LogicParamsKeptInRange()
        {
            // The first two bytes, at 255, come back as 0. The sixth byte, 30, comes back as 50,
            // the value of the byte before it. The other bytes stay as they were read.
            byte[] read = { 0xFF, 0xFF, 0x03, 0xE8, 50, 30, 7, 8 };
            byte[] p = RENVETOSysPF.SetLogicParam(0, read, read.Length);
            Assert.Equal(new byte[] { 0, 0, 0x03, 0xE8, 50, 50, 7, 8 }, p);
        }
    }
}
