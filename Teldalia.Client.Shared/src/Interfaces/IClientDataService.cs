/*
 * Declares the client data contract: it extends IDataService with entity lists looked up by Type,
 * user and system settings, tile and PTZ key map settings, tree views by view type, and
 * invalidation, upload and download of shared and saved files, with three Initialize overloads and
 * a data-loaded flag for setup.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.Shared.KeyMaps;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using System.ComponentModel;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface IClientDataService : IDataService
    {
        ISortedBindingList GetEntityListByType(Type entityType);
        UserSettingsManager UserSettings { get; }
        SystemSettingsManager SystemSettings { get; }
        TileKeyMapSetting TileKeyMapSetting { get; }
        PTZKeyMapSetting PTZKeyMapSetting { get; }
        bool IsDataLoaded { get; }
        /// <summary>
        /// Exposed even though this interface already derives from IDataService, so callers can
        /// reach a data service object through this property as well as through the interface
        /// itself.
        /// </summary>
        IDataService DataService { get; }

        void Initialize(ClientApplicationType appType);
        void Initialize();
        void Initialize(Type userSettingsType);

        List<ITeldaliaTreeNode> GetView(TeldaliaViewType type);

        #region SharedFile
        void InvalidateSharedFile(SharedFile sharedFile);


        BackgroundWorker UploadSharedFileAsync(SharedFile sharedFile);
        /// <summary>
        /// Overload that attaches progress and completion handlers; both upload forms return the
        /// BackgroundWorker, while the async download returns void.
        /// </summary>
        BackgroundWorker UploadSharedFileAsync(SharedFile sharedFile, ProgressChangedEventHandler progressDelegate, RunWorkerCompletedEventHandler completedDelegate);
        void DownloadSharedFile(SharedFile sharedFile);
        void DownloadSharedFileAsync(SharedFile sharedFile);
        #endregion

        #region SavedFile
        void InvalidateSavedFile(SavedFile savedFile);


        BackgroundWorker UploadSavedFileAsync(SavedFile savedFile);
        BackgroundWorker UploadSavedFileAsync(SavedFile savedFile, ProgressChangedEventHandler progressDelegate, RunWorkerCompletedEventHandler completedDelegate);
        void DownloadSavedFile(SavedFile savedFile);
        void DownloadSavedFileAsync(SavedFile savedFile);
        #endregion


        /// <summary>
        /// T must derive from TeldaliaBase.
        /// </summary>
        bool LoadEntityList<T>() where T : TeldaliaBase;
    }
}
