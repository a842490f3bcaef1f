namespace Teldalia.InteropServer.Interfaces
{
    /// <summary>
    /// Common shape of every packet that goes onto a stream queue.
    /// </summary>
    public interface IServerStreamPacketBase 
    {
        /// <summary>
        /// Stream 종류 지정 구분
        /// </summary>
        PacketType PacketType
        {
            get;
            set;
        }

        /// <summary>
        /// Stream에 I 프레임 여부를 지정
        /// </summary>
        bool IsIFrame
        {
            get;
            set;
        }
        /// <summary>
        /// header 정보가 포함된 전체 데이터를 내부 배열 중 활성화된 부분만 Array변환
        /// </summary>
        /// <returns></returns>
        byte[] ToBytes();

    }

    public enum PacketType
    {
        Video,
        Audio,
        Meta,
        PreView,
    }
}
