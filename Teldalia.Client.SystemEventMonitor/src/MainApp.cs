/*
 * Startup class for the system event monitor client. Main creates a MainApp and passes the saved
 * settings to StartApplication, which calls the overrides here. BeforeStartApplication can attach
 * a log callback that shows exceptions in a message box. In develop mode the instance checks are
 * skipped, the login form gets its icon and position, and CreateClientContext supplies a
 * MainContext built from this application.
 */
using System;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.SystemEventMonitor.Properties;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.Forms;
using Teldalia.SharedResources;
using Teldalia.Client.SystemEventMonitorResources;
using Teldalia.Common.Generic;


namespace Teldalia.Client.SystemEventMonitor
{
    internal class MainApp : ClientApplicationBase
    {
        [STAThread]
        private static void Main()
        {
            var clientApp = new MainApp();
            clientApp.StartApplication(Settings.Default);

        }


        public override ClientApplicationType ApplicationType
        {
            get
            {
                return ClientApplicationType.SystemEventMonitor;
            }
        }

        /// <summary>
        /// Always true for this application.
        /// </summary>
        public override bool AllowReadOnlyMode
        {
            get
            {
                return true;
            }
        }

		

        protected override bool BeforeStartApplication()
        {

            // The hook is attached before base startup, so errors logged during the rest of
            // startup already reach it; when ShowErrorMessage is false, nothing is attached.
            if (Settings.Default.ShowErrorMessage == true)
            {
                LogWriter.AfterLoggingHandler =
                    new LogWriterEventHandler(AfterLogWriter);
            }

            return base.BeforeStartApplication();
        }


        /// <summary>
        /// Logs the exception's message; if the cast fails because the thrown object is not an
        /// Exception, or logging throws, that second exception's stack trace is logged instead.
        /// </summary>
        private static void CurrentDomain_UnhandledException(
            object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                var ex = (Exception)e.ExceptionObject;
                LogWriter.WriteLogEntry(ex.Message);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex.StackTrace);
            }
        }


        /// <summary>
        /// Called through LogWriter.AfterLoggingHandler; entries without an exception show nothing,
        /// so only logged exceptions reach the user.
        /// </summary>
        private static void AfterLogWriter(
            string module, string message, Exception ex,
            LogType logType, bool isDebugOutput, bool includeCaller)
        {

            if (ex != null)
            {
                    // Passes ex.Message and the full ex.ToString() text, with an OK button and
                    // error icon.
                    var optionsError = new CustomMessageBoxOptions(null, 
                    ex.Message, true, 
                    ex.ToString(), "Error",
                    PageButtonsType.OK, 
                    MessageBoxIcon.Error, 
                    false, ex.ToString(), 0, 
                    CustomDialogResult.OK, true, true );
                CustomMessageBox.Show(optionsError);
            }


        }

        protected override IClientInstance GetExistingInstance()
        {
            // Allow developers to run multiple instances.
            if (Utilities.IsDevelopMode() == true)
                return null;
            else
                return base.GetExistingInstance();
        }

        protected override void TerminateAllExistInstance()
        {
            // Allow developers to run multiple instances.
            if (Utilities.IsDevelopMode() == true)
                return;
            else
                base.TerminateAllExistInstance();
        }

        protected override ILoginForm CreateLoginForm()
        {
            var frm = base.CreateLoginForm();


            // Set application icon for Login form
            frm.Icon = Teldalia.SharedResources.SharedResources.SystemEventMonitor;

            
            // Reset Login window position
            Utilities.SetCenterLocation(frm as Form,
                Settings.Default.UseStartUpMonitor
                        ? ClientSettings.Login_StartUpMonitor
                        : 1);
           
            return frm;
        }

        public override ClientContextBase CreateClientContext()
        {
            // Each call builds a new MainContext, passing this application to its constructor.
            return new MainContext(this);
        }
        
    }
}
