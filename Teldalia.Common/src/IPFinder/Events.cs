/*
 * Two event-argument classes, each carrying one NetworkDeviceInformation that is set once in the
 * constructor and exposed read-only.
 */
namespace Teldalia.Common.IPFinder
{
	using System;

	/// <summary>
	/// Класс используется для аргументов событий, NetworkDeviceInformation
	/// </summary>
	public class FindDeviceEventArgs:EventArgs
	{

		private NetworkDeviceInformation foundDevice;
		public FindDeviceEventArgs (NetworkDeviceInformation info)
		{
			foundDevice = info;
		}


		public NetworkDeviceInformation FoundDevice  {
			get {return foundDevice;}
		}
	}

	/// <summary>
	/// Holds a single device record just like FindDeviceEventArgs; the two differ only in type and
	/// property name.
	/// </summary>
	public class IPFinderEventArgs : EventArgs
	{
		private NetworkDeviceInformation _info;
		public IPFinderEventArgs(NetworkDeviceInformation info)
		{
			this._info = info;
		}

		public NetworkDeviceInformation DeviceInformation
		{
			get { return _info; }
		}
	}
}
