using System;

using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.StorageInformations;

using System.Drawing;

namespace Teldalia.Servers.StorageServer.Interfaces
{
    /// <summary>
    /// Callback for the enumeration methods; its bool result is returned to the enumerator for each
    /// entity.
    /// </summary>
    public delegate bool EnumEntityHandler(EntityType entityType, TeldaliaBase sourceDevice);

    /// <summary>
    /// Values are numbered explicitly, so new kinds must take unused numbers rather than shift the
    /// existing ones.
    /// </summary>
    public enum ServerDataKind
    {
        Server = 0,
        StorageServer = 1,
        RecordingStorage = 2,
        RecordingSpace = 3,
        NetworkDevice = 4,
        Camera = 5,
        Audio = 6,
        Sensor = 7,
        Relay = 8,
        Speaker = 9,
        VideoAnalysisSetting = 10
    }
    public delegate void StorageServerDataChangeHandler(TypeOfDataChange typeOfChange, TeldaliaBase oldData, TeldaliaBase newData);

    /// <summary>
    /// Configuration data held in memory for this server, with device classification, a file-backed
    /// copy and preview images.
    /// </summary>
    public interface ISSDataStore : IDataService
    {
        /// <summary>
        /// Settable, so the identity this store treats as local can change after construction.
        /// </summary>
        int ThisServerID
        {
            get;
            set;
        }
        SystemSettingsManager SystemSettings
        {
            get;
        }
        bool IsAutoRestartTour
        {
            get;
        }
        int AutoRestartTourTime
        {
            get;
        }
        DateTime ServerStartedTime
        {
            get; set;
        }

        /// <summary>
        /// Motion detection scheduling is tracked per device identifier.
        /// </summary>
        bool IsMotionDetectSchedule(int deviceID);
        void SetMotionDetectSchedule(int deviceID, bool enableMotionDetect);

        /// <summary>
        /// The cache calls return bool so callers can see whether the update or delete took effect.
        /// </summary>
        bool UpdateCache(TeldaliaBase entity);
        bool DeleteCache(EntityType entityType, int ID);
        bool IsEntityExsitsInCache(EntityType entityType, int ID);
        bool IsEntityExsitsInCache(TeldaliaBase entity);


        TeldaliaBase FindEntityFromCache(EntityType entityType, int ID);
        /// <summary>
        /// Compares field values, not references, against the cached entity with the same identity.
        /// </summary>
        bool AreFieldEqualWithCachedEntity(TeldaliaBase entityToCompare);
        void EnumCachedEntity(EntityType entityType, EnumEntityHandler enumHandler);

        /// <summary>
        /// Source devices and child devices are kept in separate sets with parallel add, delete,
        /// find and enumerate calls.
        /// </summary>
        bool IsSourceDevice(int sourceID);
        bool AddSourceDevice(Device sourceDevice);
        bool DeleteSourceDevice(int sourceID);
        Device FindSourceDevice(int deviceID);
        void EnumSourceDevice(EnumEntityHandler enumHandler);

        void EnumChildDevice(EnumEntityHandler enumHandler);
        bool IsChildDevice(int deviceID);
        bool AddChildDevice(Device childDevice);
        bool DeleteChildDevice(int deviceID);
        Device FindChildDevice(int deviceID);

        bool IsCameraDevice(int deviceID);
        bool IsAudioDevice(int deviceID);
        bool IsSensorDevice(int deviceID);
        bool IsRelayDevice(int deviceID);
        bool IsSpeakerDevice(int deviceID);

        /// <summary>
        /// Finds the gateway server among the cached data.
        /// </summary>
        Server FindGatewayBRANELOR();
        
        Server GetCurrentServer();
        Teldalia.Common.Entities.StorageServer GetCurrentStorageServer();

        /// <summary>
        /// Active, standby and local are separate tests on one device, not a single state.
        /// </summary>
        bool IsActiveDevice(Device device);
        bool IsStandByDevice(Device device);
        bool IsLocalDevice(Device device);

        bool IsLocalServer(int ServerID);
        bool IsLocalStorageServer(int StorageServerID);

        /// <summary>
        /// LoadAllData, SaveToFileCache and LoadFromFileCache give two ways to fill the store: a
        /// full load or the saved file copy.
        /// </summary>
        bool LoadAllData();
        void SaveToFileCache();
        bool LoadFromFileCache();

        bool IsDataLoaded();
        bool IsDataSaveToCache
        {
            get; set;
        }

        /// <summary>
        /// Raising these methods fires the matching events below, so subsystems can subscribe
        /// instead of being called directly.
        /// </summary>
        void OnServerDataChanged(TypeOfDataChange typeOfChange, TeldaliaBase oldData, TeldaliaBase newData);
        void OnServerDataChanging(TypeOfDataChange typeOfChange, TeldaliaBase oldData, TeldaliaBase newData);
        
        event StorageServerDataChangeHandler ServerDataChanged;
        event StorageServerDataChangeHandler ServerDataChanging;

        void UpdateCustomField(TeldaliaBase entity);
        void UpdateCustomField(ISortedBindingList entities);

        // Preview Image, Custom Field.
        bool ExistPreviewImage(int deviceID);
        Bitmap GetPreviewImage(int deviceID);
        SSTypes.PreviewData GetPreviewData(int deviceID);
        /// <summary>
        /// The image is stored together with the size it should be shown at.
        /// </summary>
        void UpdatePreviewImage(int deviceID, Bitmap bitmap, Size previewImageSize);
        /// <summary>
        /// True when the stored preview is older than the given threshold, so repeated requests do
        /// not refresh it every time.
        /// </summary>
        bool NeedUpdatePreviewImage(int deviceID, TimeSpan refreshPreviewThreshold);
        
        void RemovePreviewImage(int deviceID);
        void RemoveAllPreviewImages();
        
        // Shared File
        void InvalidateSharedFile(SharedFile sharedFile);
        void LoadSharedFiles();
        void RemoveUnusedSharedFiles();
    }

}
