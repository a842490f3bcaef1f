/*
 * Stores and reads named settings for a related entity, with a second table of default rows of
 * type D that is used when no entity-specific value exists. A setting name and an optional key
 * combine into one attribute string, key first, and that string is the only field used to find a
 * default row. Reads go through GetSettingValue, which tries the entity setting and then the
 * default. Writes take the entity path or the default path depending on a flag. The two reflection
 * methods map an object's simple properties to settings named TypeName.Property, so values saved
 * as defaults are the ones loading reads back.
 */
using System;
using System.Reflection;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// S is passed on to the base class; D is the entity type this class creates, updates and scans
    /// as default rows.
    /// </summary>
    public abstract class SettingsManagerBase<S, D> : ServerSettingsManagerBase<S>
        where S : TeldaliaBase, ISetting
        where D : TeldaliaBase, ISetting
    {
        protected SettingsManagerBase(IDataService dataStore, User user)
            : base(dataStore, user)
        {
        }

        public void SetSettingValue(string settingName, string value, bool saveAsDefault)
        {
            // An empty key makes the attribute just the setting name.
            SetSettingValue(settingName, "", value, saveAsDefault);
        }

        public void SetSettingValue(string settingName, string key, string value, bool saveAsDefault)
        {
            if (!saveAsDefault)
            {
                // Non-default writes go to the base overload, which is given the current
                // RelatedEntity.
                SetSettingValue(settingName, key, value, RelatedEntity);
            }
            else
            {
                ISetting defaultSetting = GetDefaultSetting(settingName, key);
                if (defaultSetting == null)
                {
                    // Adding a new default row raises no OnPropertyChanged; only a changed
                    // existing default does.
                    AddDefaultSettingValue(settingName, key, value);
                }
                else
                {
                    // An equal value skips both the store update and the notification.
                    if (defaultSetting.Value != value)
                    {
                        UpdateDefaultSettingValue(settingName, key, value);
                        OnPropertyChanged(settingName);
                    }
                }
            }
        }

        protected void AddDefaultSettingValue(string settingName, string key, string value)
        {
            // Must build the same string as GetDefaultSetting: key "Cam" with name "Fps" gives
            // "Cam.Fps", and an empty key gives "Fps".
            string attrib = key == "" ? settingName : (key + "." + settingName);
            D s = Activator.CreateInstance<D>();
            s.Attribute = attrib;
            s.Value = value;
            data.AddEntity<D>(s);
        }

        protected void UpdateDefaultSettingValue(string name, string key, string value)
        {
            // Only called once GetDefaultSetting has found a row; with none, the Clone call fails
            // on null. UpdateEntity receives the clone carrying the new value.
            ISetting setting = ((TeldaliaBase)GetDefaultSetting(name, key)).Clone() as ISetting;
            setting.Value = value;
            data.UpdateEntity<D>((D)setting);
        }

        /// <summary>
        /// A null relatedEntity falls back to RelatedEntity. A found setting returns its value even
        /// when that value is empty; otherwise the default value is used, and "" when no default
        /// exists either.
        /// </summary>
        public override string GetSettingValue(string settingName, string key, TeldaliaBase relatedEntity)
        {
            ISetting retVal = null;
            if (relatedEntity != null)
            {
                retVal = GetSetting(settingName, key, relatedEntity);
            }
            else
            {
                retVal = GetSetting(settingName, key, RelatedEntity);
            }
            if (retVal != null)
            {
                return retVal.Value;
            }
            return GetDefaultSettingValue(settingName,key);
        }

        public virtual string GetDefaultSettingValue(string settingName)
        {
            return GetDefaultSettingValue(settingName, "");
        }

        public virtual string GetDefaultSettingValue(Enum settingName)
        {
            return GetDefaultSettingValue(settingName.ToString());
        }

        public virtual string GetDefaultSettingValue(string settingName, string key)
        {
            ISetting s = GetDefaultSetting(settingName, key);
            if (s != null)
            {
                return s.Value;
            }
            return "";
        }
        public virtual string GetDefaultSettingValue(Enum settingName, Enum key)
        {
            return GetDefaultSettingValue(settingName.ToString(), key.ToString());
        }

        /// <summary>
        /// Linear scan that returns the first row whose attribute equals the built string exactly
        /// (ordinal, case-sensitive), or null.
        /// </summary>
        protected ISetting GetDefaultSetting(string settingName, string key)
        {
            string attrib = key == "" ? settingName : (key + "." + settingName);

            foreach (D ssObj in data.GetEntityList<D>())
            {
                ISetting ss = ssObj;
                if (ss.Attribute == attrib)
                {
                    return ss;
                }
            }
            return null;
        }

        /// <summary>
        /// The key prefix is the SettingKeyNameAttribute name or the runtime type name. Only
        /// read-write properties without NoSettingAttribute whose type is string or a primitive are
        /// loaded, so decimal, DateTime, enums and nullables are skipped. Example: int Port on
        /// CameraOptions reads the default "CameraOptions.Port".
        /// </summary>
        public void LoadDefaultSettingsToObject(object objectToLoad)
        {
            Type type = objectToLoad.GetType();
            string typeName = type.Name;
            if (type.GetCustomAttributes(typeof(SettingKeyNameAttribute), true).Length > 0)
            {
                typeName = ((SettingKeyNameAttribute)(type.GetCustomAttributes(typeof(SettingKeyNameAttribute), true)[0])).Name;
            }

            foreach (PropertyInfo prop in type.GetProperties())
            {
                Type propertyType = prop.PropertyType;
                bool isString = propertyType.Equals(typeof(string));
                if (prop.CanWrite && prop.CanRead && prop.GetCustomAttributes(typeof(NoSettingAttribute), true).Length <= 0)
                {
                    if (propertyType.IsPrimitive || isString)
                    {
                        string propertyName = typeName + "." + prop.Name;

                        string value = GetDefaultSettingValue(propertyName);
                        // When the default is missing or empty, a non-string property keeps its
                        // current value and a string property is set to "".
                        if (value != "" || isString)
                        {
                            if (isString)
                            {
                                prop.SetValue(objectToLoad, value, null);
                            }
                            else
                            {
                                // Uses the type's public static Parse(string), for example
                                // int.Parse. It parses with the current culture, as ToString does
                                // when saving. A parse failure surfaces as a
                                // TargetInvocationException.
                                MethodInfo parseInfo = propertyType.GetMethod("Parse", new Type[] { typeof(string) });
                                if (parseInfo != null)
                                {
                                    object newValue = parseInfo.Invoke(null, new object[] { value });
                                    prop.SetValue(objectToLoad, newValue, null);
                                }
                            }
                        }
                    }
                }
                if (objectToLoad is ITrackChanges)
                {
                    ITrackChanges t = (ITrackChanges)objectToLoad;
                    t.ResetChangeFlags();
                }
            }
        }

        /// <summary>
        /// Mirrors LoadDefaultSettingsToObject with the same name rules. isDefault true writes
        /// default rows; false writes entity settings through SetSettingValue.
        /// </summary>
        public void SaveObjectToDefaultSettings(object objectToSave, bool isDefault)
        {
            Type type = objectToSave.GetType();
            string typeName = type.Name;
            if (type.GetCustomAttributes(typeof(SettingKeyNameAttribute), true).Length > 0)
            {
                typeName = ((SettingKeyNameAttribute)(type.GetCustomAttributes(typeof(SettingKeyNameAttribute), true)[0])).Name;
            }
            foreach (PropertyInfo prop in type.GetProperties())
            {
                Type propertyType = prop.PropertyType;
                bool isString = propertyType.Equals(typeof(string));
                if (prop.CanWrite && prop.CanRead && prop.GetCustomAttributes(typeof(NoSettingAttribute), true).Length <= 0)
                {
                    if (propertyType.IsPrimitive || isString)
                    {
                        string propertyName = typeName + "." + prop.Name;
                        object value = prop.GetValue(objectToSave, null);
                        // A null string is not saved at all, while an empty string is.
                        if (value != null)
                        {
                            if (value.ToString() != "" || isString)
                            {
                                SetSettingValue(propertyName, value.ToString(), isDefault);
                            }
                        }
                    }
                }
            }
            // Clears the change-tracking lists of _settings once after every property has been
            // written.
            _settings.ClearChangeTrackingLists();
        }
    }
}
