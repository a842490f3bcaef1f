/*
 * Acts as the backup viewer's top-level presentation model over the main context, which also
 * serves as the source of command-line parameters. Construction builds the device list from the
 * channel map and opens the data file as a read-only archived file system in the local file
 * service. Dispose removes that storage and closes the file system. RunCheckVerifyData checks the
 * backup file's data items on a background thread and reports the outcome through the VerifyData
 * event.
 */
using System;
using System.IO;

using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.UnmanagedLibraries;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.BackupViewer.Interface;

namespace Teldalia.Client.BackupViewer.PresentationModel
{
    public class VerifyDataEventArgs : EventArgs
    {
        public Boolean IsVerifyData { get; set; }

        public VerifyDataEventArgs(Boolean isVerifyData)
        {
            IsVerifyData = isVerifyData;
        }
    }

    public delegate void VerifyDataEventHandler(object sender, VerifyDataEventArgs e);

    /// <summary>
    /// Passes null for the command model and parameters to the base, so inherited members that read
    /// those, such as CmdParam and HasPassword, see null or empty values; the parameter properties
    /// declared here read the context directly.
    /// </summary>
    public class PmodBackupViewer : PmodBase, IPModBackupViewer, IPmodBase, IDisposable
	{
		IMainContext mainContext;

        public event VerifyDataEventHandler VerifyData;
        /// <summary>
        /// Called from the thread started by RunCheckVerifyData, so handlers that touch controls
        /// must marshal to the UI thread.
        /// </summary>
        protected void OnVerifyData(Boolean isVerifyData)
        {
            if (VerifyData != null)
                VerifyData(this, new VerifyDataEventArgs(isVerifyData));
        }
		
		#region IDisposable 멤버

		public PmodBackupViewer(IMainContext _mainContext) : base(_mainContext, null, null)
		{
			mainContext = _mainContext;
			Initialize();
		}

        /// <summary>
        /// 무결성 점검 로직
        /// </summary>
        private void ExecuteVerifyCheck()
        {
            try
            {
            // A missing file raises no event, and neither does an exception, which is only logged.
            if (System.IO.File.Exists(MainContext.DataFilePath))
            {
                using (FileStream fs = System.IO.File.Open(MainContext.DataFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // Stops at the first item that fails and reports false; if all pass, including
                    // when DataCount is zero, it reports true. Example: with 3 items where item 1
                    // fails, item 2 is never read.
                    for (int i = 0; i < MainContext.ExeBackupFileMap.DataCount; i++)
                    {
                        ExeBackupFileMap.DataItem dataItem = MainContext.ExeBackupFileMap.GetDataItem(i);
                        if (!MainContext.ExeBackupFileMap.VerifyData(fs, dataItem) )
                        {
                            OnVerifyData(false);
                            return;
                        }
                    }
                    OnVerifyData(true);
                }
            }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

		private SortedBindingList<Device> CreateDevice(ChannelMapTable channelMapTable)
		{
			// Tests the property rather than the parameter; Initialize passes that same property,
			// so a missing channel map yields a null device list.
			if (ChannelMapTable == null)
				return null;

			SortedBindingList<Device> devices = new SortedBindingList<Device>();

			DeviceModel deviceModel = new DeviceModel(1, 1, 1, "Generic Camera");
			
			Common.Data.IDCounter idCounter = new Common.Data.IDCounter(0);
			Device dev;
			Camera cam;
            NetworkDeviceModel netDev = new NetworkDeviceModel();
            netDev.NetworkDeviceModelID = 0;
            netDev.DeviceModelID = deviceModel.ID;

			// Each channel item becomes one device, keyed by its Channel value and sharing the one
			// generic model, with exactly one camera; a map of 3 channels gives 3 devices and 3
			// cameras whose IDs come from the counter.
			foreach (ChannelItem item in channelMapTable.ChannelItems)
			{
				dev = new Device()
				{
					DeviceID = item.Channel,
					DeviceModel = deviceModel,
					DeviceModelID = deviceModel.ID,
					DeviceName = item.Name
				};
				
				cam = new Common.Entities.Camera()
				{
					CameraID = idCounter.GetNewID(),
					DeviceID = dev.ID,
					Device = dev
				};

				dev.Cameras.Add(cam);
				devices.Add(dev);
			}

			return devices;
		}

		private void Initialize()
		{
			try
			{

				// Stored through the base into MainContext.TargetDevices; if MainContext is null
				// the setter throws and the exception is only logged.
				TargetDevices = CreateDevice(ChannelMapTable);

				
				if (VideoManager != null)
				{
					VideoManager.LocalFileService.teldaliaCore = Common.VideoSystem.Services.VideoAdapterCOM.Instance;
					VideoManager.LocalFileService.DefaultLifeTime = 0;
					VideoManager.LocalFileService.StartService();

					// The file system is opened first, then the data file is added as storage from
					// DataStartPosition, and only then is it loaded.
					VideoManager.LocalFileService.OpenFileSystem(MainContext.FileSystemID, Common.VideoSystem.Types.BasicTypes.FileSystemOpenMode.ReadOnly, Common.VideoSystem.Types.BasicTypes.FileSystemFormat.ArchivedFile);
					VideoManager.LocalFileService.AddStorage(MainContext.FileSystemID, MainContext.StorageServerID, MainContext.DataFilePath, MainContext.DataStartPosition);
					VideoManager.LocalFileService.LoadFileSystem(MainContext.FileSystemID);
				}
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry(ex);
			}
		}

		private void UnInitialize()
		{
			if (VideoManager != null)
			{
				try
				{
					if (VideoManager.LocalFileService != null)
					{
						// Removes the storage before closing the file system, the reverse of the
						// setup in Initialize.
						VideoManager.LocalFileService.DeleteStorage(MainContext.FileSystemID, MainContext.StorageServerID);
						VideoManager.LocalFileService.CloseFileSystem(MainContext.FileSystemID);
					}
				}
				catch (Exception ex)
				{
					LogWriter.WriteLogEntry(ex);
				}
			}
		}

		public void Dispose()
		{
			UnInitialize();
		}

		#endregion

		public VideoManager VideoManager
		{
			get { return mainContext != null ? mainContext.VideoManager as VideoManager : null; }
		}

		public IMCSConnecter Connection
		{
			get { return mainContext != null ? mainContext as IMCSConnecter : null; }
		}

		/// <summary>
		/// Unlike the base versions, these cast the context with no null check, so a null or
		/// non-ICmdParam context throws.
		/// </summary>
		public string Password { get { return ((ICmdParam)mainContext).Password; } }
		public string DataFilePath { get { return ((ICmdParam)mainContext).DataFilePath; } }
		public int DataStartPosition { get { return ((ICmdParam)mainContext).DataStartPosition; } }
		public ChannelMapTable ChannelMapTable { get { return ((ICmdParam)mainContext).ChannelMapTable; } }
		public LocalDataStore DataStore { get { return mainContext != null ? mainContext.Data as LocalDataStore : null; } }

        public void RunCheckVerifyData()
        {
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(ExecuteVerifyCheck));
            t.IsBackground = true;
            t.Start();
        }
    }
}
