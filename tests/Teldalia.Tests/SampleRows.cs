using System;
using System.Diagnostics;
using Teldalia.Tests.MediaControlServer;

namespace Teldalia.Tests
{
    // Loads sample input (the servers' Sample/*.sql) into the database of the server tests with
    // Debian's isql-fb, as the README's steps do.
    internal static class SampleRows
    {
        public static void Load(params string[] sqlFiles)
        {
            foreach (string file in sqlFiles)
            {
                var psi = new ProcessStartInfo("isql-fb", string.Format("-q -bail -user SYSDBA -password {0} localhost:{1} -i \"{2}\"",
                    Environment.GetEnvironmentVariable("FB_PASSWORD") ?? "masterkey", McsServerFixture.Database, file))
                {
                    UseShellExecute = false,
                    RedirectStandardError = true
                };
                using (Process isql = Process.Start(psi))
                {
                    string error = isql.StandardError.ReadToEnd();
                    if (!isql.WaitForExit(30000) || isql.ExitCode != 0)
                        throw new InvalidOperationException("Cannot load " + file + ":\n" + error);
                }
            }
        }
    }
}
