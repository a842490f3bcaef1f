using System;

namespace Teldalia.Support.DBConfig
{
    /// <summary>
    /// Exception identifying a DB Installer error condition.
    /// </summary>
    public class InstallerException : Exception
    {
        /// <summary>
        /// Construct full definition instance
        /// </summary>
        /// <param name="exitCode">exit code of the terminating condition</param>
        public InstallerException(ExitCode exitCode)
            : this(exitCode,null)
        {
        }

        /// <summary>
        /// Construct full definition instance
        /// </summary>
        /// <param name="exitCode">exit code of the terminating condition</param>
        /// <param name="innerException">inner exception being propagated</param>
        public InstallerException(ExitCode exitCode, Exception innerException)
            : base("",innerException)
        {
            // The exit code is the only state this exception keeps. ExitMessage is looked up from
            // it on every read, so setting ExitCode later also changes the message shown to the
            // person running setup.
            ExitCode = exitCode;
        }

        /// <summary>
        /// Describes exit status of the exception condition
        /// </summary>
        public ExitCode ExitCode { get; set; }

        /// <summary>
        /// Message describing exit condition
        /// </summary>
        public string ExitMessage { get { return DbInstaller.GetExitMessage(ExitCode); } }
    }
}
