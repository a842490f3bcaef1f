/*
 * Collects the local computer's drives of the requested types into a list of StorageVolume
 * records, and writes that list to XML and reads it back. Each record holds the drive's size,
 * format, label and shell display name, and whether the drive holds the Windows folder.
 * BuildLocalStorages appends to the shared list without clearing it, so a fresh scan needs
 * ClearStorages first. Both deserialize methods build a temporary instance and pass it to
 * CopyFrom, which clears this list and deep-copies every volume into it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Teldalia.Common.Generic;

namespace Teldalia.Common.VideoSystem.Types
{


	/// <summary>
	/// Класс содержит информацию о локальных файловых хранилищах компьютера
	/// </summary>
	[Serializable]
	public class StorageInformations
	{
		public List<StorageVolume> StorageVolumes
		{
			get
			{
				return storageVolumes;
			}
			set
			{
				storageVolumes = value;
			}
		}
		[XmlArray]
		private List<StorageVolume> storageVolumes = new List<StorageVolume>();



		#region Инициализация и деинициализация

		public StorageInformations()
		{
		}

		~StorageInformations()
		{
		}

		#endregion


		#region Методы

		public void ClearStorages()
		{
			StorageVolumes.Clear();
		}


		/// <summary>
		/// Конфигурирует хранилище для работы с локальным компьютером
		/// </summary>
		public void BuildLocalStorages(params DriveType[] driveTypes)
		{
			DriveInfo[] driveInfos = DriveInfo.GetDrives();

			// Sets Length to 256 so the native call has a filled buffer of that size to write the
			// Windows folder path into.
			StringBuilder windowsDir = new StringBuilder(256);
			windowsDir.Length = 256;
			API.SHGetFolderPath(IntPtr.Zero, API.CSIDL.WINDOWS, IntPtr.Zero, API.SHGFP.TYPE_CURRENT, windowsDir);
			// Built from the Windows folder path so that its root directory name can be compared
			// with each volume's Name below.
			DriveInfo systemDrive = new DriveInfo(windowsDir.ToString());


			foreach (DriveInfo driveInfo in driveInfos)
			{
				//Проверка типов дисковых накопителей
				if (driveInfo.Name.StartsWith("A:") || driveInfo.Name.StartsWith("B:"))
				{
					continue;
				}


				bool appendFlag = false;

				// Keeps a drive only if its type matches one of the requested types, so an empty
				// driveTypes array adds nothing.
				foreach (DriveType driveType in driveTypes)
				{
					if (driveType == driveInfo.DriveType)
					{
						appendFlag = true;
						break;
					}
				}

				if (appendFlag)
				{
					StorageVolume storageVolume = new StorageVolume();
					// If one drive fails to load, the exception is logged, that drive is left out,
					// and the loop goes on with the next drive.
					try
					{
						storageVolume.LoadFromDriveInfo(driveInfo);
						// Both names are root strings, for example "C:\" and "C:\", so only the
						// drive holding the Windows folder is marked.
						storageVolume.IsSystemDrive = systemDrive.RootDirectory.Name == storageVolume.Name;
						StorageVolumes.Add(storageVolume);

					}
					catch (System.Exception exc)
					{
                        LogWriter.WriteLogEntry(exc);
					}
				}
			}
		}

		public void Serialize(Stream stream)
		{
			XmlUtilites.SerializeToStream(stream, this);
		}

		public void Deserialize(Stream stream)
		{
			StorageInformations storageInformations = (StorageInformations)XmlUtilites.DeserializeFromStream(stream, this.GetType());

			CopyFrom(storageInformations);
		}

		public string SerializeToText()
		{
			return XmlUtilites.SerializeToString(this);
		}

		public void DeserializeFromText(string xmlStorageInformation)
		{
			StorageInformations storageInformations = (StorageInformations)XmlUtilites.DeserializeFromString(xmlStorageInformation, this.GetType());

			CopyFrom(storageInformations);
		}

		public void CopyFrom(StorageInformations storageInformations)
		{
			// Clears first so the result equals the source list rather than being appended to the
			// current one.
			ClearStorages();

			foreach (StorageVolume storageVolume in storageInformations.StorageVolumes)
			{
				StorageVolume smallStorageVolume = new StorageVolume();
				smallStorageVolume.CopyFrom(storageVolume);
				StorageVolumes.Add(smallStorageVolume);
			}
		}


		#endregion




		/// <summary>
		/// Recording totals for a root path; nothing here fills them, and CopyFrom only copies
		/// them.
		/// </summary>
		public class Storage
		{
			[XmlAttribute]
			public string RootPath;

			[XmlAttribute]
			public long TotalRecordedSize;

			[XmlAttribute]
			public long TotalRecordedFileCount;

		}



        public class StorageVolume
        {
            [DllImport("kernel32", EntryPoint = "GetWindowsDirectoryA")]
            public static extern int GetWindowsDirectory(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

            [XmlAttribute]
            public long AvailableFreeSpace;

            [XmlAttribute]
            public string DriveFormat;

            [XmlAttribute]
            public DriveType DriveType;

            [XmlAttribute]
            public string Name;

            [XmlAttribute]
            public long TotalFreeSpace;

            [XmlAttribute]
            public long TotalSize;

            [XmlAttribute]
            public string VolumeLabel;

            [XmlAttribute]
            public string DisplayName;

            [XmlAttribute]
            public bool IsSystemDrive;

            [XmlAttribute]
            public UInt32 OSErrorCode;

			public Storage Storage = new Storage();



			public void LoadFromDriveInfo(DriveInfo driveInfo)
			{
				// Reading the sizes, label or format of a drive that is not ready (such as an
				// empty removable drive) throws, so zeros, an empty label and "RAW" are stored
				// instead.
				if (driveInfo.IsReady)
				{
					AvailableFreeSpace = driveInfo.AvailableFreeSpace;
					TotalFreeSpace = driveInfo.TotalFreeSpace;
					TotalSize = driveInfo.TotalSize;
					VolumeLabel = driveInfo.VolumeLabel;
					DriveFormat = driveInfo.DriveFormat;
				}
				else
				{
					AvailableFreeSpace = 0;
					TotalFreeSpace = 0;
					TotalSize = 0;
					VolumeLabel = "";
					DriveFormat = "RAW";
				}

				DriveType = driveInfo.DriveType;
				Name = driveInfo.Name;

				Microsoft.API.SHFILEINFO sHFILEINFO = new Microsoft.API.SHFILEINFO();
				// The name is copied into unmanaged memory because SHGetFileInfo is given a
				// pointer; the finally block frees it even if the call throws.
				IntPtr ptrName = Marshal.StringToHGlobalAuto(Name);
				try
				{
                    API.SHGetFileInfo(ptrName, 0, ref sHFILEINFO, Marshal.SizeOf(sHFILEINFO), Microsoft.API.SHGetFileInfoFlags.DisplayName);
					DisplayName = sHFILEINFO.szDisplayName;

				}
				finally
				{
					Marshal.FreeHGlobal(ptrName);
				}
			}


			/// <summary>
			/// Copies values into this volume's own Storage object instead of sharing the source's
			/// reference, so later edits to either copy do not affect the other.
			/// </summary>
			public void CopyFrom(StorageVolume storageVolume)
			{
				AvailableFreeSpace = storageVolume.AvailableFreeSpace;
				DriveFormat = storageVolume.DriveFormat;
				DriveType = storageVolume.DriveType;
				Name = storageVolume.Name;
				TotalFreeSpace = storageVolume.TotalFreeSpace;
				TotalSize = storageVolume.TotalSize;
				VolumeLabel = storageVolume.VolumeLabel;
				DisplayName = storageVolume.DisplayName;

				IsSystemDrive = storageVolume.IsSystemDrive;
				OSErrorCode = storageVolume.OSErrorCode;

				Storage.RootPath = storageVolume.Storage.RootPath;
				Storage.TotalRecordedFileCount = storageVolume.Storage.TotalRecordedFileCount;
				Storage.TotalRecordedSize = storageVolume.Storage.TotalRecordedSize;
			}
		}
	}
}
