/*
 * Holds a snapshot of one server: its name, system details, a list of component files and its
 * device counts, and converts it to XML text and back. The flat properties such as OSVersion read
 * and write members of the SystemInformation struct field, so they and SystemInfo always hold the
 * same values. SetDeviceCount fills the three counters from a data store for one storage server,
 * and SetDSIInfo appends file entries. SerializeXml produces the string, and GetServerInformation
 * rebuilds an instance from it, returning an empty instance when the input is empty or unreadable.
 */
using System;

using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;

namespace Teldalia.Common.Generic
{
	/// <summary>
	/// XmlSerializer writes the public read-write properties, so adding or renaming one changes
	/// both the XML produced and what GetServerInformation can read back.
	/// </summary>
	[Serializable]
	public class ServerLocalInformation
	{
		/// <summary>
		/// One entry per SetDSIInfo call; duplicates are not checked, and Created is kept as
		/// whatever text the caller passes.
		/// </summary>
		public struct DSIInfo
		{
			public string Name;
			public string Version;
			public Int64 FileSize;
			public string Created;
		}

		public struct SystemInformation
		{
			public string OSVersion;
			public int ProcessorCount;
			public string Processor;
			public string MachineName;
			public string MachineUserName;
			public string FrameworkVersion;
			public string CurrentDirectory;
			public long WorkingSet;
		}

		private string name;
		private string serverVision;

		/// <summary>
		/// Because this is a struct, the properties below must assign its members through this
		/// field; changing a copy taken from SystemInfo would leave this object unchanged.
		/// </summary>
		private SystemInformation systemInfo;

		private List<DSIInfo> dsiInformations;

		private int cameraTotalCount	= 0;
		private int videoServerTotalCount	= 0;

		private int deviceTotalCount = 0;
	
		public ServerLocalInformation() 
		{
			dsiInformations = new List<DSIInfo>();
			systemInfo		= new SystemInformation();
		}

		public SystemInformation SystemInfo 
		{
			get { return this.systemInfo; }
			set { this.systemInfo = value; }
		}

		public List<DSIInfo> DSIInformations
		{
			get { return this.dsiInformations; }
			set { this.dsiInformations = value; }
		}

		public string ServerName
		{
			get { return this.name; }
			set { this.name = value; }
		}

		public string ServerVision
		{
			get { return this.serverVision; }
			set { this.serverVision = value; }
		}

		public string OSVersion
		{
			get { return this.systemInfo.OSVersion; }
			set { this.systemInfo.OSVersion = value; }
		}

		public int ProcessorCount
		{
			get { return this.systemInfo.ProcessorCount; }
			set { this.systemInfo.ProcessorCount = value; }
		}

		public string Processor
		{
			get { return this.systemInfo.Processor; }
			set { this.systemInfo.Processor = value; }
		}

		public string MachineName
		{
			get { return this.systemInfo.MachineName; }
			set { this.systemInfo.MachineName = value; }
		}

		public string MachineUserName
		{
			get { return this.systemInfo.MachineUserName; }
			set { this.systemInfo.MachineUserName = value; }
		}

		public string FrameworkVersion
		{
			get { return this.systemInfo.FrameworkVersion; }
			set { this.systemInfo.FrameworkVersion = value; }
		}

		public string CurrentDirectory
		{
			set { this.systemInfo.CurrentDirectory = value; }
			get { return this.systemInfo.CurrentDirectory; }
		}		

		public long WorkingSet
		{
			set { this.systemInfo.WorkingSet = value; }
			get { return this.systemInfo.WorkingSet; }
		}		

		public int CameraTotalCount
		{
			set { this.cameraTotalCount = value; }
			get { return this.cameraTotalCount; }
		}

		public int VideoServerTotalCount
		{
			set { this.videoServerTotalCount = value; }
			get { return this.videoServerTotalCount; }
		}

		public int DeviceTotalCount
		{
			set { this.deviceTotalCount = value; }
			get { return this.deviceTotalCount; }
		}
	
		public void SetDSIInfo(string name, string version, Int64 fileSize, string created )
		{
			DSIInfo info = new DSIInfo();

			info.Name = name;
			info.Version = version;
			info.FileSize = fileSize;
			info.Created = created;

			this.dsiInformations.Add( info );
		}
	
		/// <summary>
		/// Each read builds a new serializer and writer. Both SystemInfo and the flat properties
		/// such as OSVersion are written, carrying the same values. Any serialization error is
		/// swallowed and yields an empty string.
		/// </summary>
		public string SerializeXml
		{
			get
			{
				XmlSerializer serializer = null;
				StringWriter stringWriter = null;
			
				string result = string.Empty;

				try
				{
					serializer = new XmlSerializer( this.GetType() );
					stringWriter = new StringWriter();
					serializer.Serialize( stringWriter, this );
				
					result = stringWriter.ToString();
					stringWriter.Close();
				}
				catch
				{
				}
				return result;
			}
		}

		/// <summary>
		/// When either argument is null, the method returns and the previous counts stay as they
		/// were. Otherwise all three counts are reset to zero and recounted by matching
		/// StorageServerID.
		/// </summary>
		public void SetDeviceCount( StorageServer server, TeldaliaDataStore dataStore )
		{
			if( server == null || dataStore == null )
			{
				return;
			}
		
			this.videoServerTotalCount	= 0;
			this.deviceTotalCount = 0;
			this.cameraTotalCount = 0;
		
			SortedBindingList<Device> devices = dataStore.GetEntityList<Device>();
			foreach( Device device in devices )
			{
				// Devices with no storage server, or a different one, are skipped. Each match
				// raises DeviceTotalCount, and video-server nodes also raise
				// VideoServerTotalCount; for example, two matching devices, one of them a video
				// server, give 2 and 1.
				if( device.StorageServer == null ||
					device.StorageServer.StorageServerID != server.StorageServerID )
				{
					continue;
				}

				if( device.GetNodeType() == TeldaliaNodeType.VideoServer )
				{
					this.videoServerTotalCount++;
				}

				this.deviceTotalCount++;
				
			}

			SortedBindingList<Camera> cameras = dataStore.GetEntityList<Camera>();
			foreach( Camera camera in cameras )
			{
				// A camera counts only when its device belongs to this storage server; cameras
				// with no device, or whose device has no server, are skipped.
				if( camera.Device == null || 
					camera.Device.StorageServer == null || 
					camera.Device.StorageServer.StorageServerID != server.StorageServerID )
				{
					continue;
				}
				this.cameraTotalCount++;
			}

		}

		// Server Information Deserialize Method
		
		public static ServerLocalInformation GetServerInformation(string stringData)
		{
			ServerLocalInformation data = null;

			XmlSerializer serializer = null;
			StringReader stringReader = null;

			try
			{
				// Null or empty input yields a new empty instance rather than null.
				if (stringData == null || stringData.Length <= 0)
				{
					return new ServerLocalInformation();
				}
			
				serializer = new XmlSerializer(typeof(ServerLocalInformation));
				stringReader = new StringReader(stringData);
				// DTD processing is prohibited and no resolver is set, so the XML cannot pull in
				// external entities or documents while it is read.
				XmlReaderSettings settings = new XmlReaderSettings();
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				using (XmlReader xmlReader = XmlReader.Create(stringReader, settings))
				{
					data = (ServerLocalInformation)serializer.Deserialize(xmlReader);
				}
			
				stringReader.Close();
			}
			catch
			{
			}
			// A parse failure is swallowed and leaves data null, so callers always get an instance
			// back but cannot tell bad input from empty input.
			if (data == null)
			{
				return new ServerLocalInformation();
			}
		
			return data;
		}
	}
}
