using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.IPFinder;

namespace Teldalia.Common.Protocols
{
    /// <summary>
    /// Finds ONVIF devices with a WS-Discovery probe (multicast 239.255.255.250:3702) and reads a
    /// device's information and capabilities from its device service with SOAP requests signed
    /// by a WS-Security user name token.
    /// </summary>
    public class OnvifDiscovery : IDisposable
    {
        private const string DiscoveryAddress = "239.255.255.250";
        private const int DiscoveryPort = 3702;
        private static readonly XNamespace Soap = "http://www.w3.org/2003/05/soap-envelope";
        private static readonly XNamespace Addressing = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
        private static readonly XNamespace DiscoveryNs = "http://schemas.xmlsoap.org/ws/2005/04/discovery";
        private static readonly XNamespace DeviceWsdl = "http://www.onvif.org/ver10/device/wsdl";
        private static readonly XNamespace Schema = "http://www.onvif.org/ver10/schema";
        private static readonly XNamespace Security = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private static readonly XNamespace Utility = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";

        private IDataStore data;
        private Dictionary<string, NetworkDeviceInformation> foundDevices = new Dictionary<string, NetworkDeviceInformation>();

        public OnvifDiscovery(IDataStore data)
        {
            this.data = data;
            RecvTimeout = 3000;
        }

        /// <summary>
        /// How long, in milliseconds, to wait for probe answers and for each device request.
        /// </summary>
        public int RecvTimeout { get; set; }

        public event EventHandler<OnvifDiscoveryEventArgs> DeviceAdded;

        public event EventHandler<OnvifDiscoveryEventArgs> DeviceRemoved;

        /// <summary>
        /// Sends one probe and collects the devices that answer within RecvTimeout. A device not
        /// found before is added and announced through DeviceAdded.
        /// </summary>
        public void Discovery()
        {
            string messageID = "uuid:" + Guid.NewGuid();
            XDocument probe = new XDocument(
                new XElement(Soap + "Envelope",
                    new XAttribute(XNamespace.Xmlns + "s", Soap),
                    new XAttribute(XNamespace.Xmlns + "a", Addressing),
                    new XAttribute(XNamespace.Xmlns + "d", DiscoveryNs),
                    new XElement(Soap + "Header",
                        new XElement(Addressing + "MessageID", messageID),
                        new XElement(Addressing + "To", "urn:schemas-xmlsoap-org:ws:2005:04:discovery"),
                        new XElement(Addressing + "Action", "http://schemas.xmlsoap.org/ws/2005/04/discovery/Probe")),
                    new XElement(Soap + "Body",
                        new XElement(DiscoveryNs + "Probe",
                            new XElement(DiscoveryNs + "Types", "dn:NetworkVideoTransmitter",
                                new XAttribute(XNamespace.Xmlns + "dn", "http://www.onvif.org/ver10/network/wsdl"))))));
            byte[] request = Encoding.UTF8.GetBytes(probe.ToString(SaveOptions.DisableFormatting));

            using (UdpClient client = new UdpClient(0))
            {
                client.Send(request, request.Length, new IPEndPoint(IPAddress.Parse(DiscoveryAddress), DiscoveryPort));
                DateTime end = DateTime.Now.AddMilliseconds(RecvTimeout);
                while (DateTime.Now < end)
                {
                    int wait = (int)(end - DateTime.Now).TotalMilliseconds;
                    if (wait <= 0)
                        break;
                    client.Client.ReceiveTimeout = wait;
                    byte[] answer;
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    try
                    {
                        answer = client.Receive(ref from);
                    }
                    catch (SocketException)
                    {
                        break;
                    }
                    HandleProbeMatch(Encoding.UTF8.GetString(answer), from.Address.ToString());
                }
            }
        }

