/*
 * Sends JSON POST requests through WebRequest and, for the cloud calls, turns the JSON reply into
 * state held on ElriTia.CloudInfo objects and the shared CsConst.myCloundInfo list. PostMoths
 * returns the raw reply text, PostMothsApp only checks for HTTP status 200, and PostMothsDoorLock
 * checks the StateCode of the reply envelope. Every PostMothsRENVETOCound overload funnels into
 * the sixteen-argument one, which passes the url through CsConst.CloudUrl, can add an
 * Authorization header, builds the body from flags and indexes, then fills the zone, gateway,
 * device, scene or room lists the flags select. A successful login chains straight into a
 * zone-list fetch through strGetHomeListURL before the account is marked logged in.
 */
using System;
using System.Net;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using ZalteRo;

namespace ZalteRo
{
    /// <summary>
    /// Holds only static members. Besides its own URL field it writes shared state:
    /// ServicePointManager.DefaultConnectionLimit, CsConst.isSendEndHeads and the
    /// CsConst.myCloundInfo account list.
    /// </summary>
    public class HTTPTransfer
    {
        #region RENVETO Cloud
        /// <summary>
        /// Passed as the url of the zone-list overload right after a successful login. Like any
        /// cloud url, it goes through CsConst.CloudUrl inside the worker before the request is
        /// built, so it is not requested exactly as written here.
        /// </summary>
        private static string strGetHomeListURL = "https://developer.cloud.example/api/HomeList";
        /// <summary>
        /// 一般的提交方法
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static string PostMoths(string url, string param)
        {
            // Each reply line is appended with CRLF after it, so a one-line reply "x" becomes
            // "x\r\n" until the final Trim removes the trailing break.
            string strRes = "";

            // A null param becomes an empty body, so the POST still goes out with a Content-Length
            // of 0 instead of failing.
            if (param == null)
                param = "";

            try
            {
                string sUrl = url;
                // The Uri constructor still validates the address even though this object is
                // replaced on the next line. A malformed url throws into the catch and the caller
                // gets an empty string.
                WebRequest wRequest = WebRequest.Create(new Uri(sUrl));
                //   特殊处理，出现错误有异常：基础连接已经意外关闭，改用下面语句
                wRequest = (WebRequest)HttpWebRequest.Create(sUrl);


                wRequest.Method = "POST";
                wRequest.ContentType = "application/json";

                if (param == null)
                    param = "";

                string sPara = param;
                byte[] bData = Encoding.UTF8.GetBytes(sPara);
                // ContentLength is the UTF-8 byte count, not the string length. A non-ASCII
                // character takes several bytes, so using param.Length would cut the body short.
                wRequest.ContentLength = bData.Length;

                //设置并发数量
                System.Net.ServicePointManager.DefaultConnectionLimit = 50;

                // The body must be written and its stream closed before GetResponse is called.
                // Requesting the response first would send the POST without its content.
                Stream stReq = wRequest.GetRequestStream();
                stReq.Write(bData, 0, bData.Length);
                stReq.Close();

                // ReadLine drops the original line endings, which is why the loop re-adds CRLF;
                // the reply is collected whole before anything is compared.
                using (WebResponse response = wRequest.GetResponse())
                {
                    Stream stResponse = response.GetResponseStream();
                    string strLine = "";
                    StreamReader StrmReader = new StreamReader(stResponse, System.Text.Encoding.UTF8);
                    while ((strLine = StrmReader.ReadLine()) != null)
                    {
                        strRes += strLine + "\r\n";
                    }
                }

                wRequest.Abort();

                // The comparison includes the appended CRLF, so only a reply made of exactly that
                // one line maps to an empty string. Callers then cannot tell it from a failure,
                // which also returns an empty string.
                if (strRes == "文件名不存在！\r\n")
                    strRes = "";
                // Trim strips the last appended CRLF and any surrounding whitespace, so
                // "a\r\nb\r\n" is returned as "a\r\nb".
                return strRes.Trim();
            }
            catch (Exception e)
            {
                // Any exception, including the WebException that GetResponse throws for a
                // non-success HTTP status, is written to debug output and reported as an empty
                // string.
                Debug.WriteLine(e.ToString());
                return "";
            }
        }

