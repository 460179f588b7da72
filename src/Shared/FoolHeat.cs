/*
 * Floor-heating device state plus one method that reads or writes the device's settings frame.
 * Serverx_FH_CMD either fetches the frame with command 0x1c5e or sends a 10-byte 0x1c5c frame
 * built from the cached FH_Bytes with one part changed, and keeps the call's result in FH_Bytes.
 * Any command type that matches no send branch decodes the cached frame into WorkingMode, Status,
 * TemperatureType, WorkingTemperature and IndoorTemperature, then saves the object. Write commands
 * index FH_Bytes directly, so a frame must be read or supplied first.
 */
using System;

namespace Shared
{
  [Serializable]
    public  class FoolHeat:Common
    {


      /// <summary>
      /// 控制类型
      /// </summary>
      public enum CommandType
      {
          Read = 0,
          Switch = 1,
          Temperatrue = 3,
          TemperatrueMode = 7,
          WorkMode = 9,
          /// <summary>
          /// Matches no branch in Serverx_FH_CMD, so passing it decodes the cached frame instead of
          /// sending anything.
          /// </summary>
          Null = 999
      }

      /// <summary>
      /// Sent in frame byte 1 as Status + WorkingMode * 16. Decoding yields only 0 or 1: it gives 1
      /// whenever byte 1 exceeds 10.
      /// </summary>
      public byte WorkingMode = 0;            //工作模式
      public byte Status;                     //控制模式

      /// <summary>
      /// Picks the frame byte that holds WorkingTemperature and is itself sent as frame byte 3 by
      /// the TemperatrueMode command.
      /// </summary>
      public byte TemperatureType;            //温度类型
      public byte NormalTemperature;
      public byte DayTemperature;             //白天的脚底
      public byte NightTemperature;           //晚上的
      public byte AwayTemperature;            //离开家的

      public byte Timer;                      //定时器参数

      public byte PWDValue;                   //地暖百分比
      public byte WateringFlag;               //通风标志
      public byte WateringTime;               //通风时间
      public byte PIDSpeed;                   //PID校正值

      /// <summary>
      /// Starts at 5. The Temperatrue command writes it into the byte chosen by TemperatureType,
      /// and decoding reads it back from that same byte.
      /// </summary>
      public byte WorkingTemperature = 5;     //工作温度
      /// <summary>
      /// Decoded from frame byte 9: values above 0x80 are treated as a sign plus magnitude, so 0x85
      /// gives the magnitude 5 negated. 0x80 itself is kept as is.
      /// </summary>
      public byte IndoorTemperature;          //室内温度
      public byte FloorTemperature;           //室内地板温度

      /// <summary>
      /// Last frame obtained from the device. Send branches copy bytes 1 to 7 from it and decoding
      /// reads bytes 1 to 9, so decoding needs at least 10 bytes.
      /// </summary>
      public byte[] FH_Bytes;             //读取到的值

      public FoolHeat()
      {
          Type = DeviceType.FoolHeat;
          DeviceTextID = SimpleControl.R.MyInternationalizationString.FoolHeat;
      }


