/*
 * Runs a TCP listener that receives emergency packets, turns them into GISSafetyService records,
 * stores them and acknowledges the sender. StartServer starts a background accept loop, and each
 * accepted socket is handed to the thread pool. The first received chunk goes to ReceiveMsg, which
 * checks the header and sends emergency packets to EmergencySOSPacket. That method decodes fixed
 * byte offsets into shared field buffers, persists the event through AddSecurityEvent, raises
 * ExternalCallEvent, and echoes the call ID and number back in a 20-byte acknowledgement. Clients
 * are keyed by remote IP address, and SOS events are keyed by emergency number.
 */
namespace Teldalia.Client.Shared.Controls.Maps.MapServices {
	using System;
	using System.Text;
	using System.Collections;
	using System.Threading;
	using System.Net;
	using System.Net.Sockets;
	using System.Collections.Generic;

	using Teldalia.Common.Data;
	using Teldalia.Common.Entities;
	using Teldalia.Common.Generic;

	/// <summary>
	/// The coordinate argument is null when the emergency number is seen for the first time, and
	/// set for each later report of that number.
	/// </summary>
	public delegate void SOSExternalCall( GISSafetyService gisSafetyService, GISSOSCoordinate gisSosCoordinate);
	
	public class GISSecurityServerManager : IDisposable {
		private Thread _serverThread = null;
		private Socket _serverSocket = null;

		private int _servicePort;

		/// <summary>
		/// Maps a remote IP string to its GISSecurityClient; writers lock SyncRoot, so only one
		/// client per address is admitted.
		/// </summary>
		private Hashtable _clientList = new Hashtable();

		/// <summary>
		/// The first GISSafetyService stored for each emergency number; later packets with that
		/// number become coordinates attached to it.
		/// </summary>
		private Dictionary<string, GISSafetyService> _sosEventList = new Dictionary<string, GISSafetyService>();

		private BRANELORConnection _connection = null;

		/// <summary>
		/// Scratch buffers shared across calls: EmergencySOSPacket fills them and SendEmergencyAck
		/// reads callID and callNumber back, which is why packet handling runs under _packetLock.
		/// </summary>
		private byte[] callID = new byte[4];
		private byte[] callNumber= new byte[11];
		private byte[] callTime = new byte[14];

		private byte[] parent = new byte[20];
		private byte[] name = new byte[20];
		private byte[] link = new byte[100];

		private byte[] birthYear = new byte[2];
		private byte[] group = new byte[30];
		private byte[] city = new byte[20];
		private byte[] gu = new byte[20];
		private byte[] dong = new byte[20];
		private byte[] bunji = new byte[2];
		private byte[] ho = new byte[2];
		private byte[] parentNo = new byte[11];
		private byte[] lat = new byte[8];
		private byte[] lon = new byte[8];

		private bool bSocketEnd = false;

		private readonly object _packetLock = new object();

		public GISSecurityServerManager(BRANELORConnection connection) {
			_connection = connection;
		}

		public Hashtable ClientList {
			get { return _clientList; }
		}

		public Dictionary<string, GISSafetyService> EventList {
			get { return _sosEventList; }
		}

		/// <summary>
		/// Listens on all IPv4 interfaces with a backlog of 3; any exception from bind, listen or
		/// accept is logged and ends the loop and the thread.
		/// </summary>
		private void ServerManagerThread() {
			try {
				_serverSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
				_serverSocket.Bind(new IPEndPoint(IPAddress.Any, _servicePort));
				_serverSocket.Listen(3);

				IPAddress server = Dns.GetHostEntry("").AddressList[0];
				Dns.GetHostEntry("localhost");
				
				// bSocketEnd is only checked after Accept returns, so a blocked Accept is not
				// ended by setting the flag alone.
				while(!bSocketEnd) {
					Socket client = _serverSocket.Accept();
					ThreadPool.QueueUserWorkItem(delegate {
						try {
							ClientProcess(client);
						} catch(Exception ex) {
							Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
						}
					});
				}

			} catch(Exception e) {
				Teldalia.Common.Generic.LogWriter.WriteLogEntry(e);
			}
		}

