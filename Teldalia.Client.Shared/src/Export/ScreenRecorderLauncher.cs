using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// Keeps the screen recorder's options in a file beside the clients' user data and starts the
    /// screen recording program (GlobalProperties.ScreenRecorderPath), which records with them.
    /// </summary>
    public static class ScreenRecorderLauncher
    {
        private static string OptionFilePath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "Teldalia", "ScreenRecorderOption.xml");
            }
        }

        /// <summary>
        /// The saved options, or the defaults when none were saved.
        /// </summary>
        public static ScreenRecorderOption LoadOption()
        {
            if (File.Exists(OptionFilePath))
            {
                using (FileStream stream = File.OpenRead(OptionFilePath))
                    return (ScreenRecorderOption)new XmlSerializer(typeof(ScreenRecorderOption)).Deserialize(stream);
            }
            return new ScreenRecorderOption();
        }

        public static void SaveOption(ScreenRecorderOption option)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(OptionFilePath));
            using (FileStream stream = File.Create(OptionFilePath))
                new XmlSerializer(typeof(ScreenRecorderOption)).Serialize(stream, option);
        }

        public static void Start()
        {
            Process.Start(GlobalProperties.ScreenRecorderPath);
        }
    }
}
