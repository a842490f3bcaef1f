using System;
using System.IO;
using System.Linq;
using System.Text;
using FluentFTP;

namespace Teldalia.Common.Net.FtpClient
{
	/// <summary>
	/// FTP 클라이언트: hands each command on to FluentFTP. Data connections are active (PORT)
	/// within the port range given by SetDataPort.
	/// </summary>
	public class FtpClient
	{
		private readonly FluentFTP.FtpClient client;
		// one command at a time: callers log in on one thread and send commands on another
		private readonly object sync = new object();

		/// <summary>
		/// 전송 상태 이벤트
		/// </summary>
		public event EventHandler<FtpTransferEventArgs> Transferring;

		public FtpClient(string host, string id, string password, int timeOutSecond, int port)
		{
			client = new FluentFTP.FtpClient(host, id, password, port);
			client.Config.ConnectTimeout = timeOutSecond * 1000;
			client.Config.ReadTimeout = timeOutSecond * 1000;
			client.Config.DataConnectionConnectTimeout = timeOutSecond * 1000;
			client.Config.DataConnectionReadTimeout = timeOutSecond * 1000;
			// callers climb back with ChangeDir("..")
			client.Config.SanitizeTraversal = false;
		}

		public void SetEncoder(string encodingName)
		{
			client.Encoding = Encoding.GetEncoding(encodingName);
		}

		/// <summary>
		/// 데이터 포트 범위 (active mode)
		/// </summary>
		public void SetDataPort(int fromPort, int toPort)
		{
			client.Config.DataConnectionType = FtpDataConnectionType.PORT;
			client.Config.ActivePorts = Enumerable.Range(fromPort, toPort - fromPort + 1).ToArray();
		}

		public void Login()
		{
			lock (sync)
			{
				if (!client.IsConnected)
					client.Connect();
			}
		}

		/// <summary>
		/// 서버의 현재 디렉토리
		/// </summary>
		public string RemotePath
		{
			get { lock (sync) return client.GetWorkingDirectory(); }
		}

		public void ChangeDir(string path)
		{
			lock (sync) client.SetWorkingDirectory(path);
		}

		public void MakeDir(string path)
		{
			lock (sync) client.CreateDirectory(path);
		}

		/// <summary>
		/// Permissions as chmod writes them, e.g. "777".
		/// </summary>
		public void ChangePermission(string permission, string path)
		{
			lock (sync) client.Chmod(path, int.Parse(permission));
		}

		/// <summary>
		/// Deletes the remote file if there is one.
		/// </summary>
		public void DeleteFile(string path)
		{
			lock (sync)
			{
				if (client.FileExists(path))
					client.DeleteFile(path);
			}
		}

		/// <summary>
		/// Uploads a local file into the current remote directory under its own name.
		/// </summary>
		public void Upload(string localFile)
		{
			long totalSize = new FileInfo(localFile).Length;
			FtpStatus status;
			lock (sync)
				status = client.UploadFile(localFile, Path.GetFileName(localFile), FtpRemoteExists.Overwrite, false, FtpVerify.None,
				progress => OnTransferring(totalSize, progress.TransferredBytes));
			if (status == FtpStatus.Failed)
				throw new IOException(string.Format("Can't upload '{0}'.", localFile));
		}

		private void OnTransferring(long totalSize, long transferSize)
		{
			if (Transferring != null)
				Transferring(this, new FtpTransferEventArgs(totalSize, transferSize));
		}

		public void Close()
		{
			lock (sync) client.Disconnect();
		}
	}
}
