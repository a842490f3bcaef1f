/*
 * Starts the configuration manager client and adapts the shared client startup to it. Main builds
 * the application and passes the shared settings instance to StartApplication. The overrides
 * supply base-class hooks: an optional link from logged exceptions to error dialogs, instance
 * checks that are skipped in develop mode, a branded and positioned login form, and the context
 * and application type for this client.
 */
using System;
using System.Windows.Forms;
using Teldalia;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Client.ConfigManager.Properties;

namespace Teldalia.Client.ConfigManager
{
    class ConfigManagerApp : ClientApplicationBase
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            ConfigManagerApp app = new ConfigManagerApp();
            app.StartApplication(Settings.Default);
        }
        
        protected override bool BeforeStartApplication()
        {
            #region internal events

            // ERROR MESSAGE
            if (Settings.Default.ShowErrorMessage)
            {
                // Installed only when ShowErrorMessage is true, and its default is False, so by
                // default logged exceptions do not open a dialog.
                LogWriter.AfterLoggingHandler = new LogWriterEventHandler(AfterLogWriter);
            }

            #endregion

            return base.BeforeStartApplication();
        }

	    // ERROR MESSAGE
        static void AfterLogWriter(string module, string message, Exception ex, LogType logType, bool isDebugOutput, bool includeCaller)
        {
            // Only log entries that carry an exception open a dialog; message-only entries return
            // without any visible effect.
            if ( ex != null )
            {
                CustomMessageBoxOptions msgOptions = new CustomMessageBoxOptions(null, ex.Message, true, ex.ToString(), "Error", PageButtonsType.OK, MessageBoxIcon.Error, false, ex.ToString(), 0, CustomDialogResult.None, true, true);

                CustomMessageBox.Show(msgOptions);
            }
        }

        public override ClientContextBase CreateClientContext()
        {
            return new ConfigManagerContext(this);
        }

        public override Teldalia.Common.Client.ClientApplicationType ApplicationType
        {
            get
            {
                return Common.Client.ClientApplicationType.ConfigManager;
            }
        }

        protected override IClientInstance GetExistingInstance()
        {
            // Returning null means no running instance is found, so in develop mode several copies
            // can run side by side.
            if ( Teldalia.Common.Generic.Utilities.IsDevelopMode() )
                return null; // develop mode don't have any restrict for run application

            return base.GetExistingInstance();
        }

        protected override void TerminateAllExistInstance()
        {
            if (Teldalia.Common.Generic.Utilities.IsDevelopMode())
                return; // develop mode don't have any restrict for run application

            base.TerminateAllExistInstance();
        }

        protected override ILoginForm CreateLoginForm()
        {
            ILoginForm LoginForm = base.CreateLoginForm();
            LoginForm.Icon = SharedResources.ConfigManager;
            LoginForm.Title = Resources.LoginConfigManager;
            // With UseStartUpMonitor true (its default), the monitor number comes from
            // ClientSettings.Login_StartUpMonitor; with false, the login form is centered on
            // monitor 1.
            Utilities.SetCenterLocation(LoginForm as Form, Settings.Default.UseStartUpMonitor ? ClientSettings.Login_StartUpMonitor : 1);

            return LoginForm;            
        }
    }
}
