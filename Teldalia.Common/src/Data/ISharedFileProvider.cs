using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// 영상 파일등 원격지의 파일을 처리하기 위한 Provider 인터페이스.
    /// </summary>
    public interface ISharedFileProvider
    {
        /// <summary>
        /// Writer and reader IDs are handles from Open, valid until the matching Close call.
        /// </summary>
        int OpenSharedFileWriter(int sharedFileID);
        void WriteSharedFileData(int writerID, byte[] fileBytes);
        void CloseFileWriter(int writerID);

        int OpenSharedFileReader(int sharedFileID, out long fileSize);
        byte[] ReadSharedFileData(int readerID, int bytesToRead);
        void CloseFileReader(int readerID);
    }
}
