/*
 * Runs a shared file download or upload on a BackgroundWorker and returns that worker. Progress
 * and completion are reported through the two delegates passed in.
 */
using System.ComponentModel;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// 원격지에서 파일을 처리할 때 주로 사용할 Client 패턴의 메소드들을 정의한다.
    /// </summary>
    public interface ISharedFileClient
    {
        BackgroundWorker DownloadFileAsync(
            ISharedFileProvider fileService,
            SharedFile sharedFile,
            ProgressChangedEventHandler progressDelegate,
            RunWorkerCompletedEventHandler completedDelegate);

        /// <summary>
        /// Unlike download, upload also takes an IDataStore alongside the file provider.
        /// </summary>
        BackgroundWorker UploadFileAsync(
            ISharedFileProvider fileService,
            IDataStore dataStore,
            SharedFile sharedFile,
            ProgressChangedEventHandler progressDelegate,
            RunWorkerCompletedEventHandler completedDelegate);
    }
}
