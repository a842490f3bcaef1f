/*
 * Holds pending video-system command items in a list, and every method locks that same list. Push
 * appends items; Pop removes them in arrival order, or picks one by its Context or SSContext ID,
 * while the Peek variants find an item without removing it. Push, the position and Context-ID pops
 * and ResetCommandExpireTime set an item's ExpireTime to now. GetCommandListTimeExpired then
 * reports items whose LifeTime has run out since that time. Lock and Unlock let a caller hold the
 * same monitor across several calls.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.Generic;

namespace Teldalia.Servers.MediaControlServer.VideoSystem.Types
{
	class BranelorVSCommandQueue
	{
		public static BranelorVSCommandQueue.CommandItem NewCommand()
		{
			return BranelorVSCommandQueue.CommandItem.NewCommand();
		}

		List<CommandItem> _commandQueue = new List<CommandItem>();

		public void ResetCommandExpireTime()
		{
			lock (_commandQueue)
			{
				foreach (CommandItem item in _commandQueue)
				{
					item.ExpireTime = DateTime.Now;
				}
			}
		}

		/// <summary>
		/// Builds a new list and leaves the queue unchanged. Example: LifeTime 5000, ExpireTime
		/// 10:00:00, time 10:00:06 gives 6000 ms &gt; 5000, so the item is included. If an
		/// exception is thrown, it is logged and the items gathered so far are returned.
		/// </summary>
		public List<CommandItem> GetCommandListTimeExpired(DateTime time)
		{
			List<CommandItem> result;
			lock (_commandQueue)
			{
				result = new List<BranelorVSCommandQueue.CommandItem>();
				try
				{
					foreach (CommandItem item in _commandQueue)
					{
						TimeSpan timeSpan = time - item.ExpireTime;
						if (item.LifeTime > 0 && timeSpan.TotalMilliseconds > item.LifeTime)
						{
							result.Add(item);
						}
					}
				}
				catch (Exception ex)
				{
					LogWriter.WriteLogEntry(ex, LogType.BackOffice);
				}
			}
			return result;
		}

		/// <summary>
		/// Monitor.Enter is reentrant, so the other methods still run on the thread that holds this
		/// lock. Each call needs an Unlock on the same thread, or other threads block.
		/// </summary>
		public void Lock()
		{
			System.Threading.Monitor.Enter(_commandQueue);
		}

		public void Unlock()
		{
			System.Threading.Monitor.Exit(_commandQueue);
		}

		/// <summary>
		/// Matching items are collected first and removed in a second pass, because changing a List
		/// during foreach throws. Items whose parameters throw when read are skipped.
		/// </summary>
		public void DropFrequencePTZCommand(int deviceID)
		{
			lock (_commandQueue)
			{
				List<CommandItem> removeItems = new List<CommandItem>();
				foreach (CommandItem item in _commandQueue)
				{
					if (item.ServiceID == (int)ServiceType.Media &&
						item.CommandID == (int)MediaCommand.ControlDevices)
					{
						try
						{
							int itemDeviceID = item.InputParameters.GetAsInteger( "DeviceID" );
							if (itemDeviceID == deviceID)
							{
								string PTZcmd = item.InputParameters.GetAsString( "Command" );
								// Only move commands for this device are dropped. Other PTZ commands,
								// and those for other devices, stay queued.
								if( PTZcmd == BasicTypes.PTZCommand.Move.ToString() )
								{
									removeItems.Add( item );
								}
							}
						}
						catch
						{
						}
					}
					
				}
				foreach (CommandItem item in removeItems)
				{
					_commandQueue.Remove( item );
					LogWriter.DebugWrite(this.GetType(), "DROP PTZ Command" );
				}
			}
		}

		public int RemoveByHostID(string hostID)
		{
			int removed = 0;
			lock (_commandQueue)
			{
				// Walks backwards so RemoveAt does not shift indices that are not yet visited. The
				// method returns how many items were removed.
				for (int i = _commandQueue.Count - 1; i >= 0; i--)
				{
					CommandItem item = _commandQueue[i];
					if (item.HostID == hostID)
					{
						_commandQueue.RemoveAt(i);
						removed++;
					}
				}
			}
			return removed;
		}

		public class CommandItem
		{
			public DateTime RequestTime = DateTime.Now;
			/// <summary>
			/// Starting point for measuring LifeTime; the queue moves it to now.
			/// </summary>
			internal DateTime ExpireTime = DateTime.Now;
			public string HostID;
			public CommandContext Context;
			public CommandContext SSContext;
			public int ServiceID;
			public int CommandID;
			public int BroadcastID;
			public IVideoParameters InputParameters;
			public IVideoParameters OutputParameters;
			/// <summary>
			/// Milliseconds allowed after ExpireTime. A value of 0 or less never expires.
			/// </summary>
			public int LifeTime;
			/// <summary>
			/// Private, so items are made only through NewCommand.
			/// </summary>
			private CommandItem()
			{
			}

			public static CommandItem NewCommand()
			{
				return new CommandItem();
			}

			public static CommandItem NewCommand(int ServiceID, int CommandID, IVideoParameters InputParameters, IVideoParameters OutputParameters, int LifeTime)
			{
				CommandItem result = new CommandItem();
				result.ServiceID = ServiceID;
				result.CommandID = CommandID;
				result.InputParameters = InputParameters;
				result.OutputParameters = OutputParameters;
				result.LifeTime = LifeTime;
				return result;
			}
		}

		public void Push(CommandItem command)
		{
			lock (_commandQueue)
			{
				command.ExpireTime = DateTime.Now;
				_commandQueue.Add(command);
			}
		}

		public CommandItem Pop()
		{
			lock (_commandQueue)
			{
				if (_commandQueue.Count > 0)
				{
					CommandItem result = _commandQueue[0];
					result.ExpireTime = DateTime.Now;
					_commandQueue.RemoveAt(0);
					return result;
				}
			}
			return null;
		}

		public CommandItem Pop(int ContextID)
		{
			lock (_commandQueue)
			{
				if (_commandQueue.Count > 0)
				{
					foreach (CommandItem item in _commandQueue)
					{
						// Returns right after Remove, so the changed list is not enumerated again.
						// Every item scanned must have a Context.
						if (item.Context.ContextID == ContextID)
						{
							item.ExpireTime = DateTime.Now;
							_commandQueue.Remove(item);
							return item;
						}
					}
				}
			}
			return null;
		}

		public CommandItem PopSSContext(int ContextID)
		{
			lock (_commandQueue)
			{
				if (_commandQueue.Count > 0)
				{
					foreach (CommandItem item in _commandQueue)
					{
						if (item.SSContext.ContextID == ContextID)
						{
							// Unlike Pop(int), this leaves ExpireTime unchanged.
							_commandQueue.Remove(item);
							return item;
						}
					}
				}
			}
			return null;
		}

		public CommandItem Peek()
		{
			lock (_commandQueue)
			{
				if (_commandQueue.Count > 0)
				{
					// The item stays queued, and another thread may pop it once the lock is
					// released unless the caller holds Lock.
					return _commandQueue[0];
				}
			}
			return null;
		}

		public CommandItem Peek(int ContextID)
		{
			lock (_commandQueue)
			{
				if (_commandQueue.Count > 0)
				{
					foreach (CommandItem item in _commandQueue)
					{
						if (item.Context.ContextID == ContextID)
						{
							return item;
						}
					}

				}
			}
			return null;
		}

		public CommandItem PeekSSContext(int ContextID)
		{
			lock (_commandQueue)
			{
				if (_commandQueue.Count > 0)
				{
					foreach (CommandItem item in _commandQueue)
					{
						if (item.SSContext.ContextID == ContextID)
						{
							return item;
						}
					}
				}
			}
			return null;
		}

		public int GetCount()
		{
			int count;
			lock (_commandQueue)
			{
				count = _commandQueue.Count;
			}
			return count;
		}
	}
}
