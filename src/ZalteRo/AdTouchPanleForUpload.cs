/*
 * Plain data classes that hold the configuration a touch panel takes on upload. rcuinfo holds the
 * panel's own address, remark, services and lock settings. objects holds groups of lights,
 * curtains, air conditioners, music and scenes, and each scene lists target commands with four
 * byte parameters. Base64Helper turns a base64 string back into an Image and returns null on any
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace ZalteRo
{
    /// <summary>
    /// The configuration of a touch panel as it is uploaded to it (port 6001, UploadConfig): only
    /// the fields the panel takes, without images, IDs and editor-only members.
    /// </summary>
    public class AdTouchPanleForUpload
    {
        /// <summary>
        /// Every list and string below starts non-null, so a configuration that was never filled in
        /// still has every member, with empty lists and empty remarks.
        /// </summary>
        public RucInfoForUpload rcuinfo = new RucInfoForUpload();
        public List<ParamObjectForUpload> objects = new List<ParamObjectForUpload>();

        /// <summary>
        /// The defaults are a loopback address and port 6006; subnetid and deviceid start at 0
        /// until they are set.
        /// </summary>
        public class RucInfoForUpload
        {
            public string ip = "127.0.0.1";
            public int port = 6006;
            public byte subnetid;
            public byte deviceid;
            public string remark = "";
            /// <summary>
            /// Starts as four zero bytes, not as an empty list, so a fresh configuration already
            /// has four service entries.
            /// </summary>
            public List<byte> services = new List<byte> { 0, 0, 0, 0 };
            public string lockPassword = "";
            public string lockScene = "";
        }

        public class ParamObjectForUpload
        {
            public List<DeviceParamForUpload> light = new List<DeviceParamForUpload>();
            public List<DeviceParamForUpload> curtain = new List<DeviceParamForUpload>();
            public List<DeviceParamForUpload> ac = new List<DeviceParamForUpload>();
            public List<MusicParamForUpload> music = new List<MusicParamForUpload>();
            public List<SceneParamForUpload> scene = new List<SceneParamForUpload>();
        }

        public class DeviceParamForUpload
        {
            public byte subnetid;
            public byte deviceid;
            public int channel;
            public string remark = "";
            public byte type;
        }

        public class MusicParamForUpload
        {
            public byte subnetid;
            public byte deviceid;
            public int channel;
            public string remark = "";
            public byte type;
            public string ip = "0.0.0.0";
        }

        public class SceneParamForUpload
        {
            public string remark = "";
            public List<SceneTargetParamForUpload> targets = new List<SceneTargetParamForUpload>();
        }

        public class SceneTargetParamForUpload
        {
            public byte SubnetID;
            public byte DeviceID;
            public byte Type;
            public byte Param1;
            public byte Param2;
            public byte Param3;
            public byte Param4;
        }
    }

    public static class Base64Helper
    {
        /// <summary>The image a base64 string holds; null when it holds none.</summary>
        public static Image Base64StringToImage(string strBase64)
        {
            try
            {
                // A null string, text that is not valid base64, and bytes that no image decoder
                // can read all throw here or on the next lines, and the catch turns each of them
                // into null.
                byte[] bytes = Convert.FromBase64String(strBase64);
                using (MemoryStream ms = new MemoryStream(bytes))
                {
                    // A copy, so the image does not depend on the closed stream.
                    return new Bitmap(Image.FromStream(ms));
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