        /// <summary>
        /// 一般的提交方法
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static bool PostMothsApp(string url, string param)
        {
            // Starts false so that the empty-param exit and the catch both report failure without
            // extra assignments.
            bool isSuccess = false;

            // Only the empty string is rejected here. A null param passes this check and is sent
            // as a POST with no body, because of the null check further down.
            if (param == "")
                return isSuccess;

            try
            {
                WebRequest wRequest = WebRequest.Create(new Uri(url));
                //   特殊处理，出现错误有异常：基础连接已经意外关闭，改用下面语句
                wRequest = (WebRequest)HttpWebRequest.Create(url);

                // CsConst.isSendEndHeads acts as a one-shot flag. The first request after it is
                // set carries the header Head: End, and the flag is cleared at once, so it stays
                // cleared even if this request then fails.
                if (CsConst.isSendEndHeads)
                {
                    wRequest.Headers.Set("Head", "End");
                    CsConst.isSendEndHeads = false;
                }
                wRequest.Method = "POST";
                wRequest.ContentType = "application/json";

                // With a null param no body and no ContentLength are set, and the request goes
                // straight to GetResponse.
                if (param != null)
                {
                    byte[] bData = Encoding.UTF8.GetBytes(param);
                    wRequest.ContentLength = bData.Length;
                    //设置并发数量
                    System.Net.ServicePointManager.DefaultConnectionLimit = 50;

                    Stream stReq = wRequest.GetRequestStream();
                    stReq.Write(bData, 0, bData.Length);
                    stReq.Close();
                }

                // Success depends only on an HTTP 200 status; the response body is never read.
                HttpWebResponse httpResponse = (HttpWebResponse)wRequest.GetResponse();
                //转化为Int类型值
                if (Convert.ToInt32(httpResponse.StatusCode) == 200)
                {
                    isSuccess = true;
                }
                httpResponse.Close();

                wRequest.Abort();
            }
            catch (Exception e)
            {
                // A WebException for a 4xx or 5xx status lands here as well, so any non-200
                // outcome and any network error both give false.
                Debug.WriteLine(e.ToString());
                return isSuccess;
            }
            return isSuccess;
        }

        /// <summary>
        /// 一般app发送请求，接受返回字符串，处理后，返回bool
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static bool PostMothsRENVETOCound(string url, string param, bool isShowError)
        {
            // Sends a plain request with no Authorization header, no CloudInfo and no list flags.
            // Success then depends only on the reply's StateCode being SUCCESS, and isShowError
            // decides whether a failure code pops up a message box.
            return PostMothsRENVETOCound(url, param, false, false, null, false, false, false,false, false, false, 0, 0, "", "", isShowError);
        }

        /// <summary>
        /// 下载项目中的设备清单
        /// </summary>
        /// <param name="url"></param>
        /// <param name="myCloundInfo"></param>
        /// <param name="isGetGateway"></param>
        /// <param name="isGetAllDevice"></param>
        /// <param name="isGetScene"></param>
        /// <param name="isGetSelectedScene"></param>
        /// <param name="isGetRoomList"></param>
        /// <param name="ZoneIndex"></param>
        /// <param name="SelectedSceneIndex"></param>
        /// <returns></returns>
        public static bool PostMothsRENVETOCound(string url, ElriTia.CloudInfo myCloundInfo,
            bool isGetGateway, bool isGetAllDevice, bool isGetScene, bool isGetSelectedScene, bool isGetRoomList, int ZoneIndex, int SelectedSceneIndex)
        {
            // Sends with Authorization and lets the flags choose what to fetch for the zone at
            // ZoneIndex. The empty param is replaced inside the worker by a body built from the
            // indexes. myCloundInfo must be non-null, because its email and password are read here
            // outside any try.
            return PostMothsRENVETOCound(url, "", true, false, myCloundInfo, isGetGateway,
                isGetAllDevice, false, isGetScene, isGetSelectedScene, isGetRoomList, ZoneIndex, SelectedSceneIndex, myCloundInfo.strEmail, myCloundInfo.strPassword,true);
        }

        /// <summary>
        /// 获取项目列表，并对比，并且读写设备列表
        /// </summary>
        /// <param name="url"></param>
        /// <param name="myCloundInfo"></param>
        /// <param name="isGetZoneList"></param>
        /// <returns></returns>
        public static bool PostMothsRENVETOCound(string url, ElriTia.CloudInfo myCloundInfo, bool isGetZoneList)
        {
            // Fetches the account's zone list. With only isGetZoneList set, the worker sends the
            // JSON string "" as the body and merges the reply into myCloundInfo.myZoneInfo.
            return PostMothsRENVETOCound(url, "", true, false, myCloundInfo, false,
                false, isGetZoneList, false, false, false,
                0, 0, myCloundInfo.strEmail, myCloundInfo.strPassword,true);
        }

        /// <summary>
        /// 一般app发送请求，接受返回字符串，处理后，返回bool
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static bool PostMothsRENVETOCound(string url, string param, bool isAddAuthorization, ElriTia.CloudInfo myCloundInfo)
        {
            // Authorization is optional here, yet myCloundInfo is still dereferenced for its email
            // and password, so a null CloudInfo throws to the caller even when isAddAuthorization
            // is false.
            return PostMothsRENVETOCound(url, param, isAddAuthorization, false, myCloundInfo, false, false, false, false,
                false, false, 0, 0, myCloundInfo.strEmail, myCloundInfo.strPassword,true);
        }

        /// <summary>
        /// 登录用
        /// </summary>
        /// <param name="isLogoin"></param>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static bool PostMothsRENVETOCound(bool isLogoin, string url, string param, string strEmail, string strPassword)
        {
            // This is the login path, so no Authorization header and no CloudInfo are passed. The
            // email and password travel separately so the worker can create a new CloudInfo for an
            // account it has not seen before.
            return PostMothsRENVETOCound(url, param, false, isLogoin, null, false,
                false, false, false, false, false, 0, 0, strEmail, strPassword,true);
        }

