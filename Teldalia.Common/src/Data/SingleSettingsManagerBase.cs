/*
 * Manages string settings identified by category, name, key and a related entity, leaving storage
 * to derived classes through GetSetting, AddSettingValue, UpdateSettingValue and RemoveSetting.
 * The public Set, Get and Remove overloads fill in defaults (category 0, empty key) and funnel
 * into a lookup followed by one core SetSettingValue. That core method adds a missing setting, or
 * updates a changed one and raises PropertyChanged. LoadSettingsToObject and SaveObjectToSettings
 * use reflection to map an object's readable, writable primitive and string properties to settings
 * named "<key>.<property>".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;

using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Data
{
    public abstract class SingleSettingsManagerBase<T> : INotifyPropertyChanged, IDisposable where T : class
    {
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged == null) return;
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Exposed for list-change notification. No member shown in this class raises it;
        /// OnListChanged is the hook for that.
        /// </summary>
        public event ListChangedEventHandler ListChanged;
       
        protected virtual void OnListChanged(ListChangedEventArgs e)
        {
            if (this.ListChanged == null) return;
            this.ListChanged(this, e);
        }

        protected SingleSettingsManagerBase(T relatedEntity)
        {
            this._relatedEntity = relatedEntity;
        }

        /// <summary>
        /// Set by the constructor and the RelatedEntity property. The setting methods below take
        /// their entity as a parameter rather than reading this field.
        /// </summary>
        protected T _relatedEntity;
        
        public virtual T RelatedEntity
        {
            get { return this._relatedEntity; }
            set { this._relatedEntity = value; }
        }
       
        /// <summary>
        /// Does nothing here; derived classes override it to release whatever their storage holds.
        /// </summary>
        public virtual void Dispose()
        {
        }

        public virtual void SetSettingValue(string settingName, string value, T relatedEntity)
        {
            // Looks the setting up with category 0 and an empty key, then passes either the match
            // or null down, so a missing setting gets added.
            SetSettingValue(GetSetting(settingName, string.Empty, relatedEntity), settingName, string.Empty, value, relatedEntity);
        }

        public virtual void SetSettingValue(string settingName, string key, string value, T relatedEntity)
        {
            SetSettingValue(GetSetting(settingName, key, relatedEntity), settingName, key, value, relatedEntity);
        }

        public virtual void SetSettingValue(int category, string settingName, object value, T relatedEntity)
        {
            // SettingConverter turns the object into a value type and a string. Unlike the
            // string-only overloads, this one keeps the caller's category.
            SetSettingValue(GetSetting(category, settingName, string.Empty, relatedEntity),
                category, settingName, string.Empty,
                SettingConverter.GetSettingValueType(value), SettingConverter.ConvertFrom(value),
                relatedEntity);
        }

        public virtual void SetSettingValue(int category, string settingName, string key, object value, T relatedEntity)
        {
            SetSettingValue(GetSetting(category, settingName, key, relatedEntity),
                category, settingName, key,
                SettingConverter.GetSettingValueType(value), SettingConverter.ConvertFrom(value),
                relatedEntity);
        }

        public virtual void SetSettingValue(ISetting setting, string settingName, string key, string value, T relatedEntity)
        {
            // String values carry no type information, so they are stored as Undefined.
            SetSettingValue(setting, settingName, key, SettingValueType.Undefined, value, relatedEntity);
        }

        protected void SetSettingValue(ISetting setting, string settingName, string key, SettingValueType valueType, string value, T relatedEntity)
        {
            // Overloads reaching this point always use category 0, matching the category-0 lookup
            // done by GetSetting(name, key, entity).
            SetSettingValue(setting, 0, settingName, key, valueType, value, relatedEntity);
        }

        protected void SetSettingValue(ISetting setting, int category, string settingName, string key, SettingValueType valueType, string value, T relatedEntity)
        {
            // A missing setting is added with its value type and raises no PropertyChanged. An
            // existing setting is updated only when the stored string differs by ordinal
            // comparison. For example, "5" to "5" does nothing, while "5" to "6" calls
            // UpdateSettingValue, which receives no value type, and then raises PropertyChanged
            // with the setting name.
            if (setting == null)
            {
                AddSettingValue(category, settingName, key, valueType, value, relatedEntity);
            }
            else
            {
                if (setting.Value != value)
                {
                    UpdateSettingValue(category, settingName, key, value, relatedEntity);
                    OnPropertyChanged(settingName);
                }
            }
        }

        /// <summary>
        /// Receives the value type only on creation; updates later change just the string.
        /// </summary>
        protected abstract void AddSettingValue(int category, string settingName, string key, SettingValueType valueType, string value, T relatedEntity);

        protected abstract void UpdateSettingValue(int category, string name, string key, string value, T relatedEntity);

        public virtual string GetSettingValue(string settingName, T relatedEntity)
        {
            return GetSettingValue(settingName, string.Empty, relatedEntity);
        }

        public virtual string GetSettingValue(string settingName, string key, T relatedEntity)
        {
            return GetSettingValue(0, settingName, key, relatedEntity);
        }

        public virtual string GetSettingValue(int category, string settingName, T relatedEntity)
        {
            return GetSettingValue(category, settingName, string.Empty, relatedEntity);
        }

        public virtual string GetSettingValue(int category, string settingName, string key, T relatedEntity)
        {
            // A missing setting and a setting whose Value is null both yield an empty string, so
            // callers cannot tell them apart from a stored "".
            ISetting setting = GetSettingValueCore(category, settingName, key, relatedEntity);
            if (setting != null)
            {
                if (setting.Value == null)
                    return string.Empty;
                return setting.Value;
            }
            return string.Empty;
        }

        /// <summary>
        /// Only forwards to the abstract GetSetting; it adds no caching or defaulting of its own.
        /// </summary>
        protected ISetting GetSettingValueCore(int category, string settingName, string key, T relatedEntity)
        {
            ISetting retVal = null;
            
            retVal = GetSetting(category, settingName, key, relatedEntity);

            return retVal;
        }

        /// <summary>
        /// Called with whatever GetSetting returned, so implementations receive null when nothing
        /// matched.
        /// </summary>
        protected abstract void RemoveSetting(ISetting setting, T relatedEntity);

        public virtual void RemoveSetting(string settingName, T relatedEntity)
        {
            // Uses category 0 and an empty key, the same slot that the name-only SetSettingValue
            // writes.
            RemoveSetting(GetSetting(settingName, string.Empty, relatedEntity), relatedEntity);
        }

        public virtual void RemoveSetting(string settingName, string key, T relatedEntity)
        {
            RemoveSetting(GetSetting(settingName, key, relatedEntity), relatedEntity);
        }

        public virtual void RemoveSetting(int category, string settingName, string key, T relatedEntity)
        {
            // The only removal overload that targets a category other than 0.
            RemoveSetting(GetSetting(category, settingName, key, relatedEntity), relatedEntity);
        }

        /// <summary>
        /// get setting data
        /// </summary>
        /// <param name="category"></param>
        /// <param name="settingName"></param>
        /// <param name="key"></param>
        /// <param name="relatedEntity"></param>
        /// <returns></returns>
        protected abstract ISetting GetSetting(int category, string settingName, string key, T relatedEntity);

        /// <summary>
        /// get setting data
        /// </summary>
        /// <param name="settingName"></param>
        /// <param name="key"></param>
        /// <param name="relatedEntity"></param>
        /// <returns></returns>
        protected ISetting GetSetting(string settingName, string key, T relatedEntity)
        {
            // Fixes the category at 0 for every name-and-key lookup in this class.
            return GetSetting(0, settingName, key, relatedEntity);
        }

        public virtual void LoadSettingsToObject(object objectToLoad, T relatedEntity)
        {
            Type type = objectToLoad.GetType();

            string keyName = type.Name;
            // The attribute is searched with inherit set to true and the first match wins. For
            // example, class Foo with property Bar maps to "Foo.Bar", but with
            // [SettingKeyName("X")] it maps to "X.Bar".
            if (type.GetCustomAttributes(typeof(SettingKeyNameAttribute), true).Length > 0)
            {
                keyName = ((SettingKeyNameAttribute)type.GetCustomAttributes(typeof(SettingKeyNameAttribute), true)[0]).Name;
            }

            foreach (PropertyInfo propertyInfo in type.GetProperties())
            {
                // don't serialize properties that fit the following criteria
                // a) property is marked with NoSettingAttribute
                // b) property type isn't a primitive or string

                Type propType = propertyInfo.PropertyType;
                bool isString = propType.Equals(typeof(string));

                if (propertyInfo.CanWrite && propertyInfo.CanRead &&
                    propertyInfo.GetCustomAttributes(typeof(NoSettingAttribute), true).Length <= 0)
                {
                    // Only CLR primitives such as int, bool and double, plus string, are handled.
                    // decimal, DateTime, enums and nested objects are skipped.
                    if (propType.IsPrimitive || isString)
                    {
                        string settingKeyName = keyName + "." + propertyInfo.Name;
                        // Reads with category 0 and an empty key, the same slot that
                        // SaveObjectToSettings writes through the name-only SetSettingValue.
                        string value = GetSettingValue(settingKeyName, relatedEntity);
                        // An empty result for a non-string property is skipped, so a missing
                        // setting leaves that property at its current value. A string property is
                        // set to "" even when nothing is stored.
                        if (!(value == "" && !isString))
                        {
                            if (isString)
                                propertyInfo.SetValue(objectToLoad, value, null);
                            else
                            {
                                // Uses the type's static Parse(string), which parses in the
                                // current culture. A malformed stored value such as "abc" for an
                                // int throws a TargetInvocationException from Invoke, and nothing
                                // here catches it.
                                MethodInfo parseMethod = propType.GetMethod("Parse", new Type[] { typeof(string) });
                                if (parseMethod != null)
                                {
                                    object val = parseMethod.Invoke(null, new object[] { value });
                                    propertyInfo.SetValue(objectToLoad, val, null);
                                }
                            }
                        }
                    }
                }
                // Runs after every property. The last run follows all assignments, so change flags
                // raised by this load end up cleared. A type with no public properties never
                // reaches it.
                if (objectToLoad is ITrackChanges)
                {
                    ITrackChanges change = (ITrackChanges)objectToLoad;
                    change.ResetChangeFlags();
                }
            }
        }

        public virtual void SaveObjectToSettings(object objectToSave, T relatedEntity)
        {
            Type type = objectToSave.GetType();

            string keyName = type.Name;
            
            // read key name from attribute
            if (type.GetCustomAttributes(typeof(SettingKeyNameAttribute), true).Length > 0)
            {
                keyName = ((SettingKeyNameAttribute)type.GetCustomAttributes(typeof(SettingKeyNameAttribute), true)[0]).Name;
            }

            foreach (PropertyInfo propertyInfo in type.GetProperties())
            {
                // don't serialize properties that fit the following criteria
                // a) property is marked with NoSettingAttribute
                // b) property type isn't a primitive or string

                Type propType = propertyInfo.PropertyType;
                bool isString = propType.Equals(typeof(string));

                if (propertyInfo.CanWrite &&
                    propertyInfo.CanRead &&
                    propertyInfo.GetCustomAttributes(typeof(NoSettingAttribute), true).Length <= 0)
                {
                    if (propType.IsPrimitive || isString)
                    {
                        string settingKeyName = keyName + "." + propertyInfo.Name;
                        // A null value, such as an unset string, is skipped, so it never
                        // overwrites or clears an existing setting.
                        object value = propertyInfo.GetValue(objectToSave, null);
                        if (value != null)
                        {
                            // ToString formats in the current culture. For example, 1.5 may be
                            // stored as "1,5", and LoadSettingsToObject parses it back correctly
                            // only under the same culture.
                            if (!(value.ToString() == "" && !isString))
                            {
                                // Goes through the name-only overload, so the value is stored with
                                // category 0, an empty key and value type Undefined. A change
                                // raises PropertyChanged with the full "Key.Property" name.
                                this.SetSettingValue(settingKeyName, value.ToString(), relatedEntity);
                                
                            }
                        }
                    }
                }
            }// end of for-loop
        }// end of function
    }
}
