/*
 * Defines the XML shapes for a server list and a target device. IMSPServers is the "Servers" root,
 * with one "Server" element per IMSPServer, built from a common Server entity. The server type is
 * flattened to an int, the advertised port depends on that type, and the entity's connection state
 * becomes Alived. IMSPTargetDevice is an independent device ID and address pair.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Teldalia.Common;

namespace Teldalia.InteropServer.InteropService
{
	[Serializable]
	[XmlRoot("Servers")]
	public class IMSPServers
	{
		/// <summary>
		/// Starts empty, so a server list with no entries still serializes.
		/// </summary>
		List<IMSPServer> servers = new List<IMSPServer>();

		[XmlElement("Server")]
		public List<IMSPServer> Servers
		{
			get
			{
				return servers;
			}
			set
			{
				servers = value;
			}
		}
	}

	[Serializable]
	[XmlRoot("Server")]
	public class IMSPServer
	{
		private int _serverID;
		private int _serverType;
		private string _address;
		private int _port;
		private bool _alived;

		/// <summary>
		/// Required by XmlSerializer when reading a Server element back.
		/// </summary>
		public IMSPServer()
		{
		}

		public IMSPServer(Teldalia.Common.Entities.Server server)
		{
			_serverID = server.ID;
			_serverType = (int)server.ServerType;
			_address = server.Address;
			// Interop servers expose their ExternalPort (the IMSP port); every other server type exposes Port.
			if (server.ServerType != Teldalia.Common.Entities.ServerType.InteropServer)
				_port = server.Port;
			else
				_port = server.ExternalPort;
			// Alived holds IsConnected as it was at construction time and is not refreshed.
			_alived = server.IsConnected;
		}

		public int ServerID
		{
			get
			{
				return _serverID;
			}
			set
			{
				_serverID = value;
			}
		}

		public int ServerType
		{
			get
			{
				return _serverType;
			}
			set
			{
				_serverType = value;
			}
		}

		public string Address
		{
			get
			{
				return _address;
			}
			set
			{
				_address = value;
			}
		}

		public int Port
		{
			get
			{
				return _port;
			}
			set
			{
				_port = value;
			}
		}

		public bool Alived
		{
			get
			{
				return _alived;
			}
			set
			{
				_alived = value;
			}
		}


	}
	/// <summary>
	/// Identifies a target device by its device ID and address
	/// </summary>
	[Serializable]
	[XmlRoot("TargetDevice")]
	public class IMSPTargetDevice
	{
		private int _deviceID;
		private string _address;

		/// <summary>
		/// Fields stay 0 and null until the setters run.
		/// </summary>
		public IMSPTargetDevice()
		{
		}

		public int DeviceID
		{
			get
			{
				return _deviceID;
			}
			set
			{
				_deviceID = value;
			}
		}

		public string Address
		{
			get
			{
				return _address;
			}
			set
			{
				_address = value;
			}
		}
	}
}
