/*
 * Keeps a list of firmware entries (model, hardware string, version) cached in HardwareList.dat
 * beside the executable, merges in firmware file names fetched from a web service, and marks
 * online devices that run an older version. DownloadNewFirmwaresAndCheckIfNeedUpgrade runs the
 * sequence: load the cached list, fetch names into CsConst.myServicefileList, merge them into the
 * list, then compare each online device against it. All steps share the static
 * renvetoHardwareLists field, and SaveHardwareInformationListToDAT writes it back as a separate
 * call. Each step swallows its own exceptions, so a failure leaves the list as far as it got and
 * raises nothing.
 */
using ZalteRo.myServiceReference;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace ZalteRo
{
  [Serializable]
  public class BugList
  {
    public string BugInformation;
    public int Status;
    public int ReadOrUnRead;
    public string Finder;
    public string Time;
  }

  [Serializable]
  public class VersionInformation
  {
    public string sModel;
    public string sVersion;
    public string sHardwareInformation;
    public string sFirmwareName;
    public string Description;
    public byte bProcess;
    public bool bIsNeedUpdate;
    public string sPath;
    public List<BugList> currentBugLists;
  }

  /// <summary>
  /// Limits deserialization to the types in AllowedTypes; a name that cannot be resolved or is not
  /// listed throws SerializationException, which LoadHardwareInformationFromDAT catches.
  /// </summary>
  internal sealed class HardwareListBinder : SerializationBinder
  {
    /// <summary>
    /// A class type added to the saved graph must be listed here too, since BindToType rejects
    /// anything else and loading then fails.
    /// </summary>
    private static readonly Type[] AllowedTypes = new Type[]
    {
      typeof (List<VersionInformation>),
      typeof (VersionInformation),
      typeof (VersionInformation[]),
      typeof (List<BugList>),
      typeof (BugList),
      typeof (BugList[])
    };

    public override Type BindToType(string assemblyName, string typeName)
    {
      // With throwOnError false an unknown name gives null, which is rejected the same way as a
      // type that is not allowed.
      Type type = Type.GetType(typeName + ", " + assemblyName, false);
      if (type == null || Array.IndexOf<Type>(HardwareListBinder.AllowedTypes, type) < 0)
        throw new SerializationException("Unexpected type in hardware list: " + typeName);
      return type;
    }
  }

  public class AutoUpgradeFunctionsList
  {
    private static string Path = Application.StartupPath + "\\HardwareList.dat";
    public static List<VersionInformation> renvetoHardwareLists = (List<VersionInformation>) null;

    public static void LoadHardwareInformationFromDAT()
    {
      try
      {
        // Reset to an empty list first, so a missing file or a failed read leaves an empty list
        // rather than stale data.
        AutoUpgradeFunctionsList.renvetoHardwareLists = new List<VersionInformation>();
        if (File.Exists(AutoUpgradeFunctionsList.Path))
        {
          FileStream fileStream = new FileStream(AutoUpgradeFunctionsList.Path, FileMode.Open);
          BinaryFormatter binaryFormatter = new BinaryFormatter();
          binaryFormatter.Binder = new HardwareListBinder();
          // The "as" cast gives null if the file holds another allowed type, such as a single
          // VersionInformation, so the field can end up null.
          AutoUpgradeFunctionsList.renvetoHardwareLists = binaryFormatter.Deserialize((Stream) fileStream) as List<VersionInformation>;
          fileStream.Close();
        }
      }
      catch
      {
      }
    }

    public static void SaveHardwareInformationListToDAT()
    {
      FileStream fileStream = (FileStream) null;
      try
      {
        // A null or empty list writes nothing, so an existing file keeps its previous contents.
        if (AutoUpgradeFunctionsList.renvetoHardwareLists != null && AutoUpgradeFunctionsList.renvetoHardwareLists.Count != 0)
        {
          if (File.Exists(AutoUpgradeFunctionsList.Path))
            fileStream = new FileStream(AutoUpgradeFunctionsList.Path, FileMode.Create);
          else
            fileStream = new FileStream(AutoUpgradeFunctionsList.Path, FileMode.CreateNew);
          BinaryFormatter binaryFormatter = new BinaryFormatter();
          binaryFormatter.Serialize((Stream) fileStream, (object) AutoUpgradeFunctionsList.renvetoHardwareLists);
        }
      }
      catch
      {
      }
      // Closing happens outside the try block, so the stream is also closed after Serialize
      // throws.
      if (fileStream == null)
        return;
      fileStream.Close();
    }

    /// <summary>
    /// Returns true only when at least one new model and hardware pair was appended; raising the
    /// version of an existing entry sets bIsNeedUpdate but leaves the result false.
    /// </summary>
    private static bool UpdateNewChangesToStruct(List<Software> fileNameListsFromServer)
    {
      bool flag = false;
      if (fileNameListsFromServer == null || fileNameListsFromServer.Count == 0)
        return flag;
      try
      {
        if (AutoUpgradeFunctionsList.renvetoHardwareLists == null)
          AutoUpgradeFunctionsList.renvetoHardwareLists = new List<VersionInformation>();
        // Edition is split on '_' after dropping ".bin"; index 0 is ignored. Example:
        // "A_M1_2.1_HW_B.bin" gives model "M1", version "RENVETO-2.1", hardware "HW_B". Parts
        // past index 4 are dropped.
        foreach (Software software in fileNameListsFromServer)
        {
          string edition = software.Edition;
          // A name missing ".bin" or "_" is skipped, while a name with fewer than four parts
          // throws in the indexing below; the outer catch then ends the whole loop.
          if (edition.Contains(".bin") && edition.Contains("_"))
          {
            string str = edition.Replace(".bin", "");
            string[] strArray = str.Split(new char[1]
            {
              '_'
            });
            string sModel = strArray[1];
            string sVersion = "RENVETO-" + strArray[2];
            string sHardwareInformation = strArray[3];
            if (strArray.Length > 4)
              sHardwareInformation = sHardwareInformation + "_" + strArray[4];
            if (sModel != "" && sVersion != "" && sHardwareInformation != "")
            {
              bool flag1 = true;
              // The first entry with the same model and hardware string decides the outcome, and
              // the loop stops there.
              for (int index = 0; index < AutoUpgradeFunctionsList.renvetoHardwareLists.Count; ++index)
              {
                if (AutoUpgradeFunctionsList.renvetoHardwareLists[index].sModel == sModel)
                {
                  if (AutoUpgradeFunctionsList.renvetoHardwareLists[index].sHardwareInformation == sHardwareInformation)
                  {
                    if (string.Equals(AutoUpgradeFunctionsList.renvetoHardwareLists[index].sVersion, sVersion))
                    {
                      flag1 = false;
                      break;
                    }
                    // string.Compare orders the text character by character, not numerically:
                    // "RENVETO-10.0" sorts before "RENVETO-9.0", so a server 10.0 would not
                    // replace a stored 9.0.
                    if (string.Compare(AutoUpgradeFunctionsList.renvetoHardwareLists[index].sVersion, sVersion) < 0)
                    {
                      AutoUpgradeFunctionsList.renvetoHardwareLists[index].sVersion = sVersion;
                      AutoUpgradeFunctionsList.renvetoHardwareLists[index].bIsNeedUpdate = true;
                      AutoUpgradeFunctionsList.renvetoHardwareLists[index].sFirmwareName = edition;
                      flag1 = false;
                      break;
                    }
                    // The server version is older under this ordering, so the stored entry is kept
                    // unchanged.
                    flag1 = false;
                    break;
                  }
                }
              }
              if (flag1)
              {
                // New entries get no sPath or Description.
                AutoUpgradeFunctionsList.renvetoHardwareLists.Add(new VersionInformation()
                {
                  sModel = sModel,
                  sVersion = sVersion,
                  sHardwareInformation = sHardwareInformation,
                  sFirmwareName = edition,
                  currentBugLists = new List<BugList>(),
                  bIsNeedUpdate = true
                });
              }
              // Once any entry has been added, the result stays true.
              if (!flag)
                flag = flag1;
            }
          }
        }
      }
      catch
      {
      }
      return flag;
    }

    /// <summary>
    /// The CsConst values are cleared before the call, so a failed download leaves an empty file
    /// list, which the merge step ignores.
    /// </summary>
    private static void DownloadFileNamesFromServer()
    {
      try
      {
        WebServiceSoftwareSoapClient softwareSoapClient = new WebServiceSoftwareSoapClient();
        CsConst.DownloadSoftwareVerionFromServer = "";
        CsConst.isNewSoftwareVerson = false;
        CsConst.myServicefileList = new List<Software>();
        CsConst.myServicefileList = Enumerable.ToList<Software>((IEnumerable<Software>) softwareSoapClient.Download(ProgramType.FW, "", "", "", "", ""));
      }
      catch
      {
      }
    }

    /// <summary>
    /// Clears bIsNeedUpgrade on every device, then sets it from the first list entry with the same
    /// model and hardware string whose version sorts above the device's, or from any such entry
    /// when the device version is unread. When bIsNeedReadVersion is true, the version comes from
    /// RENVETOSysPF.ReadDeviceVersion instead of the stored strVersion.
    /// </summary>
    public static void CheckOnlineStructIfItNeedsUpgrade(bool bIsNeedReadVersion)
    {
      // With no devices or no list, the method returns before clearing any flags, so earlier
      // results stay.
      if (CsConst.myOnlines == null || CsConst.myOnlines.Count == 0)
        return;
      if (AutoUpgradeFunctionsList.renvetoHardwareLists == null || AutoUpgradeFunctionsList.renvetoHardwareLists.Count == 0)
        return;
      try
      {
        for (int index = 0; index < CsConst.myOnlines.Count; ++index)
        {
          DevOnLine myOnline = CsConst.myOnlines[index];
          myOnline.bIsNeedUpgrade = false;
          string publicModeGroup = DeviceTypeList.GetHardwareInformationListFromPublicModeGroup(myOnline.DeviceType);
          // A device type that maps to no hardware string is skipped, and its flag stays false.
          if (!(publicModeGroup == "") && publicModeGroup != null)
          {
            string s = myOnline.strVersion;
            if (bIsNeedReadVersion)
              s = RENVETOSysPF.ReadDeviceVersion(myOnline.bytSub, myOnline.bytDev, false);
            string[] informationFromPublicModeGroup = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(myOnline.DeviceType);
            foreach (VersionInformation renvetoHardwareList in AutoUpgradeFunctionsList.renvetoHardwareLists)
            {
              // Example: device "RENVETO-2.0" against list "RENVETO-2.1" compares below zero, so
              // the device is marked and takes version 2.1.
              if (renvetoHardwareList.sModel == informationFromPublicModeGroup[0] && renvetoHardwareList.sHardwareInformation == publicModeGroup && (s == CsConst.mstrUnRead || string.Compare(s, renvetoHardwareList.sVersion) < 0))
              {
                CsConst.myOnlines[index].bIsNeedUpgrade = true;
                CsConst.myOnlines[index].sUpgradeVersion = renvetoHardwareList.sVersion;
                // Entries added by UpdateNewChangesToStruct carry no sPath, so a device matched to
                // one gets null here.
                CsConst.myOnlines[index].sPath = renvetoHardwareList.sPath;
                break;
              }
            }
          }
        }
      }
      catch
      {
      }
    }

    private static void UpdateListToFormAfterFinishDownloading()
    {
      try
      {
        AutoUpgradeFunctionsList.CheckOnlineStructIfItNeedsUpgrade(false);
      }
      catch
      {
      }
    }

    /// <summary>
    /// Order matters: the merge updates the list just loaded and reads the file names the download
    /// just stored. The merged list is not saved here.
    /// </summary>
    public static bool DownloadNewFirmwaresAndCheckIfNeedUpgrade()
    {
      bool flag = false;
      try
      {
        AutoUpgradeFunctionsList.LoadHardwareInformationFromDAT();
        AutoUpgradeFunctionsList.DownloadFileNamesFromServer();
        flag = AutoUpgradeFunctionsList.UpdateNewChangesToStruct(CsConst.myServicefileList);
        AutoUpgradeFunctionsList.UpdateListToFormAfterFinishDownloading();
      }
      catch
      {
      }
      return flag;
    }
  }
}
