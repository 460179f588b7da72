/*
 * Extends the MS04 download and upload with temperature sensor settings. A download first reads
 * the base configuration. It then builds one TemperatureSource for each key whose Mode is 10 and
 * reads that sensor's settings and alarm temperatures into temperatureSensors. An upload writes
 * the base page first and then, for pages 0 and 1 only, writes every collected sensor back. After
 * a successful pass, each method sets its own MyRead2UpFlags entry and reports 100 to
 * CsConst.calculationWorker if it is busy.
 */
using System;
using System.Collections.Generic;

namespace ZalteRo
{
    [Serializable]
    public class MS04GenerationOneT:MS04
    {

      /// <summary>
      /// This stays null until ReadDefaultInfo or a download creates it, so the upload checks it
      /// for null.
      /// </summary>
      internal List<TemperatureSource> temperatureSensors; //温度传感器集合
        public override void ReadDefaultInfo()
        {
            base.ReadDefaultInfo();
            // An existing list is kept rather than cleared, so sensors from an earlier download
            // survive a reset of the defaults.
            if (temperatureSensors == null)
                temperatureSensors = new List<TemperatureSource>(); //温度传感器集合
           
        }


        public void UploadMS04GenerationOneT(string strDevName, int intDeviceType, int intActivePage, int num1, int num2)
        {
           

            // The name must look like "subnet-device\address", so "1-20\Hall" gives SubNetID 1 and
            // DeviceID 20. A name without '\' or '-' throws here or just below, and a part over
            // 255 makes byte.Parse throw.
            string strSubAddress=strDevName.Split('\\')[1].Trim();
            string strSubNet=strDevName.Split('\\')[0].Trim();
            byte SubNetID=byte.Parse(strSubNet.Split('-')[0].ToString());
            byte DeviceID = byte.Parse(strSubNet.Split('-')[1].ToString());

            //上面先发送本页所有数据
            if (!UploadMS04ToDevice(strDevName, intDeviceType, intActivePage, 0, 0))
                return;
            //第一页和第二页要写入温度传感器信息
            if (intActivePage == 0||intActivePage==1)
            {
                //温度传感器
                if (temperatureSensors!=null )
                {
                    foreach (TemperatureSource item in temperatureSensors)
                    {
                        item.ModifyTemperatureSensorSettingInformation( SubNetID, DeviceID, intDeviceType, DevicestrIP);
                        item.ModifyAlarmTemperatureFromOutsideTemperatureSensors( SubNetID, DeviceID, intDeviceType, DevicestrIP);
                    }
                }

                // Only pages 0 and 1 set this flag. Other pages upload the base data only.
                MyRead2UpFlags[1] = true; //保证按键数据严格
            }

            //通知UI任务完成
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
        }
        //MS04 温度*
        public void DownLoadMS04GenerationOneT(string strDevName, int intDeviceType, int intActivePage, int num1, int num2)
        {
            string strSubAddress, strSubNet;
            byte SubNetID, DeviceID;
            TemperatureSource tempSensor;
            byte i;

            //防止无下位设备时程序初始化的操作
            if (strDevName == null)
                return;

            strSubAddress = strDevName.Split('\\')[1].Trim();
            strSubNet = strDevName.Split('\\')[0].Trim();
            SubNetID = byte.Parse(strSubNet.Split('-')[0].ToString());
            DeviceID = byte.Parse(strSubNet.Split('-')[1].ToString());

            //读取当前设备的所有配置信息
            if (!DownLoadInformationFrmDevice(strDevName, intDeviceType, intActivePage, 0, 0))
                return;
         


            //扩展读取温度传感器数据
            temperatureSensors = new List<TemperatureSource>();
            // The list has already been replaced with an empty one, so when there are no keys the
            // old sensors are dropped. The method then returns without setting the flag or
            // reporting progress.
            if (MSKeys == null || MSKeys.Count == 0)
                return;

            for (i = 0; i < MSKeys.Count; i++)                
            {                 
                     if (MSKeys[i].Mode == 10)
                        {
                            tempSensor = new TemperatureSource();
                            // The key ID ties each sensor to its channel, and the upload reuses
                            // this channelID when it writes the sensor back.
                            tempSensor.channelID = MSKeys[i].ID;//当前温度传感器对应的键值ID
                            tempSensor.ReadTemperatureSensorSettingInformation( SubNetID, DeviceID, intDeviceType, DevicestrIP);
                            tempSensor.ReadAlarmTemperatureFromOutsideTemperatureSensors( SubNetID, DeviceID, intDeviceType, DevicestrIP);
                            temperatureSensors.Add(tempSensor);
                        }
              
               
             
            }

            // This is only reached when the base download succeeded and at least one key exists.
            MyRead2UpFlags[0] = true;
        

            //通知UI任务完成
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100, null);


        }

    }
}
