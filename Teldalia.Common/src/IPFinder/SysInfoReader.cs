/*
 * Fetches /sysinfo.xml from a networked device over a raw TCP socket and turns it into a
 * SysInfoData. Read(string) resolves the address and hands off to Read(IPAddress). That method
 * connects with a timeout and sends an HTTP GET. It then reads the header byte by byte through
 * GetContentLength, reads exactly that many body bytes through GetContents, and walks the XML
 * elements. Each socket comes from CreateSocket and is kept in a shared list, so Dispose can close
 * sockets another thread is still reading. RemoveSocket in Read's finally unregisters and closes
 * each one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;

using Teldalia.Common.Generic;

namespace Teldalia.Common.IPFinder
{
    public class SysInfoReader : IDisposable
    {
        #region - Private Fields -

        /// <summary>
        /// Set once by Dispose under the sockets lock; after that CreateSocket refuses to make new
        /// sockets.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Sockets currently in use by Read. The list also serves as the lock object for itself and
        /// for isDisposed.
        /// </summary>
        private List<Socket> sockets = new List<Socket>();

        #endregion

        #region - Constructors -

        public SysInfoReader()
        {
        }

        #endregion

        #region - Private Methods -
        /// <summary>
        /// Makes an IPv4 TCP socket and registers it for Dispose, returning null once the reader is
        /// disposed. The check and the add share one lock, so no socket can be added after Dispose
        /// has cleared the list.
        /// </summary>
        protected Socket CreateSocket()
        {
            Socket sock = null;

            lock (sockets)
            {
                if (isDisposed)
                {
                    return null;
                }

                sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                sockets.Add(sock);
            }

            return sock;
        }

        /// <summary>
        /// Unregisters and closes a socket. A socket that is no longer listed, because Dispose
        /// already closed it and cleared the list, is left alone, so it is not closed twice.
        /// </summary>
        protected void RemoveSocket(Socket sock)
        {
            lock (sockets)
            {
                if (!sockets.Contains(sock))
                {
                    return;
                }

                sockets.Remove(sock);
                sock.Close();
            }
        }

        /// <summary>
        /// Reads the HTTP response header and returns its Content-Length value, or 0 if no such
        /// header arrived. Bytes are received one at a time so reading stops exactly at the blank
        /// line ending the header, leaving the body in the socket for GetContents.
        /// </summary>
        protected int GetContentLength(Socket sock)
        {
            int retVal = 0;
            int totalRead = 0;
            // Header bytes are capped at 10 KB; a longer header ends the loop with whatever length
            // was found so far.
            byte[] buf = new byte[1024 * 10];
            int contentLength = 0;



            // Collects the characters of the current header line; a carriage return stays in it
            // and is removed by Trim when the value is parsed.
            string temp = string.Empty;
            do
            {
                if (totalRead >= buf.Length)
                {
                    break;
                }

                retVal = sock.Receive(buf, totalRead, 1, SocketFlags.None);
                if (retVal <= 0)
                {
                    break;
                }

                totalRead += retVal;

                // The end-of-header test below looks four bytes back, so the first three bytes are
                // only appended.
                if (totalRead < 4)
                {
                    temp += Convert.ToChar(buf[totalRead - 1]);
                    continue;
                }

                if (buf[totalRead - 1] == '\n')
                {
                    // A line such as "Content-Length: 512" splits on ':' into "Content-Length" and
                    // " 512", giving 512. A value that is not a number throws, which Read catches
                    // and logs.
                    if (temp.IndexOf("content-length", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        contentLength = Convert.ToInt32(temp.Split(':')[1].Trim());
                    }

                    temp = string.Empty;
                }
                else
                {
                    temp += Convert.ToChar(buf[totalRead - 1]);
                }

                // CR LF CR LF is the empty line that separates an HTTP header from its body.
                if (buf[totalRead - 4] == '\r' && buf[totalRead - 3] == '\n' && buf[totalRead - 2] == '\r' && buf[totalRead - 1] == '\n')
                {
                    break;
                }
            } while (totalRead < buf.Length);

            return contentLength;
        }

        /// <summary>
        /// Reads up to contentLength body bytes in chunks of at most 10 KB, never asking for more
        /// than remain, and decodes them as UTF-8. A receive that returns 0 or less ends the loop
        /// early, so a short body is decoded as far as it arrived.
        /// </summary>
        protected string GetContents(Socket sock, int contentLength)
        {


            int retVal = 0;
            int totalRead = 0;
            byte[] buf = new byte[Math.Min(contentLength, 1024 * 10)];

            using (MemoryStream contents = new MemoryStream())
            {
                while (totalRead < contentLength)
                {
                    retVal = sock.Receive(buf, 0, Math.Min(buf.Length, contentLength - totalRead), SocketFlags.None);
                    if (retVal <= 0)
                    {
                        break;
                    }

                    contents.Write(buf, 0, retVal);
                    totalRead += retVal;
                }

                // GetBuffer can be longer than the data written, so only Length bytes are decoded.
                return Encoding.UTF8.GetString(contents.GetBuffer(), 0, (int)contents.Length);
            }
        }

        /// <summary>
        /// Parses a decimal or a 0x/0X-prefixed hex attribute value; null, empty or unparsable text
        /// gives 0. For example "0x20001" gives 131073 and "12" gives 12.
        /// </summary>
        protected int ToInt32(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return 0;
            }

            int ret = 0;
            if (value.StartsWith("0x") || value.StartsWith("0X"))
            {
                if (!int.TryParse(value.Substring(2), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out ret))
                {
                    return 0;
                }
            }
            else if (!int.TryParse(value, out ret))
            {
                return 0;
            }

            return ret;
        }

        /// <summary>
        /// Parses text that bool.TryParse accepts, such as "true" or "False"; null, empty or
        /// anything else gives false.
        /// </summary>
        protected bool ToBoolean(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            bool ret = false;
            if (!bool.TryParse(value, out ret))
            {
                return false;
            }

            return ret;
        }
        #endregion

        #region - IDosposable Members -
        /// <summary>
        /// Marks the reader disposed and closes every registered socket. Closing a socket that
        /// another thread is blocked on in Receive makes that call fail, so Read drops into its
        /// catch and then its finally, where RemoveSocket no longer finds the socket and does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            lock (sockets)
            {
                isDisposed = true;
                foreach (Socket sock in sockets)
                {
                    // Errors on close are ignored so one failing socket does not stop the rest
                    // from being closed.
                    try
                    {
                        sock.Close();
                    }
                    catch
                    {
                    }
                }

                sockets.Clear();
            }
        }

        #endregion
        #region - Public Methods -

        /// <summary>
        /// Accepts a literal IP address or a host name resolved to its first IPv4 address. A failed
        /// lookup or any exception returns SysInfoData.Empty without opening a connection.
        /// </summary>
        public SysInfoData Read(string address, int port)
        {
            IPAddress ipAddress = IPAddress.None;
            try
            {
                if (!IPAddress.TryParse(address, out ipAddress))
                {
                    ipAddress = NetUtilities.GetFirstIPv4Address(address);
                }

                if (ipAddress == IPAddress.None)
                {
                    return SysInfoData.Empty;
                }
            }
            catch (Exception)
            {
                return SysInfoData.Empty;
            }

            return Read(ipAddress, port);
        }

        /// <summary>
        /// Queries the device at address and port and parses its sysinfo.xml. Returns
        /// SysInfoData.Empty when the reader is disposed, the connection fails within 5 seconds, or
        /// no body length or body is received. Otherwise returns the fields found, including those
        /// set before a parsing error.
        /// </summary>
        public SysInfoData Read(IPAddress address, int port)
        {
            SysInfoData ret = SysInfoData.Empty;
            string buffer = string.Empty;

            // Zero or negative ports fall back to the HTTP default 80.
            if (port <= 0)
            {
                port = 80;
            }

            Socket sock = CreateSocket();
            if (sock == null)
            {
                return SysInfoData.Empty;
            }
            IPEndPoint localIP = new IPEndPoint(IPAddress.Any, 0);
            IPEndPoint conIP = new IPEndPoint(address, port);

            // Each blocking receive waits up to 10 seconds and each send up to 5 seconds before
            // throwing, which the catch below logs.
            sock.ReceiveTimeout = 1000 * 10;
            sock.SendTimeout = 1000 * 5;

            string sendMsg = "GET /sysinfo.xml HTTP/1.1\r\n";
            sendMsg += string.Format("Host:{0}\r\n", address);
            // The request ends with an empty line, as HTTP requires.
            sendMsg += "Connection: Keep-Alive\r\n\r\n";

            byte[] send = Encoding.ASCII.GetBytes(sendMsg);

            try
            {
                IAsyncResult result = sock.BeginConnect(conIP, null, null);

                // The connect attempt is awaited for at most 5 seconds; on timeout the method
                // returns and the finally block closes the socket.
                bool success = result.AsyncWaitHandle.WaitOne(5000, true);
                if (!success || !sock.Connected)
                {
                    LogWriter.DebugWrite(GetType(), "Can't connect to '{0}' device.", address);
                    return SysInfoData.Empty;
                }

                // Send
                sock.Send(send, send.Length, SocketFlags.None);

                // Recevie
                int contentLength = GetContentLength(sock);
                // A response without a Content-Length header gives 0 here and is treated as empty.
                if (contentLength <= 0)
                {
                    return SysInfoData.Empty;
                }

                buffer = GetContents(sock, contentLength);
                if (string.IsNullOrEmpty(buffer))
                {
                    LogWriter.ErrorWrite(GetType(), "Can't get xml data for '{0}' device.", address);
                    return SysInfoData.Empty;
                }

                #region #. delete unncessary data.

                // Anything before the XML declaration is dropped so XmlReader starts at "<?".
                int xmlStartTag = buffer.IndexOf("<?", StringComparison.Ordinal);
                if (xmlStartTag < 0)
                {
                    LogWriter.ErrorWrite(GetType(), "Can't find start tag for xml.('{0}' device)", address);
                    return SysInfoData.Empty;
                }

                buffer = buffer.Substring(xmlStartTag);

                #endregion

                StringReader strReader = new StringReader(buffer);

                XmlReader xmlReader = XmlReader.Create(strReader);
                xmlReader.MoveToContent();

                string name;
                int id;
                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }

                    // Element names are matched case-insensitively through lowercasing; attribute
                    // names are read as written. A later element of the same kind overwrites an
                    // earlier one's values.
                    name = xmlReader.Name.ToLowerInvariant();
                    switch (name)
                    {
                        case "serverinformation":
                            ret.SetVersion(xmlReader["version"]);
                            break;

                        case "systemvendor":
                            ret.Manufacturer = xmlReader["name"];
                            break;

                        case "systemmodel":
                            ret.ModelName = xmlReader["name"];
                            // The id packs the type in the upper 16 bits and the model in the
                            // lower 16: an id of 0x00020003 gives type 2 and model 3. A missing or
                            // invalid id gives 0 for both.
                            id = ToInt32(xmlReader["id"]);
                            ret.DSIDeviceType = id >> 16;
                            ret.DSIDeviceModel = id & 0xFFFF;
                            // This one type and model pair is reported as type 0x0002, model
                            // 0x0001 instead.
                            if (ret.DSIDeviceType == 0x1032 && ret.DSIDeviceModel == 0x1001)
                            {
                                ret.DSIDeviceType = 0x0002;
                                ret.DSIDeviceModel = 0x0001;
                            }

                            id = ToInt32(xmlReader["alternativeid"]);
                            ret.DSIAlternativeType = id >> 16;
                            ret.DSIAlternativeModel = id & 0xFFFF;
                            break;

                        case "specificprotocol":
                            ret.CommandPort = ToInt32(xmlReader["port"]);
                            break;

                        case "clipbackup":
                            // The element's presence alone marks the feature as supported,
                            // whatever its port attribute holds.
                            ret.SupportClipBackup = true;
                            ret.ClipBackupPort = ToInt32(xmlReader["port"]);
                            break;

                        case "healthcheck":
                            ret.SupportHealthCheck = true;
                            ret.HealthCheckPort = ToInt32(xmlReader["port"]);
                            break;

                        // Singular and plural element names feed the same count.
                        case "videoins":
                        case "videoin":
                            ret.VideoCount = ToInt32(xmlReader["unitcount"]);
                            break;

                        case "audioins":
                        case "audioin":
                            ret.AudioInCount = ToInt32(xmlReader["unitcount"]);
                            break;

                        case "audioout":
                        case "audioouts":
                            ret.AudioOutCount = ToInt32(xmlReader["unitcount"]);
                            break;

                        case "digitaloutputs":
                        case "digitaloutput":
                            ret.RelayCount = ToInt32(xmlReader["unitcount"]);
                            break;

                        case "digitalinputs":
                        case "digitalinput":
                            ret.SensorCount = ToInt32(xmlReader["unitcount"]);
                            break;

                        case "ptz":
                            ret.SupportPtz = ToBoolean(xmlReader["support"]);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised when update '{0}' device specification. the error is {1}", address, ex);
            }
            finally
            {
                // Runs on every path after the socket was created, early returns included, so each
                // socket is unregistered and closed.
                RemoveSocket(sock);
            }

            return ret;
        }
        #endregion
    }
}
