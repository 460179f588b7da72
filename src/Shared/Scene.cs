/*
 * Stores a scene as a Common device that is read from and written to files as UTF-8 JSON. The
 * static constructor runs before the type is first used. If the global scene file's contents
 * deserialize to null, it writes an empty JSON list there. GetSceneByFilePath and Save then move a
 * whole scene in and out of a path the caller gives.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using Shared.SimpleControl.R;

namespace Shared
{
    [Serializable]
    public class Scene : Common
    {
        public string SceneIconPath = "";
        public string BackgroundImagePath = @"Scene/s1.png";
        public static string GlobalSceneFilePath = "GlobalScene";
        public readonly List<string> DeviceFilePathList = new List<string>();
        public List<Common> GlobalSceneDeviceList = new List<Common>(); // 全局情景存储
        static Scene()
        {
            if (null == JsonConvert.DeserializeObject<List<string>>(Encoding.UTF8.GetString(FileUtils.ReadFile(GlobalSceneFilePath))))
                FileUtils.WriteFileByBytes(GlobalSceneFilePath, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new List<string>())));
        }
        public Scene()
        {
            this.Type = DeviceType.Scene;
            DeviceTextID = MyInternationalizationString.Scenes;
        }
        public static Scene GetSceneByFilePath(string sceneFilePath)
        {
            try
            {
                // A read or parse exception is swallowed and a default Scene is returned instead,
                // but content that parses to JSON null still returns null.
                return JsonConvert.DeserializeObject<Scene>(Encoding.UTF8.GetString(FileUtils.ReadFile(sceneFilePath)));
            }
            catch
            {
                return new Scene();
            }
        }
        public void Save(string scenceFilePath)
        {
            FileUtils.WriteFileByBytes(scenceFilePath, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(this)));
        }

        public bool busScene = false;
        public void initBusScene()
        {

        }
    }
}
