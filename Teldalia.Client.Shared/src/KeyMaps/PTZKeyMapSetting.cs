/*
 * Maps keyboard keys to pan-tilt-zoom camera commands. LoadKeyValues first empties the
 * dicKeyCommands and dicKeys maps held by the base class. It then walks every PTZKeyCommands value
 * and, through the section-scoped LoadKeyValue wrapper, passes the base class each command with a
 * built-in default key. GetKeyCommand answers lookups from dicKeys. Both methods lock on dicKeys,
 * so a lookup waits for a reload in progress, and lookups reflect only the most recent
 * LoadKeyValues run.
 */
namespace Teldalia.Client.Shared.KeyMaps
{
    using System;
    using System.Windows.Forms;
    using Client.Shared;
    using Teldalia.Common.Data;

    /// <summary>
    /// The type argument makes the base maps hold PTZKeyCommands values, so lookups return this
    /// enum directly.
    /// </summary>
    public class PTZKeyMapSetting : KeyMapSettingBase<PTZKeyCommands>
    {
        public PTZKeyMapSetting(UserSettingsManager manager)
            : base(manager)
        {
        }

        /// <summary>
        /// Settings are stored under the "PTZKeyMapSetting" section, one entry per command name.
        /// </summary>
        protected Keys LoadKeyValue(PTZKeyCommands keyCommand, Keys defaultKey)
        {
            // The only caller in this class, LoadKeyValues, discards the returned key and relies
            // on the base call for the command and its default.
            return base.LoadKeyValue("PTZKeyMapSetting", keyCommand, defaultKey);
        }

        /// <summary>
        /// The key must carry modifier bits exactly as stored, e.g. Keys.Shift | Keys.Up. Unmapped
        /// keys give Unknown.
        /// </summary>
        public PTZKeyCommands GetKeyCommand(Keys key)
        {
            // Locks the same object as LoadKeyValues, so a lookup cannot run between the Clear
            // calls and the refill and report a live binding as Unknown.
            lock (dicKeys)
            {
                if (!dicKeys.ContainsKey(key))
                {
                    return PTZKeyCommands.Unknown;
                }
                // With the built-in defaults, Keys.Shift | Keys.Up is 0x10026 and yields
                // SlowMoveUp, while plain Keys.Up (0x26) yields MoveUp.
                return dicKeys[key];
            }
        }

