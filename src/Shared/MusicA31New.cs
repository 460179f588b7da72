namespace Shared
{

    /// <summary>
    /// 数组和文本类型的键值对  name是显示的值   number是数字
    /// </summary>
    [System.Serializable]
    public class KeyAndValue
    {
     /// <summary>
     /// Both values are strings; number is not parsed here.
     /// </summary>
     public string number;
     public string name;
    }

    /// <summary>
    /// 歌曲
    /// </summary>
    [System.Serializable]
    public class Music
    {
        public string Songname;
        public string zhuanji;
    }
}
