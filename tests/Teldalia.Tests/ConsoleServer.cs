using System.Diagnostics;
using System.IO;
using System.Text;

namespace Teldalia.Tests
{
    // Starts a server program in console mode (-c) under Mono, its output gathered in output.
    internal static class ConsoleServer
    {
        public static Process Start(string exe, StringBuilder output)
        {
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" -c")
            {
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(exe),
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process started = Process.Start(psi);
            started.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            started.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            started.BeginOutputReadLine();
            started.BeginErrorReadLine();
            return started;
        }
    }
}
