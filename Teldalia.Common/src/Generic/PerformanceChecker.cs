using System;

namespace Teldalia.Common.Generic
{
	/// <summary>
	/// 性能判定実装用クラス
	/// </summary>
	/// <remarks>
	/// 処理時間の測定・判定を行い、ログに出力します。
	/// </remarks>
	public class PerformanceChecker : IDisposable
	{
		private string _checkName;
		private DateTime _startedTime;
		private DateTime _checkedTime;
		private int _checkCount;
	
		/// <summary>
		/// 測定開始
		/// </summary>
		/// <param name="name">処理名</param>
		public PerformanceChecker(string name)
			: this ( name, LogType.DebugOnly )
		{
		}

		/// <summary>
		/// The one-argument constructor logs at DebugOnly.
		/// </summary>
		private LogType	_logType = LogType.DebugOnly;
		public PerformanceChecker( string name, LogType logType )
		{
			_checkName = name;
			// DateTime.Now is wall-clock time, so a system clock change during measurement
			// distorts the logged intervals.
			_startedTime = DateTime.Now;
			// Step timing starts at construction, so the first Check reports the time since
			// creation.
			_checkedTime = _startedTime;
			_logType = logType;
		}

		/// <summary>
		/// 処理名
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			get { return _checkName; }
		}

		/// <summary>
		/// 測定開始時刻
		/// </summary>
		/// <value>The started time.</value>
		public DateTime StartedTime
		{
			get { return _startedTime; }
		}
	
		/// <summary>
		/// チェック処理
		/// </summary>
		/// <param name="label">判定名</param>
		/// <param name="beforeTime">比較開始時刻</param>
		/// <param name="afterTime">比較終了時刻</param>
		protected void CheckCore( string label, DateTime beforeTime, DateTime afterTime )
		{
			// Logged under the checker name, with the interval in milliseconds including
			// fractions.
			LogWriter.WriteLogEntry(
					string.Format( "PerformanceChecker / {0}", _checkName ),
					string.Format( "{0} - {1} ms", label, ( afterTime - beforeTime ).TotalMilliseconds ),
					_logType );
		}
	
		/// <summary>
		/// 時間比較
		/// </summary>
		/// <remarks>
		/// <para>サンプル</para>
		/// <code>
		/// <para>クラス定義</para>
		/// public class PerfomanceCheckTest
		/// {
		///		public DateTime TestCheck()
		///		{
		///			PerformanceChecker checker = new PerformanceChecker("TestCheckMethod");
		///			try
		///			{
		///				Logger.Debug(checker.Name);
		///				Thread.Sleep(2000);
		///			}
		///			catch (Exception err)
		///			{
		///				Logger.Error(err.ToString());
		///			}
		///			finally
		///			{
		///				checker.Check();
		///				checker.PrintDelayFromStart();
		///			}
		///			return DateTime.Now;
		///		}
		/// }
		/// </code>
		/// </remarks>
		public void Check()
		{
			DateTime now = DateTime.Now;
			// Step numbers start at 1 and count every Check, including the one made by Dispose.
			++_checkCount;
			this.CheckCore( string.Format( "Step {0}", _checkCount ), _checkedTime, now );
			// Each step measures from the previous check, not from the start.
			_checkedTime = now;
		}
	
		/// <summary>
		/// 時間比較
		/// </summary>
		/// <remarks>
		/// <para>サンプル</para>
		/// <code>
		/// <para>クラス定義</para>
		/// public class PerfomanceCheckTest
		/// {
		///		public DateTime TestCheck()
		///		{
		///			PerformanceChecker checker = new PerformanceChecker("TestCheckMethod");
		///			try
		///			{
		///				Logger.Debug(checker.Name);
		///				Thread.Sleep(2000);
		///			}
		///			catch (Exception err)
		///			{
		///				Logger.Error(err.ToString());
		///			}
		///			finally
		///			{
		///				checker.Check("CheckStep1");
		///				checker.PrintDelayFromStart();
		///			}
		///			return DateTime.Now;
		///		}
		/// }
		/// </code>
		/// </remarks>
		/// <param name="stepName">ステップ名</param>
		public void Check( string stepName )
		{
			DateTime now = DateTime.Now;
			++_checkCount;
			this.CheckCore( string.Format( "Step {0} - {1}", _checkCount, stepName ), _checkedTime, now );
			_checkedTime = now;
		}
	
		/// <summary>
		/// 測定終了
		/// </summary>
		/// <remarks>
		/// <para>サンプル</para>
		/// <code>
		/// <para>クラス定義</para>
		/// public class PerfomanceCheckTest
		/// {
		///		public DateTime TestCheck()
		///		{
		///			PerformanceChecker checker = new PerformanceChecker("TestCheckMethod");
		///			try
		///			{
		///				Logger.Debug(checker.Name);
		///				Thread.Sleep(2000);
		///			}
		///			catch (Exception err)
		///			{
		///				Logger.Error(err.ToString());
		///			}
		///			finally
		///			{
		///				checker.Check("CheckStep1");
		///				checker.PrintDelayFromStart();
		///			}
		///			return DateTime.Now;
		///		}
		/// }
		/// </code>
		/// </remarks>
		public void PrintDelayFromStart()
		{
			// Ends at the last Check, not at the current time. With no Check yet, it logs 0 ms.
			this.CheckCore( string.Format( "Duration Start ~ {0}", _checkCount ), _startedTime, _checkedTime );
		}
	
		/// <summary>
		/// IDisposable の実装
		/// </summary>
		public void Dispose()
		{
			// Disposing records one more step, so a using block logs its final segment. It does
			// not log the total duration.
			this.Check();
		}
	}
}
