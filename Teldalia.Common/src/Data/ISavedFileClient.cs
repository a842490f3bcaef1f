/*
 * Runs a saved file download or upload on a BackgroundWorker and returns that worker. Progress and
 * completion are reported through the two delegates passed in.
 */
using System.ComponentModel;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// 원격지에서 파일을 처리할 때 주로 사용할 Client 패턴의 메소드들을 정의한다.
    /// </summary>
    public interface ISavedFileClient
    {
        BackgroundWorker DownloadFileAsync(
            ISavedFileProvider fileService,
            SavedFile savedFile,
            ProgressChangedEventHandler progressDelegate,
            RunWorkerCompletedEventHandler completedDelegate);

        /// <summary>
        /// Unlike download, upload also takes an IDataStore alongside the file provider.
        /// </summary>
        BackgroundWorker UploadFileAsync(
            ISavedFileProvider fileService,
            IDataStore dataStore,
            SavedFile savedFile,
            ProgressChangedEventHandler progressDelegate,
            RunWorkerCompletedEventHandler completedDelegate);
    }
}
