/*
 * Reads and writes a touch panel's configuration over HTTP on port 6001 of the inherited
 * DevicestrIP address, and holds it in memory as a device-info block, a list of control objects
 * and a set of background images. readAdTouchPanleInfo calls GetConfig and then GetImage, parses
 * each JSON reply with JavaScriptSerializer, and copies the results into the rcuinfo, objects and
 * background fields. saveAdTouchPanleInfo works the other way: it copies those same fields into
 * separate upload-only classes, serializes them with Newtonsoft.Json, and posts UploadImage before
 * UploadConfig. Both methods report progress through CsConst.calculationWorker, but only while
 * that worker is busy, and both return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using System.Drawing;

using System.ServiceModel.Channels;
using System.ServiceModel.Description;

using System.Management;

using System.Web.Script.Serialization;
using Newtonsoft.Json;  
namespace ZalteRo
{
    /// <summary>
    /// Upload-only form of the panel background, built by saveAdTouchPanleInfo from the
    /// BackgroundImage field. It carries only the list and type, so the ID and decoded img members
    /// of ImageInfo never reach the UploadImage JSON.
    /// </summary>
    [Serializable]
    public class BackgroundImageForUpload
    {
        /// <summary>
        /// Starts non-null, but saveAdTouchPanleInfo replaces it with a fresh list whenever a
        /// background exists.
        /// </summary>
        public List<ImageInfoForUpload> imagelist = new List<ImageInfoForUpload>();

        private int myType;
        public int type
        {
            get { return myType; }
            set { myType = value; }
        }

    }
    /// <summary>
    /// One uploaded image, holding the base64 text with its width and height as copied from an
    /// ImageInfo.
    /// </summary>
    [Serializable]
    public class ImageInfoForUpload
    {
        private string myImage;
        private int myWidth;
        private int myHeigh;

        public string image
        {
            get { return myImage; }
            set { myImage = value; }
        }
        public int width
        {
            get { return myWidth; }
            set { myWidth = value; }
        }
        public int height
        {
            get { return myHeigh; }
            set { myHeigh = value; }
        }
    }

    /// <summary>
    /// Represents one touch panel; its public rcuinfo, background and objects members are the shape
    /// that the device's GetConfig JSON is deserialized into.
    /// </summary>
    [Serializable]
    public class AdTouchPanle : RenvetoDeviceBackupAndRestore
    {
        public int DIndex;
        public string strName;

        public void ReadDefaultInfo()
        { 
        
        }

        #region 广播、上下载功能

        public bool[] MyRead2UpFlags = new bool[20];

        //HTTP
        public bool readAdTouchPanleInfo()
        {
            // Loads the panel state in two requests and stops with false at the first empty reply
            // or missing section. Fields are replaced as each section is parsed, so a failure at
            // the image step leaves rcuinfo and objects already holding the new data while
            // background keeps its old value.
            bool bolRes = true;
            try
            {
                // The same port 6001 and the same Command query parameter are used for all four
                // commands in this class.
                string uri = string.Format("http://{0}:6001/?Command=GetConfig",DevicestrIP);
                string strres = HTTPTransfer.PostMoths(uri, null);
                // Progress steps 50 to 100 are reported only while the shared worker is running,
                // so calling this outside a background job skips them.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(50);
                if (strres != null && strres != "")
                {
                    JavaScriptSerializer myjson = new JavaScriptSerializer();
                    // Deserializes into a temporary panel rather than into this one, so nothing
                    // already in memory changes until the parsed sections are checked and copied
                    // below.
                    AdTouchPanle ts = myjson.Deserialize<AdTouchPanle>(strres);
                    // The field initializer already creates a RucInfo, so this is null only when
                    // the reply explicitly sets rcuinfo to null. A reply that is the JSON literal
                    // null makes ts itself null, and the member access throws into the catch,
                    // which returns false.
                    if (ts.rcuinfo != null)
                    {
                        // Copies the device-info fields one at a time into a new object. The
                        // services list is assigned by reference, so it is shared with the
                        // temporary instance.
                        rcuinfo = new RucInfo();
                        rcuinfo.subnetid = ts.rcuinfo.subnetid;
                        rcuinfo.deviceid = ts.rcuinfo.deviceid;
                        rcuinfo.remark = ts.rcuinfo.remark;
                        rcuinfo.ip= ts.rcuinfo.ip;
                        rcuinfo.port = ts.rcuinfo.port;
                        rcuinfo.services = ts.rcuinfo.services;
                        rcuinfo.lockPassword = ts.rcuinfo.lockPassword;
                        rcuinfo.lockScene = ts.rcuinfo.lockScene;
                    }
                    else
                        return false;

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(60);

                    // The rebuilt object list keeps the device's order, one ParamObject per entry.
                    // Device lists that are null in the reply stay null here.
                    if (ts.objects != null)
                    {
                        objects = new List<ParamObject>();
                        for (int i = 0; i < ts.objects.Count; i++)
                        {
                            ParamObject p = ts.objects[i];
                            ParamObject pp = new ParamObject();
                            if (p.light != null)
                            {
                                pp.light = new List<DeviceParam>();
                                for (int ii = 0; ii < p.light.Count; ii++)
                                {
                                    // Null remarks become empty strings before cloning, so the
                                    // grid and upload code can rely on a non-null remark. The same
                                    // rule is applied to the ac, curtain, music and scene lists
                                    // below.
                                    if (p.light[ii].remark == null) p.light[ii].remark = "";
                                    pp.light.Add(p.light[ii].Clone());
                                }
                            }
                            if (p.ac != null)
                            {
                                pp.ac = new List<DeviceParam>();
                                for (int ii = 0; ii < p.ac.Count; ii++)
                                {
                                    if (p.ac[ii].remark == null) p.ac[ii].remark = "";
                                    pp.ac.Add(p.ac[ii].Clone());
                                }
                            }
                            if (p.curtain != null)
                            {
                                pp.curtain = new List<DeviceParam>();
                                for (int ii = 0; ii < p.curtain.Count; ii++)
                                {
                                    if (p.curtain[ii].remark == null) p.curtain[ii].remark = "";
                                    pp.curtain.Add(p.curtain[ii].Clone());
                                }
                            }
                            if (p.music != null)
                            {
                                pp.music = new List<DeviceParam>();
                                for (int ii = 0; ii < p.music.Count; ii++)
                                {
                                    if (p.music[ii].remark == null) p.music[ii].remark = "";

                                    if (p.music[ii].ip == null || p.music[ii].ip=="" || p.music[ii].ip == "N/A") p.music[ii].ip = "0.0.0.0";
                                    pp.music.Add(p.music[ii].Clone());
                                }
                            }
                            if (p.scene != null)
                            {
                                pp.scene = new List<SceneParam>();
                                for (int ii = 0; ii < p.scene.Count; ii++)
                                {
                                    if (p.scene[ii].remark == null) p.scene[ii].remark = "";
                                    // A missing target list becomes empty so the copy loop below
                                    // can run over it without a null check.
                                    if (p.scene[ii].Targets == null) p.scene[ii].Targets = new List<UVCMD.ControlTargets>();

                                    // Scenes are rebuilt instead of cloned, because SceneParam has
                                    // no Clone of its own. The remark is copied and each target is
                                    // copied through ControlTargets.Clone, so the stored scene
                                    // shares no target objects with the parsed reply.
                                    SceneParam ss = new SceneParam();
                                    ss.remark = p.scene[ii].remark;
                                    for (int jj = 0; jj < p.scene[ii].Targets.Count; jj++)
                                        ss.Targets.Add((UVCMD.ControlTargets)p.scene[ii].Targets[jj].Clone());

                                    pp.scene.Add(ss);
                                }
                            }
                            objects.Add(pp);
                        }
                    }
                    else
                        return false;

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(70);
                }
                else
                {
                    // An empty GetConfig reply fails the whole read before the image request is
                    // sent.
                    return false;
                }


                // The image request runs only after the configuration has been stored
                // successfully.
                uri = string.Format("http://{0}:6001/?Command=GetImage", DevicestrIP);
                strres = HTTPTransfer.PostMoths(uri, null);
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(80);
                if (strres != null && strres != "")
                {
                    JavaScriptSerializer myjson = new JavaScriptSerializer();
                    // Deserialized as BackgroundImage, so the JSON list must be named imgaelist to
                    // be picked up.
                    BackgroundImage ts = myjson.Deserialize<BackgroundImage>(strres);
                    if (ts != null)
                    {
                        background = new BackgroundImage();
                        // A new list is created even when the reply has no image list, so
                        // background.imgaelist is never null after a successful read.
                        background.imgaelist = new List<ImageInfo>();
                        background.type = ts.type;
                        if (ts.imgaelist != null)
                        for (int i = 0; i < ts.imgaelist.Count; i++)
                        {
                            ImageInfo ii=ts.imgaelist[i];
                            // ID is the image's position in the device's list and is assigned
                            // before empty images are dropped. For the entries "A", "", "B", the
                            // stored images get IDs 0 and 2.
                            ii.ID = i;
                            // Only images with base64 text are kept; each is stored as a
                            // memberwise copy of the parsed entry.
                            if (ii.image != null && ii.image != "")
                            {
                                background.imgaelist.Add(ii.clone());
                            }
                        }
                    }
                    else
                        return false;
                }
                else
                    return false;
                // Steps 90 and 100 are reported back to back, so the bar jumps straight to
                // complete.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(90);

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            }
            catch
            {
                // Any exception, including parse errors and failed requests inside HTTPTransfer,
                // becomes a false result.
                bolRes = false;
            }
            return bolRes;
        }

        /// <summary>
        /// Pushes the in-memory panel state back to the device, images first and then
        /// configuration. It returns false if either post fails. If the image upload succeeds but
        /// the config upload fails, the device is left holding the new images with its previous
        /// configuration.
        /// </summary>
        public bool saveAdTouchPanleInfo()
        {
            bool bolRes = true;
            try
            {
                // Builds upload-only copies so that members such as ID, img, ADPanelEnum and
                // DeleteColumn never appear in the JSON that is sent.
                BackgroundImageForUpload bi = new BackgroundImageForUpload();
                // With no background at all, the UploadImage request is skipped and only the
                // configuration is sent.
                if (background != null)
                {
                    bi.type = background.type;
                    bi.imagelist = new List<ImageInfoForUpload>();

                    if (background.imgaelist != null)
                    for (int i = 0; i < background.imgaelist.Count; i++)
                    {
                        ImageInfoForUpload ii = new ImageInfoForUpload();
                        ii.image = background.imgaelist[i].image;
                        ii.width = background.imgaelist[i].width;
                        ii.height = background.imgaelist[i].height;


                        bi.imagelist.Add(ii);
                    }

                    string uri = string.Format("http://{0}:6001/?Command=UploadImage", DevicestrIP);
                    // Newtonsoft is used for upload while reading uses JavaScriptSerializer.
                    // Member names in the JSON come from the upload classes' property names:
                    // imagelist, type, image, width, height.
                    string strres = Newtonsoft.Json.JsonConvert.SerializeObject(bi);
                    // A rejected image upload stops the save before the configuration is sent.
                    if(!HTTPTransfer.PostMothsApp(uri, strres))
                        return false;

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(50);
                }

                // Every ParamObject is converted into the upload shape; scene targets are
                // flattened to their subnet, device, type and four parameters.
                AdTouchPanleForUpload a = new AdTouchPanleForUpload();
                a.rcuinfo = new AdTouchPanleForUpload.RucInfoForUpload();
                a.objects = new List<AdTouchPanleForUpload.ParamObjectForUpload>();

                // When rcuinfo is null, the upload block keeps whatever defaults RucInfoForUpload
                // gives it.
                if (rcuinfo != null)
                {
                    a.rcuinfo.subnetid = rcuinfo.subnetid;
                    a.rcuinfo.deviceid = rcuinfo.deviceid;

                    a.rcuinfo.ip = rcuinfo.ip;
                    a.rcuinfo.port = rcuinfo.port;

                    a.rcuinfo.remark = rcuinfo.remark;
                    a.rcuinfo.services = rcuinfo.services;
                    a.rcuinfo.lockPassword = rcuinfo.lockPassword;
                    a.rcuinfo.lockScene = rcuinfo.lockScene;
                }

                if (objects != null)
                {
                    for (int i = 0; i < objects.Count; i++)
                    {
                        ParamObject pp = objects[i];
                        AdTouchPanleForUpload.ParamObjectForUpload p = new AdTouchPanleForUpload.ParamObjectForUpload();

                        // All five lists start empty, so a source list that is null is still sent
                        // as an empty array rather than omitted.
                        p.light = new List<AdTouchPanleForUpload.DeviceParamForUpload>();
                        p.ac = new List<AdTouchPanleForUpload.DeviceParamForUpload>();
                        p.curtain = new List<AdTouchPanleForUpload.DeviceParamForUpload>();
                        p.music = new List<AdTouchPanleForUpload.MusicParamForUpload>();
                        p.scene = new List<AdTouchPanleForUpload.SceneParamForUpload>();

                        if (pp.light != null)
                        {
                            p.light = new List<AdTouchPanleForUpload.DeviceParamForUpload>();
                            for (int ii = 0; ii < pp.light.Count; ii++)
                            {
                                // The null-remark fix is written back into the in-memory object,
                                // not only into the upload copy. The same applies to each list
                                // below.
                                if( pp.light[ii].remark == null ) pp.light[ii].remark = "";
                                AdTouchPanleForUpload.DeviceParamForUpload tmp = new AdTouchPanleForUpload.DeviceParamForUpload();
                                tmp.subnetid = pp.light[ii].subnetid;
                                tmp.deviceid = pp.light[ii].deviceid;
                                tmp.channel = pp.light[ii].channel;
                                tmp.remark = pp.light[ii].remark;
                                tmp.type = pp.light[ii].type;
                                p.light.Add(tmp);
                            }
                        }
                        if (pp.ac != null)
                        {
                            p.ac = new List<AdTouchPanleForUpload.DeviceParamForUpload>();
                            for (int ii = 0; ii < pp.ac.Count; ii++)
                            {
                                if (pp.ac[ii].remark == null) pp.ac[ii].remark = "";
                                AdTouchPanleForUpload.DeviceParamForUpload tmp = new AdTouchPanleForUpload.DeviceParamForUpload();
                                tmp.subnetid = pp.ac[ii].subnetid;
                                tmp.deviceid = pp.ac[ii].deviceid;
                                tmp.channel = pp.ac[ii].channel;
                                tmp.remark = pp.ac[ii].remark;
                                tmp.type = pp.ac[ii].type;
                                p.ac.Add(tmp);
                            }
                        }
                        if (pp.curtain != null)
                        {
                            p.curtain = new List<AdTouchPanleForUpload.DeviceParamForUpload>();
                            for (int ii = 0; ii < pp.curtain.Count; ii++)
                            {
                                if (pp.curtain[ii].remark == null) pp.curtain[ii].remark = "";
                                AdTouchPanleForUpload.DeviceParamForUpload tmp = new AdTouchPanleForUpload.DeviceParamForUpload();
                                tmp.subnetid = pp.curtain[ii].subnetid;
                                tmp.deviceid = pp.curtain[ii].deviceid;
                                tmp.channel = pp.curtain[ii].channel;
                                tmp.remark = pp.curtain[ii].remark;
                                tmp.type = pp.curtain[ii].type;
                                p.curtain.Add(tmp);
                            }
                        }
                        if (pp.music != null)
                        {
                            p.music = new List<AdTouchPanleForUpload.MusicParamForUpload>();
                            for (int ii = 0; ii < pp.music.Count; ii++)
                            {
                                if (pp.music[ii].remark == null) pp.music[ii].remark = "";
                                // Only null or empty ip values are replaced here. Because the
                                // getter returns "N/A" for any type other than 1, such entries are
                                // uploaded with ip "N/A", and only type-1 entries send their
                                // stored address.
                                if (pp.music[ii].ip == null || pp.music[ii].ip == "") pp.music[ii].ip = "0.0.0.0";
                                AdTouchPanleForUpload.MusicParamForUpload tmp = new AdTouchPanleForUpload.MusicParamForUpload();
                                tmp.subnetid = pp.music[ii].subnetid;
                                tmp.deviceid = pp.music[ii].deviceid;
                                tmp.channel = pp.music[ii].channel;
                                tmp.remark = pp.music[ii].remark;
                                tmp.type = pp.music[ii].type;
                                tmp.ip = pp.music[ii].ip;
                                p.music.Add(tmp);
                            }
                        }
                        if (pp.scene != null)
                        {
                            p.scene = new List<AdTouchPanleForUpload.SceneParamForUpload>();
                            for (int ii = 0; ii < pp.scene.Count; ii++)
                            {
                                if (pp.scene[ii].remark == null) pp.scene[ii].remark = "";
                                // Writes an empty target list back into the scene, so a scene
                                // without targets uploads with an empty targets array.
                                if (pp.scene[ii].Targets == null) pp.scene[ii].Targets = new List<UVCMD.ControlTargets>();

                                AdTouchPanleForUpload.SceneParamForUpload tmp = new AdTouchPanleForUpload.SceneParamForUpload();
                                tmp.targets = new List<AdTouchPanleForUpload.SceneTargetParamForUpload>();

                                tmp.remark = pp.scene[ii].remark;
                                for (int jj = 0; jj < pp.scene[ii].Targets.Count; jj++)
                                {
                                    AdTouchPanleForUpload.SceneTargetParamForUpload ttmp = new AdTouchPanleForUpload.SceneTargetParamForUpload();
                                    ttmp.SubnetID = pp.scene[ii].Targets[jj].SubnetID;
                                    ttmp.DeviceID = pp.scene[ii].Targets[jj].DeviceID;
                                    ttmp.Type = pp.scene[ii].Targets[jj].Type;
                                    ttmp.Param1 = pp.scene[ii].Targets[jj].Param1;
                                    ttmp.Param2 = pp.scene[ii].Targets[jj].Param2;
                                    ttmp.Param3 = pp.scene[ii].Targets[jj].Param3;
                                    ttmp.Param4 = pp.scene[ii].Targets[jj].Param4;

                                    tmp.targets.Add(ttmp);
                                }
                                p.scene.Add(tmp);
                            }
                        }
                        a.objects.Add(p);
                    }
                }

                // Sent after the images, and required for success even when no background was
                // uploaded.
                string uriconfig = string.Format("http://{0}:6001/?Command=UploadConfig", DevicestrIP);
                string strresconfig = Newtonsoft.Json.JsonConvert.SerializeObject(a);
                if(!HTTPTransfer.PostMothsApp(uriconfig, strresconfig))
                    return false;

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            }
            catch
            {
                // As in the read, any exception during conversion, serialization or posting is
                // reported only as false.
                bolRes = false;
            }
            return bolRes;
        }
        #endregion

        /// <summary>
        /// Device-level settings; this default is replaced with a fresh copy on every successful
        /// config read.
        /// </summary>
        public RucInfo rcuinfo=new RucInfo();
        /// <summary>
        /// Background images for the panel; readAdTouchPanleInfo replaces it only once both
        /// requests have succeeded.
        /// </summary>
        public BackgroundImage background=new BackgroundImage();
        /// <summary>
        /// Control objects in the device's order; each holds per-category device lists and scenes.
        /// </summary>
        public List<ParamObject> objects=new List<ParamObject>();

        /// <summary>
        /// One background image, kept as base64 text and decoded on demand.
        /// </summary>
        [Serializable]
        public class ImageInfo
        {
            private int _width;
            private int _height;

            /// <summary>
            /// A memberwise copy is independent of the source here, because every field is a value
            /// type or an immutable string.
            /// </summary>
            public ImageInfo clone()
            {
                ImageInfo c = (ImageInfo)this.MemberwiseClone();
                return c;
            }

            public string image
            {
                get { return _image; }
                set { _image = value; }
            }
            /// <summary>
            /// Decodes the stored base64 through Base64Helper each time it is read, so every access
            /// returns a new Image.
            /// </summary>
            public Image img
            {
                get
                {
                    // Null or empty image text yields no image rather than calling the decoder.
                    if (_image == null || _image == "")return null;
                    else
                    {
                        return Base64Helper.Base64StringToImage(_image);
                    }
                }
            }
            public int width
            {
                get { return _width; }
                set { _width = value; }
            }
            public int height
            {
                get { return _height; }
                set { _height = value; }
            }


            /// <summary>
            /// Position of the image in the device's list, set during reading; it is not uploaded.
            /// </summary>
            public int ID=0;
            private string _image = "";
        }
        /// <summary>
        /// Background image list together with an integer type that is passed through unchanged
        /// between device and upload.
        /// </summary>
        [Serializable]
        public class BackgroundImage
        {
            /// <summary>
            /// The member name imgaelist is what the GetImage JSON must use to fill this list.
            /// </summary>
            public List<ImageInfo> imgaelist=new List<ImageInfo>();

            private int _type = 0;
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
        }
        /// <summary>
        /// Device-info block read from GetConfig and sent back inside UploadConfig.
        /// </summary>
        [Serializable]
        public class RucInfo
        {
            /// <summary>
            /// Defaults used only when a RucInfo is built without data from the device.
            /// </summary>
            private string _ip="127.0.0.1";
            private int _port=6006;
            private byte _subnetid;
            private byte _deviceid;
            private string _remark = "";
            /// <summary>
            /// Starts with four zero entries; reads replace it with whatever list the device sends.
            /// </summary>
            private List<byte> _services = new List<byte> {0,0,0,0};
            private string _lockPassword="";
            private string _lockScene="";

            public string ip
            {
                get { return _ip; }
                set { _ip = value; }
            }
            public int port
            {
                get { return _port; }
                set { _port = value; }
            }
            public byte subnetid
            {
                get { return _subnetid; }
                set { _subnetid = value; }
            }
            public byte deviceid
            {
                get { return _deviceid; }
                set { _deviceid = value; }
            }
            public string remark
            {
                get { return _remark; }
                set { _remark = value; }
            }
            public List<byte> services
            {
                get { return _services; }
                set { _services = value; }
            }
            public string lockPassword
            {
                get { return _lockPassword; }
                set { _lockPassword = value; }
            }
            public string lockScene
            {
                get { return _lockScene; }
                set { _lockScene = value; }
            }
        }
        /// <summary>
        /// One control object: lists of lights, curtains, air conditioners, music sources and
        /// scenes, plus a lock setting.
        /// </summary>
        [Serializable]
        public class ParamObject
        {
            public List<DeviceParam> light=new List<DeviceParam>();
            public List<DeviceParam> curtain=new List<DeviceParam>();
            public List<DeviceParam> ac = new List<DeviceParam>();
            public List<DeviceParam> music = new List<DeviceParam>();
            public List<SceneParam> scene=new List<SceneParam>();
            public LockParam doorlock = new LockParam();
        }
        /// <summary>
        /// One controllable channel, addressed by subnet ID, device ID and channel number.
        /// </summary>
        [Serializable]
        public class DeviceParam
        {
            /// <summary>
            /// Not copied into the upload classes, so this value stays local to the program.
            /// </summary>
            public int ADPanelEnum = 255;

            private byte _subnetid, _deviceid;
            private int _channel;
            private string _remark = "";
            private byte _type;
            private string _ip = "0.0.0.0";

            /// <summary>
            /// Every field is a value type or a string, so the memberwise copy shares no mutable
            /// state with the source.
            /// </summary>
            public DeviceParam Clone()
            {
                DeviceParam c = (DeviceParam)this.MemberwiseClone();
                return c;
            }
            public DeviceParam() { }
            public DeviceParam(byte bytsubnetid, byte bytdeviceid, int intchannel, string strremark)
            {
                this.subnetid = bytsubnetid;
                this.deviceid = bytdeviceid;
                this.channel = intchannel;
                this.remark = strremark;
            }

            //属性
            public byte subnetid
            {
                get { return _subnetid; }
                set { _subnetid = value; }
            }
            public byte deviceid
            {
                get { return _deviceid; }
                set { _deviceid = value; }
            }
            public int channel
            {
                get { return _channel; }
                set { _channel = value; }
            }
            public string remark 
            { 
                get { return _remark; } 
                set { _remark = value; } 
            }
            public byte type
            {
                get { return _type; }
                set { _type = value; }
            }
            public string ip
            {
                get {

                    // The stored address is exposed only for type 1; every other type reads as
                    // "N/A" whatever was set. Both the read and the save methods depend on this
                    // when they decide which ip to keep.
                    if (type != 1) return "N/A";
                    else
                        return _ip; 
                        
                }
                set { _ip = value; }
            }

            /// <summary>
            /// Loads the delete icon from Icon\delete.png under the application's start folder on
            /// every read, and throws if that file cannot be opened.
            /// </summary>
            public Image DeleteColumn
            {
                get
                {
                    FileStream file = new FileStream(System.Windows.Forms.Application.StartupPath + "\\Icon\\delete.png", FileMode.Open, FileAccess.Read);
                    Image a = Image.FromStream(file);
                    file.Close();
                    return a;
                }
            
            }
 
        }
        /// <summary>
        /// A named scene whose targets are the commands it runs.
        /// </summary>
        [Serializable]
        public class SceneParam
        {
            /// <summary>
            /// Initialized so that a new scene can be filled without a null check; the read and
            /// save methods also replace a null list with an empty one.
            /// </summary>
            public List<UVCMD.ControlTargets> Targets = new List<UVCMD.ControlTargets>();

            private string _remark = "";
            public string remark 
            { 
                get { return _remark; } 
                set { _remark = value; } 
            }
        }

        /// <summary>
        /// Lock setting: a lock type, a password and the targets the lock controls.
        /// </summary>
        [Serializable]
        public class LockParam
        {
            /// <summary>
            /// Starts empty; ParamObject creates one LockParam per object by default.
            /// </summary>
            public List<UVCMD.ControlTargets> Targets = new List<UVCMD.ControlTargets>();
            private byte _Locktype = 0;
            public byte Locktype
            {
                get { return _Locktype; }
                set { _Locktype = value; }
            }
            private string _LockPwd = "";
            public string LockPwd
            {
                get { return _LockPwd; }
                set { _LockPwd = value; }
            }
        }
    }
}
