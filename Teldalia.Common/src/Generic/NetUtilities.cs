/*
 * Resolves host names and IP address strings through Dns and compares them. IsSameHost and
 * IsLocalAddress try cheap string tests first (exact text ignoring case, loopback, the local host
 * name) and fall back to DNS only when those fail. IsIPAddress is the gate that lets later Parse
 * calls run only on strings TryParse already accepted. GetFamilyIPAddresses filters resolved
 * addresses by family and feeds the IPv4 getters. Only GetHostName(string) catches lookup errors;
 * the other lookups let Dns exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Teldalia.Common.Generic
{
	/// <summary>
	/// Network Address Utilities
	/// </summary>
	public class NetUtilities
	{
		/// <summary>
		/// Keeps Dns's order and drops addresses of other families; a name that cannot be resolved
		/// throws from Dns instead of returning an empty array.
		/// </summary>
		protected static IPAddress [] GetFamilyIPAddresses (string hostNameOrAddress, AddressFamily addressFamily)
		{
			List<IPAddress> list = new List<IPAddress> ();
			IPAddress [] addresses = Dns.GetHostAddresses (hostNameOrAddress);
			foreach (IPAddress item in addresses)
			{
				if (item.AddressFamily == addressFamily)
				{
					list.Add (item);
				}
			}
			return list.ToArray ();
		}

		/// <summary>
		/// 同じホストか
		/// </summary>
		public static bool IsSameHost (string address1, string address2)
		{
			if (string.Equals (address1, address2, StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}

			if (IsLocalAddress (address1) && IsLocalAddress (address2))
			{
				return true;
			}

			// Both sides are resolved, and any shared address means the same host. address2 is
			// resolved once, before the loop, instead of once for each address of address1.
			IPAddress [] addresses2 = Dns.GetHostAddresses (address2);
			foreach (IPAddress ipAddress in Dns.GetHostAddresses (address1))
			{
				foreach (IPAddress innerAddress in addresses2)
				{
					if( ipAddress.Equals( innerAddress ) )
					{
						return true;
					}
				}
			}

			return false;
		}

		public static bool IsLocalAddress (string hostNameOrAddress)
		{
			if (IsLoopback (hostNameOrAddress))
			{
				return true;
			}

			// An IP literal is compared as text with the ToString form of each local address. A
			// name is compared only with the local host name, so other names that resolve to this
			// machine return false.
			if (IsIPAddress (hostNameOrAddress))
			{
				IPAddress[] localAddress = GetLocalAddresses ();
				foreach (IPAddress item in localAddress)
				{
					if (string.Equals (item.ToString (), hostNameOrAddress, StringComparison.OrdinalIgnoreCase))
					{
						return true;
					}
				}
			}
			else
			{
				if (string.Equals (hostNameOrAddress, Dns.GetHostName (), StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}

			return false;
		}

		public static bool IsLoopback (string hostNameOrAddress)
		{
			// A literal is judged by IPAddress.IsLoopback (127.x.x.x or ::1); "localhost",
			// ignoring case, is the only name treated as loopback.
			if (IsIPAddress (hostNameOrAddress))
			{
				return IPAddress.IsLoopback (IPAddress.Parse (hostNameOrAddress));
			}
			else
			{
				if (string.Equals (hostNameOrAddress, "localhost", StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 有効なアドレスか
		/// </summary>
		public static bool IsIPAddress (string address)
		{
			if (string.IsNullOrEmpty (address))
			{
				return false;
			}
			IPAddress ipAddress = IPAddress.None;
			return IPAddress.TryParse (address, out ipAddress);
		}

		/// <summary>
		/// 有効なアドレスか
		/// </summary>
		public static bool IsIPv4Address (string address)
		{
			if (!NetUtilities.IsIPAddress (address))
			{
				return false;
			}
			// Parse cannot fail here because IsIPAddress has already accepted the string.
			IPAddress ipAddress = IPAddress.Parse (address);
			return ipAddress.AddressFamily == AddressFamily.InterNetwork;
		}

		/// <summary>
		/// 自ノードのホスト名を取得
		/// </summary>
		public static string GetHostName ()
		{
			return Dns.GetHostName ();
		}

		public static string GetHostName (string hostNameOrAddress)
		{
			try
			{
				// A non-address comes back unchanged without a lookup. An address is
				// reverse-resolved; any failure is logged at debug level and yields an empty
				// string.
				if (!NetUtilities.IsIPAddress (hostNameOrAddress))
				{
					return hostNameOrAddress;
				}

				IPHostEntry hostEntry = Dns.GetHostEntry (hostNameOrAddress);
				if (hostEntry != null)
				{
					return hostEntry.HostName;
				}
			}
			catch (Exception ex)
			{
				LogWriter.WriteLogEntry (ex, LogType.DebugOnly);
			}

			return string.Empty;
		}

		/// <summary>
		/// 最初のIPv4アドレスを取得
		/// </summary>
		public static string GetFirstIPv4AddressString (string hostNameOrAddress)
		{
			IPAddress address = GetFirstIPv4Address (hostNameOrAddress);
			if (address == null)
			{
				return string.Empty;
			}
			return address.ToString ();
		}

		/// <summary>
		/// 最初のIPv4アドレスを取得
		/// </summary>
		public static IPAddress GetFirstIPv4Address (string hostNameOrAddress)
		{
			// Returns the first IPv4 address in Dns order, or null when the host has none.
			IPAddress [] addresses = GetFamilyIPAddresses (hostNameOrAddress, AddressFamily.InterNetwork);
			foreach (IPAddress address in addresses)
			{
				return address;
			}

			return null;
		}

		/// <summary>
		/// 自ノードのローカルIPv4アドレスを取得
		/// </summary>
		public static IPAddress [] GetLocalIPv4Addresses()
		{
			// An empty host name makes Dns return the local machine's addresses.
			return GetFamilyIPAddresses( string.Empty, AddressFamily.InterNetwork );
		}

		/// <summary>
		/// 自ノードのローカルアドレスを取得
		/// </summary>
		public static IPAddress [] GetLocalAddresses ()
		{
			return Dns.GetHostAddresses (string.Empty);
		}

		/// <summary>
		/// 対象ホストIPv4アドレスを取得
		/// </summary>
		public static IPAddress [] GetIPv4Addresses (string hostNameOrAddress)
		{
			return GetFamilyIPAddresses (hostNameOrAddress, AddressFamily.InterNetwork);
		}


		/// <summary>
		/// ポートアドレスか
		/// </summary>
		public static bool IsValidPortAddress (int port)
		{
			// Accepts 1 through 65535; 0, negatives and values above the 16-bit range are
			// rejected.
			if (port > 0 && port < 65536)
			{
				return true;
			}
			return false;
		}

	}
}