        private void HandleProbeMatch(string response, string sourceAddress)
        {
            try
            {
                XDocument doc = XDocument.Parse(response);
                XElement xaddrs = doc.Descendants(DiscoveryNs + "XAddrs").FirstOrDefault();
                if (xaddrs == null)
                    return;

                Uri serviceUri = null;
                foreach (string address in xaddrs.Value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Uri uri;
                    if (Uri.TryCreate(address, UriKind.Absolute, out uri) && uri.HostNameType == UriHostNameType.IPv4)
                    {
                        serviceUri = uri;
                        break;
                    }
                }

                NetworkDeviceInformation info = new NetworkDeviceInformation();
                info.IPAddress = serviceUri != null ? serviceUri.Host : sourceAddress;
                info.CommandPort = serviceUri != null ? serviceUri.Port : 80;
                info.WebPort = info.CommandPort;
                info.DiscoveryMethod = DiscoveryMethod.Onvif;

                lock (foundDevices)
                {
                    if (foundDevices.ContainsKey(info.IPAddress))
                        return;
                    foundDevices.Add(info.IPAddress, info);
                }

                EventHandler<OnvifDiscoveryEventArgs> handler = DeviceAdded;
                if (handler != null)
                    handler(this, new OnvifDiscoveryEventArgs(info));
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Forgets a found device and announces it through DeviceRemoved.
        /// </summary>
        public void RemoveDevice(string address)
        {
            NetworkDeviceInformation info;
            lock (foundDevices)
            {
                if (!foundDevices.TryGetValue(address, out info))
                    return;
                foundDevices.Remove(address);
            }

            EventHandler<OnvifDiscoveryEventArgs> handler = DeviceRemoved;
            if (handler != null)
                handler(this, new OnvifDiscoveryEventArgs(info));
        }

        public List<NetworkDeviceInformation> GetFoundDevices()
        {
            lock (foundDevices)
            {
                return new List<NetworkDeviceInformation>(foundDevices.Values);
            }
        }

        /// <summary>
        /// Reads the manufacturer, model, firmware and serial number of the device; on success
        /// IsSucceedGetDeviceInfo is set.
        /// </summary>
        public void UpdateDeviceInformation(NetworkDeviceInformation info)
        {
            info.IsSucceedGetDeviceInfo = false;
            XDocument response = Request(info, new XElement(DeviceWsdl + "GetDeviceInformation"));
            XElement result = response == null ? null : response.Descendants(DeviceWsdl + "GetDeviceInformationResponse").FirstOrDefault();
            if (result == null)
                return;

            info.ManufacturerName = Value(result, DeviceWsdl + "Manufacturer");
            info.DeviceModelName = Value(result, DeviceWsdl + "Model");
            info.DateTimeUpdated = DateTime.Now;
            info.IsSucceedGetDeviceInfo = true;
        }

        /// <summary>
        /// Reads the device's capabilities; on success IsSucceedGetCapabilities is set and
        /// IsSupportingPTZ tells whether the device offers a PTZ service.
        /// </summary>
        public void UpdateCapability(NetworkDeviceInformation info)
        {
            info.IsSucceedGetCapabilities = false;
            XDocument response = Request(info, new XElement(DeviceWsdl + "GetCapabilities", new XElement(DeviceWsdl + "Category", "All")));
            XElement capabilities = response == null ? null : response.Descendants(DeviceWsdl + "Capabilities").FirstOrDefault();
            if (capabilities == null)
                return;

            info.IsSupportingPTZ = capabilities.Element(Schema + "PTZ") != null;
            info.IsSucceedGetCapabilities = true;
        }

        private static string Value(XElement parent, XName name)
        {
            XElement element = parent.Element(name);
            return element == null ? string.Empty : element.Value;
        }

        /// <summary>
        /// Posts a SOAP request to the device service of the device; null when it fails.
        /// </summary>
        private XDocument Request(NetworkDeviceInformation info, XElement body)
        {
            try
            {
                XElement header = new XElement(Soap + "Header");
                if (!string.IsNullOrEmpty(info.LoginName))
                    header.Add(CreateSecurityHeader(info.LoginName, info.LoginPassword ?? string.Empty));

                XDocument envelope = new XDocument(
                    new XElement(Soap + "Envelope",
                        new XAttribute(XNamespace.Xmlns + "s", Soap),
                        header,
                        new XElement(Soap + "Body", body)));
                byte[] content = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));

                string url = string.Format("http://{0}:{1}/onvif/device_service", info.IPAddress, info.CommandPort > 0 ? info.CommandPort : 80);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/soap+xml; charset=utf-8";
                request.Timeout = RecvTimeout;
                request.ReadWriteTimeout = RecvTimeout;
                request.ContentLength = content.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(content, 0, content.Length);
                }
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    return XDocument.Load(stream);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(string.Format("ONVIF request to {0} failed.", info.IPAddress), ex);
                return null;
            }
        }

        /// <summary>
        /// A WS-Security user name token with a password digest:
        /// Base64(SHA1(nonce + created + password)).
        /// </summary>
        private static XElement CreateSecurityHeader(string userName, string password)
        {
            byte[] nonce = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(nonce);
            }
            string created = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
            byte[] createdBytes = Encoding.UTF8.GetBytes(created);
            byte[] passwordBytes = Encoding.UTF8.GetBytes(password);
            byte[] digestInput = new byte[nonce.Length + createdBytes.Length + passwordBytes.Length];
            Buffer.BlockCopy(nonce, 0, digestInput, 0, nonce.Length);
            Buffer.BlockCopy(createdBytes, 0, digestInput, nonce.Length, createdBytes.Length);
            Buffer.BlockCopy(passwordBytes, 0, digestInput, nonce.Length + createdBytes.Length, passwordBytes.Length);
            string digest;
            using (SHA1 sha1 = SHA1.Create())
            {
                digest = Convert.ToBase64String(sha1.ComputeHash(digestInput));
            }

            return new XElement(Security + "Security",
                new XAttribute(Soap + "mustUnderstand", "1"),
                new XElement(Security + "UsernameToken",
                    new XElement(Security + "Username", userName),
                    new XElement(Security + "Password", digest,
                        new XAttribute("Type", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordDigest")),
                    new XElement(Security + "Nonce", Convert.ToBase64String(nonce),
                        new XAttribute("EncodingType", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary")),
                    new XElement(Utility + "Created", created)));
        }

        public void Dispose()
        {
            lock (foundDevices)
            {
                foundDevices.Clear();
            }
        }
    }
}
