namespace ZalteRo
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Shared helpers of the forms and models: remark text, number and time text, text box key
    /// filters, panel picture conversion, the local and bus addresses from ini\Default.ini, and a
    /// few small bus helpers.
    /// </summary>
    public static class HDLPF
    {
        #region remark text
        /// <summary>
        /// Turns a fixed-length remark field (GB2312, padded with 0 or 0xFF) into text. The text
        /// ends at the first 0 byte; trailing 0xFF and blanks are dropped.
        /// </summary>
        public static string Byte2String(byte[] bytData)
        {
            if (bytData == null) return "";
            int intLength = 0;
            while (intLength < bytData.Length && bytData[intLength] != 0) intLength++;
            while (intLength > 0 && bytData[intLength - 1] == 0xFF) intLength--;
            if (intLength == 0) return "";
            return RemarkEncoding().GetString(bytData, 0, intLength).TrimEnd(' ', '\0');
        }

        private static Encoding RemarkEncoding()
        {
            try
            {
                return Encoding.GetEncoding("gb2312");
            }
            catch
            {
                return Encoding.Default;
            }
        }
        #endregion

        #region number text
        /// <summary>
        /// Keeps number text inside min..max while it is typed: characters other than digits (and a
        /// leading minus sign) are dropped, a value above max becomes max and one below min becomes
        /// min. Empty text stays empty so the box can be cleared and typed again.
        /// </summary>
        public static string IsNumStringMode(string strValue, long lngMin, long lngMax)
        {
            return IsNumStringMode(strValue, lngMin, lngMax, false);
        }

        /// <summary>
        /// As the three-argument form; with isLeave true (the box is being left) empty or invalid
        /// text also becomes min, so the box always ends with a number of the range.
        /// </summary>
        public static string IsNumStringMode(string strValue, long lngMin, long lngMax, bool isLeave)
        {
            string strDigits = KeepDigits(strValue);
            if (strDigits == "" || strDigits == "-")
            {
                return isLeave ? lngMin.ToString() : "";
            }
            long lngValue;
            if (!long.TryParse(strDigits, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out lngValue))
            {
                // Too many digits for a long: the value is above any range the callers use.
                lngValue = strDigits.StartsWith("-") ? lngMin : lngMax;
            }
            if (lngValue > lngMax) lngValue = lngMax;
            if (lngValue < lngMin) lngValue = lngMin;
            return lngValue.ToString();
        }

        /// <summary>
        /// True when the text is a whole number inside min..max.
        /// </summary>
        public static bool IsRightNumStringMode(string strValue, long lngMin, long lngMax)
        {
            if (string.IsNullOrEmpty(strValue)) return false;
            long lngValue;
            if (!long.TryParse(strValue.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out lngValue)) return false;
            return lngValue >= lngMin && lngValue <= lngMax;
        }

        private static string KeepDigits(string strValue)
        {
            if (strValue == null) return "";
            StringBuilder sb = new StringBuilder();
            foreach (char c in strValue.Trim())
            {
                if (c >= '0' && c <= '9') sb.Append(c);
                else if (c == '-' && sb.Length == 0) sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Key filter for number boxes: only digits and control keys (backspace, copy, paste …)
        /// reach the box.
        /// </summary>
        public static void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// After a key (a paste, say) removes from the box whatever is not a digit and puts the
        /// caret at the end.
        /// </summary>
        public static void txt_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox txt = sender as TextBox;
            if (txt == null) return;
            string strText = txt.Text ?? "";
            StringBuilder sb = new StringBuilder();
            foreach (char c in strText)
            {
                if (c >= '0' && c <= '9') sb.Append(c);
            }
            if (sb.ToString() != strText)
            {
                txt.Text = sb.ToString();
                txt.SelectionStart = txt.Text.Length;
            }
        }

        /// <summary>
        /// Hex text to its value, e.g. "17D6" gives 6102.
        /// </summary>
        public static int ConvertHexToDecimal(string strHex)
        {
            return Convert.ToInt32(strHex.Trim(), 16);
        }

        /// <summary>
        /// Whole-number text to two bytes, high byte first, e.g. "300" gives 1, 44.
        /// </summary>
        public static byte[] IntegerStringFormatToByteArray(string strValue)
        {
            int intValue = Convert.ToInt32(strValue);
            return new byte[] { (byte)((intValue >> 8) & 0xFF), (byte)(intValue & 0xFF) };
        }
        #endregion

        #region time text
        /// <summary>
        /// Seconds to "MM" + separator + "SS", e.g. 90 with ":" gives "01:30". Minutes are not
        /// wrapped into hours (3600 gives "60:00").
        /// </summary>
        public static string GetStringFromTime(int intSeconds, string strSeparator)
        {
            if (intSeconds < 0) intSeconds = 0;
            return (intSeconds / 60).ToString("D2") + strSeparator + (intSeconds % 60).ToString("D2");
        }

        /// <summary>
        /// "MM" + separator + "SS" to the seconds as text, e.g. "01:30" gives "90". Text without the
        /// separator is read as seconds. Text that is no time gives "0".
        /// </summary>
        public static string GetTimeFromString(string strTime, char chrSeparator)
        {
            return GetTimeIntegerFromString(strTime, chrSeparator).ToString();
        }

        /// <summary>
        /// As GetTimeFromString, as a number.
        /// </summary>
        public static int GetTimeIntegerFromString(string strTime, char chrSeparator)
        {
            if (string.IsNullOrEmpty(strTime)) return 0;
            string[] parts = strTime.Trim().Split(chrSeparator);
            int intMinutes = 0, intSeconds;
            if (parts.Length >= 2)
            {
                if (!int.TryParse(parts[0].Trim(), out intMinutes)) return 0;
                if (!int.TryParse(parts[1].Trim(), out intSeconds)) return 0;
            }
            else if (!int.TryParse(parts[0].Trim(), out intSeconds)) return 0;
            int intTotal = intMinutes * 60 + intSeconds;
            return intTotal < 0 ? 0 : intTotal;
        }

        /// <summary>
        /// Milliseconds to "S.mmm" seconds text, e.g. 1500 gives "1.500".
        /// </summary>
        public static string GetStringFrmTimeMs(int intMs)
        {
            if (intMs < 0) intMs = 0;
            return (intMs / 1000).ToString() + "." + (intMs % 1000).ToString("D3");
        }

        /// <summary>
        /// "S.mmm" seconds text to milliseconds as text, e.g. "1.500" gives "1500" and "2" gives
        /// "2000". Text that is no time gives "0".
        /// </summary>
        public static string GetTimeFrmStringMs(string strTime)
        {
            decimal decSeconds;
            if (string.IsNullOrEmpty(strTime) ||
                !decimal.TryParse(strTime.Trim(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decSeconds))
                return "0";
            return ((int)Math.Round(decSeconds * 1000)).ToString();
        }

        /// <summary>
        /// Seconds to "HH:MM:SS", e.g. 3725 gives "01:02:05".
        /// </summary>
        public static string TransTimeSecondIntToString(int intSeconds)
        {
            if (intSeconds < 0) intSeconds = 0;
            return (intSeconds / 3600).ToString("D2") + ":" + (intSeconds % 3600 / 60).ToString("D2") + ":" + (intSeconds % 60).ToString("D2");
        }
        #endregion

        #region panel pictures
        // Panel picture layouts (bytes as the device stores them):
        //  mode 0, 1, 2 : one bit per pixel, row by row, each row padded to whole bytes, leftmost
        //                 pixel in the highest bit; bit 1 is a dark pixel. 80 x 128 gives 1280
        //                 bytes, 80 x 192 gives 1920. Mode 0 is the 3-page LCD panels, 1 the DLP
        //                 pages, 2 the colour DLP pages; the layout is the same, only the page
        //                 height the callers choose differs.
        //  mode 3       : one bit per pixel in vertical 8-pixel columns (OLED pages): byte
        //                 page * width + x holds rows page*8 .. page*8+7 of column x, lowest bit
        //                 on top. 48 x 48 gives 288 bytes.
        //  mode 4, 5    : 16-bit colour RGB565 per pixel, low byte first, row by row.
        private const int DarkLevel = 128;

        /// <summary>
        /// Converts the top-left width x height area of a bitmap to the device layout of the mode
        /// (see above). Pixels outside the bitmap count as white (mono) or black (colour).
        /// </summary>
        public static byte[] ImageToByte(Bitmap bmp, int intWidth, int intHeight, int intMode)
        {
            switch (intMode)
            {
                case 3:
                    {
                        int intPages = (intHeight + 7) / 8;
                        byte[] data = new byte[intPages * intWidth];
                        for (int y = 0; y < intHeight; y++)
                            for (int x = 0; x < intWidth; x++)
                                if (IsDark(bmp, x, y))
                                    data[(y / 8) * intWidth + x] |= (byte)(1 << (y % 8));
                        return data;
                    }
                case 4:
                case 5:
                    return ToRgb565(bmp, intWidth, intHeight);
                default:
                    {
                        int intRowBytes = (intWidth + 7) / 8;
                        byte[] data = new byte[intRowBytes * intHeight];
                        for (int y = 0; y < intHeight; y++)
                            for (int x = 0; x < intWidth; x++)
                                if (IsDark(bmp, x, y))
                                    data[y * intRowBytes + x / 8] |= (byte)(0x80 >> (x % 8));
                        return data;
                    }
            }
        }

        /// <summary>
        /// Builds the picture of panel picture data of the given size. Data of two bytes per pixel
        /// is the colour (RGB565) layout of the colour icon panels; shorter data is the one-bit row
        /// layout of the DLP and LCD pages (modes 0 to 2), bit 1 drawn black and 0 white. The two
        /// layouts differ in length for every size, so the data tells them apart whatever the
        /// device type.
        /// </summary>
        public static Image ByteToImage(byte[] data, int intWidth, int intHeight, int intDeviceType)
        {
            Bitmap bmp = new Bitmap(intWidth, intHeight, PixelFormat.Format32bppArgb);
            if (data == null) return bmp;
            if (data.Length >= intWidth * intHeight * 2 && intWidth * intHeight > 0)
            {
                for (int y = 0; y < intHeight; y++)
                    for (int x = 0; x < intWidth; x++)
                    {
                        int i = (y * intWidth + x) * 2;
                        int v = data[i] | (data[i + 1] << 8);
                        int r = (v >> 11) & 0x1F, g = (v >> 5) & 0x3F, b = v & 0x1F;
                        bmp.SetPixel(x, y, Color.FromArgb((r << 3) | (r >> 2), (g << 2) | (g >> 4), (b << 3) | (b >> 2)));
                    }
                return bmp;
            }
            int intRowBytes = (intWidth + 7) / 8;
            for (int y = 0; y < intHeight; y++)
                for (int x = 0; x < intWidth; x++)
                {
                    int i = y * intRowBytes + x / 8;
                    bool isDark = i < data.Length && (data[i] & (0x80 >> (x % 8))) != 0;
                    bmp.SetPixel(x, y, isDark ? Color.Black : Color.White);
                }
            return bmp;
        }

        /// <summary>
        /// Full-colour background picture of the colour panels: RGB565 per pixel, low byte first,
        /// row by row, height x width pixels (the screen stands upright, so the main background is
        /// 272 wide and 480 high). Transparency is dropped.
        /// </summary>
        public static byte[] BackgroundColorfulImageToByte(Bitmap bmp, int intHeight, int intWidth)
        {
            return ToRgb565(bmp, intWidth, intHeight);
        }

        /// <summary>
        /// Colour icon with transparency: ARGB4444 per pixel (alpha in the high nibble of the
        /// second byte), low byte first, row by row, height x width pixels, so the panel can draw
        /// the icon over its background.
        /// </summary>
        public static byte[] ColorfulImageToByte(Bitmap bmp, int intHeight, int intWidth)
        {
            byte[] data = new byte[intWidth * intHeight * 2];
            for (int y = 0; y < intHeight; y++)
                for (int x = 0; x < intWidth; x++)
                {
                    Color c = PixelAt(bmp, x, y, Color.Transparent);
                    int v = ((c.A >> 4) << 12) | ((c.R >> 4) << 8) | ((c.G >> 4) << 4) | (c.B >> 4);
                    int i = (y * intWidth + x) * 2;
                    data[i] = (byte)(v & 0xFF);
                    data[i + 1] = (byte)(v >> 8);
                }
            return data;
        }

        /// <summary>
        /// One-colour icon in 16 levels (L4): four bits per pixel, two pixels a byte, left pixel in
        /// the high nibble, each row padded to whole bytes. The level is the pixel's brightness
        /// weighted by its opacity, so a transparent pixel is 0 and an opaque white one 15. The
        /// panel tints the levels with its icon colour.
        /// </summary>
        public static byte[] ColorfulImageToByteL4(Bitmap bmp)
        {
            int intWidth = bmp.Width, intHeight = bmp.Height;
            int intRowBytes = (intWidth + 1) / 2;
            byte[] data = new byte[intRowBytes * intHeight];
            for (int y = 0; y < intHeight; y++)
                for (int x = 0; x < intWidth; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    int intLevel = ((c.R * 30 + c.G * 59 + c.B * 11) / 100) * c.A / 255 / 17;
                    if (x % 2 == 0) data[y * intRowBytes + x / 2] |= (byte)(intLevel << 4);
                    else data[y * intRowBytes + x / 2] |= (byte)intLevel;
                }
            return data;
        }

        private static byte[] ToRgb565(Bitmap bmp, int intWidth, int intHeight)
        {
            byte[] data = new byte[intWidth * intHeight * 2];
            for (int y = 0; y < intHeight; y++)
                for (int x = 0; x < intWidth; x++)
                {
                    Color c = PixelAt(bmp, x, y, Color.Black);
                    int v = ((c.R >> 3) << 11) | ((c.G >> 2) << 5) | (c.B >> 3);
                    int i = (y * intWidth + x) * 2;
                    data[i] = (byte)(v & 0xFF);
                    data[i + 1] = (byte)(v >> 8);
                }
            return data;
        }

        private static Color PixelAt(Bitmap bmp, int x, int y, Color outside)
        {
            if (bmp == null || x >= bmp.Width || y >= bmp.Height) return outside;
            return bmp.GetPixel(x, y);
        }

        private static bool IsDark(Bitmap bmp, int x, int y)
        {
            Color c = PixelAt(bmp, x, y, Color.White);
            if (c.A < 128) return false;
            return (c.R * 30 + c.G * 59 + c.B * 11) / 100 < DarkLevel;
        }

        /// <summary>
        /// Asks for one file to open with the given filter and title. Returns its path, or "" when
        /// the dialog is cancelled.
        /// </summary>
        public static string OpenFileDialog(string strFilter, string strTitle)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = strFilter;
                dlg.Title = strTitle;
                dlg.Multiselect = false;
                dlg.RestoreDirectory = true;
                if (dlg.ShowDialog() == DialogResult.OK) return dlg.FileName;
            }
            return "";
        }
        #endregion

        #region bus helpers
        /// <summary>
        /// Clears the shared receive buffer and waits 300 ms, so a late reply is not taken for the
        /// answer to the next request.
        /// </summary>
        public static void InitialBufferAndWait300Mseconds()
        {
            if (CsConst.myReceiveTmp.myRevBuf != null)
                Array.Clear(CsConst.myReceiveTmp.myRevBuf, 0, CsConst.myReceiveTmp.myRevBuf.Length);
            Thread.Sleep(300);
        }

        /// <summary>
        /// Asks before a read (tag 0) or a save (tag 1) of a form's settings when isEdit is true
        /// (editing a project, where a read replaces the project data and a save writes to the
        /// device). Without isEdit the operation goes on without asking. Returns whether to go on.
        /// </summary>
        public static bool UploadOrReadGoOn(string strFormText, byte bytTag, bool isEdit)
        {
            if (!isEdit) return true;
            string strAsk;
            if (bytTag == 0)
                strAsk = CsConst.mstrINIDefault.IniReadValue("Public", "UploadOrReadGoOnRead", "Read the settings from the device? The data shown here will be replaced.");
            else
                strAsk = CsConst.mstrINIDefault.IniReadValue("Public", "UploadOrReadGoOnSave", "Save the settings to the device?");
            return MessageBox.Show(strAsk, strFormText, MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                                   MessageBoxDefaultButton.Button1) == DialogResult.OK;
        }

        /// <summary>
        /// Reads which channels of a large/small type are enabled (0x2F06, as the common
        /// configuration reads them): reply byte 27 is the channel count, bytes 28 on hold one bit
        /// per channel. Returns 1 or 0 per channel, channel 1 first; an empty list when no reply.
        /// </summary>
        public static List<byte> ReadCommonSettingsEnable(byte bytLargeType, byte bytSmallType, byte bytSubID, byte bytDevID,
                                                          int intDeviceType, string strDevIP)
        {
            List<byte> result = new List<byte>();
            if (CsConst.mySends.AddBufToSndList(new byte[] { bytLargeType, bytSmallType }, 0x2F06, bytSubID, bytDevID, false, true, true,
                CsConst.minAllWirelessDeviceType.Contains(intDeviceType), strDevIP))
            {
                byte[] buf = CsConst.myReceiveTmp.myRevBuf;
                int intCount = buf[27];
                for (int i = 0; i < intCount && 28 + i / 8 < buf.Length; i++)
                {
                    result.Add((byte)((buf[28 + i / 8] >> (i % 8)) & 0x01));
                }
                HDLUDP.TimeBetwnNext(20);
            }
            return result;
        }
        #endregion

        #region addresses
        private static string DefaultIniPath()
        {
            return Application.StartupPath + @"\ini\Default.ini";
        }

        /// <summary>
        /// The address this program sends from: [Network] LocalIP of ini\Default.ini
        /// (127.0.0.1 when missing).
        /// </summary>
        public static string GetLocalIP()
        {
            string strIP = new IniFile(DefaultIniPath()).IniReadValue("Network", "LocalIP", "127.0.0.1");
            System.Net.IPAddress ip;
            if (string.IsNullOrEmpty(strIP) || !System.Net.IPAddress.TryParse(strIP.Trim(), out ip)) strIP = "127.0.0.1";
            return strIP.Trim();
        }

        /// <summary>
        /// Takes the bus address and port from [Network] BroadcastIP and BusPort of
        /// ini\Default.ini into HDLUDP.BroadcastIP and HDLUDP.BusUDPPort (the loopback address
        /// 127.0.0.2 and 6000 when missing).
        /// </summary>
        public static void GetRightIPAndPort()
        {
            IniFile ini = new IniFile(DefaultIniPath());
            string strIP = ini.IniReadValue("Network", "BroadcastIP", "127.0.0.2");
            System.Net.IPAddress ip;
            HDLUDP.BroadcastIP = (!string.IsNullOrEmpty(strIP) && System.Net.IPAddress.TryParse(strIP.Trim(), out ip)) ? strIP.Trim() : "127.0.0.2";
            int intPort;
            HDLUDP.BusUDPPort = int.TryParse(ini.IniReadValue("Network", "BusPort", "6000"), out intPort) && intPort > 0 && intPort < 65536 ? intPort : 6000;
        }
        #endregion
    }
}