        /// <summary>
        /// 一般app发送请求，数据json
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static bool PostMothsRENVETOCound(string url, ElriTia.Gateway gateway, ElriTia.CloudInfo myCloundInfo)
        {
            bool bIsSuccess = false;

            try
            {
                if (gateway != null)
                {
                    // Commas and dots are stripped from the MAC before serializing, so "AA,BB.CC"
                    // is sent as "AABBCC". The change is made on the caller's gateway object
                    // itself, so the caller sees the cleaned MAC afterwards.
                    gateway.MAC = gateway.MAC.Replace(",", "");
                    gateway.MAC = gateway.MAC.Replace(".", "");
                }
                
                // A null gateway skips the MAC cleanup but is still serialized, to the JSON
                // literal null, and posted.
                string strSendJsonString = JsonConvert.SerializeObject(gateway);

                return PostMothsRENVETOCound(url, strSendJsonString, true, false, myCloundInfo, false, false, false, false, false,
                        false, 0, 0, myCloundInfo.strEmail, myCloundInfo.strPassword,true);
            }
            catch
            {
                // This catches failures while the body is being prepared, such as a null MAC or a
                // null myCloundInfo. The worker handles its own exceptions.
                bIsSuccess = false;
                return bIsSuccess;
            }
        }

        /// <summary>
        /// 一般app发送请求，数据json
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static bool PostMothsRENVETOCound(string url, ElriTia.Devices common, ElriTia.CloudInfo myCloundInfo)
        {
            bool bIsSuccess = false;

            try
            {
                // Only one MAC is cleaned: the gateway's when a gateway is present, otherwise the
                // device's. When both are set, the device MAC is sent unchanged. A null common
                // throws here and yields false.
                if (common.Gateway != null)
                {
                    common.Gateway.MAC = common.Gateway.MAC.Replace(",", "");
                    common.Gateway.MAC = common.Gateway.MAC.Replace(".", "");
                }
                else if (common.Device != null)
                {
                    common.Device.MAC = common.Device.MAC.Replace(",", "");
                    common.Device.MAC = common.Device.MAC.Replace(".", "");
                }
                string strSendJsonString = JsonConvert.SerializeObject(common);

                return PostMothsRENVETOCound(url, strSendJsonString, true, false, myCloundInfo, false, false, false, false, false,
                        false, 0, 0, myCloundInfo.strEmail, myCloundInfo.strPassword, true);
            }
            catch
            {
                bIsSuccess = false;
                return bIsSuccess;
            }
        }

        /// <summary>
        /// 一般app发送请求，数据json
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static bool PostMothsRENVETOCound(string url, ElriTia.Device common, ElriTia.CloudInfo myCloundInfo)
        {
            bool bIsSuccess = false;

            try
            {              
                // The device is serialized as it is. Unlike the Devices overload, its MAC is not
                // cleaned of commas and dots first.
                string strSendJsonString = JsonConvert.SerializeObject(common);

                return PostMothsRENVETOCound(url, strSendJsonString, true, false, myCloundInfo, false, false, false, false, false,
                        false, 0, 0, myCloundInfo.strEmail, myCloundInfo.strPassword, true);
            }
            catch
            {
                bIsSuccess = false;
                return bIsSuccess;
            }
        }

