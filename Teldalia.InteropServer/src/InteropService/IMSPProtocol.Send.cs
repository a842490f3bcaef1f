using System;
using Teldalia.Common.Generic;
using Teldalia.InteropServer.Interfaces;
using Teldalia.InteropServer.Streams;

namespace Teldalia.InteropServer.InteropService
{
    /// <summary>
    /// The sending side of IMSPProtocol: replies, messages the server starts, and the events the
    /// transporter listens to.
    /// </summary>
    public partial class IMSPProtocol : IServerProtocol
    {
        private StreamPacketHandler streamPacketQueue;
        private EventHandler removeQueue;
        private EventHandler playPause;

        public event EventHandler<DataSendEventArgs> DataSend;
        public event EventHandler<SessionChangeEventArgs> SessionChange;

        public event StreamPacketHandler StreamPacketQueue
        {
            add { streamPacketQueue += value; }
            remove { streamPacketQueue -= value; }
        }

        private void RaiseDataSend(byte[] packet, bool disconnect)
        {
            EventHandler<DataSendEventArgs> temp = DataSend;
            if (temp != null)
            {
                temp(this, new DataSendEventArgs(packet, packet.Length, disconnect));
            }
        }

        /// <summary>
        /// Reply without content.
        /// </summary>
        protected void OnDataSend(IMSPCommand command, IMSPErrorCode errorCode)
        {
            OnDataSend(command, errorCode, false);
        }

        /// <summary>
        /// Reply without content; with disconnect set the session closes once it is sent. The
        /// command is null when the message could not be read at all.
        /// </summary>
        protected void OnDataSend(IMSPCommand command, IMSPErrorCode errorCode, bool disconnect)
        {
            if (command == null)
            {
                RaiseDataSend(IMSPCommand.MakePacket("0", IMSPFieldType.String, IMSPCommandType.Undefined,
                    errorCode, IMSPConentEncodingType.None, string.Empty), disconnect);
                return;
            }

            if (errorCode != IMSPErrorCode.OK)
            {
                DebugWrite(command, "Reply {0}", errorCode);
            }
            RaiseDataSend(IMSPCommand.MakePacket(command.MessageID, command.FieldTypeEnum, command.CommandEnum,
                errorCode, command.ContentEncodingTypeEnum, string.Empty), disconnect);
        }

        /// <summary>
        /// Reply with content already encoded in the command's content encoding.
        /// </summary>
        protected void OnDataSend(IMSPCommand command, IMSPErrorCode errorCode, string content)
        {
            RaiseDataSend(IMSPCommand.MakePacket(command.MessageID, command.FieldTypeEnum, command.CommandEnum,
                errorCode, command.ContentEncodingTypeEnum, content), false);
        }

        /// <summary>
        /// A message the server starts (notifications); it carries message ID 0.
        /// </summary>
        protected void OnDataSend(IMSPFieldType fieldType, IMSPCommandType commandType, string content, IMSPConentEncodingType encodingType)
        {
            RaiseDataSend(IMSPCommand.MakePacket("0", fieldType, commandType, IMSPErrorCode.OK, encodingType, content), false);
        }

        /// <summary>
        /// Tells the transporter that this connection is a child session of the master session.
        /// </summary>
        protected void OnSessionChange(string masterSessionID, string sessionType, int streamSessionID)
        {
            EventHandler<SessionChangeEventArgs> temp = SessionChange;
            if (temp != null)
            {
                temp(this, new SessionChangeEventArgs(masterSessionID, sessionType, streamSessionID));
            }
        }

        /// <summary>
        /// Sends a message that other parts of the server made (mobile alarms, search status): the
        /// object is the content, Base64 of UTF-8 XML as MobileServiceManager.MakeContents writes it.
        /// </summary>
        public void OnObjectSender(object sender, IMSObjectSenderType type, IMSPCommandType cmdType)
        {
            string content = sender as string;
            if (type != IMSObjectSenderType.eGenelXMLType || content == null)
            {
                LogWriter.WarningWrite(string.Format("IMSP object of type {0} is not sent.", type));
                return;
            }

            OnDataSend(EventFieldType, cmdType, content, IMSPConentEncodingType.UTF8);
        }
    }
}
