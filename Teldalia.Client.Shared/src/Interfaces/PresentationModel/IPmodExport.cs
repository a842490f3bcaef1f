/*
 * Declares the presentation model for exporting recorded video and audio to a file. LoadData takes
 * camera and audio devices, a time span and a data type. ExportMovie returns a bool and
 * StopExportMovie ends the export. Progress and completion are reported through the status and
 * finish events.
 */
using System;
using System.Collections.Generic;

using DevExpress.XtraGrid;

using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Client.Shared.Export;
using Teldalia.Common;
using Teldalia.Client.Shared.HelperClass.Entities;
using static Teldalia.Client.Shared.Export.AVI.Avi;

namespace Teldalia.Client.Shared.Interfaces.PresentationModel
{    
    public interface IPmodExport
    {
        DateTime ExportStartTime { get; }
        DateTime ExportEndTime { get; }
        DateTime ExportRunningTime { get; }
        Device SourceAudio { get; }
        Device SourceCamera { get; }

        bool IsRunningExport { get; }
        bool CanExport { get; }        
        ExportSetting ExportSetting { get; }
        /// <summary>
        /// Write-only: there is no getter, so the AVI compression options cannot be read back
        /// through this interface.
        /// </summary>
        AVICOMPRESSOPTIONS CompressOption { set; }
        string SaveFilePath { get; set; }
        List<GenericListItem> VideoCodecs { get; }

        bool ExportMovie();
        void StopExportMovie();
        void LoadData(Device cameraDevice, Device audioDevice, DateTime startTime, DateTime endTime, ExportDataType dataType);        
        ExportSetting RefreshExportSettings();

        event ExportFinishEventHandler ExportFinished;
        event ExportStatusEventHandler ExportStatusChanged;
    }
}
