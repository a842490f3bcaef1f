using System;

namespace Teldalia.Support.DBConfig
{
    static class Program
    {
        /// <summary>
        /// Command-line start of the DB tool: /help shows the usage, anything else configures the
        /// database; the process exits with the ExitCode of the run.
        /// </summary>
        [STAThread]
        static int Main()
        {
            DbInstaller installer = DbInstaller.Instance;
            if (installer.ShowHelp)
            {
                installer.ShowHelpMessage();
                return (int)ExitCode.Normal;
            }
            try
            {
                installer.PerformDbConfiguration();
                return (int)ExitCode.Normal;
            }
            catch (InstallerException ex)
            {
                Console.WriteLine(ex.ExitMessage);
                if (ex.InnerException != null)
                    Console.WriteLine(ex.InnerException.Message);
                return (int)ex.ExitCode;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return (int)ExitCode.UnknownError;
            }
        }
    }
}
