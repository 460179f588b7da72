/*
 * Stores device configurations as files in the iLifeData folder beside the executable, and uploads
 * them as JSON over HTTP. Every file method resolves names against RootPath. SaveEquipmentMessage
 * serializes a Common with Newtonsoft.Json and writes it through WriteFileByBytes.
 * ReadEquipmentMessage rebuilds a file name and decodes the bytes from ReadFile as UTF-8.
 * SendJsonString builds the same style of name, stores it in the object's SavePath, and posts the
 * serialized object to port 6001 of the given host. Failures are mostly swallowed and reported as
 * false or an empty array instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Shared;
using Shared.SimpleControl;
using ZalteRo;

namespace Shared
{
    public static class FileUtils
    {
        /// <summary>
        /// Ends with a separator, so Path.Combine(RootPath, name) points at a file directly inside
        /// the folder; being readonly, it is fixed once the class is first used.
        /// </summary>
        public static readonly string RootPath = Application.StartupPath + "\\iLifeData\\";
        /// <summary>
        /// Lists only the files directly inside RootPath, because GetFiles without a pattern does
        /// not recurse. It returns bare names rather than full paths, so each can be passed
        /// straight back to DeleteFile or ReadFile.
        /// </summary>
        public static List<string> ReadFiles()
        {

            List<string> theReturn = new List<string>();
            DirectoryInfo dirinfo = new DirectoryInfo(RootPath);
            FileInfo fileInfo;
            FileInfo[] array = dirinfo.GetFiles();
            for (int i = 0; i < array.Length; i++)
            {
                fileInfo = array[i];
                theReturn.Add(fileInfo.Name);
            }
            return theReturn;
        }
        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static bool Exists(string filePath)
        {
            return File.Exists(Path.Combine(RootPath,filePath));
        }

        public static void DeleteFile(string fileName)
        {
            // A null name and Language.ini are both left alone; any other name is deleted relative
            // to RootPath.
            if (fileName == null || fileName == "Language.ini") return;
                File.Delete(Path.Combine(RootPath, fileName));
                Console.WriteLine("删除文件名为：" + fileName);

        }
        //  删除所有配置文件
        public static void DeleteAllFile()
        {
           // Works from the snapshot returned by ReadFiles; because DeleteFile skips Language.ini,
           // that file survives the wipe.
           List<string> theReturn = ReadFiles();
           for (int i = 0; i < theReturn.Count; i++)
           {
               string fileName = theReturn[i];
               DeleteFile(fileName);
           }
        }

        /// <summary>
        /// 读取本地文件的XML格式的数据，并返回对应反序列的对象
        /// </summary>
        /// <param name="Common"></param>
        /// <returns></returns>
        public static string ReadEquipmentMessage(Common common)
        {

            // The key built here never gets a loop suffix.
            string savePath = "Equipment_";
            // Wireless panels are read under the WirelessPanel name that SaveEquipmentMessage writes.
            if ((common.Type).ToString() == "WirelessPanel")
            {
                savePath = savePath + common.Type + "_" + common.SubnetID + "_" + common.DeviceID;
            }
            else
            {
                // Other devices are keyed by their runtime class name with the namespace prefix
                // stripped, so a UniversalDevice with subnet 1 and device 2 reads
                // Equipment_UniversalDevice_1_2.
                savePath = savePath + common.GetType().ToString().Replace("Shared.", "") + "_" + common.SubnetID + "_" + common.DeviceID;
            }
            // If the file is missing, ReadFile yields an empty array and the returned text is an
            // empty string.
            byte[] bytes = FileUtils.ReadFile(savePath);
            string jsonText = System.Text.Encoding.UTF8.GetString(bytes);
            return jsonText;
        }
        public static void SaveEquipmentMessage(Common common, string loopID="")
        {
            
            string deviceType = (common.Type).ToString();
            // Sockets share the file name of plain light switches.
            if (common.Type == DeviceType.LightSwitchSocket) deviceType = DeviceType.LightSwitch.ToString();
            string savePath = "Equipment_" + deviceType + "_" + common.SubnetID + "_" + common.DeviceID;
            if (loopID != "")
            {
                // Single-character loop IDs are zero-padded: "3" becomes _03 while "12" stays _12,
                // giving names such as Equipment_LightSwitch_1_20_03.
                savePath = savePath + "_" + (loopID.Length < 2 ? "0" + loopID : loopID);
            }
            Console.WriteLine(savePath);
            // WriteFileByBytes opens with FileMode.Create, so this replaces any earlier save under
            // the same name.
            FileUtils.WriteFileByBytes(savePath, CommonPage.MyEncodingUTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(common)));
        }

        /// <summary>
        /// 发送配置文件内容
        /// </summary>
        /// <param name="Common">设备</param>
        /// <param name="strIP">IP</param>
        /// <returns></returns>
        public static bool SendJsonString(Common common, string strIP)
        {
            // Uses the loop stored on the device, converted to text, as the name suffix.
            return SendJsonString(common, common.LoopID.ToString(), strIP);
        }
        /// <summary>
        /// 发送配置文件
        /// </summary>
        /// <param name="Common"></param>
        /// <param name="loopID"></param>
        /// <param name="strIP"></param>
        /// <returns></returns>
        public static bool SendJsonString(Common common, string loopID, string strIP)
        {
            bool theReturn = true;
            try
            {
                // Set before serializing, so this value is part of the uploaded JSON.
                common.obj1 = 1;
                string deviceType = (common.Type).ToString();
                if (common.Type == DeviceType.LightSwitchSocket) deviceType = DeviceType.LightSwitch.ToString();
                string savePath = "Equipment_" + deviceType + "_" + common.SubnetID + "_" + common.DeviceID;
                // A security module is uploaded twice. The first upload uses a fixed name with no
                // subnet or device parts. Execution then falls through to a second upload under
                // that same base plus any loop suffix, so with an empty loopID both posts use the
                // same name.
                if (deviceType == DeviceType.SecurityModule.ToString())
                {
                    savePath = "Equipment_SecurityModul_255_255_255";
                    common.SavePath = savePath;
                    System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                    string jsonText = Newtonsoft.Json.JsonConvert.SerializeObject(common);
                    // The file name is appended directly after Command=Upload, so the query reads
                    // Command=UploadEquipment_... for the host in strIP.
                    string postUrl = string.Format("http://{0}:6001/?Command=Upload" + savePath, strIP);
                    // A failed post returns false at once, and the second upload is skipped.
                    if (!HTTPTransfer.PostMothsApp(postUrl, jsonText)) return false;
                }
                if (loopID != "")
                {
                    savePath = savePath + "_" + (loopID.Length < 2 ? "0" + loopID : loopID);
                }

          

                // SavePath is refreshed to the final name before serializing, so the JSON carries
                // the same name as the URL.
                common.SavePath = savePath;
                System.Web.Script.Serialization.JavaScriptSerializer serializer2 = new System.Web.Script.Serialization.JavaScriptSerializer();
                string jsonText2 = Newtonsoft.Json.JsonConvert.SerializeObject(common);
                string postUrl2 = string.Format("http://{0}:6001/?Command=Upload" + savePath, strIP);
                if (!HTTPTransfer.PostMothsApp(postUrl2, jsonText2)) return false;

            }
            catch (Exception ex)
            {
                // Any exception, whether from serialization or from the HTTP helper, is written to
                // the debug output and reported as false.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                theReturn = false;
            }
            return theReturn;
        }

        /// <summary>
        /// 从字节流中保存到文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static bool WriteFileByBytes(string fileName, byte[] bytes)
        {
            // Trims the name in place; null, empty or blank names return false without touching
            // the disk.
            if (fileName == null || (fileName = fileName.Trim()) == "")
            {
                return false;
            }
            FileStream fs = null;
            try
            {
                if (fileName == "⑧")
                {
                }
                // FileMode.Create makes a new file or truncates an existing one, so the write
                // replaces the whole content.
                fs = new FileStream(Path.Combine(RootPath, fileName), FileMode.Create, FileAccess.Write);
                fs.Write(bytes, 0, bytes.Length);
                fs.Flush();
                Console.WriteLine("SaveFile:" + fileName);
                return true;
            }
            catch (Exception ex)
            {
                // Errors such as a missing iLifeData folder or a locked file are logged and
                // reported as false; the finally block still closes the stream.
                Console.WriteLine("FileUtiles Code 113:" + ex.ToString());
                return false;
            }
            finally
            {
                try
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("FileUtils Code 121 :" + ex.ToString());
                }
            }

        }

        /// <summary>
        /// 从流中保存到文件（同WriteFileByBytes方法）
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        public static bool WriteFileByInputStream(string fileName, Stream inputStream)
        {
            if (fileName == null || (fileName = fileName.Trim()) == "")
            {
                return false;
            }
            FileStream fs = null;
            try
            {
                // Copies the stream in 4096-byte chunks until Read returns 0; a 10000-byte stream
                // is written as chunks of 4096, 4096 and 1808.
                byte[] bytes = new byte[4096];
                int readCnt = 0;
                while ((readCnt = inputStream.Read(bytes, 0, bytes.Length)) != 0)
                {
                    // The file is opened only on the first non-empty chunk, so an empty input
                    // stream creates no file yet still returns true.
                    if (fs == null)
                    {
                        fs = new FileStream(Path.Combine(RootPath, fileName), FileMode.Create, FileAccess.Write);
                    }
                    fs.Write(bytes, 0, readCnt);
                    fs.Flush();
                }
                return true;
            }
            catch
            {
                // All errors, including those from the source stream, are swallowed and reported
                // as false.
                return false;
            }
            finally
            {
                try
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 获取本地文件返回byte[]
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        public static byte[] ReadFile(string fileName)
        {
            FileStream fileStream = null;
            try
            {
                // Looks inside RootPath first, then treats the name as a path of its own, either
                // relative to the current directory or absolute.
                if (File.Exists(Path.Combine(RootPath, fileName)))
                {
                    fileStream = new FileStream(Path.Combine(RootPath, fileName), FileMode.Open, FileAccess.Read);
                }
                else if (File.Exists(fileName))
                {
                    fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                }
                else
                {
                }

                // When neither path exists, fileStream is still null here, so this access throws
                // and the catch returns an empty array; callers therefore see a missing file as
                // zero bytes.
                byte[] bytes = new byte[fileStream.Length];
                fileStream.Read(bytes, 0, bytes.Length);
                return bytes;
            }
            catch
            {
                return new byte[0];
            }
            finally
            {
                try
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }
                }
                catch
                {
                }
            }
        }

    }

}