      /// <summary>
      /// Every path returns this, so calls can be chained. A non-null updataBytes replaces the
      /// cache before any branch runs, which lets a frame obtained elsewhere be patched and sent,
      /// or decoded.
      /// </summary>
      public FoolHeat Serverx_FH_CMD(FoolHeat.CommandType commandType, byte[] updataBytes = null)
      {

          if (updataBytes != null)
              FH_Bytes = updataBytes;
          //读取所有信息
          if (commandType == FoolHeat.CommandType.Read)
          {
              // Read sends only LoopID and stores the result without decoding it; a later call
              // with a non-sending type such as Null decodes it.
              FH_Bytes = Control.ControlBytesSendHasReturn((Command)0x1c5e, SubnetID, DeviceID, new byte[] { LoopID }, true);
              return this;
          }

          // All later branches index FH_Bytes, so without a read or a supplied frame nothing is
          // sent, decoded or saved.
          if (FH_Bytes == null)
              return this;

          //集中器开关
          if (commandType == FoolHeat.CommandType.Switch ||
              commandType == FoolHeat.CommandType.WorkMode)
          {
              // Rebuilds byte 1 from Status and WorkingMode (Status 1 and WorkingMode 1 give 17)
              // and copies bytes 2 to 7 unchanged. The two trailing bytes are zero.
              FH_Bytes = Control.ControlBytesSendHasReturn((Command)0x1c5c, SubnetID, DeviceID,
                  new byte[] { LoopID, (byte)(Status + WorkingMode * 16), FH_Bytes[2], FH_Bytes[3], FH_Bytes[4], FH_Bytes[5], FH_Bytes[6], FH_Bytes[7], 0, 0 }, true);
              return this;
          }

          //设置温度
          if (commandType == FoolHeat.CommandType.Temperatrue)
          {
              // Types 1 to 4 map to bytes 4 to 7; type 5 (timer) uses byte 8 to choose the day or
              // night setpoint, byte 5 or 6; any other type leaves the frame unchanged.
              switch (TemperatureType)
              {
                  case 1: FH_Bytes[4] = WorkingTemperature; break;
                  case 2: FH_Bytes[5] = WorkingTemperature; break;
                  case 3: FH_Bytes[6] = WorkingTemperature; break;
                  case 4: FH_Bytes[7] = WorkingTemperature; break;
                  case 5:
                      if (FH_Bytes[8] == 1)
                          FH_Bytes[5] = WorkingTemperature;
                      else
                          FH_Bytes[6] = WorkingTemperature;
                      break;
              }

               // Sends bytes 1 to 7 of the patched cache after LoopID, so only the setpoint chosen
               // above differs from the cached frame.
               FH_Bytes = Control.ControlBytesSendHasReturn((Command)0x1c5c, SubnetID, DeviceID,
                new byte[] { LoopID, FH_Bytes[1], FH_Bytes[2], FH_Bytes[3], 
                              FH_Bytes[4], FH_Bytes[5], FH_Bytes[6], 
                              FH_Bytes[7], 0, 0 }, true);
               return this;
          }

          //设置运行模式
          if (commandType == FoolHeat.CommandType.TemperatrueMode)
          {
               // Only byte 3 changes, replaced by TemperatureType. The call's result becomes the
               // new cache.
               FH_Bytes = Control.ControlBytesSendHasReturn((Command)0x1c5c, SubnetID, DeviceID,
                new byte[] { LoopID,  FH_Bytes[1], FH_Bytes[2], TemperatureType, 
                              FH_Bytes[4], FH_Bytes[5], FH_Bytes[6], 
                              FH_Bytes[7], 0, 0 }, true);

               return this;
          }

          //SubnetID + DeviceID + LoopID + 控制命令（一个字节、bit0=0表示关，bit0=1表示开，bit1=0表示地暖，bit1=1表示通风）+ 10 + 16 * 工作模式 + 温度调节类型（00～05）+ 设防温度（05～35）+ 离开家时温度（05～35）+ 表示设防/离开家时检测室内温度（AA）或地板温度（BB） 注：只有0x00和0x10有效，其它均表示无效
          //<命令> + B0,B1,B2,B3,B4,B5,B6,B7,B7 + <设备号高字节> + <设备号低字节> + <回路号>    
          WorkingMode = FH_Bytes[1] > 10 ? (byte)0x01 : (byte)0x00;

          // Keeps only bit 0 of byte 1, e.g. 0x11 gives 1 and 0x10 gives 0.
          Status = (byte)(FH_Bytes[1] % 2);

          // Read from byte 3, the same byte the TemperatrueMode branch writes.
          TemperatureType = FH_Bytes[3];

          // For type 5 the decode reads byte 5 or 6, the same bytes the write above patches.
          switch (FH_Bytes[3])
          {
              // A type of 0 or above 5 matches no case and leaves WorkingTemperature at its
              // previous value.
              case 1: WorkingTemperature = FH_Bytes[4]; break;
              case 2: WorkingTemperature = FH_Bytes[5]; break;
              case 3: WorkingTemperature = FH_Bytes[6]; break;
              case 4: WorkingTemperature = FH_Bytes[7]; break;
              case 5:
                  if (FH_Bytes[8] == 1)
                      WorkingTemperature = FH_Bytes[5];
                  else
                      WorkingTemperature = FH_Bytes[6];
                  break;
          }

          //负数
          IndoorTemperature = FH_Bytes[9] > 0x80 ? (byte)-(FH_Bytes[9] - 0x80) : FH_Bytes[9];

          //保存数据
          FileUtils.SaveEquipmentMessage(this, LoopID.ToString()); 

          // Only the decode path saves the device; each send branch returns earlier without
          // saving.
          return this;
      }
    }
}
