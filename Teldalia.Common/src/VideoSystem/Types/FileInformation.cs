using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using Teldalia.Common.Generic;

namespace Teldalia.Common.VideoSystem.Types
{
	/// <summary>
	/// A class for a fileInformation.
	/// </summary>
	[Serializable]
	public class FileInformation
	{
		#region Declare Field

		private int deviceID;
		private string deviceName;
		private string directoryName;
		private string fileName;
		private string fileExtenstion;
		private long fileLength;
		private int channelNum;
		private DateTime creationFileTimeUtc;
		/// <summary>
		/// Download status, time zone and target path are never binary-serialized. After
		/// deserialization they hold default values, and targetFilePath is null instead of "".
		/// </summary>
		[NonSerialized]
		private FileDownloadStatus downloadStatus;
		[NonSerialized]
		private TimeZoneInfo timeZoneInfo;
		[NonSerialized]
		private string targetFilePath = "";

		#endregion

		#region Constructor

		/// <summary>
		/// A constructor for FileInformtion.
		/// </summary>
		public FileInformation()
		{
		}

		/// <summary>
		/// A constructor for FileInformation.
		/// </summary>
		/// <param name="id">ID.</param>
		public FileInformation(int id) : this(id, string.Empty, string.Empty, string.Empty, 0, DateTime.MinValue, 0)
		{
		}

		/// <summary>
		/// A constructor for FileInformation.
		/// </summary>
		/// <param name="id">ID.</param>
		/// <param name="fileInfo">FileInfo.</param>
		public FileInformation(int id, FileInfo fileInfo) : this(id, fileInfo.DirectoryName, Path.GetFileName(fileInfo.Name), fileInfo.Extension, fileInfo.Length, fileInfo.CreationTimeUtc, 0)
		{
		}

		/// <summary>
		/// A constructor for FileInformation.
		/// </summary>
		/// <param name="id">ID.</param>
		/// <param name="fullPath">FullPath.</param>
		public FileInformation(int id, string fullPath) : this(id, Path.GetDirectoryName(fullPath), Path.GetFileNameWithoutExtension(fullPath), Path.GetExtension(fullPath), 0, DateTime.MinValue, 0)
		{
		}

		public FileInformation(int id, string fullPath, int channelnum) : this(id, Path.GetDirectoryName(fullPath), Path.GetFileNameWithoutExtension(fullPath), Path.GetExtension(fullPath), 0, DateTime.MinValue, channelnum)
		{
		}

		/// <summary>
		/// A constructor for FileInformation.
		/// </summary>
		/// <param name="id">ID.</param>
		/// <param name="dirName">DiretoryName.</param>
		/// <param name="file">FileName.</param>
		/// <param name="extension">FileExtenstion.</param>
		/// <param name="length">FileLength.</param>
		/// <param name="creationTimeUtc">CreationFileTimeUtc.</param>
		public FileInformation(int id, string dirName, string file, string extension, long length, DateTime creationTimeUtc, int channelnum) : this()
		{
			this.deviceID = id;
			this.directoryName = dirName;
			this.fileName = file;
			this.fileExtenstion = extension;
			this.fileLength = length;
			this.creationFileTimeUtc = creationTimeUtc;
			this.channelNum = channelnum;
		}

		#endregion

		#region Public Property

		/// <summary>
		/// Gets or sets the device id.
		/// </summary>
		public int DeviceID
		{
			get
			{
				return this.deviceID;
			}
			set
			{
				this.deviceID = value;
			}
		}

		/// <summary>
		/// Gets or sets the device name.
		/// </summary>
		public string DeviceName
		{
			get
			{
				return this.deviceName;
			}
			set
			{
				this.deviceName = value;
			}
		}

		/// <summary>
		/// Gets or sets the directory name.
		/// </summary>
		public string DirectoryName
		{
			get
			{
				return this.directoryName;
			}
			set
			{
				this.directoryName = value;
			}
		}

		/// <summary>
		/// Gets or sets the file extension.
		/// </summary>
		public string FileExtension
		{
			get
			{
				return this.fileExtenstion;
			}
			set
			{
				this.fileExtenstion = value;
			}
		}

		/// <summary>
		/// Gets or sets the file length.
		/// </summary>
		public long FileLength
		{
			get
			{
				return this.fileLength;
			}
			set
			{
				this.fileLength = value;
			}
		}

		/// <summary>
		/// Gets or sets the file name.
		/// </summary>
		public string FileName
		{
			get
			{
				return this.fileName;
			}
			set
			{
				this.fileName = value;
			}
		}

		/// <summary>
		/// Gets the file name with extension.
		/// </summary>
		public string FileNameWithExtension
		{
			get
			{
				// The extension is appended only when the name does not already end with it.
				// "a.avi" with ".avi" stays "a.avi", while "a" with ".avi" becomes "a.avi".
				if((Path.GetExtension(fileName) != fileExtenstion))
				{
					return this.fileName + this.fileExtenstion;
				}
				else
				{
					return this.fileName;
				}
			}
		}

		/// <summary>
		/// Gets or sets the created file time.
		/// </summary>
		public DateTime CreationFileTimeUtc
		{
			get
			{
				return this.creationFileTimeUtc;
			}
			set
			{
				this.creationFileTimeUtc = value;
			}
		}

