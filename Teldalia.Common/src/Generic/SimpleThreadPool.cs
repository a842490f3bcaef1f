/*
 * Runs queued callbacks on a fixed set of dedicated threads that poll a shared list of work items.
 * Start creates the threads. QueueUserWorkItem adds or replaces items under a lock on workItems
 * and signals wakeupEvent. A worker claims the first ready, unclaimed item by stamping its own
 * thread ID on it, runs the callback outside the lock, and then removes the item. Items can carry
 * a start delay and a task key that refuses or replaces a waiting duplicate. Stop discards pending
 * items, ends the worker loops and, when waiting, aborts threads still running after about five
 * seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Threading;

namespace Teldalia.Common.Generic
{
	/// <summary>
	/// 簡易スレッドプール
	/// </summary>
	public class SimpleThreadPool
	{
		/// <summary>
		/// スレッド数
		/// </summary>
		private int maxThreadCount;

		/// <summary>
		/// スレッドが実行中か？
		/// </summary>
		private bool isStarted;

		/// <summary>
		/// スレッドプール名
		/// </summary>
		private string threadPoolName;

		/// <summary>
		/// タスクを上書きするか？
		/// </summary>
		private bool taskOverride;

		/// <summary>
		/// 作業アイテムリスト
		/// </summary>
		private List<WorkItem> workItems = new List<WorkItem>();

		/// <summary>
		/// ワーカスレッドコレクション
		/// </summary>
		private ArrayList workerThreads = ArrayList.Synchronized(new ArrayList());


		/// <summary>
		/// スレッド起動イベント
		/// </summary>
		private AutoResetEvent wakeupEvent = new AutoResetEvent( false );

		/// <summary>
		/// ロック用オブジェクト
		/// </summary>
		private object objLock = new object();

		/// <summary>
		/// 新しいインスタンスを作成します。
		/// </summary>
		public SimpleThreadPool( string name, int maxThreads )
		{
			// Zero or a negative count picks twice the processor count; for example, 8 threads on
			// a 4-core machine.
			this.threadPoolName = name;

			if( maxThreads <= 0 )
			{
				this.maxThreadCount = Environment.ProcessorCount * 2;
			}
			else
			{
				this.maxThreadCount = maxThreads;
			}
		}
	
		/// <summary>
		/// スレッドプールが停止したときに発行するイベント
		/// </summary>
		public event EventHandler ThreadPoolStopped;

		/// <summary>
		/// スレッドプールが停止したときに発行するイベント
		/// </summary>
		protected void OnThreadPoolStopped()
		{
			if( this.ThreadPoolStopped == null )
			{
				return;
			}
			this.ThreadPoolStopped( this, EventArgs.Empty );
		}
	
	
		/// <summary>
		/// スレッド数
		/// </summary>
		public int MaxThreadCount
		{
			get { return this.maxThreadCount; }
		}

		/// <summary>
		/// 新規アイテムで、同一TaskKeyアイテムがあった場合、未実行の既存アイテムを置き換えるか
		/// 指定しない場合、既存アイテムがあったら新規アイテムは実行されない
		/// </summary>
		public bool TaskOverride
		{
			get
			{
				return this.taskOverride;
			}
			set
			{
				this.taskOverride = value;
			}
		}

		/// <summary>
		/// プールが開始しているか
		/// </summary>
		public bool IsStarted
		{
			get { return this.isStarted; }
		}
		
		/// <summary>
		/// スレッドプール時行中か
		/// </summary>
		public bool IsRunning
		{
			// True while any worker is still registered, which can outlast IsStarted after
			// Stop(false).
			get { return this.workerThreads.Count > 0; }
		}

		/// <summary>
		/// プールが実行するプロシージャ本体
		/// </summary>
		protected void WorkerProc()
		{
			try
			{
				WorkItem item = null;
				// The scan runs under the workItems lock, so two workers cannot claim the same
				// item; the WorkerID stamp marks it as dispatched.
				while( this.isStarted )
				{
					item = null;
					lock( this.workItems )
					{
						// Items are taken in insertion order, but a delayed item at the front does
						// not hold back later items that are ready.
						for( int i = 0; i < this.workItems.Count; i++ )
						{
							if( this.workItems[ i ].IsExecutable && !this.workItems[ i ].IsDispatched )
							{
								this.workItems[ i ].WorkerID = Thread.CurrentThread.ManagedThreadId;
								item = this.workItems[ i ];
								break;
							}
						}
					}
				
					if( item != null )
					{
						// 作業アイテムからコールバック関数の取得
						try
						{
							// The callback runs outside the lock so queuing and other workers can
							// proceed. Its exceptions are discarded, and the item is removed
							// either way.
							item.Callback( item.CallbackParam );
						}
						catch
						{
						}
					
						lock( this.workItems )
						{
							this.workItems.Remove( item );
						}
					}
					else
					{
						// With nothing ready, the worker waits until signalled or 100 ms pass. The
						// timeout matters because a delayed item becomes ready without any signal,
						// and each Set of this auto-reset event releases only one waiting worker.
						this.wakeupEvent.WaitOne( 100 );
					}
				}
			}
			catch
			{
			}
			finally
			{
				// Each exiting worker removes itself. Once the pool is stopped and no worker
				// remains registered, ThreadPoolStopped is raised on this thread.
				this.workerThreads.Remove( Thread.CurrentThread );
				if( this.isStarted == false && this.workerThreads.Count <= 0 )
				{
					this.OnThreadPoolStopped();
				}
			}
		}
	
		/// <summary>
		/// スレッドプールを起動する
		/// </summary>
		public void Start()
		{
			lock( this.objLock )
			{
				if( this.isStarted )
				{
					return;
				}

				// Clears a signal left from an earlier Stop, so new workers do not wake without
				// work.
				this.wakeupEvent.Reset();
				// Set before the threads start; otherwise a new worker could see false and leave
				// its loop at once.
				this.isStarted = true;

				for( int i = 0; i < this.maxThreadCount; i++ )
				{
					Thread workerThread = new Thread( new ThreadStart( WorkerProc ) );
					// A pool named "Cam" gets threads Cam1, Cam2 and so on; an unnamed pool gets
					// SimpleThreadPoolWorker1 and so on.
					workerThread.Name = string.Format( "{0}{1}",
													  string.IsNullOrEmpty( this.threadPoolName ) ? 
														"SimpleThreadPoolWorker" : this.threadPoolName,
													 ( i + 1 ) );
					workerThread.Start();
					this.workerThreads.Add( workerThread );
				}
			}
		}
	
		/// <summary>
		/// スレッドプールを停止する（新しく開始できます）
		/// </summary>
		public void Stop()
		{
			Stop( true );
		}

		/// <summary>
		/// スレッドプールを停止する
		/// </summary>
		/// <param name="wait">終了待ちをするか？</param>
		public void Stop( bool wait )
		{
			lock( this.objLock )
			{
				if( this.isStarted == false )
				{
					return;
				}

				// Clearing the flag ends each worker's loop after its current callback. Pending
				// items are discarded, and the Set wakes one waiting worker early, while the
				// others notice within their 100 ms timeout.
				this.isStarted = false;
				lock( this.workItems )
				{
					this.workItems.Clear();
				}
				this.wakeupEvent.Set();
				if( wait )
				{
					// Polls up to 50 times at 100 ms, about five seconds, before aborting the
					// threads that remain and emptying the registry.
					for( int i = 0; i < 50 && this.workerThreads.Count > 0; i++ )
					{
						Thread.Sleep( 100 );
					}

					// 止まらないスレッドを殺す
					if( this.workerThreads.Count > 0 )
					{
						// OnStoppedの前にここに来ることがある
						foreach( Thread t in this.workerThreads.ToArray() )
						{
							t.Abort();
						}
						this.workerThreads.Clear();
					}
				}
			}
		}

		/// <summary>
		/// ワークアイテム数を取得する
		/// </summary>
		public int GetWorkItems()
		{
			int count = 0;
		
			lock( this.workItems )
			{
				count = this.workItems.Count;
			}

			return count;
		}

		/// <summary>
		/// 実行中の処理の終了を待つ
		/// </summary>
		public bool Wait()
		{
			return Wait( -1 );
		}

		/// <summary>
		/// 実行中の処理の終了を待つ
		/// </summary>
		/// <param name="miliseconds">最大待ち時間</param>
		public bool Wait( int miliseconds )
		{
			// A stopped pool returns false at once. Otherwise the list is polled every 10 ms; a
			// negative timeout waits with no limit. Items leave the list only after their callback
			// returns, so true means every queued item, delayed ones included, has finished. For
			// example, Wait(500) returns false if items remain after about 500 ms.
			if( this.isStarted == false )
			{
				return false;
			}

			bool result = false;
			int startTime = Environment.TickCount;

			do
			{
				lock( this.workItems )
				{
					if( this.workItems.Count <= 0 )
					{
						result = true;
						break;
					}
				}
				Thread.Sleep( 10 );
			}
			while( miliseconds < 0 || Environment.TickCount - startTime <= miliseconds );

			return result;
		}

		/// <summary>
		/// 待機中のワークアイテムを削除する。実行済みのアイテムはそのまま駆動します。
		/// </summary>
		public void ClearWorkItems()
		{
			lock( this.workItems )
			{
				this.workItems.Clear();
			}
		}

		/// <summary>
		/// 待機を指定したのキー名のワークアイテムを削除する。実行済みのアイテムはそのまま駆動します。
		/// </summary>
		public void ClearWorkItems( string key )
		{
			ClearWorkItems( key, false );
		}
	
		/// <summary>
		/// 待機を指定したのキー名のワークアイテムを削除する。実行済みのアイテムはそのまま駆動します。
		/// </summary>
		public void ClearWorkItems( string key, bool wait )
		{
			// Matches are collected under the lock and then removed. With wait set, an item a
			// worker has already claimed is kept until that worker removes it, so the call returns
			// only after those callbacks end. Without wait, claimed items leave the list but their
			// callbacks keep running.
			List<WorkItem> items = new List<WorkItem>();
			lock( this.workItems )
			{
				foreach( WorkItem item in this.workItems )
				{
					if( item.TaskKey == key )
					{
						items.Add( item );
					}
				}
			}

			while( true )
			{
				// Walking backwards lets RemoveAt drop handled entries without shifting the ones
				// not yet visited.
				for( int i = items.Count - 1; i >= 0; i-- )
				{
					lock( this.workItems )
					{
						if( wait && items[ i ].IsDispatched == true && this.workItems.Contains( items[ i ] ) )
						{
							continue;
						}
						this.workItems.Remove( items[ i ] );
						items.RemoveAt( i );
					}
				}

				if( items.Count <= 0 )
				{
					break;
				}
				Thread.Sleep( 100 );
			}
		}
	
	
		/// <summary>
		/// ワークアイテムの要求
		/// </summary>
		public bool QueueUserWorkItem (WaitCallback callback)
		{
			// An empty key skips the duplicate check, and a zero delay makes the item ready at
			// once.
			return QueueUserWorkItem(callback, null, string.Empty, 0);
		}

		/// <summary>
		/// ワークアイテムの要求
		/// </summary>
		public bool QueueUserWorkItem(WaitCallback callback, object param)
		{
			return QueueUserWorkItem(callback, param, string.Empty, 0);
		}

		/// <summary>
		/// ワークアイテムの要求
		/// </summary>
		public bool QueueUserWorkItem(WaitCallback callback, object param, int waitMSec)
		{
			return QueueUserWorkItem(callback, param, string.Empty, waitMSec);
		}

		/// <summary>
		/// ワークアイテムの要求
		/// </summary>
		/// <param name="taskKey">処理単位のキー</param>
		public bool QueueUserWorkItem(WaitCallback callback, object param, Guid taskKey)
		{
			return QueueUserWorkItem(callback, param, taskKey, 0);
		}

		/// <summary>
		/// ワークアイテムの要求
		/// </summary>
		/// <param name="taskKey">処理単位のキー</param>
		public bool QueueUserWorkItem(WaitCallback callback, object param, Guid taskKey, int waitMSec)
		{
			// The Guid is turned into its string form, so Guid and string keys with the same text
			// count as the same task.
			return QueueUserWorkItem(callback, param, taskKey.ToString(), waitMSec);
		}

		/// <summary>
		/// ワークアイテムの要求
		/// </summary>
		/// <param name="taskKey">処理単位のキー</param>
		public bool QueueUserWorkItem(WaitCallback callback, object param, string taskKey, int waitMSec)
		{
			lock (this.workItems)
			{
				// The check and the add share the lock that Stop takes to clear the list, so an
				// item accepted while Stop is running is cleared with the rest.
				if (this.isStarted == false)
				{
					return false;
				}

				int itemIndex = -1;	// 置換アイテム位置
				// Only a waiting item with the same key counts as a duplicate; one already running
				// does not, so a new item is queued beside it. With TaskOverride off, the new item
				// is refused and false is returned. With it on, the waiting item is replaced in
				// place: it keeps its queue position, but its delay restarts from now.
				if (string.IsNullOrEmpty(taskKey) == false)
				{
					for (int i = 0; i < this.workItems.Count; i++)
					{
						if (this.workItems[i].TaskKey != taskKey)
						{
							continue;
						}
						if (this.workItems[i].IsDispatched)
						{
							continue;
						}
						itemIndex = i;
						break;
					}
				}

				if (itemIndex >= 0)
				{
					if (taskOverride == false)
					{
						return false;
					}

					// 既存のアイテム内容を置き換える
					this.workItems[itemIndex] = new WorkItem(callback, param, taskKey, waitMSec);
				}
				else
				{
					this.workItems.Add(new WorkItem(callback, param, taskKey, waitMSec));
				}
				// Wakes one idle worker; others may still pick the item up on their 100 ms
				// timeout.
				this.wakeupEvent.Set();
			}
			return true;
		}

		/// <summary>
		/// スレッドプールのワークアイテム
		/// </summary>
		protected class WorkItem
		{
			private WaitCallback _callback;
			private object _callbackParam;
			private string _taskKey;
			private DateTime _addedTime;
			private int _waitTimeMSec;
			private int _workerID;

			/// <summary>
			/// WorkItemを作成する
			/// </summary>
			public WorkItem(WaitCallback callback, object param, string key, int msec)
			{
				this._callback = callback;
				this._callbackParam = param;
				this._taskKey = key;
				this._waitTimeMSec = msec;
				this._addedTime = DateTime.UtcNow;
			}

			/// <summary>
			/// 実行可能か
			/// </summary>
			public bool IsExecutable
			{
				get
				{
					// An item with a 500 ms delay added at time T becomes ready only after T plus
					// 500 ms; a zero or negative delay is ready at once. UTC keeps this unaffected
					// by local clock changes.
					return (this._waitTimeMSec <= 0) ? true : (this._addedTime + new TimeSpan(0, 0, 0, 0, this._waitTimeMSec) < DateTime.UtcNow);
				}
			}

			/// <summary>
			/// スレッドプールで実行されるプロシージャ
			/// </summary>
			public WaitCallback Callback
			{
				get
				{
					return this._callback;
				}
			}

			/// <summary>
			/// 実行プロシージャに渡されるパラメータ
			/// </summary>
			public object CallbackParam
			{
				get
				{
					return this._callbackParam;
				}
			}

			/// <summary>
			/// 処理を識別するキー
			/// </summary>
			public string TaskKey
			{
				get
				{
					return this._taskKey;
				}
			}

			/// <summary>
			/// 実行を開始したワーカ
			/// </summary>
			public int WorkerID
			{
				get
				{
					return this._workerID;
				}
				set
				{
					this._workerID = value;
				}
			}

			/// <summary>
			/// 実行を開始しているか
			/// </summary>
			public bool IsDispatched
			{
				get
				{
					// The ID stays 0 until a worker stamps its ManagedThreadId, so a positive
					// value marks the item as claimed.
					return this._workerID > 0;
				}
			}
		}
	}
}
