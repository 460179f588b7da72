using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ZalteRo
{
    /// <summary>
    /// The device list the third-party host on port 8080 takes ({"devices":[...]}), built by
    /// frmSolbeVio from the simple device list and sent by frmTirdPart.
    /// </summary>
    public static class SolbeVio
    {
        /// <summary>Kinds of device the host knows; the index is stored as the channel's icon type.</summary>
        public enum SolbeVioDeviceType
        {
            light, curtain, waterheater, fanheater, hang, screenrollers, floorheating, fishtank,
            waterPumpsprayer, airconditioner, projector, music
        }

        public enum SolbeVioPropetiesType { status, brightness, rgb }

        public enum SolbeVioAcPropetiesType { mode, windspeed, tempoint }

        /// <summary>"common": one channel at address; "special": a list of bus commands per control.</summary>
        public enum CommandType { common, special }

        public enum RenvetoSimpleControlType
        {
            uvswitch, scene_control, sequence_control, light_control, curtain_control, music_control, uv_control
        }

        /// <summary>Names of SolbeVioDeviceType in order (the icon-type column's items).</summary>
        public static string[] SolbeVioDeviceTypeString = Enum.GetNames(typeof(SolbeVioDeviceType));

        /// <summary>The last list built in frmSolbeVio, sent by frmTirdPart.</summary>
        public static deviceSolbeVioFormat tmpSolbeVioList = null;

        /// <summary>The list as JSON; "" when there is none.</summary>
        public static string RenvetoDeviceConvertorToSolbeVioFormat(deviceSolbeVioFormat oList)
        {
            if (oList == null || oList.devices == null) return "";
            return JsonConvert.SerializeObject(oList, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }
    }

    public class deviceSolbeVioFormat
    {
        public List<RenvetoSolbeVio> devices;
    }

    /// <summary>One device for the host: address = subnet &lt;&lt; 16 | device &lt;&lt; 8 | channel.</summary>
    public class RenvetoSolbeVio
    {
        public string type;
        public string name;
        public string method;
        public int address;
        /// <summary>ID of the sensor the device hangs on.</summary>
        public int aid;
        public string information;
        public List<RenvetoDeviceProperties> properties;
    }

    public class RenvetoDeviceProperties
    {
        public string type;
        public int value;
        public string format;
        public int maxValue;
        public int minValue;
        public int minStep;
        public string unit;
    }

    /// <summary>A property whose values are carried out by lists of bus commands.</summary>
    public class RenvetoDevicePropertiesSpecial : RenvetoDeviceProperties
    {
        public List<RenvetoDeviceControl> control;
    }

    public class RenvetoDeviceControl
    {
        public string name;
        public List<RenvetoSingleCommand> actions;
    }

    public class RenvetoSingleCommand
    {
        public int address;
        public string command;
        public List<byte> data;
    }
}
