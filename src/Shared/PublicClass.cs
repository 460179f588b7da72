/*
 * Keeps a list of remote messages stored as JSON in the file RemoteInfoMsgList. A static
 * constructor loads one shared instance, Current, or an empty one if nothing deserializes. Add and
 * Del change a list, then rewrite the whole file through Save. Get rereads the file into a
 * separate instance.
 */
using Shared.SimpleControl;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Shared
{
    [Serializable]
    public class RemoteInfo
    {
        public List<RemoteInfoMsg> RemoteInfoList = new List<RemoteInfoMsg>();

        /// <summary>
        /// Runs once before RemoteInfo is first used; a null result becomes an empty instance, so
        /// Current is never null.
        /// </summary>
        static RemoteInfo()
        {
            Current = JsonConvert.DeserializeObject<RemoteInfo>(CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile("RemoteInfoMsgList")));
            if(Current == null)
                Current = new RemoteInfo();
        }

        private RemoteInfo()
        {
        }

        private static RemoteInfo current;

        public static RemoteInfo Current
        {
            get { return current; }
            private set { current = value; }
        }

        public void Add(RemoteInfoMsg msg)
        {
            RemoteInfoList.Add(msg);
            Save();
        }

        public void Del(RemoteInfoMsg msg)
        {
            // Remove matches by reference because RemoteInfoMsg does not override Equals, so only
            // a message object taken from this list is removed.
            RemoteInfoList.Remove(msg);
            Save();
        }

        public void CleanAll()
        {
            Current.RemoteInfoList.Clear();
            var flowRecord = CommonPage.MyEncodingUTF8.GetBytes(JsonConvert.SerializeObject(Current));
            FileUtils.WriteFileByBytes("RemoteInfoMsgList", flowRecord);
        }

        public void Save()
        {
            // Serializes Current rather than this, so only the shared instance's contents reach
            // the file.
            var flowRecord = CommonPage.MyEncodingUTF8.GetBytes(JsonConvert.SerializeObject(Current));
            FileUtils.WriteFileByBytes("RemoteInfoMsgList", flowRecord);
        }

        public RemoteInfo Get()
        {
            // Builds a new instance on each call; edits to it leave Current unchanged.
            var info = JsonConvert.DeserializeObject<RemoteInfo>(CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile("RemoteInfoMsgList")));
            if (info == null)
                return new RemoteInfo();
            return info;
        }
    }

    public class RemoteInfoMsg
    {
        public long MsgID;
        public string Msg;
        public string MsgType;
        public DateTime MsgTime;
    }

    [Serializable]
    public class ResultStatus
    {
        public int Code;
        public string Status;

        public int ID;
        public int Flag;
        public int AccountType;
        public int MasterID;
    }
}
