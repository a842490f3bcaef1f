/*
 * Installs or uninstalls the running executable by running the installers held in its own
 * assembly, then reports the outcome in a message box. InstallMe and UninstallMe both call
 * RunInstaller, catch any exception to show its message with the executable path, and return
 * whether the call got through without one.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Reflection;
using System.Windows.Forms;

namespace Teldalia.Servers.Common.General
{
    public static class SelfInstaller
    {
        /// <summary>
        /// Read once, when the class is first used; the entry assembly is the running executable,
        /// so both operations act on the program itself.
        /// </summary>
        private static readonly string _exePath = Assembly.GetEntryAssembly().Location;
        public static bool InstallMe()
        {
            try
            {
                // Runs the installers contained in the executable itself, through the assembly
                // installer (Mono has no ManagedInstallerClass.InstallHelper).
                RunInstaller(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Service install failed ({0}).   \r\n\r\nError message : {1}", _exePath, ex.Message), "Install", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            MessageBox.Show(string.Format("Service install success ({0}).", _exePath), "Install", MessageBoxButtons.OK, MessageBoxIcon.Information);

            return true;
        }

        public static bool UninstallMe()
        {
            try
            {
                RunInstaller(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Service uninstall failed ({0}).   \r\n\r\nError message : {1}", _exePath, ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            MessageBox.Show(string.Format("Service uninstall success ({0}).", _exePath), "Install", MessageBoxButtons.OK, MessageBoxIcon.Information);

            return true;
        }

        private static void RunInstaller(bool uninstall)
        {
            // A null command line passes no extra options to the installers, and the state
            // dictionary starts empty on each call.
            using (AssemblyInstaller installer = new AssemblyInstaller(_exePath, null))
            {
                IDictionary state = new Hashtable();
                installer.UseNewContext = true;
                if (uninstall)
                {
                    installer.Uninstall(state);
                }
                else
                {
                    installer.Install(state);
                    // Commit runs only after Install returns without throwing, and it receives the
                    // same state dictionary.
                    installer.Commit(state);
                }
            }
        }
    }
}
