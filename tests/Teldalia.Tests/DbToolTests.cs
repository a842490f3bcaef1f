using System.Diagnostics;
using System.IO;
using Xunit;

namespace Teldalia.Tests
{
    // DB2: the DB tool started as its users start it, with /help and with a missing /db.
    public class DbToolTests
    {
        static int Run(string arguments, out string output)
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(DbToolTests).Assembly.Location), "Teldalia.Support.DBConfig.exe");
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetTempPath(),
            };
            using (Process process = Process.Start(info))
            {
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        [Fact]
        public void HelpIsShownAndAMissingDatabaseNameEndsTheRun()
        {
            string output;
            Assert.Equal(0, Run("/help", out output));
            Assert.Contains("/db:[database name]", output);

            Assert.Equal(2, Run("/sqlhost=localhost", out output));
            Assert.Contains("You must specify the name of the database to configure.", output);
        }
    }
}