		/// <summary>
		/// Handles a single Receive of up to 1024 bytes; bytes past what arrived stay zero, so
		/// later fixed-offset reads see zeros instead of failing.
		/// </summary>
		private void ClientProcess(Socket socTClient) {
			byte[] bytePReceiveData = new byte[1024];

			int nRet = socTClient.Receive(bytePReceiveData, 0, 1024, SocketFlags.None);
			bytePReceiveData.Initialize();

			string strClientID = ((IPEndPoint)socTClient.RemoteEndPoint).Address.ToString();
			lock(_clientList.SyncRoot) {
				// A second connection from an address already in the table is closed without
				// reading its data.
				if(_clientList.ContainsKey(strClientID)) {
					socTClient.Close();
					return;
				}

				GISSecurityClient client = new GISSecurityClient(socTClient, strClientID, this);
				_clientList.Add(strClientID, client);
			}
			
			ReceiveMsg(strClientID, bytePReceiveData);
		}

		private void SendData(string id, byte[] bytePSendData) {
			if(_clientList.ContainsKey(id))
				((GISSecurityClient)_clientList[id]).ClientSendData(bytePSendData);
		}

		private void SendMessage(string id, string message) {
			if(_clientList.ContainsKey(id))
				((GISSecurityClient)_clientList[id]).ClientSend(message);
		}

		/// <summary>
		/// Persists a new event in its own transaction, or, for a known emergency number, saves a
		/// coordinate tied to the stored service. Exceptions are swallowed, so the handler is
		/// raised even when saving fails.
		/// </summary>
		private void AddSecurityEvent(GISSafetyService gisSafetyService) {
			GISSOSCoordinate gisSOSCoordinate = null;
			try {
				if(!_sosEventList.ContainsKey(gisSafetyService.SOSEmergencyNumber) ) {
					_sosEventList.Add(gisSafetyService.SOSEmergencyNumber, gisSafetyService);
					using(TransactionTask transaction = new TransactionTask(_connection.Data)) {
						transaction.AddEntity<GISSafetyService>(gisSafetyService);

						transaction.Commit();
					}
				}
				else {
					gisSOSCoordinate = new GISSOSCoordinate();
					gisSOSCoordinate.GISLatitude = gisSafetyService.SOSLatitude;
					gisSOSCoordinate.GISLongitude = gisSafetyService.SOSLongitude;
					gisSOSCoordinate.GISAltitude = gisSafetyService.SOSAltitude;
					gisSOSCoordinate.GISCallTime = gisSafetyService.SOSCallTime;
					gisSOSCoordinate.GISSafetyServiceID = _sosEventList[gisSafetyService.SOSEmergencyNumber].GISSafetyServiceID;
					gisSOSCoordinate.GISSafetyService = _sosEventList[gisSafetyService.SOSEmergencyNumber];

					using(TransactionTask transaction = new TransactionTask(_connection.Data)) {
						transaction.AddEntity<GISSOSCoordinate>(gisSOSCoordinate);

						transaction.Commit();
					}
				}
			}
			catch {
			}
			// Copying the delegate first keeps an unsubscribe on another thread from nulling it
			// between the check and the call.
			SOSExternalCall handler = _externalCall;
			if(handler != null)
				handler(gisSafetyService, gisSOSCoordinate);
		}

