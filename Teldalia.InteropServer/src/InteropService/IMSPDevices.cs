using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Teldalia.Common.Entities;

namespace Teldalia.InteropServer.InteropService
{
	[Serializable]
	[XmlRoot("IPDevices")]
	public class IMSPIPDevices
	{
		private List<IMSPDevice> devices = new List<IMSPDevice>();

		[XmlElement("Device")]
		public List<IMSPDevice> Devices
		{
			get { return devices; }
			set { devices = value; }
		}
	}

	/// <summary>
	/// An IP device as the IMSP client sees it, with the login the user may use on it.
	/// </summary>
	[Serializable]
	[XmlRoot("Device")]
	public class IMSPDevice
	{
		public IMSPDevice()
		{
		}

		public IMSPDevice(Device device)
		{
			DeviceID = device.ID;
			DeviceName = device.DeviceName;
			ManufacturerName = device.ManufacturerName;
			ModelName = device.DeviceModelName;
			Address = device.Address;
			Port = device.Port;
			Description = device.Description;
			Enabled = device.Enabled;
			IsConnected = device.IsConnected;
		}

		public int DeviceID { get; set; }
		public string DeviceName { get; set; }
		public string ManufacturerName { get; set; }
		public string ModelName { get; set; }
		public string Address { get; set; }
		public int Port { get; set; }
		public string LoginName { get; set; }
		public string Password { get; set; }
		public string Description { get; set; }
		public bool Enabled { get; set; }
		public bool IsConnected { get; set; }
	}

	[Serializable]
	[XmlRoot("Cameras")]
	public class IMSPCameras
	{
		private List<IMSPCamera> cameras = new List<IMSPCamera>();

		[XmlElement("Camera")]
		public List<IMSPCamera> Cameras
		{
			get { return cameras; }
			set { cameras = value; }
		}
	}

	[Serializable]
	[XmlRoot("Camera")]
	public class IMSPCamera
	{
		public IMSPCamera()
		{
		}

		public IMSPCamera(Device device)
		{
			DeviceID = device.ID;
			ParentDeviceID = device.ParentDeviceID;
			CameraName = device.DeviceName;
			ChannelNo = device.ChannelNo;
			Enabled = device.Enabled;
		}

		public int DeviceID { get; set; }
		/// <summary>
		/// The encoder or recorder the camera belongs to; 0 for an IP camera.
		/// </summary>
		public int ParentDeviceID { get; set; }
		public string CameraName { get; set; }
		public int ChannelNo { get; set; }
		public bool Enabled { get; set; }
	}

	[Serializable]
	[XmlRoot("CameraStatus")]
	public class IMSPCameraStatus
	{
		public IMSPCameraStatus()
		{
		}

		public IMSPCameraStatus(Device device)
		{
			DeviceID = device.ID;
			IsConnected = device.IsConnected;
			IsRecording = device.IsRecording;
		}

		public int DeviceID { get; set; }
		public bool IsConnected { get; set; }
		public bool IsRecording { get; set; }
	}

	/// <summary>
	/// Optional content of GetIPDevices: a device must be in every custom group named and match one
	/// of the model patterns (regular expressions) named.
	/// </summary>
	[Serializable]
	[XmlRoot("DeviceFilterInfo")]
	public class IMSPDeviceFilterInfo
	{
		private List<IMSPDeviceFilterItem> customGroupFilters = new List<IMSPDeviceFilterItem>();
		private List<IMSPDeviceFilterItem> deviceModelFilters = new List<IMSPDeviceFilterItem>();

		[XmlElement("CustomGroup")]
		public List<IMSPDeviceFilterItem> CustomGroupFilters
		{
			get { return customGroupFilters; }
			set { customGroupFilters = value; }
		}

		[XmlElement("DeviceModel")]
		public List<IMSPDeviceFilterItem> DeviceModelFilters
		{
			get { return deviceModelFilters; }
			set { deviceModelFilters = value; }
		}

		[XmlIgnore]
		public bool HasFilterInfo
		{
			get { return customGroupFilters.Count > 0 || deviceModelFilters.Count > 0; }
		}
	}

	[Serializable]
	public class IMSPDeviceFilterItem
	{
		[XmlText]
		public string Value { get; set; }
	}

	/// <summary>
	/// Content of PresetMove.
	/// </summary>
	[Serializable]
	[XmlRoot("PresetInfo")]
	public class IMSPPresetInfo
	{
		public int DeviceID { get; set; }
		public int Number { get; set; }
	}
}
