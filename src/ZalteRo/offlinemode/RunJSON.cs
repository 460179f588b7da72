/*
 * Builds write and event messages from the JsonOfWrite and JsonOfEvent classes, and converts
 * objects to and from JSON text with DataContractJsonSerializer. sendWriteJson and sendEventJson
 * each assemble a Root, a Device, a one-item list and an item, then pass the Root to ObjectToJson,
 * so a serialization failure reaches their callers as a null string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.Serialization.Json;
using System.IO;
using Newtonsoft.Json;

namespace ZalteRo.offlinemode
{
    public class RunJSON
    {
        /// <summary>
        /// Serializes into a memory stream, rewinds it, and decodes the bytes as UTF-8, the
        /// encoding the serializer writes by default. Any exception, including a null obj failing
        /// at GetType, is shown in a message box and results in a null return.
        /// </summary>
        public static string ObjectToJson(object obj)
        {
            try
            {
                DataContractJsonSerializer json = new DataContractJsonSerializer(obj.GetType());
                //序列化
                MemoryStream stream1 = new MemoryStream();
                json.WriteObject(stream1, obj);
                byte[] dataBytes = new byte[stream1.Length];
                stream1.Position = 0;
                stream1.Read(dataBytes, 0, (int)stream1.Length);
                return Encoding.UTF8.GetString(dataBytes);
            }
            catch (Exception ex) { MessageBox.Show(ex.ToString()); return null; }
        }
        /// <summary>
        /// obj is used only for its runtime type and is not filled in; the result is a new instance
        /// that the caller must cast, and errors propagate to the caller.
        /// </summary>
        public static object JsonToObject(string jsonString, object obj)
        {
            DataContractJsonSerializer serializerSetting = new DataContractJsonSerializer(obj.GetType());
            MemoryStream ms = new MemoryStream(UTF8Encoding.UTF8.GetBytes(jsonString));
            return serializerSetting.ReadObject(ms);
        }

        /// <summary>
        /// For sid "s1" and value 5, the result is
        /// {"cmd":"write","device":{"objects":[{"sid":"s1","value":5}]}}.
        /// </summary>
        public string sendWriteJson(string sid, int value)
        {
            JsonOfWrite.Root jso = new JsonOfWrite.Root();//最外层

            JsonOfWrite.Device Device = new JsonOfWrite.Device();//D内

            List<JsonOfWrite.ObjectsItem> ObjectLi = new List<JsonOfWrite.ObjectsItem>();//O内


            JsonOfWrite.ObjectsItem o1 = new JsonOfWrite.ObjectsItem();//增加o1

            o1.sid = sid;
            o1.value = value;

            ObjectLi.Add(o1);//增加o1

            Device.objects = ObjectLi;//D内增加0

            jso.cmd = "write";
            jso.device = Device;

            string responseJson = ObjectToJson(jso);

            return responseJson;
        }
        public string sendEventJson(int intProperty, string sid, int value, string eventcmd, string eventtype)
        {
            JsonOfEvent.Root jso_event = new JsonOfEvent.Root();//最外层

            JsonOfEvent.Device Device = new JsonOfEvent.Device();//D内

            List<JsonOfEvent.ObjectsItem> ObjectLi = new List<JsonOfEvent.ObjectsItem>();//O内

            JsonOfEvent.ObjectsItem o1 = new JsonOfEvent.ObjectsItem();//增加o1

            JsonOfEvent.Event e1 = new JsonOfEvent.Event();//增加e1
            JsonOfEvent.CmdData c1 = new JsonOfEvent.CmdData();//增加c1

            // intProperty picks which single CmdData field receives value: 10, 11 or 21. Any other
            // number drops value and leaves all three fields at 0; for example, 21 with value 30
            // sets volume to 30.
            if (intProperty == 10) { c1.positionMillis = value; }
            if (intProperty == 11) { c1.deltaMillis = value; }
            if (intProperty == 21) { c1.volume = value; }

            e1.cmd = eventcmd;//增加e1.cmd
            e1.cmdData = c1;//增加e1.cmdata
            e1.type = "music";

            o1.sid = sid;
            o1.@event = e1;

            ObjectLi.Add(o1);//增加o1

            Device.objects = ObjectLi;//D内增加0

            jso_event.cmd = "event";
            jso_event.device = Device;

            string responseJson = ObjectToJson(jso_event);

            return responseJson;
        }
    }
}
