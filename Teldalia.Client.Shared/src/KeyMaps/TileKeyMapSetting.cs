/*
 * Binds tile commands to keys from the "TileKeyMapSetting" settings section, with fixed defaults
 * such as Subtract and Add for previous and next. LoadKeyValues rebuilds both maps from scratch,
 * and GetKeyCommand then translates a pressed key into a command.
 */
namespace Teldalia.Client.Shared.KeyMaps
{
    using System;
    using System.Windows.Forms;
    using Client.Shared;
    using Teldalia.Common.Data;

    public class TileKeyMapSetting : KeyMapSettingBase<TileKeyCommands>
    {
        public TileKeyMapSetting(UserSettingsManager manager)
            : base(manager)
        {
        }

        protected Keys LoadKeyValue(TileKeyCommands keyCommand, Keys defaultKey)
        {
            return base.LoadKeyValue("TileKeyMapSetting", keyCommand, defaultKey);
        }

        public TileKeyCommands GetKeyCommand(Keys key)
        {
            // Unmapped keys give Unknown rather than throwing, so callers can pass any key press.
            lock (dicKeys)
            {
                if (!dicKeys.ContainsKey(key))
                {
                    return TileKeyCommands.Unknown;
                }
                return dicKeys[key];
            }
        }

        public override void LoadKeyValues()
        {
            // The base LoadKeyValue locks dicKeys again; Monitor locks are reentrant, so the
            // nested lock does not block.
            lock (dicKeys)
            {
                // Clearing first makes LoadKeyValue reread every setting; otherwise its cache
                // would return the old bindings.
                dicKeyCommands.Clear();
                dicKeys.Clear();

                // Enum.GetValues returns members sorted by their underlying values, and that order
                // decides which command wins when two want the same key. Members with no case
                // below, such as Unknown, get no binding.
                foreach (int commandValue in Enum.GetValues(typeof(TileKeyCommands)))
                {
                    TileKeyCommands keyCommand = (TileKeyCommands)commandValue;

                    switch (keyCommand)
                    {
                        case TileKeyCommands.SelectPrevious:
                            LoadKeyValue(keyCommand, Keys.Subtract);
                            break;
                        case TileKeyCommands.SelectNext:
                            LoadKeyValue(keyCommand, Keys.Add);
                            break;
                        case TileKeyCommands.SwitchViewMode:
                            LoadKeyValue(keyCommand, Keys.Return);
                            break;
                        case TileKeyCommands.PauseStream:
                            LoadKeyValue(keyCommand, Keys.P);
                            break;
                        case TileKeyCommands.ResumeStream:
                            LoadKeyValue(keyCommand, Keys.R);
                            break;
                        case TileKeyCommands.Unassign:
                            LoadKeyValue(keyCommand, Keys.U);
                            break;
                    }
                }
            }
        }
    }
}
