using System;

namespace Teldalia.Common.Interfaces
{
    /// <summary>
    /// A protocol that a TCP client or server creates for each connection.
    /// </summary>
    public interface IProtocol
    {
    }

    /// <summary>
    /// A protocol driven by a socket stream handler: the handler reads a header, asks the protocol
    /// for the size of the data part, and passes both parts on.
    /// </summary>
    public interface ITCPProtocol
    {
        void Start(ISocketStreamHandler handler);
        void Stop();
        bool IsValidHeader(byte[] headerPart);
        bool IsMaintenanceData(byte[] headerPart);
        int GetDataSize(byte[] headerPart);
        bool ProcessReceivedData(byte[] headerPart, byte[] dataPart);
    }

    /// <summary>
    /// The socket side of a connection, which the protocol sends through.
    /// </summary>
    public interface ISocketStreamHandler
    {
        bool SendData(byte[] headerPart, byte[] dataPart);
        void Disconnect();
    }

    /// <summary>
    /// A protocol whose peer must show it is alive within twice the keep-alive duration.
    /// </summary>
    public interface ISupportKeepAlive
    {
        uint KeepAliveDuration { get; }
        DateTime LastAliveTime { get; }
    }

    /// <summary>
    /// A block of protocol data written to the wire as bytes.
    /// </summary>
    public interface IProtocolData
    {
        int GetSize();
        byte[] ToByteArray();
    }

    /// <summary>
    /// An object whose changes since its last load or save are tracked.
    /// </summary>
    public interface ITrackChanges : System.ComponentModel.INotifyPropertyChanged
    {
        bool HasChanged();
        void ResetChangeFlags();
    }
}