		/// <summary>
		/// Field offsets are 5 call ID (4), 9 number (11), 20 time (14), 34 parent (20), 54 name
		/// (20), 74 link (100), 174 sex, 175 birth year, 177 group (30), 207 city, 227 gu, 247 dong
		/// (20 each), 267 mountain flag, 268 bunji, 270 ho, 272 parent number (11), 283 longitude
		/// and 291 latitude (8 each), so 299 bytes in all.
		/// </summary>
		private void EmergencySOSPacket(string receiveID, byte[] receiveData) {
			GISSafetyService gisSafetyService = new GISSafetyService();
			for(int i=0; i<4; i++)
				callID[i] = receiveData[5+i];

			// The four bytes become a decimal string, e.g. 01 00 00 00 gives "1" on a
			// little-endian machine.
			gisSafetyService.SOSEmergencyNumber = System.BitConverter.ToInt32(callID, 0).ToString().TrimEnd('\0');

			for(int i=0; i<11; i++)
				callNumber[i] = receiveData[9+i];

			gisSafetyService.SOSTerminalNumber = System.Text.Encoding.Default.GetString(callNumber).TrimEnd('\0');

			for(int i=0; i<14; i++)
				callTime[i] = receiveData[20+i];

			string time = System.Text.Encoding.Default.GetString(callTime).TrimEnd('\0');

			// The 14 characters are split into year (4), month, day, hour, minute and second (2
			// each); a short or non-digit string throws here, before anything is stored.
			gisSafetyService.SOSCallTime = new DateTime( Convert.ToInt32(time.Substring(0, 4))
				, Convert.ToInt32(time.Substring(4, 2))
				, Convert.ToInt32(time.Substring(6, 2))
				, Convert.ToInt32(time.Substring(8, 2))
				, Convert.ToInt32(time.Substring(10, 2))
				, Convert.ToInt32(time.Substring(12, 2)));

			for(int i=0; i<20; i++)
				parent[i] = receiveData[34+i];

			gisSafetyService.ParentName = System.Text.Encoding.Default.GetString(parent).TrimEnd('\0');
			
			for(int i=0; i<20; i++)
				name[i] = receiveData[54+i];

			gisSafetyService.SOSUserName = System.Text.Encoding.Default.GetString(name).TrimEnd('\0');

			for(int i=0; i<100; i++)
				link[i] = receiveData[74+i];

			gisSafetyService.InformationLink = System.Text.Encoding.Default.GetString(link).TrimEnd('\0');

			byte bsex = receiveData[174];
			// Bytes other than 0x4D and 0x46 leave SOSUserSex at its default.
			if(bsex == 0x4D)
				gisSafetyService.SOSUserSex = true;
			else if(bsex == 0x46)
				gisSafetyService.SOSUserSex = false;

			birthYear[0] = receiveData[175];
			birthYear[1] = receiveData[176];

			gisSafetyService.SOSYearOfBirth = (int)System.BitConverter.ToInt16(birthYear, 0);

			for(int i=0; i<30; i++)
				group[i] = receiveData[177+i];
			
			gisSafetyService.SOSGroup = System.Text.Encoding.Default.GetString(group).TrimEnd('\0');

			for(int i=0; i<20; i++)
				city[i] = receiveData[207+i];

			gisSafetyService.SOSLocationCity = System.Text.Encoding.Default.GetString(city).TrimEnd('\0');

			for(int i=0; i<20; i++)
				gu[i] = receiveData[227+i];

			gisSafetyService.SOSLocationGu = System.Text.Encoding.Default.GetString(gu).TrimEnd('\0');

			for(int i=0; i<20; i++)
				dong[i] = receiveData[247+i];

			// Dong is not trimmed, but it comes last in the joined address, so the final TrimEnd
			// removes its trailing zeros there.
			gisSafetyService.SOSLocationDong = System.Text.Encoding.Default.GetString(dong);
			gisSafetyService.SOSFirstAddress = string.Format("{0} {1} {2}", gisSafetyService.SOSLocationCity, gisSafetyService.SOSLocationGu, gisSafetyService.SOSLocationDong).TrimEnd('\0');

			byte mountain = receiveData[267];

			if(mountain == 0x01)
				gisSafetyService.IsMountainOfAddress = true;
			else if(mountain == 0x00)
				gisSafetyService.IsMountainOfAddress = false;

			bunji[0] = receiveData[268];
			bunji[1] = receiveData[269];

			gisSafetyService.SOSAddressBunji = (int)System.BitConverter.ToInt16(bunji, 0);

			ho[0] = receiveData[270];
			ho[1] = receiveData[271];

			gisSafetyService.SOSAddressHo = (int)System.BitConverter.ToInt16(ho, 0);

			// Joins the two integers with a dash, e.g. bunji 12 and ho 3 give "12-3".
			gisSafetyService.SOSSecondAddress = gisSafetyService.SOSAddressBunji + "-" + gisSafetyService.SOSAddressHo;

			for(int i=0; i<11; i++)
				parentNo[i] = receiveData[272+i];

			gisSafetyService.ParentContactNumber = System.Text.Encoding.Default.GetString(parentNo).TrimEnd('\0');

			for(int i=0; i<8; i++)
				lon[i] = receiveData[283+i];
				
			gisSafetyService.SOSLongitude = System.BitConverter.ToDouble(lon, 0);

			for(int i=0; i<8; i++)
				lat[i] = receiveData[291+i];

			gisSafetyService.SOSLatitude = System.BitConverter.ToDouble(lat, 0);

			gisSafetyService.SOSResultTime = DateTime.Now;
			// New events start in safety state 1, which is also loaded as an entity so both the ID
			// and the navigation property are set.
			gisSafetyService.GISSafetyStateID = 1;
			gisSafetyService.GISSafetyState = _connection.Data.FindEntityByID<GISSafetyState>(1);
			gisSafetyService.DataStore = _connection.Data;

			AddSecurityEvent(gisSafetyService);

			SendEmergencyAck(receiveID);
		}

