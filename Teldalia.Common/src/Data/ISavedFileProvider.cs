using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// 영상 파일등 원격지의 파일을 처리하기 위한 Provider 인터페이스.
    /// </summary>
    public interface ISavedFileProvider
    {
        /// <summary>
        /// Open a writer, write chunks, then close it with the writer ID returned here.
        /// </summary>
        int OpenSavedFileWriter(int savedFileID);
        void WriteSavedFileData(int writerID, byte[] fileBytes);
        void CloseSavedFileWriter(int writerID);

        /// <summary>
        /// fileSize is reported when the reader opens, so the caller can read chunks until it is
        /// reached.
        /// </summary>
        int OpenSavedFileReader(int savedFileID, out long fileSize);
        byte[] ReadSavedFileData(int readerID, int bytesToRead);
        void CloseSavedFileReader(int readerID);
    }
}
