using System;
using Microsoft.Win32;

namespace Teldalia.Common.ServiceProcess
{
    /// <summary>
    /// A Windows service controller that also tells the program file the service runs
    /// (ImagePath), e.g. to find tools installed beside a database server.
    /// </summary>
    public class ServiceController : System.ServiceProcess.ServiceController
    {
        public ServiceController(string name, string machineName)
            : base(name, machineName)
        {
        }

        public static new ServiceController[] GetServices()
        {
            System.ServiceProcess.ServiceController[] services;
            try
            {
                services = System.ServiceProcess.ServiceController.GetServices();
            }
            catch (NotImplementedException)
            {
                // Mono outside Windows has no service manager, so there are no services.
                services = new System.ServiceProcess.ServiceController[0];
            }
            ServiceController[] result = new ServiceController[services.Length];
            for (int i = 0; i < services.Length; i++)
            {
                result[i] = new ServiceController(services[i].ServiceName, services[i].MachineName);
            }
            return result;
        }

        /// <summary>
        /// The program file of the service, read from its registry entry without quotes and
        /// arguments; empty when the entry has none.
        /// </summary>
        public string ImagePath
        {
            get
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + ServiceName))
                {
                    string path = key == null ? null : key.GetValue("ImagePath") as string;
                    if (string.IsNullOrEmpty(path))
                        return string.Empty;
                    path = Environment.ExpandEnvironmentVariables(path.Trim());
                    if (path.StartsWith("\""))
                        return path.Substring(1, path.IndexOf('"', 1) - 1);
                    int exe = path.IndexOf(".exe", StringComparison.OrdinalIgnoreCase);
                    return exe < 0 ? path : path.Substring(0, exe + 4);
                }
            }
        }
    }
}
