using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Teldalia.Common.Generic;

namespace Teldalia.Client.BackupViewer
{
    /// <summary>
    /// The Backup Viewer's start: BackupViewer.exe /F file opens the backup file in its main
    /// context, which runs until the main form closes.
    /// </summary>
    public class MainApp
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            LogWriter.AppName = "BackupViewer";

            MainContext mainContext = new MainContext(new MainApp());
            if (mainContext.StartApplication(new List<string>(args)))
                Application.Run(mainContext);
        }
    }
}
