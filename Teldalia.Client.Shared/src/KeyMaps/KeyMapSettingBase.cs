/*
 * Maps commands of type T to keyboard keys in both directions, reading each binding from user
 * settings with a built-in default as fallback. A subclass's LoadKeyValues calls LoadKeyValue once
 * per command, and the first command to claim a key keeps it, so the call order decides conflicts.
 * Both dictionaries are guarded by locking dicKeys, and lookups such as IsDefinedKey read the
 * reverse map.
 */
namespace Teldalia.Client.Shared.KeyMaps
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Teldalia.Common.Data;
    using Teldalia.Common.Generic;

    public abstract class KeyMapSettingBase<T>
    {
        /// <summary>
        /// Command-to-key map. It also acts as a cache, so a repeated LoadKeyValue for the same
        /// command returns the stored key without rereading settings.
        /// </summary>
        protected Dictionary<T, Keys> dicKeyCommands = new Dictionary<T, Keys>();
        /// <summary>
        /// Key-to-command map holding only the keys that have been claimed. A key found here is
        /// refused to any later command.
        /// </summary>
        protected Dictionary<Keys, T> dicKeys = new Dictionary<Keys, T>();
        protected UserSettingsManager settingManager = null;

        protected KeyMapSettingBase(UserSettingsManager manager)
        {
            settingManager = manager;
        }

        public bool IsLoaded
        {
            get
            {
                return dicKeys.Count > 0;
            }
        }

        protected UserSettingsManager SettingsManager
        {
            get
            {
                return settingManager;
            }
        }

        protected Keys LoadKeyValue(string settingName, T keyCommand, Keys defaultKey)
        {
            lock (dicKeys)
            {
                if (dicKeyCommands.ContainsKey(keyCommand))
                {
                    return dicKeyCommands[keyCommand];
                }

                // The default counts as unusable when it is None or another command already owns
                // it, and the command then falls back to None. Example: two commands both
                // defaulting to P; the first gets P and the second gets None.
                bool containsDefaultKey = defaultKey == Keys.None ? true : dicKeys.ContainsKey(defaultKey);

                // A local setting overrides the shared one, which is read only when the local
                // value is null or empty.
                string settingValue = SettingsManager.GetLocalSettingValue(settingName, keyCommand.ToString());
                if (string.IsNullOrEmpty(settingValue))
                {
                    settingValue = SettingsManager.GetSettingValue(settingName, keyCommand.ToString());
                }

                if (string.IsNullOrEmpty(settingValue))
                {
                    dicKeyCommands[keyCommand] = (containsDefaultKey ? Keys.None : defaultKey);
                    if (!containsDefaultKey)
                    {
                        dicKeys[defaultKey] = keyCommand;
                    }
                    return dicKeyCommands[keyCommand];
                }

                // The setting is a comma-separated list of Keys names OR-ed together, so "Control,
                // P" yields Keys.Control | Keys.P. Any name not defined in Keys (matched exactly,
                // case included) drops the whole value, and the default rule applies instead.
                Keys mkey = Keys.None;
                string[] keys = settingValue.Split(',');
                foreach (string skey in keys)
                {
                    string key = skey.Trim();
                    if (!Enum.IsDefined(typeof(Keys), key))
                    {
                        dicKeyCommands[keyCommand] = containsDefaultKey ? Keys.None : defaultKey;
                        if (!containsDefaultKey)
                        {
                            dicKeys[defaultKey] = keyCommand;
                        }
                        return dicKeyCommands[keyCommand];
                    }
                    mkey |= (Keys)Enum.Parse(typeof(Keys), key);
                }

                // If another command already owns the configured combination, this command is left
                // unbound with None and does not fall back to its default.
                if (dicKeys.ContainsKey(mkey))
                {
                    dicKeyCommands[keyCommand] = Keys.None;
                }
                else
                {
                    dicKeyCommands[keyCommand] = mkey;
                    dicKeys[mkey] = keyCommand;
                }
                return dicKeyCommands[keyCommand];
            }
        }

        public abstract void LoadKeyValues();

        public bool IsDefinedKey(Keys key)
        {
            lock (dicKeys)
            {
                return dicKeys.ContainsKey(key);
            }
        }
    }
}
