/*
 * Wraps a Windows Script Host shortcut object for a link path so callers can read or set its
 * target, arguments, working directory, hotkey and description, then write it with Save. Any
 * failure while creating the COM objects is swallowed, leaving the wrapper uninitialized, so every
 * property reads as empty and setters and Save do nothing.
 */
using System;
using System.IO;

namespace Teldalia.Client.Shared.Generic
{
    public class Shortcut
    {
        IWshRuntimeLibrary.WshShell _shell;
        IWshRuntimeLibrary.IWshShortcut _shortcut;

        string _shortcutPath;
        bool _isOpened;

        public Shortcut(string path)
        {
            try
            {
                _shortcutPath = path;

                _shell = new IWshRuntimeLibrary.WshShellClass();
                // Checked before CreateShortcut, so IsOpened tells whether an existing shortcut
                // file was loaded or a new one is being built.
                _isOpened = File.Exists(path);
                _shortcut = (IWshRuntimeLibrary.IWshShortcut)_shell.CreateShortcut(path);
            }
            catch (Exception)
            {
            }
        }

        public bool Initialized { get { return _shortcut != null; } }

        public string Description { get { if (!Initialized) return string.Empty; return _shortcut.Description; } set { if (!Initialized) return; _shortcut.Description = value; } }
        public string Hotkey { get { if (!Initialized) return string.Empty; return _shortcut.Hotkey; } set { if (!Initialized) return; _shortcut.Hotkey = value; } }
        public string TargetPath { get { if (!Initialized) return string.Empty; return _shortcut.TargetPath; } set { if (!Initialized) return; _shortcut.TargetPath = value; } }
        public string Arguments { get { if (!Initialized) return string.Empty; return _shortcut.Arguments; } set { if (!Initialized) return; _shortcut.Arguments = value; } }
        public string WorkingDirectory { get { if (!Initialized) return string.Empty; return _shortcut.WorkingDirectory; } set { if (!Initialized) return; _shortcut.WorkingDirectory = value; } }
        public bool IsOpened { get { return _isOpened; } }

        public void Save()
        {
            if (!Initialized)
                return;

            // Property changes stay in memory until this call writes them to the constructor's
            // path.
            _shortcut.Save();
        }
    }
}
