using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Teldalia.Common.Actions;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Net;
using Teldalia.Servers.MediaControlServer.Data;
using Teldalia.Servers.MediaControlServer.EventSystem;
using Xunit;

namespace Teldalia.Tests.MediaControlServer
{
    // MCS6: a send-mail action is run by the media control server's action handler, which mails
    // it through the SMTP server of the system settings: here a listener of this test on
    // loopback. Saving settings through DataService.rem is licence-gated (the licence library
    // refuses every key), so the handler runs in-process over the server's own data store.
    public class Mcs6MailTests
    {
        // Answers one SMTP conversation and keeps the message text.
        private static string ReceiveOneMail(TcpListener listener)
        {
            // The handler first probes the port with a connection that it drops.
            string mail = string.Empty;
            while (mail.Length == 0)
            {
                try
                {
                    mail = ReceiveMailOnce(listener);
                }
                catch (IOException)
                {
                }
            }
            return mail;
        }

        private static string ReceiveMailOnce(TcpListener listener)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
            using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
            {
                StringBuilder data = new StringBuilder();
                writer.WriteLine("220 localhost");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string command = line.ToUpperInvariant();
                    if (command.StartsWith("EHLO") || command.StartsWith("HELO"))
                        writer.WriteLine("250 localhost");
                    else if (command.StartsWith("DATA"))
                    {
                        writer.WriteLine("354 go on");
                        while ((line = reader.ReadLine()) != null && line != ".")
                            data.AppendLine(line);
                        writer.WriteLine("250 queued");
                    }
                    else if (command.StartsWith("QUIT"))
                    {
                        writer.WriteLine("221 bye");
                        break;
                    }
                    else
                        writer.WriteLine("250 ok");
                }
                return data.ToString();
            }
        }

        [Fact]
        public void SendMailActionReachesTheSmtpServer()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string mail = null;
            Thread smtp = new Thread(() =>
            {
                try
                {
                    mail = ReceiveOneMail(listener);
                }
                catch (SocketException)
                {
                    // the listener stopped
                }
            }) { IsBackground = true };
            smtp.Start();
            try
            {
                using (BranelorDataStore store = McsServerFixture.OpenDataStore())
                {
                    SmtpInfo smtpInfo = store.SystemSettings.CreateSettingInstance<SmtpInfo>();
                    smtpInfo.Host = "127.0.0.1";
                    smtpInfo.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                    smtpInfo.FromAddress = "mcs@teldalia.test";
                    store.SystemSettings.SaveSettingInstance(smtpInfo);
                    store.SystemSettings.SaveChanges();

                    ActionSendMail sendMail = new ActionSendMail();
                    sendMail.To = "operator@teldalia.test";
                    sendMail.Title = "MCS6";
                    sendMail.Body = "mail action of the media control server";
                    ActionItem action = new ActionItem();
                    action.ActionTypeID = (int)ActionTypeEnum.SendMail;
                    action.ServerID = store.BranelorServerRecord.ID;
                    action.SerializeBehavior(sendMail);

                    Assert.True(new BranelorActionHandler(store).ExecuteAction(new ActionMessage(action, null)));
                }
                Assert.True(smtp.Join(30000));
                Assert.Contains("mail action of the media control server", mail);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