		/// <summary>
		/// Gets or sets the channel num.
		/// </summary>
		public int ChannelNum
		{
			get
			{
				return this.channelNum;
			}
			set
			{
				this.channelNum = value;
			}		
		}
		/// <summary>
		/// Gets or sets the download result.
		/// </summary>
		public FileDownloadStatus DownloadStatus
		{
			get
			{
				return this.downloadStatus;
			}
			set
			{
				this.downloadStatus = value;
			}
		}

		/// <summary>
		/// Gets or sets the target file path.
		/// </summary>
		public string TargetFilePath
		{
			get
			{
				return this.targetFilePath;
			}
			set
			{
				this.targetFilePath = value;
			}
		}

		/// <summary>
		/// Gets the full path.
		/// </summary>
		public string FullPath
		{
			get
			{
				// Uses the same rule as FileNameWithExtension, so the path never gets the
				// extension twice.
				if(Path.GetExtension(fileName) == fileExtenstion)
				{
				return Path.Combine(this.directoryName, this.fileName);
				}
				else
				{
					return Path.Combine(this.directoryName, this.fileName + this.fileExtenstion);
				}
			}
		}

		/// <summary>
		/// Gets or sets the time zone.
		/// </summary>
		[XmlIgnore()]
		public TimeZoneInfo TimeZone
		{
			get
			{
				return this.timeZoneInfo;
			}
			set
			{
				this.timeZoneInfo = value;
			}
		}


		#endregion

		#region Public Method

		/// <summary>
		/// Gets the save directory.
		/// </summary>
		/// <param name="beforePath">The before path.</param>
		/// <param name="deviceName">Name of the device.</param>
		/// <param name="timeZone">The time zone.</param>
		/// <returns></returns>
		public string GetSaveDirectory(string beforePath, string deviceName, TimeZoneInfo timeZone)
		{
			// A null time zone falls back to the local zone, so the folder date and hour depend on
			// the machine running this code.
			if(timeZone == null)
			{
				timeZone = TimeZoneInfo.Local;
			}

			// The creation time must be UTC. The default DateTime.MinValue gives the folder for
			// that date converted into the zone.
			DateTime testDate = TimeZoneInfo.ConvertTimeFromUtc(this.creationFileTimeUtc, timeZone);
			// The layout is base\yyyyMMdd\HH. For device 12 named "Cam 1", at 09:xx local time on
			// 2020-01-02, the result is "00000012-<normalized name>\20200102\09".
			string path = string.Format(@"{0}\{1}\{2}",
				this.GetBaseDirectoryName(deviceName),
				testDate.ToString("yyyyMMdd"), 
				testDate.ToString("HH")); // YYYYMMDD/HH/FileName
			if(string.IsNullOrEmpty(beforePath))
			{
				return path;
			}
			else
			{
				return Path.Combine(beforePath, path);
			}

		}

		/// <summary>
		/// Gets the base directory name.
		/// </summary>
		/// <returns></returns>
		public string GetBaseDirectoryName()
		{
			return this.GetBaseDirectoryName(this.deviceName);
		}

		/// <summary>
		/// Gets the base directory name.
		/// </summary>
		/// <param name="deviceName">Name of the device.</param>
		/// <returns></returns>
		public string GetBaseDirectoryName(string deviceName)
		{
			// The device id is zero-padded to 8 digits, so id 12 becomes "00000012". The name is
			// normalized with '-' as the replacement character.
			return string.Format("{0:D8}-{1}", this.deviceID, Utilities.NormallizeFilenameFromString(deviceName, '-'));
		}

		/// <summary>
		/// Gets the save full path.
		/// </summary>
		/// <param name="beforePath">The before path.</param>
		/// <param name="deviceName">Name of the device.</param>
		/// <param name="timeZone">The time zone.</param>
		/// <returns></returns>
		public string GetSaveFullPath(string beforePath, string deviceName, TimeZoneInfo timeZone)
		{

			return Path.Combine(this.GetSaveDirectory(beforePath, deviceName, timeZone), this.FileNameWithExtension);
		}

		public string GetTempFullPath()
		{
			// Temp copies of files with the same name and extension share one path and overwrite
			// each other, whatever their device.
			return Path.Combine(Path.GetTempPath(), this.FileNameWithExtension);
		}
		#endregion

	}

	/// <summary>
	/// A class for a recordFileInformation.
	/// </summary>
	[Serializable]
	public class RecordFileInformations
	{

		#region Declare Field

		private int serverID;
		private List<FileInformation> fileInformations;

		#endregion

		#region Constructor

		/// <summary>
		/// A constructor for RecordFileInformation.
		/// </summary>
		public RecordFileInformations()
		{
		}

		/// <summary>
		/// A constructor for RecordFileInformation.
		/// </summary>
		/// <param name="id">ServerID.</param>
		public RecordFileInformations(int id) : this(id, null)
		{
		}

		/// <summary>
		/// A constructor for RecordFileInformation.
		/// </summary>
		/// <param name="id">ServerID.</param>
		/// <param name="informations">FileInformations.</param>
		public RecordFileInformations(int id, List<FileInformation> informations) : this()
		{
			this.serverID = id;
			this.fileInformations = informations;
		}
        #endregion

		#region Public Property

		/// <summary>
		/// Gets or sets the server id.
		/// </summary>
		public int ServerID
		{
			get
			{
				return this.serverID;
			}
			set
			{
				this.serverID = value;
			}
		}

		/// <summary>
		/// Gets or sets the list of file information.
		/// </summary>
		public List<FileInformation> FileInformations
		{
			get
			{
				return this.fileInformations;
			}
			set
			{
				this.fileInformations = value;
			}
		}

		#endregion


	}


}