        /// <summary>
        /// Rebuilds both maps from scratch. Commands are visited in enum value order, so when two
        /// commands want the same key, the one with the lower value wins. Commands without a case,
        /// such as Unknown, stay unbound.
        /// </summary>
        public override void LoadKeyValues()
        {
            lock (dicKeys)
            {
                // Both maps are emptied first so that a binding dropped from storage does not
                // survive from an earlier load.
                dicKeyCommands.Clear();
                dicKeys.Clear();

                // Iterating as int works only because each boxed enum value can be unboxed to int,
                // which needs the enum's underlying type to be int. Another underlying type would
                // make this loop throw InvalidCastException.
                foreach (int commandValue in Enum.GetValues(typeof(PTZKeyCommands)))
                {
                    // Casting back from int gives the enum member again, so the switch below can
                    // match it by name.
                    PTZKeyCommands keyCommand = (PTZKeyCommands)commandValue;

                    switch (keyCommand)
                    {
                        // Plain arrow keys drive the normal moves, and the Slow cases below reuse
                        // the same keys with the Shift bit added, so both sets can be bound at
                        // once without clashing.
                        case PTZKeyCommands.MoveUp:
                            LoadKeyValue(keyCommand, Keys.Up);
                            break;
                        case PTZKeyCommands.MoveUpRight:
                            // Keys.None defaults leave the diagonal moves and PTZStop unbound
                            // unless a saved value supplies a key.
                            LoadKeyValue(keyCommand, Keys.None);
                            break;
                        case PTZKeyCommands.MoveRight:
                            LoadKeyValue(keyCommand, Keys.Right);
                            break;
                        case PTZKeyCommands.MoveDownRight:
                            LoadKeyValue(keyCommand, Keys.None);
                            break;
                        case PTZKeyCommands.MoveDown:
                            LoadKeyValue(keyCommand, Keys.Down);
                            break;
                        case PTZKeyCommands.MoveDownLeft:
                            LoadKeyValue(keyCommand, Keys.None);
                            break;
                        case PTZKeyCommands.MoveLeft:
                            LoadKeyValue(keyCommand, Keys.Left);
                            break;
                        case PTZKeyCommands.MoveUpLeft:
                            LoadKeyValue(keyCommand, Keys.None);
                            break;
                        // Zoom, focus and iris each take a pair of neighbouring navigation keys:
                        // PageUp and PageDown, Home and End, Insert and Delete.
                        case PTZKeyCommands.ZoomIn:
                            LoadKeyValue(keyCommand, Keys.PageUp);
                            break;
                        case PTZKeyCommands.ZoomOut:
                            LoadKeyValue(keyCommand, Keys.PageDown);
                            break;
                        case PTZKeyCommands.FocusIn:
                            LoadKeyValue(keyCommand, Keys.Home);
                            break;
                        case PTZKeyCommands.FocusOut:
                            LoadKeyValue(keyCommand, Keys.End);
                            break;
                        case PTZKeyCommands.IrisOpen:
                            LoadKeyValue(keyCommand, Keys.Insert);
                            break;
                        case PTZKeyCommands.IrisClose:
                            LoadKeyValue(keyCommand, Keys.Delete);
                            break;
                        // Oemplus and OemMinus are the main-row plus and minus keys, separate from
                        // the keypad Keys.Add and Keys.Subtract.
                        case PTZKeyCommands.SpeedUp:
                            LoadKeyValue(keyCommand, Keys.Oemplus);
                            break;
                        case PTZKeyCommands.SpeedDown:
                            LoadKeyValue(keyCommand, Keys.OemMinus);
                            break;
                        case PTZKeyCommands.SlowMoveUp:
                            // Built from Keys bit flags: RButton 0x02 | MButton 0x04 | Space 0x20
                            // = 0x26, which is Keys.Up, so this is Shift+Up.
                            LoadKeyValue(keyCommand, Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift);
                            break;
                        case PTZKeyCommands.SlowMoveRight:
                            // LButton 0x01 | RButton | MButton | Space = 0x27, which is
                            // Keys.Right, giving Shift+Right.
                            LoadKeyValue(keyCommand, Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift);
                            break;
                        case PTZKeyCommands.SlowMoveDown:
                            // Back 0x08 | Space 0x20 = 0x28, which is Keys.Down, giving
                            // Shift+Down.
                            LoadKeyValue(keyCommand, Keys.Back | Keys.Space | Keys.Shift);
                            break;
                        case PTZKeyCommands.SlowMoveLeft:
                            // LButton | MButton | Space = 0x25, which is Keys.Left, giving
                            // Shift+Left.
                            LoadKeyValue(keyCommand, Keys.LButton | Keys.MButton | Keys.Space | Keys.Shift);
                            break;
                        case PTZKeyCommands.SlowZoomIn:
                            // LButton | Space = 0x21, which is Keys.PageUp, giving Shift+PageUp.
                            LoadKeyValue(keyCommand, Keys.LButton | Keys.Space | Keys.Shift);
                            break;
                        case PTZKeyCommands.SlowZoomOut:
                            // RButton | Space = 0x22, which is Keys.PageDown, giving
                            // Shift+PageDown.
                            LoadKeyValue(keyCommand, Keys.RButton | Keys.Space | Keys.Shift);
                            break;
                        case PTZKeyCommands.PTZStop:
                            LoadKeyValue(keyCommand, Keys.None);
                            break;
                        // Keys.C carries no modifier bits, so Ctrl+C or Shift+C arrive with extra
                        // bits and do not match this binding.
                        case PTZKeyCommands.PTZAutoFocus:
                            LoadKeyValue(keyCommand, Keys.C);
                            break;
                        case PTZKeyCommands.TourStart:
                            LoadKeyValue(keyCommand, Keys.F9);
                            break;
                        // Presets use the keypad digit keys (NumPad1 is 0x61), which differ from
                        // the top-row D1 to D9 keys, so top-row digits do not trigger presets.
                        case PTZKeyCommands.PresetMove1:
                            LoadKeyValue(keyCommand, Keys.NumPad1);
                            break;
                        case PTZKeyCommands.PresetMove2:
                            LoadKeyValue(keyCommand, Keys.NumPad2);
                            break;
                        case PTZKeyCommands.PresetMove3:
                            LoadKeyValue(keyCommand, Keys.NumPad3);
                            break;
                        case PTZKeyCommands.PresetMove4:
                            LoadKeyValue(keyCommand, Keys.NumPad4);
                            break;
                        case PTZKeyCommands.PresetMove5:
                            LoadKeyValue(keyCommand, Keys.NumPad5);
                            break;
                        case PTZKeyCommands.PresetMove6:
                            LoadKeyValue(keyCommand, Keys.NumPad6);
                            break;
                        case PTZKeyCommands.PresetMove7:
                            LoadKeyValue(keyCommand, Keys.NumPad7);
                            break;
                        case PTZKeyCommands.PresetMove8:
                            LoadKeyValue(keyCommand, Keys.NumPad8);
                            break;
                        case PTZKeyCommands.PresetMove9:
                            LoadKeyValue(keyCommand, Keys.NumPad9);
                            break;
                        case PTZKeyCommands.PresetMove10:
                            // Preset 10 defaults to NumPad0.
                            LoadKeyValue(keyCommand, Keys.NumPad0);
                            break;
                    }
                }
            }
        }
    }
}
