using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.BackupViewer.Interface
{
    /// <summary>
    /// What the viewer's models and forms take from the main context: the local data, the opened
    /// backup file, its devices and the video manager that plays it.
    /// </summary>
    public interface IMainContext
    {
        IClientDataService Data { get; }
        string DataFilePath { get; }
        SortedBindingList<Device> TargetDevices { get; set; }
        IVideoManager VideoManager { get; }
    }
}
