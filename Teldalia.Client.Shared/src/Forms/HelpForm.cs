using System.Diagnostics;

namespace Teldalia.Client.Shared.Forms
{
    /// <summary>
    /// Opens a client's help file (GlobalProperties.GetHelpFilePath) in the viewer the system has
    /// for it; an empty path (no help file found) opens nothing.
    /// </summary>
    public static class HelpForm
    {
        public static void Show(string helpFilePath)
        {
            if (string.IsNullOrEmpty(helpFilePath))
                return;
            Process.Start(helpFilePath);
        }
    }
}
