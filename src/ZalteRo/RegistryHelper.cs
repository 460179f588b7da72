/*
 * Reads, writes, deletes and tests registry entries under a caller-supplied root and subkey path,
 * and every method swallows exceptions, falling back to an empty string, no change, or false.
 * Deletion targets child subkeys named by name, while the other methods work on values.
 */
using System;

namespace ZalteRo
{
    class RegistryHelper
    {
        /// <summary>
        /// 获取注册表数据
        /// </summary>
        public string GetRegistryData(Microsoft.Win32.RegistryKey root, string subkey, string name)
        {
            string registData="";
            try
            {
                // Opened read-only, and a missing subkey gives null, leaving the result empty.
                Microsoft.Win32.RegistryKey searchKey = root.OpenSubKey(subkey, false);
                if (searchKey != null)
                {
                    // An absent value makes GetValue return null, so ToString throws, the catch
                    // absorbs it and the empty string is returned.
                    registData = searchKey.GetValue(name).ToString();
                }
             
            }
            catch(Exception ex)
            {
 
            }
             
                return registData;
        }

        /// <summary>
        /// 写入注册表数据
        /// </summary>
        public void SetRegistryData(Microsoft.Win32.RegistryKey root, string subkey, string name, string value)
        {
            try
            {
                // CreateSubKey opens the path for writing and creates any missing keys along it.
                Microsoft.Win32.RegistryKey newkey = root.CreateSubKey(subkey);

                newkey.SetValue(name, value);
            }
            catch (Exception ex)
            {
 

            }
        }

        /// <summary>
        /// 删除注册表数据
        /// </summary>
        public void DeleteRegist(Microsoft.Win32.RegistryKey root, string subkey, string name)
        {
            try
            {
                string[] registName;
                
                // A missing subkey gives null here, and the exception on the next line is caught,
                // so nothing is deleted.
                Microsoft.Win32.RegistryKey searchKey = root.OpenSubKey(subkey, true);
                registName = searchKey.GetSubKeyNames();
                foreach (string s in registName)
                {
                    // Removes the matching child key together with everything beneath it.
                    if (s == name) searchKey.DeleteSubKeyTree(name);
                }


            }
            catch (Exception ex)
            {


            }
            
           
        }

        /// <summary>
        ///  判断注册表是否存在
        /// </summary>
        public bool IsRegistryExist(Microsoft.Win32.RegistryKey root, string subkey, string name)
        {
            string[] registName;
            bool result = false;
            try
            {
                Microsoft.Win32.RegistryKey searchKey = root.OpenSubKey(subkey, false);

                if (searchKey != null)
                {
                    registName = searchKey.GetValueNames();
                    foreach (string s in registName)
                    {
                        // The == comparison is case-sensitive, so a value name differing only in
                        // letter case is reported as absent.
                        if (s == name) { result = true; return result; }
                    }

                }
            }
            catch (Exception ex)
            {


            }

             
          
            return result;

        }
    }
}
