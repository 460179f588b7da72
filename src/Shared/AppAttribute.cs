/*
 * Serializable class with only an empty constructor and no members.
 */
using System;
using System.Xml.Serialization;

namespace Shared
{
    [Serializable]
    public class AppAttribute
    {
        public AppAttribute()
        {

        }

      
    }
}
