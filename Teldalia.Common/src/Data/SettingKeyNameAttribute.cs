/*
 * Defines an attribute, usable only on classes, that stores one name string given at construction
 * and exposes it read-only.
 */
using System;

namespace Teldalia.Common.Data
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SettingKeyNameAttribute : Attribute
    {
        private string keyName;

        public SettingKeyNameAttribute(string name)
        {
            keyName = name;
        }

        public string Name
        {
            get { return keyName; }
        }
    }
}
