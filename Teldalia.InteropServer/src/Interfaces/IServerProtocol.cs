/*
 * Defines one server protocol session per connection. Start takes a session Guid, OnReceive is
 * given a receive buffer and a byte count, and Stop and OnDisconnected end the session. The
 * session reports outward only through events: data to send, session changes, queued stream
 * packets, play/pause and queue removal. Parent lets one protocol point to another.
 */
using System;

namespace Teldalia.InteropServer.Interfaces
{
    public interface IServerProtocol
    {
        void Start(Guid session);
        void Stop();
        bool OnReceive(byte[] recvBuffer, int recvSize);
        void OnDisconnected();
        event EventHandler<DataSendEventArgs> DataSend;
        event EventHandler<SessionChangeEventArgs> SessionChange;
        event Streams.StreamPacketHandler StreamPacketQueue;
        event EventHandler PlayPause;
        event EventHandler RemoveQueue;
        Guid SessionID { get; }
        IServerProtocol Parent { get; set; }

        void OnObjectSender(object sender, IMSObjectSenderType type, Teldalia.InteropServer.InteropService.IMSPCommandType cmdType);
        
        Teldalia.Common.Entities.Host CurrentHost {get;set;}
        Teldalia.Common.Entities.User LoginUser { get; }
        System.Net.IPEndPoint EndPoint { get; set; }

        DateTime LastCommandTime { get; }

        bool IsDispatching { get; }

        string TransferAlarmAddress { get; set; }
        bool UseKeepAlive { get; }
    }

    public enum IMSObjectSenderType
    {
        eGenelXMLType,
        None
    }
}
