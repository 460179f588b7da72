/*
 * Serializable subclass of OnePortWirelessFR that adds no members of its own.
 */
using System;

namespace Shared
{
    /// <summary>
    /// 超级无线
    /// </summary>
    [Serializable]
    public class SuperWireless : OnePortWirelessFR
    {
       public  SuperWireless()
       {
          
       }
    }
}