        /// <summary>
        /// 一般的app处理
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <param name="isAddAuthorization"></param>
        /// <param name="isLogoin"></param>
        /// <param name="myCloundInfo"></param>
        /// <param name="isGetDevice"></param>
        /// <param name="isGetZoneList"></param>
        /// <param name="isGetScene"></param>
        /// <param name="ZoneIndex"></param>
        /// <returns></returns>
        public static bool PostMothsRENVETOCound(string url, string param, bool isAddAuthorization, bool isLogoin, ElriTia.CloudInfo myCloundInfo,
            bool isGetGateway, bool isGetDevice, bool isGetZoneList, bool isGetScene, bool isGetSelectedScene, bool isGetRoomList,
            int ZoneIndex, int SelectedSceneIndex, string strEmail, string strPassword,bool isShowError)
        {
            // Becomes true only when the reply's StateCode is SUCCESS. For a login, the follow-up
            // zone-list fetch must also succeed, or the method returns false.
            bool result = false;
            try
            {
                // The value returned by CsConst.CloudUrl is what gets requested. It must parse as
                // an absolute URI, or the Uri constructor throws into the catch, which shows the
                // generic error box.
                url = CsConst.CloudUrl(url);
                WebRequest wRequest = WebRequest.Create(new Uri(url));
                //   特殊处理，出现错误有异常：基础连接已经意外关闭，改用下面语句
                wRequest = (WebRequest)HttpWebRequest.Create(url);
                wRequest.Method = "POST";
                wRequest.ContentType = "application/json";

                if (isAddAuthorization)
                {
                    // The Authorization value is Base64 of "email:hash", where the hash comes from
                    // RENVETOSysPF.UserMd5 on the stored password, not the raw password. Any "="
                    // padding is then replaced with "%3D", so "ab" encodes to "YWI=" and is sent
                    // as "YWI%3D". Without that replacement the header would not match what the
                    // server expects.
                    string strPasswordMd5 = RENVETOSysPF.UserMd5(myCloundInfo.strPassword);

                    byte[] bytes = Encoding.UTF8.GetBytes(myCloundInfo.strEmail + ":" + strPasswordMd5);
                    strPasswordMd5 = Convert.ToBase64String(bytes);
                    strPasswordMd5 = strPasswordMd5.Replace("=", "%3D");

                    // The Base64 value is added exactly as encoded above. The login overload
                    // leaves isAddAuthorization false, so a login request carries no Authorization
                    // header.
                    wRequest.Headers.Add("Authorization", strPasswordMd5);
                }

                // These flags override any param the caller passed. Gateway, device, scene and
                // room requests all send {"RegionID":"<id>"} for the zone at ZoneIndex, so
                // RegionID 7 gives {"RegionID":"7"}. An index outside myZoneInfo throws
                // ArgumentOutOfRangeException into the catch.
                if (isGetGateway || isGetDevice || isGetScene || isGetRoomList)
                {
                    param = "{\"RegionID\":\"" + myCloundInfo.myZoneInfo[ZoneIndex].RegionID.ToString() + "\"}";
                }
                else if (isGetSelectedScene)
                {
                    // A selected-scene request sends {"Id":"<id>"} for the scene at
                    // SelectedSceneIndex within that zone. If any of the region flags is also set,
                    // they take precedence and this body is never built.
                    param = "{\"Id\":\"" + myCloundInfo.myZoneInfo[ZoneIndex].mySceneList[SelectedSceneIndex].Id.ToString() + "\"}";
                }


                // A null param sends no body at all. Only the flags above can turn a null param
                // into a body.
                if (param != null)
                {
                    if (param == "")
                    {
                        // An empty string is serialized to the two-character JSON string "", so
                        // the server receives a valid JSON document rather than an empty body.
                        param = JsonConvert.SerializeObject(param);
                    }

                    byte[] bData = Encoding.UTF8.GetBytes(param);
                    wRequest.ContentLength = bData.Length;
                    //设置并发数量
                    System.Net.ServicePointManager.DefaultConnectionLimit = 50;

                    Stream stReq = wRequest.GetRequestStream();
                    stReq.Write(bData, 0, bData.Length);
                    stReq.Close();
                }

                string strReceviceString = "";

                using (WebResponse response = wRequest.GetResponse())
                {
                    Stream stResponse = response.GetResponseStream();
                    string strLine = "";
                    StreamReader StrmReader = new StreamReader(stResponse, System.Text.Encoding.UTF8);
                    while ((strLine = StrmReader.ReadLine()) != null)
                    {
                        // Reply lines are joined with no separator. JSON allows no raw line breaks
                        // inside strings, so dropping them still leaves a parseable document.
                        strReceviceString += strLine;
                    }
                }

                wRequest.Abort();

                strReceviceString = strReceviceString.Trim();

                // JavaScriptSerializer parses only the envelope here. Each branch below turns
                // ResponseData back into JSON text and parses it again as the type its flag
                // expects, because its shape differs per request.
                JavaScriptSerializer serializer = new JavaScriptSerializer();

                ElriTia.ReceiveData receiveData = new ElriTia.ReceiveData();

                receiveData = serializer.Deserialize<ElriTia.ReceiveData>(strReceviceString);

                // Only the exact StateCode "SUCCESS" counts. Any other code, or a null envelope,
                // leaves result false and skips every branch that stores data.
                if (receiveData != null && receiveData.StateCode == "SUCCESS")
                {
                    result = true;
                }
                else
                {
                    if (isShowError)
                    {
                        // With isShowError set, the message is a prefix read from the default INI,
                        // section Public, followed by the server's English text for
                        // CsConst.iLanguageId 0 or its Chinese text for 1. Any other language id
                        // shows only the fallback text.
                        string strInformation = "Unkonw error";

                        if (CsConst.iLanguageId == 0)
                            strInformation = CsConst.mstrINIDefault.IniReadValue("Public", "02077", "") + "  " + receiveData.ErrorInfo_En.ToString(); //语言
                        else if (CsConst.iLanguageId == 1)
                            strInformation = CsConst.mstrINIDefault.IniReadValue("Public", "02077", "") + "  " + receiveData.ErrorInfo_Zh.ToString(); //语言

                        MessageBox.Show(strInformation, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }                    
                }

                // At most one branch runs, with this precedence: login, gateway, zone list,
                // device, scene, selected scene, room list. If ResponseData is missing or does not
                // parse, result stays true but nothing is stored.
                if (result)
                {
                    if (isLogoin)
                    {
                        if (receiveData.ResponseData != null)
                        {
                            // ResponseData arrives as a loosely typed object, so it is serialized
                            // back to JSON with Json.NET and then parsed as LoginInfo.
                            strReceviceString = JsonConvert.SerializeObject(receiveData.ResponseData);

                            ElriTia.LoginInfo loginInfo = serializer.Deserialize<ElriTia.LoginInfo>(strReceviceString);

                            if (loginInfo != null)
                            {
                                bool isNewAdd = true;
                                if (CsConst.myCloundInfo == null)
                                    CsConst.myCloundInfo = new List<ElriTia.CloudInfo>();

                                // The reply's Account is matched against strEmail of each stored
                                // CloudInfo. A match reuses that stored object and skips the Add
                                // below, so logging in again does not create a second entry for
                                // the same account.
                                for (int k = 0; k < CsConst.myCloundInfo.Count; k++)
                                {
                                    ElriTia.CloudInfo tempInfo = CsConst.myCloundInfo[k];

                                    if (loginInfo.Account == tempInfo.strEmail)
                                    {
                                        isNewAdd = false;
                                        myCloundInfo = tempInfo;
                                        break;
                                    }
                                }

                                // When no stored account matched and the caller passed no
                                // CloudInfo, which is always the case on the login overload, a new
                                // entry is built from the email and password given to the login
                                // call, with an empty zone list.
                                if (myCloundInfo == null)
                                {
                                    myCloundInfo = new ElriTia.CloudInfo();
                                    myCloundInfo.strEmail = strEmail;
                                    myCloundInfo.strPassword = strPassword;
                                    myCloundInfo.myZoneInfo = new List<ElriTia.ZoneInfo>();
                                }

                                // LoginInfo is replaced with a fresh object holding the six fields
                                // from the reply, so the Token and TimeStamp used by later calls
                                // come from this login.
                                myCloundInfo.LoginInfo = new ElriTia.LoginInfo();

                                myCloundInfo.LoginInfo.Token = loginInfo.Token;
                                myCloundInfo.LoginInfo.TimeStamp = loginInfo.TimeStamp;
                                myCloundInfo.LoginInfo.Code = loginInfo.Code;
                                myCloundInfo.LoginInfo.Account = loginInfo.Account;
                                myCloundInfo.LoginInfo.UserType = loginInfo.UserType;
                                myCloundInfo.LoginInfo.MainUserID = loginInfo.MainUserID;

                                if (isNewAdd)
                                {
                                    CsConst.myCloundInfo.Add(myCloundInfo);
                                }


                                // Login immediately fetches the zone list using the new entry, and
                                // isLogin is set only if that fetch succeeds. On failure the
                                // method returns false, but the account has already been added to
                                // CsConst.myCloundInfo.
                                if(PostMothsRENVETOCound(strGetHomeListURL, myCloundInfo, true))
                                {
                                    myCloundInfo.isLogin = true;
                                }
                                else
                                    return false;                                
                            }
                        }
                    }
                    else if (isGetGateway)
                    {
                        if (receiveData.ResponseData != null)
                        {
                            strReceviceString = JsonConvert.SerializeObject(receiveData.ResponseData);

                            List<ElriTia.Gateway> gateWayList = serializer.Deserialize<List<ElriTia.Gateway>>(strReceviceString);

                            if (gateWayList != null)
                            {
                                // The zone's gateway list is rebuilt from scratch on each fetch.
                                // Each gateway is stamped with the zone's RegionID, since the
                                // request body scoped the reply to that zone.
                                myCloundInfo.myZoneInfo[ZoneIndex].myGatewayList = new List<ElriTia.Gateway>();

                                for (int i = 0; i < gateWayList.Count; i++)
                                {
                                    gateWayList[i].RegionID = myCloundInfo.myZoneInfo[ZoneIndex].RegionID;
                                    myCloundInfo.myZoneInfo[ZoneIndex].myGatewayList.Add(gateWayList[i]);
                                }
                            }
                        }
                    }
                    else if (isGetZoneList)
                    {
                        if (receiveData.ResponseData != null)
                        {
                            strReceviceString = JsonConvert.SerializeObject(receiveData.ResponseData);

                            List<ElriTia.ZoneInfo> zoneList = serializer.Deserialize<List<ElriTia.ZoneInfo>>(strReceviceString);

                            if (zoneList != null)
                            {
                                if (myCloundInfo.myZoneInfo == null)
                                    myCloundInfo.myZoneInfo = new List<ElriTia.ZoneInfo>();

                                for (int i = 0; i < zoneList.Count; i++)
                                {
                                    bool isNewAdd = true;

                                    // Zones are merged by RegionID rather than replaced. A known
                                    // region only gets its name updated and its MyRead2UpFlags
                                    // reset to 20 false entries, so its stored gateway, device,
                                    // scene and room lists are kept.
                                    for (int j = 0; j < myCloundInfo.myZoneInfo.Count; j++)
                                    {
                                        if (zoneList[i].RegionID == myCloundInfo.myZoneInfo[j].RegionID)
                                        {
                                            myCloundInfo.myZoneInfo[j].RegionName = zoneList[i].RegionName;
                                            myCloundInfo.myZoneInfo[j].MyRead2UpFlags = new bool[20];//每次检查都要重置，防止有增加的地址
                                            isNewAdd = false;
                                            break;
                                        }
                                    }
                                    // A new region gets empty device and gateway lists and a
                                    // 20-entry flag array whenever the reply lacks them, so later
                                    // code can add to them without null checks. Zones missing from
                                    // the reply are never removed.
                                    if (isNewAdd)
                                    {
                                        if (zoneList[i].myDeviceList == null)
                                            zoneList[i].myDeviceList = new List<ElriTia.Device>();

                                        if (zoneList[i].myGatewayList == null)
                                            zoneList[i].myGatewayList = new List<ElriTia.Gateway>();

                                        if (zoneList[i].MyRead2UpFlags == null)
                                            zoneList[i].MyRead2UpFlags = new bool[20];

                                        myCloundInfo.myZoneInfo.Add(zoneList[i]);
                                    }
                                }
                            }
                        }
                    }
                    else if (isGetDevice)
                    {
                        if (receiveData.ResponseData != null)
                        {
                            strReceviceString = JsonConvert.SerializeObject(receiveData.ResponseData);

                            List<ElriTia.Device> deviceList = serializer.Deserialize<List<ElriTia.Device>>(strReceviceString);

                            if (deviceList != null)
                            {
                                // The zone's device list is rebuilt on each fetch. Every fetched
                                // device gets the zone's RegionID and starts with all five state
                                // flags false, before any local comparison marks it.
                                myCloundInfo.myZoneInfo[ZoneIndex].myDeviceList = new List<ElriTia.Device>();

                                for (int i = 0; i < deviceList.Count; i++)
                                {
                                    deviceList[i].RegionID = myCloundInfo.myZoneInfo[ZoneIndex].RegionID;
                                    deviceList[i].isDelete = false;
                                    deviceList[i].isNeedUpdate = false;
                                    deviceList[i].isNewAdd = false;
                                    deviceList[i].isRemarkRepeat = false;
                                    deviceList[i].isRepeat = false;
                                    myCloundInfo.myZoneInfo[ZoneIndex].myDeviceList.Add(deviceList[i]);
                                }
                            }
                        }
                    }
                    else if (isGetScene)
                    {
                        if (receiveData.ResponseData != null)
                        {
                            strReceviceString = JsonConvert.SerializeObject(receiveData.ResponseData);

                            List<ElriTia.SceneRes> sceneList = serializer.Deserialize<List<ElriTia.SceneRes>>(strReceviceString);

                            if (sceneList != null)
                            {
                                // A zone with no scene list gets an empty one, so the merge loop
                                // below can run against it.
                                if (myCloundInfo.myZoneInfo[ZoneIndex].mySceneList == null)
                                    myCloundInfo.myZoneInfo[ZoneIndex].mySceneList = new List<ElriTia.Scenes>();

                                for (int i = 0; i < sceneList.Count; i++)
                                {
                                    bool isNewAdd = true;

                                    // Scenes are merged by matching the reply's SceneId against
                                    // each stored Id. A match only updates SceneMark from
                                    // SceneName, and a new id becomes a Scenes entry tagged with
                                    // the zone's RegionID. Stored scenes missing from the reply
                                    // are kept.
                                    for (int j = 0; j < myCloundInfo.myZoneInfo[ZoneIndex].mySceneList.Count; j++)
                                    {
                                        if (myCloundInfo.myZoneInfo[ZoneIndex].mySceneList[j].Id == sceneList[i].SceneId)
                                        {
                                            myCloundInfo.myZoneInfo[ZoneIndex].mySceneList[j].SceneMark = sceneList[i].SceneName;
                                            isNewAdd = false;
                                            break;
                                        }
                                    }
                                    if (isNewAdd)
                                    {
                                        ElriTia.Scenes sceneTemp = new ElriTia.Scenes();
                                        sceneTemp.Id = sceneList[i].SceneId;
                                        sceneTemp.SceneMark = sceneList[i].SceneName;
                                        sceneTemp.RegionID = myCloundInfo.myZoneInfo[ZoneIndex].RegionID;
                                        myCloundInfo.myZoneInfo[ZoneIndex].mySceneList.Add(sceneTemp);
                                    }
                                }
                            }
                        }
                    }
                    else if (isGetSelectedScene)
                    {
                        if (receiveData.ResponseData != null)
                        {
                            strReceviceString = JsonConvert.SerializeObject(receiveData.ResponseData);

                            // This branch parses with Json.NET, unlike the JavaScriptSerializer
                            // calls in the others.
                            List<ElriTia.SceneObjectiveRes> sceneObjectiveList =JsonConvert.DeserializeObject<List<ElriTia.SceneObjectiveRes>>(strReceviceString);

                            if (sceneObjectiveList != null)
                            {
                                // The selected scene's object list is rebuilt. Each entry is a
                                // fresh copy whose Id mirrors SceneOBJId and whose four state
                                // flags all start false.
                                myCloundInfo.myZoneInfo[ZoneIndex].mySceneList[SelectedSceneIndex].myObjectList = new List<ElriTia.SceneObjectiveRes>();

                                for (int i = 0; i < sceneObjectiveList.Count; i++)
                                {
                                    ElriTia.SceneObjectiveRes objectTemp = new ElriTia.SceneObjectiveRes();
                                    objectTemp.SceneId = myCloundInfo.myZoneInfo[ZoneIndex].mySceneList[SelectedSceneIndex].Id;
                                    objectTemp.SceneOBJId = sceneObjectiveList[i].SceneOBJId;
                                    objectTemp.Id = objectTemp.SceneOBJId;
                                    objectTemp.Command = sceneObjectiveList[i].Command;
                                    objectTemp.DeviceID = sceneObjectiveList[i].DeviceID;
                                    objectTemp.DeviceName = sceneObjectiveList[i].DeviceName;
                                    objectTemp.DeviceType = sceneObjectiveList[i].DeviceType;
                                    objectTemp.isNeedUpdate = false;
                                    objectTemp.isNewAdd = false;
                                    objectTemp.isNeedDelete = false;
                                    objectTemp.isDeleteSuccee = false;
                                    // MAC and LoopID come from the zone's device whose Id equals
                                    // DeviceID, so the device list must already be loaded and
                                    // non-null. With no match, both keep whatever value the new
                                    // object started with.
                                    for (int j = 0; j < myCloundInfo.myZoneInfo[ZoneIndex].myDeviceList.Count; j++)
                                    {
                                        if (myCloundInfo.myZoneInfo[ZoneIndex].myDeviceList[j].Id == objectTemp.DeviceID)
                                        {
                                            objectTemp.MAC = myCloundInfo.myZoneInfo[ZoneIndex].myDeviceList[j].MAC;
                                            objectTemp.LoopID = myCloundInfo.myZoneInfo[ZoneIndex].myDeviceList[j].LoopID;
                                            break;
                                        }
                                    }
                                    // DataString is built below from chosen bytes, by device type.
                                    // A missing DataBytes gets a default array that places LoopID
                                    // at a fixed position.
                                    objectTemp.DataBytes = sceneObjectiveList[i].DataBytes;
                                    objectTemp.DataString = "";

                                    if(objectTemp.DeviceType == ElriTia.DeviceType.LightDimming.ToString()
                                        || objectTemp.DeviceType == ElriTia.DeviceType.LightSwitch.ToString())
                                    {
                                        if(objectTemp.DataBytes == null)
                                        {
                                            // Dimming and switch lights default to four bytes with
                                            // 100 at index 1, so DataString becomes "100". A
                                            // received array needs at least two bytes, because
                                            // index 1 is always read.
                                            objectTemp.DataBytes = new byte[4] { (byte)objectTemp.LoopID,100,0,0 };
                                        }
                                        objectTemp.DataString = objectTemp.DataBytes[1].ToString();
                                    }
                                    else if (objectTemp.DeviceType == ElriTia.DeviceType.LightRGB.ToString())
                                    {
                                        if (objectTemp.DataBytes == null)
                                        {
                                            // For RGB lights a received array is shown as indexes
                                            // 1, 6, 7 and 8, so {L,5,0,0,0,0,10,20,30,0,0} gives
                                            // "5,10,20,30". When the default array is filled in
                                            // instead, DataString stays empty.
                                            objectTemp.DataBytes = new byte[] { (byte)objectTemp.LoopID,0,0,0,0,0,255,255,255,0,0};
                                        }
                                        //指令码+R,G,B
                                        else
                                        {
                                            objectTemp.DataString = objectTemp.DataBytes[1].ToString() + "," + objectTemp.DataBytes[6].ToString()
                                                + "," + objectTemp.DataBytes[7].ToString() + "," + objectTemp.DataBytes[8].ToString();
                                        }

                                        
                                    }
                                    else if (objectTemp.DeviceType == ElriTia.DeviceType.CurtainModule.ToString()
                                        || objectTemp.DeviceType == ElriTia.DeviceType.CurtainRoller.ToString()
                                        || objectTemp.DeviceType == ElriTia.DeviceType.CurtainTrietex.ToString())
                                    {
                                        if (objectTemp.DataBytes == null)
                                        {
                                            // Curtain types default to two bytes and show index 1,
                                            // so the default array gives the DataString "0".
                                            objectTemp.DataBytes = new byte[2] { (byte)objectTemp.LoopID, 0 };
                                        }
                                        objectTemp.DataString = objectTemp.DataBytes[1].ToString();
                                    }
                                    else if (objectTemp.DeviceType == ElriTia.DeviceType.ACPanel.ToString())
                                    {
                                        if (objectTemp.DataBytes == null)
                                        {
                                            // AC panels put LoopID last in their default and show
                                            // indexes 0 and 1, so the default reads "3,0".
                                            objectTemp.DataBytes = new byte[4] { 0x03, 0, 0, (byte)objectTemp.LoopID };
                                        }
                                        objectTemp.DataString = objectTemp.DataBytes[0].ToString() + "," + objectTemp.DataBytes[1].ToString();
                                    }
                                    else if (objectTemp.DeviceType == ElriTia.DeviceType.SceneControl.ToString())
                                    {
                                        if (objectTemp.DataBytes == null)
                                        {
                                            // Scene control gets a default array but no
                                            // DataString, so it stays empty.
                                            objectTemp.DataBytes = new byte[2] { (byte)objectTemp.LoopID,0};
                                        }
                                    }
                                    else if (objectTemp.DeviceType == ElriTia.DeviceType.UVSwitch.ToString())
                                    {
                                        if (objectTemp.DataBytes == null)
                                        {
                                            // UV switches behave like the curtain types: a
                                            // two-byte default and index 1 shown, so the default
                                            // gives "0".
                                            objectTemp.DataBytes = new byte[2] { (byte)objectTemp.LoopID, 0 };
                                        }
                                        objectTemp.DataString = objectTemp.DataBytes[1].ToString();
                                    }

                                    // Device types outside the branches above are added with
                                    // DataBytes as received, possibly null, and an empty
                                    // DataString.
                                    myCloundInfo.myZoneInfo[ZoneIndex].mySceneList[SelectedSceneIndex].myObjectList.Add(objectTemp);
                                }
                            }
                        }
                    }
                    else if (isGetRoomList)
                    {
                        if (receiveData.ResponseData != null)
                        {
                            strReceviceString = JsonConvert.SerializeObject(receiveData.ResponseData);

                            List<ElriTia.RoomInfoRes> roomInfoList = serializer.Deserialize<List<ElriTia.RoomInfoRes>>(strReceviceString);

                            if (roomInfoList != null)
                            {
                                if (myCloundInfo.myZoneInfo[ZoneIndex].myRoomList == null)
                                    myCloundInfo.myZoneInfo[ZoneIndex].myRoomList = new List<ElriTia.RoomInfoRes>();

                                for (int i = 0; i < roomInfoList.Count; i++)
                                {
                                    bool isNewAdd = true;

                                    // Rooms are merged by matching the reply's RoomId against each
                                    // stored Id. Both RoomName and RoomMark take the reply's
                                    // RoomName, so a locally changed RoomMark is overwritten on
                                    // refresh.
                                    for (int j = 0; j < myCloundInfo.myZoneInfo[ZoneIndex].myRoomList.Count; j++)
                                    {
                                        if (myCloundInfo.myZoneInfo[ZoneIndex].myRoomList[j].Id == roomInfoList[i].RoomId)
                                        {
                                            myCloundInfo.myZoneInfo[ZoneIndex].myRoomList[j].RoomName = roomInfoList[i].RoomName;
                                            myCloundInfo.myZoneInfo[ZoneIndex].myRoomList[j].RoomMark = roomInfoList[i].RoomName;
                                            isNewAdd = false;
                                            break;
                                        }
                                    }
                                    if (isNewAdd)
                                    {
                                        // A new room is built with its Id, name, mark and the
                                        // zone's RegionID. Stored rooms missing from the reply are
                                        // kept.
                                        ElriTia.RoomInfoRes roomInfoTemp = new ElriTia.RoomInfoRes();
                                        roomInfoTemp.Id = roomInfoList[i].RoomId;
                                        roomInfoTemp.RoomMark = roomInfoList[i].RoomName;
                                        roomInfoTemp.RoomName = roomInfoList[i].RoomName;
                                        roomInfoTemp.RegionID = myCloundInfo.myZoneInfo[ZoneIndex].RegionID;
                                        myCloundInfo.myZoneInfo[ZoneIndex].myRoomList.Add(roomInfoTemp);
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception e)
            {
                // Any exception, whether from the network, parsing, a bad index or a null
                // CloudInfo, is logged and shown as a generic message box even when isShowError is
                // false. Lists already written before the exception stay as they are.
                Debug.WriteLine(e.ToString());

                string strInformation = "Unkonw error";

                MessageBox.Show(strInformation, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);


                return result;
            }

            return result;
        }

        /// <summary>
        /// 推送门锁密码信息
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static bool PostMothsDoorLock(string url, string param)
        {
            // Sends no Authorization header and does not use CsConst.CloudUrl, so url must already
            // be the full address. A null or empty param sends the POST with no body.
            bool result = false;

            try
            {
                WebRequest wRequest = WebRequest.Create(new Uri(url));
                //   特殊处理，出现错误有异常：基础连接已经意外关闭，改用下面语句
                wRequest = (WebRequest)HttpWebRequest.Create(url);
                wRequest.Method = "POST";
                wRequest.ContentType = "application/json";               

                if (param != null && param != "")
                {

                    byte[] bData = Encoding.UTF8.GetBytes(param);
                    wRequest.ContentLength = bData.Length;
                    //设置并发数量
                    System.Net.ServicePointManager.DefaultConnectionLimit = 50;

                    Stream stReq = wRequest.GetRequestStream();
                    stReq.Write(bData, 0, bData.Length);
                    stReq.Close();
                }

                string strReceviceString = "";

                using (WebResponse response = wRequest.GetResponse())
                {
                    Stream stResponse = response.GetResponseStream();
                    string strLine = "";
                    StreamReader StrmReader = new StreamReader(stResponse, System.Text.Encoding.UTF8);
                    while ((strLine = StrmReader.ReadLine()) != null)
                    {
                        strReceviceString += strLine;
                    }
                }

                wRequest.Abort();

                strReceviceString = strReceviceString.Trim();

                JavaScriptSerializer serializer = new JavaScriptSerializer();

                ElriTia.ReceiveData receiveData = new ElriTia.ReceiveData();

                receiveData = serializer.Deserialize<ElriTia.ReceiveData>(strReceviceString);

                // Success depends only on StateCode being SUCCESS. Unlike the cloud worker, this
                // method shows no error, and ResponseData is ignored.
                if (receiveData != null && receiveData.StateCode == "SUCCESS")
                {
                    result = true;
                }


            }
            catch
            {
                // Any exception, including an HTTP error status thrown by GetResponse, gives false
                // with no message and no debug output.
                result = false;
            }

            return result;
        }

        #endregion
    }
}
