/*
 * Static helpers for a WinForms client built on DevExpress controls. They cover bringing a form to
 * the front through the user32 ShowWindow call, localized module names, grouping of command-line
 * arguments, a throttled locked-tile message, message boxes for missing files and errors, a shared
 * file size limit, and a dark styling of grid and tree list controls. Shared state is static: the
 * lastShowedLockedMessage timestamp, the AppStartRequested event and the BRANELORConnection and
 * ClientContext properties. Any caller can read or replace these at any time. PassAppStartRequest
 * only reaches handlers that subscribed to AppStartRequested before it is called.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Properties;
using Teldalia.Common.Entities;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using Teldalia.Client.Shared.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared
{
    /// <summary>
    /// Holds no instance state, so each member is reached through the class name and all callers
    /// see the same static fields and properties.
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// Command value for ShowWindow that restores a minimized or maximized window to its
        /// earlier size and position.
        /// </summary>
        public const int SW_RESTORE = 9;

        /// <summary>
        /// Platform call into user32; ActivateWindow ignores its return value, which reports
        /// whether the window was visible before the call.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Time of the last locked-tile message. It starts at DateTime.MinValue, so the first
        /// call's elapsed time is huge and passes the 500 ms check.
        /// </summary>
        private static DateTime lastShowedLockedMessage = DateTime.MinValue;
        /// <summary>
        /// Rebuilt on every read from the startup folder plus the relative Resources\Images part,
        /// so it follows any change to StartupFolder.
        /// </summary>
        public static string ImageFolderPath
        {
            get { return Path.Combine(GlobalProperties.StartupFolder, @"Resources\Images"); }
        }

        /// <summary>
        /// Restores a minimized form and then activates it, switching to the form's UI thread first
        /// when called from another thread.
        /// </summary>
        public static void ActivateWindow(Form form)
        {
            if(form.InvokeRequired)
            {
                // Invoke blocks until the nested call has run on the UI thread, where
                // InvokeRequired is false; the return keeps the rest of the method off the calling
                // thread.
                form.Invoke(new MethodInvoker(() => ActivateWindow(form)));
                return;
            }

            // Restoring comes before Activate, so the form is on screen again when it gets focus.
            if(form.WindowState == FormWindowState.Minimized)
                ShowWindow(form.Handle, SW_RESTORE);

            form.Activate();
        }

        /// <summary>
        /// Maps each listed module type to its localized resource string, for example Maps gives
        /// Resources.ModuleType_Map.
        /// </summary>
        public static string GetClientModuleTypeDisplayName(ClientModuleType clientType)
        {
            switch(clientType)
            {
                case ClientModuleType.Live:
                    return Resources.ModuleType_LiveViewer;
                case ClientModuleType.Search:
                    return Resources.ModuleType_Search;
                case ClientModuleType.AlarmManager:
                    return Resources.ModuleType_AlarmManager;
                case ClientModuleType.Maps:
                    return Resources.ModuleType_Map;
                case ClientModuleType.AlarmDetails:
                    return Resources.ModuleType_AlarmDetails;
                case ClientModuleType.Recognition:
                    return Resources.ModuleType_Recognition;
                case ClientModuleType.DVRSearch:
                    return Resources.ModuleType_DVRSearch;
                case ClientModuleType.VES:
                    return Resources.ModuleType_VES;

                case ClientModuleType.DeviceStatus:
                    return Resources.ModuleType_DeviceStatus;
                case ClientModuleType.HostStatus:
                    return Resources.ModuleType_HostStatus;
                case ClientModuleType.DeviceLogSearch:
                    return Resources.ModuleType_DeviceLogSearch;
                case ClientModuleType.HostLogSearch:
                    return Resources.ModuleType_HostLogSearch;
                case ClientModuleType.LPRAlarm:
                    return Resources.ModuleType_LPRAlarm;
                case ClientModuleType.RiverEye:
                    return Resources.ModuleType_RiverEye;
            }
            // Any value without a case lands here, so callers must be ready for a null name.
            return null;
        }

        /// <summary>
        /// Groups the command-line arguments, skipping element 0, which is the program path. An
        /// argument that starts with one of separateChars opens a new entry. Any other argument is
        /// joined to the previous entry with a single space. The first argument always opens an
        /// entry, even without a separator. Example with '-' and '/': a, -x, 1, 2, /y gives "a",
        /// "-x 1 2", "/y".
        /// </summary>
        public static List<string> GetCommandLineArgs(params char[] separateChars)
        {
            var args = Environment.GetCommandLineArgs();
            var result = new List<string>();
            for(var i = 1; i < args.Length; i++)
            {
                // With null or empty separateChars no grouping happens: each argument is added as
                // it is, untrimmed.
                if(separateChars != null && separateChars.Length > 0)
                {
                    var isSeparator = false;
                    // The Length check keeps an empty argument from being indexed; such an
                    // argument never counts as a separator, so after a first entry "a" it turns
                    // that entry into "a " with a trailing space.
                    foreach(var character in separateChars)
                        if(args[i].Length > 0 && character == args[i][0])
                        {
                            isSeparator = true;
                            break;
                        }

                    // Trimming applies only in this branch, both to new entries and to joined
                    // arguments.
                    if(isSeparator || result.Count <= 0)
                        result.Add(args[i].Trim());
                    else
                        result[result.Count - 1] = result[result.Count - 1] + " " + args[i].Trim();
                }
                else
                    result.Add(args[i]);
            }
            return result;
        }

        /// <summary>
        /// Shows the locked-tile message at most once per 500 ms. The timestamp is set after Show
        /// returns, so the window is counted from then. If the last shown time is t, a call at
        /// t+300 ms is skipped and a call at t+600 ms shows the box again.
        /// </summary>
        public static void ShowLockedTileMessage(IWin32Window ownerWindow)
        {
            // DateTime.Now is used on both sides, so if the clock is set back the difference goes
            // negative and the message stays hidden until the clock passes the stored time again.
            if(DateTime.Now.Subtract(lastShowedLockedMessage).TotalMilliseconds > 500)
            {
                CustomMessageBox.Show(ownerWindow, Resources.DisplayControlLockedMessage, Resources.DisplayControlLockedMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                lastShowedLockedMessage = DateTime.Now;
            }
        }

        #region AppStartCheck
        /// <summary>
        /// Subscribers decide whether a start may go on; each gets the argument list and returns a
        /// bool.
        /// </summary>
        public static event StartRequestHandler AppStartRequested;
        /// <summary>
        /// Passes a start request to the event handlers
        /// </summary>
        /// <param name="cmdLineArgs">Startup command line arguments (not changed by this method)</param>
        /// <returns>If start should be canceled returns false, otherwise true</returns>
        public static bool PassAppStartRequest(List<string> cmdLineArgs)
        {
            // With no subscribers the start is always allowed.
            if(AppStartRequested == null)
                return true;

            // Invoking the multicast delegate runs every handler in subscription order, but only
            // the last handler's return value comes back. An earlier false is lost, and an
            // exception stops the remaining handlers.
            return AppStartRequested(cmdLineArgs);
        }


        /// <summary>
        /// Shows the localized "not yet implemented" text through CustomMessageBox with no owner,
        /// title or icon arguments.
        /// </summary>
        public static void NotYetImplemented()
        {
            CustomMessageBox.Show(Resources.NotYetImplemented);
        }

        #endregion

        /// <summary>
        /// Static connection slot that any caller can set or read; it holds whatever was last
        /// assigned.
        /// </summary>
        public static BRANELORConnection BRANELORConnection { get; set; }

        /// <summary>
        /// Static client context slot, likewise shared by all callers.
        /// </summary>
        public static ClientContextBase ClientContext { get; set; }

        /// <summary>
        /// Only the file name goes into the main text; the full path goes into the second text,
        /// with the localized file-not-found title and an error icon.
        /// </summary>
        public static void FileNotFoundMessage(string filePath)
        {
            CustomMessageBox.Show(null, string.Format(Resources.FileNotFound_Specified, Path.GetFileName(filePath)), string.Format(Resources.FileNotFound_ExpectedPath, filePath), Resources.FileNotFound, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The second text is ex.ToString(), which includes the exception type, message, stack
        /// trace and inner exceptions. ex must not be null, since ToString is called on it.
        /// </summary>
        public static void ErrorMessage(string message, Exception ex)
        {
            CustomMessageBox.Show(null, message, ex.ToString(), Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Limit in bytes for a shared file. Each listed type and every other value returns
        /// 2097152, which is 2 × 1024 × 1024, that is 2 MiB.
        /// </summary>
        public static int GetMaxSharedFileSize(FileType fileType)
        {
            switch(fileType)
            {
                case FileType.EXE:
                case FileType.GIF:
                case FileType.JPG:
                case FileType.PNG:
                case FileType.XLS:
                case FileType.BMP:
                    return 2097152;
            }
            return 2097152;
        }

        /// <summary>
        /// Gives a grid a dark look: most backgrounds are gray (70, 70, 70), text is white, the
        /// focused row and cell are orange, and vertical lines are lighter gray (100, 100, 100).
        /// Each color is paired with its Use flag, because DevExpress applies an appearance value
        /// only when that flag is set.
        /// </summary>
        public static void SetGridBlackSkin(GridView gridView, GridControl gridControl)
        {
            gridView.Appearance.Empty.BackColor = Color.FromArgb(70, 70, 70);
            gridView.Appearance.Empty.Options.UseBackColor = true;

            gridView.Appearance.EvenRow.BackColor = Color.FromArgb(70, 70, 70);
            gridView.Appearance.EvenRow.ForeColor = Color.White;
            gridView.Appearance.EvenRow.Options.UseBackColor = true;
            gridView.Appearance.EvenRow.Options.UseForeColor = true;

            // The focused cell gets blue text on orange.
            gridView.Appearance.FocusedCell.BackColor = Color.Orange;
            gridView.Appearance.FocusedCell.ForeColor = Color.Blue;
            gridView.Appearance.FocusedCell.Options.UseBackColor = true;
            gridView.Appearance.FocusedCell.Options.UseForeColor = true;

            gridView.Appearance.FocusedRow.ForeColor = Color.Black;
            gridView.Appearance.FocusedRow.BackColor = Color.Orange;
            gridView.Appearance.FocusedRow.Options.UseBackColor = true;

            gridView.Appearance.FooterPanel.BackColor = Color.FromArgb(70, 70, 70);
            gridView.Appearance.FooterPanel.ForeColor = Color.Black;
            gridView.Appearance.FooterPanel.GradientMode = LinearGradientMode.Vertical;
            gridView.Appearance.FooterPanel.Options.UseBackColor = true;
            gridView.Appearance.FooterPanel.Options.UseForeColor = true;

            gridView.Appearance.GroupButton.BackColor = Color.FromArgb(70, 70, 70);
            gridView.Appearance.GroupButton.ForeColor = Color.Black;
            gridView.Appearance.GroupButton.Options.UseBackColor = true;
            gridView.Appearance.GroupButton.Options.UseForeColor = true;

            gridView.Appearance.GroupFooter.BackColor = Color.FromArgb(70, 70, 70);
            // Group footers here get orange text; the tree list version uses black.
            gridView.Appearance.GroupFooter.ForeColor = Color.Orange;
            gridView.Appearance.GroupFooter.Options.UseBackColor = true;
            gridView.Appearance.GroupFooter.Options.UseForeColor = true;

            // BackColor and BackColor2 are equal, so the vertical gradient on the header panel
            // shows as a flat gray.
            gridView.Appearance.HeaderPanel.BackColor = Color.FromArgb(70, 70, 70);
            gridView.Appearance.HeaderPanel.BackColor2 = Color.FromArgb(70, 70, 70);
            gridView.Appearance.HeaderPanel.BorderColor = Color.FromArgb(70, 70, 70);
            gridView.Appearance.HeaderPanel.ForeColor = Color.Blue;
            gridView.Appearance.HeaderPanel.GradientMode = LinearGradientMode.Vertical;
            gridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            gridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            gridView.Appearance.HeaderPanel.Options.UseFont = true;
            gridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            gridView.Appearance.HeaderPanel.Options.UseImage = true;
            gridView.Appearance.HeaderPanel.Options.UseTextOptions = true;

            gridView.Appearance.HorzLine.BackColor = Color.FromArgb(70, 70, 70);
            gridView.Appearance.HorzLine.Options.UseBackColor = true;

            gridView.Appearance.OddRow.BackColor = Color.FromArgb(70, 70, 70);
            gridView.Appearance.OddRow.ForeColor = Color.White;
            gridView.Appearance.OddRow.Options.UseBackColor = true;
            gridView.Appearance.OddRow.Options.UseForeColor = true;

            gridView.Appearance.Preview.BackColor = Color.FromArgb(70, 70, 70);
            gridView.Appearance.Preview.Options.UseBackColor = true;

            gridView.Appearance.Row.BackColor = Color.FromArgb(70, 70, 70);
            gridView.Appearance.Row.ForeColor = Color.White;
            gridView.Appearance.Row.Options.UseBackColor = true;
            gridView.Appearance.Row.Options.UseForeColor = true;

            gridView.Appearance.VertLine.BackColor = Color.FromArgb(100, 100, 100);
            gridView.Appearance.VertLine.Options.UseBackColor = true;

            // Turning off the view border lets the dark rows fill the control's edges.
            gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

            // UseDefaultLookAndFeel must be false, or the control follows the application-wide
            // skin and ignores the "Black" SkinName set here.
            gridControl.LookAndFeel.SkinName = "Black";
            gridControl.LookAndFeel.UseDefaultLookAndFeel = false;
            gridControl.LookAndFeel.UseWindowsXPTheme = false;
        }

        /// <summary>
        /// Applies the same dark scheme as SetGridBlackSkin to a tree list. The appearance and
        /// look-and-feel settings go on the tree list itself, since there is no separate view.
        /// </summary>
        public static void SetTreeListBlackSkin(Controls.TeldaliaTreeList.TeldaliaTreeList treeList)
        {
            treeList.Appearance.Empty.BackColor = Color.FromArgb(70, 70, 70);
            treeList.Appearance.Empty.Options.UseBackColor = true;

            treeList.Appearance.EvenRow.BackColor = Color.FromArgb(70, 70, 70);
            treeList.Appearance.EvenRow.ForeColor = Color.White;
            treeList.Appearance.EvenRow.Options.UseBackColor = true;
            treeList.Appearance.EvenRow.Options.UseForeColor = true;

            treeList.Appearance.FocusedCell.BackColor = Color.Orange;
            treeList.Appearance.FocusedCell.ForeColor = Color.Blue;
            treeList.Appearance.FocusedCell.Options.UseBackColor = true;
            treeList.Appearance.FocusedCell.Options.UseForeColor = true;

            treeList.Appearance.FocusedRow.ForeColor = Color.Black;
            treeList.Appearance.FocusedRow.BackColor = Color.Orange;
            treeList.Appearance.FocusedRow.Options.UseBackColor = true;


            treeList.Appearance.FooterPanel.BackColor = Color.FromArgb(70, 70, 70);
            treeList.Appearance.FooterPanel.ForeColor = Color.Black;
            treeList.Appearance.FooterPanel.GradientMode = LinearGradientMode.Vertical;
            treeList.Appearance.FooterPanel.Options.UseBackColor = true;
            treeList.Appearance.FooterPanel.Options.UseForeColor = true;

            treeList.Appearance.GroupButton.BackColor = Color.FromArgb(70, 70, 70);
            treeList.Appearance.GroupButton.ForeColor = Color.Black;
            treeList.Appearance.GroupButton.Options.UseBackColor = true;
            treeList.Appearance.GroupButton.Options.UseForeColor = true;

            // Unlike the grid version, group footer text here is black, not orange.
            treeList.Appearance.GroupFooter.BackColor = Color.FromArgb(70, 70, 70);
            treeList.Appearance.GroupFooter.ForeColor = Color.Black;
            treeList.Appearance.GroupFooter.Options.UseBackColor = true;
            treeList.Appearance.GroupFooter.Options.UseForeColor = true;

            treeList.Appearance.HeaderPanel.BackColor = Color.FromArgb(70, 70, 70);
            treeList.Appearance.HeaderPanel.BackColor2 = Color.FromArgb(70, 70, 70);
            treeList.Appearance.HeaderPanel.BorderColor = Color.FromArgb(70, 70, 70);
            treeList.Appearance.HeaderPanel.ForeColor = Color.Blue;
            treeList.Appearance.HeaderPanel.GradientMode = LinearGradientMode.Vertical;
            treeList.Appearance.HeaderPanel.Options.UseBackColor = true;
            treeList.Appearance.HeaderPanel.Options.UseBorderColor = true;
            treeList.Appearance.HeaderPanel.Options.UseFont = true;
            treeList.Appearance.HeaderPanel.Options.UseForeColor = true;
            treeList.Appearance.HeaderPanel.Options.UseImage = true;
            treeList.Appearance.HeaderPanel.Options.UseTextOptions = true;

            treeList.Appearance.HorzLine.BackColor = Color.FromArgb(70, 70, 70);
            treeList.Appearance.HorzLine.Options.UseBackColor = true;

            treeList.Appearance.OddRow.BackColor = Color.FromArgb(70, 70, 70);
            treeList.Appearance.OddRow.ForeColor = Color.White;
            treeList.Appearance.OddRow.Options.UseBackColor = true;
            treeList.Appearance.OddRow.Options.UseForeColor = true;

            treeList.Appearance.Preview.BackColor = Color.FromArgb(70, 70, 70);
            treeList.Appearance.Preview.Options.UseBackColor = true;

            treeList.Appearance.Row.BackColor = Color.FromArgb(70, 70, 70);
            treeList.Appearance.Row.ForeColor = Color.White;
            treeList.Appearance.Row.Options.UseBackColor = true;
            treeList.Appearance.Row.Options.UseForeColor = true;

            // Vertical lines use the lighter gray (100, 100, 100), as in the grid, so columns stay
            // visible on the darker rows.
            treeList.Appearance.VertLine.BackColor = Color.FromArgb(100, 100, 100);
            treeList.Appearance.VertLine.Options.UseBackColor = true;

            treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

            // The skin settings are the same three as for the grid control and need the same order
            // of effect: the skin name only applies once the default look and feel is switched
            // off.
            treeList.LookAndFeel.SkinName = "Black";
            treeList.LookAndFeel.UseDefaultLookAndFeel = false;
            treeList.LookAndFeel.UseWindowsXPTheme = false;
        }

    }
}
