/*
 * Defines plain serializable records for a weather and air-quality result. AirQuality is the top
 * level: a numeric code, a message, an Rc record and a Data payload. Data holds the city, an Aqi
 * record of pollutant readings and a Condition record for current weather. Apart from the few int
 * fields, every value is kept as a string, so any numeric parsing is left to callers.
 */
using System;

using System.Web;
using System.Net.Sockets;


using System.Security.Cryptography;

using System.IO.Compression;
using Newtonsoft.Json;

namespace Shared
{
    /// <summary>
    /// The records use public fields only, with no constructors or logic, and nested records stay
    /// null until they are assigned.
    /// </summary>
    [Serializable]
    public class AirQuality
    {
        public int code;
        public Data data;
        public string msg;
        public Rc rc;
    }
    [Serializable]
    public class Aqi
    {
        public string cityName;
        public string co;
        public string coC;
        public string no2;
        public string no2C;
        public string o3;
        public string o3C;
        public string pm10;
        public string pm10C;
        public string pm25;
        public string pm25C;
        public string pubtime;
        public string rank;
        public string so2;
        public string so2C;
        public string value;
    }
    [Serializable]
    public class City
    {
        public int cityId;
        public string counname;
        public string name;
        public string pname;
        public string timezone;
    }
    [Serializable]
    public class Condition
    {
        public string condition;
        public string humidity;
        public string icon;
        public string temp;
        public string updatetime;
        public string windDir;
        public string windLevel;
    }
    [Serializable]
    public class Data
    {
        public City city;
        public Aqi aqi;
        public Condition condition;
    }
    [Serializable]
    public class Rc
    {
        public int c;
        public string p;
    }
}
