using System;

namespace Teldalia.Common.Net.FtpClient
{
	/// <summary>
	/// FTP 전송 상태 이벤트 
	/// </summary>
	public class FtpTransferEventArgs : EventArgs
	{
		private long _totalSize;
		private long _transferSize;
		private bool _isCancel;

		/// <summary>
		/// 이벤트 인자를 초기화한다.
		/// </summary>
		/// <param name="totalSize"></param>
		/// <param name="transferSize"></param>
		public FtpTransferEventArgs(long totalSize, long transferSize)
		{
			this._totalSize = totalSize;
			this._transferSize = transferSize;
		}

		/// <summary>
		/// 전체 전송할 바이트 크기
		/// </summary>
		public long TotalSize
		{
			get { return _totalSize; }
		}

		/// <summary>
		/// 서버에 전송한 크기
		/// </summary>
		public long TransferSize
		{
			get { return _transferSize; }
		}

		/// <summary>
		/// 전송 퍼센트
		/// </summary>
		public int Percent
		{
			get
			{
				// A total of zero or less reports 0 instead of dividing by zero.
				if (_totalSize <= 0)
				{
					return 0;
				}
				// Integer division truncates: 999 of 1000 bytes gives 99. A transfer above the
				// total gives more than 100.
				return Convert.ToInt32(_transferSize * 100 / _totalSize);
			}
		}

		/// <summary>
		/// 취소 여부
		/// </summary>
		public bool IsCancel
		{
			get { return _isCancel; }
			set { _isCancel = value; }
		}
	}
}
