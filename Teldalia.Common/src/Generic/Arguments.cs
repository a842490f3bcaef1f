using System;
using System.Collections.Generic;

namespace Teldalia.Common.Generic
{
    /// <summary>
    /// Command-line parameters of the form /name, /name=value or /name:value (also with '-'),
    /// looked up by name without regard to case. Text that is no parameter is ignored.
    /// </summary>
    public class Arguments
    {
        private Dictionary<string, List<string>> parameters = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        public Arguments(IEnumerable<string> args)
        {
            foreach (string arg in args)
            {
                if (arg.Length < 2 || (arg[0] != '/' && arg[0] != '-'))
                    continue;
                int sep = arg.IndexOfAny(new char[] { '=', ':' }, 1);
                string name = sep < 0 ? arg.Substring(1) : arg.Substring(1, sep - 1);
                string value = sep < 0 ? string.Empty : arg.Substring(sep + 1);
                if (!parameters.ContainsKey(name))
                    parameters[name] = new List<string>();
                parameters[name].Add(value);
            }
        }

        /// <summary>
        /// Splits a command line into its arguments, keeping quoted text together.
        /// </summary>
        public static string[] SplitCommandLine(string commandLine)
        {
            return Utilities.SplitCommandLineArgument(commandLine);
        }

        public bool Exists(string name)
        {
            return parameters.ContainsKey(name);
        }

        /// <summary>
        /// The value of the parameter (the last one when given more than once); null when absent.
        /// </summary>
        public string Single(string name)
        {
            List<string> values;
            return parameters.TryGetValue(name, out values) ? values[values.Count - 1] : null;
        }

        /// <summary>
        /// True when the parameter is given without a value or with true, yes or 1.
        /// </summary>
        public bool IsTrue(string name)
        {
            string value = Single(name);
            if (value == null)
                return false;
            value = value.Trim();
            return value.Length == 0 || value.Equals("true", StringComparison.OrdinalIgnoreCase)
                || value.Equals("yes", StringComparison.OrdinalIgnoreCase) || value == "1";
        }
    }
}
