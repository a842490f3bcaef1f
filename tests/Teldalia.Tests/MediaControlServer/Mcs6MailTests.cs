using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Teldalia.Common.Actions;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Net;
using Teldalia.Servers.Common.Interfaces;
using Xunit;

namespace Teldalia.Tests.MediaControlServer
{
    // MCS6: a send-mail action dispatched to the event hub is run by the media control server's
    // action handler, which mails it through the SMTP server of the system settings: here a
    // listener of this test on loopback.
    [Collection("MCS")]
    public class Mcs6MailTests
    {
        private readonly McsServerFixture mcs;

        public Mcs6MailTests(McsServerFixture mcs)
        {
            this.mcs = mcs;
        }

        // Answers one SMTP conversation and keeps the message text.
        private static string ReceiveOneMail(TcpListener listener)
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
            Thread smtp = new Thread(() => mail = ReceiveOneMail(listener)) { IsBackground = true };
            smtp.Start();
            try
            {
                mcs.Connect<ISecurityService>("SecurityService.rem").Login(ClientApplicationType.AdminTool, McsServerFixture.AdminName, McsServerFixture.PasswordHash(""), false);
                IBranelorDataService data = mcs.Connect<IBranelorDataService>("DataService.rem");
                SystemSettingsManager settings = new SystemSettingsManager(new RemoteDataServiceAdapter(data));
                SmtpInfo smtpInfo = settings.CreateSettingInstance<SmtpInfo>();
                smtpInfo.Host = "127.0.0.1";
                smtpInfo.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                smtpInfo.FromAddress = "mcs@localhost";
                settings.SaveSettingInstance(smtpInfo);
                settings.SaveChanges();

                ActionSendMail sendMail = new ActionSendMail();
                sendMail.To = "operator@localhost";
                sendMail.Title = "MCS6";
                sendMail.Body = "mail action of the media control server";
                mcs.Connect<IBranelorEventService>("BranelorEventService.rem").DispatchAction(
                    ActionTypeEnum.SendMail, ActionTargetType.Server, data.BranelorServerRecord.ServerID, sendMail);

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
