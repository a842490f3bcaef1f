/*
 * Merges the live and search display and stream handler interfaces into one video manager. On top
 * of them it adds service lifetime and diagnostics. The StartVideoServices overloads take a
 * decoding thread count, a display flag and a main window handle in any combination,
 * StopVideoServices ends the services, and the Enable methods switch on logging.
 */
using System;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface IVideoManager : ILiveDisplayHandler, ILiveStreamHandler, ISearchDisplayHandler, ISearchStreamHandler, IStreamHandler, IDisplayHandler
    {
        void StartVideoServices(int multiDecodingThreadCount, bool withDisplay, IntPtr mainWindow);
        void StartVideoServices(int multiDecodingThreadCount, bool withDisplay);
        void StartVideoServices(int multiDecodingThreadCount, IntPtr mainWindow);
        void StartVideoServices(int multiDecodingThreadCount);

        void StartVideoServices(bool withDisplay);
        
        void StartVideoServices();

        void StopVideoServices();



        void ReadDSI(bool disableDPL);



        void EnableCoreMemoryMonitor(int monitorFreq, string logFilename);

        void EnableDebugLibrary(bool isEnable);

        void EnableCoreExceptionTracking(string logFilename);




        bool RefreshPreviewImages { get; set; }
    }
}