		/// <summary>
		/// The reply header is 'S','O', type 0x02 and a length of 0x14 0x00, which is 20 and
		/// matches the array: 5 header bytes, 4 of call ID and 11 of call number.
		/// </summary>
		private void SendEmergencyAck(string receiveID) {
			byte[] sendData = new byte[20];

			sendData[0] = Convert.ToByte('S');
			sendData[1] = Convert.ToByte('O');
			sendData[2] = 0x02;
			sendData[3] = 0x14;
			sendData[4] = 0x00;

			for(int i=0; i<callID.Length; i++)
				sendData[5+i] = callID[i];

			for(int i=0; i<callNumber.Length; i++)
				sendData[9+i] = callNumber[i];

			SendData(receiveID, sendData);
		}

		/// <summary>
		/// Port must be set before the thread starts, because ServerManagerThread reads it when
		/// binding.
		/// </summary>
		public void StartServer(int servicePort) {
			_servicePort = servicePort;
			_serverThread = new Thread(new ThreadStart(ServerManagerThread));
			_serverThread.IsBackground = true;
			_serverThread.Start();
		}

		/// <summary>
		/// Stops the accept thread and disconnects clients, but leaves the listening socket open;
		/// Dispose closes it.
		/// </summary>
		public void StopServer() {
			try {
				bSocketEnd = true;

				if(_serverThread != null)
					_serverThread.Abort();
				_serverThread = null;

				Hashtable clients;
				// Disconnecting works on a copy, so enumeration does not fail if the table changes
				// during the loop.
				lock(_clientList.SyncRoot)
					clients = new Hashtable(_clientList);
				foreach(DictionaryEntry de in clients)
					((GISSecurityClient)de.Value).Disconnect();
			}
			catch {}
		}

		public void RemoveUser(string strClientID) {
			// The empty check runs outside the lock as a quick exit; the removal itself is locked.
			if(_clientList.Count == 0)
				return;
			
			lock(_clientList.SyncRoot) {
				if(_clientList.ContainsKey(strClientID))
					_clientList.Remove(strClientID);
			}
		}

		/// <summary>
		/// Packets must start with 'S','O'. Type 0x01 is decoded as an emergency, type 0x03 is sent
		/// back unchanged to the same client, and any other type is ignored.
		/// </summary>
		public void ReceiveMsg( string receiveID, byte[] receiveData) {
			if(receiveData[0] != 0x53 || receiveData[1] != 0x4F)
				return;

			byte[] byLength = new byte[2];
			byLength[0] = receiveData[3];
			byLength[1] = receiveData[4];

			// Bytes 3–4 are read as a 16-bit length in the machine's byte order.
			int nPacketLength = (int)System.BitConverter.ToInt16(byLength, 0);

			if(receiveData[2] == 0x01) {
				lock(_packetLock)
					EmergencySOSPacket(receiveID, receiveData );
			}
			else if(receiveData[2] == 0x03) {
				SendData(receiveID, receiveData);
			}
		}

		private SOSExternalCall _externalCall;

		public event SOSExternalCall ExternalCallEvent {
			add {
				// Locking on the instance makes concurrent subscribe and unsubscribe calls update
				// the delegate one at a time.
				lock (this) {
					_externalCall += value;
				}
			} remove {
				lock (this) {
					_externalCall -= value;
				}
			}
		}

		/// <summary>
		/// After removal, the next packet with this emergency number is stored as a new event
		/// instead of a coordinate.
		/// </summary>
		public void RemoveSOSCallEvent(GISSafetyService gisSafetyService) {
			if(_sosEventList.ContainsKey(gisSafetyService.SOSEmergencyNumber))
				_sosEventList.Remove(gisSafetyService.SOSEmergencyNumber);
		}

		public void Dispose() {
			try {
				bSocketEnd = true;

				if(_serverThread != null)
					_serverThread.Abort();
				_serverThread = null;

				if(_serverSocket != null) {
					// A listening socket is not Connected, so in practice only Close runs here;
					// any exception during shutdown is swallowed.
					if(_serverSocket.Connected)
						_serverSocket.Disconnect(false);
					_serverSocket.Close();
					_serverSocket = null;
				}
			}
			catch {}

		}

	}
}
