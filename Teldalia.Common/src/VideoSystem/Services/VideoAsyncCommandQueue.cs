/*
 * Holds queued CommandItems in a list in arrival order and lets callers remove or inspect them
 * from the front or by context ID. Every method locks the list itself, and Lock/Unlock take that
 * same monitor, so a caller can hold it across several calls; because Monitor is re-entrant, the
 * methods still work on the thread that holds it. Items are found by Context.ContextID or by
 * InvocationContext.ContextID, as chosen by the isNonBlockingContext flag. DropFrequencePTZCommand
 * removes queued PTZ move and stop commands for one device.
 */
using System;
using System.Collections.Generic;

using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.Generic;

namespace Teldalia.Common.VideoSystem.Services
{
    /// <summary>
    /// Blcok context 순서대로 Blocking 처리를 하도록 한다.
    /// 이를 위해서 VideoServer에서 명령이 들어온 순서대로 Queue에 넣고
    /// OnAsync Result에서 Blocking을 처리한다.
    /// </summary>
    public class VideoAsyncCommandQueue
    {
        System.Guid _queueGUID = System.Guid.NewGuid();

        List<CommandItem> _commandQueue = new List<CommandItem>();

        /// <summary>
        /// This only creates the item by delegating to CommandItem.NewCommand; it does not queue
        /// it, so Push must still be called.
        /// </summary>
        public static CommandItem NewCommand()
        {
            return CommandItem.NewCommand();
        }

        /// <summary>
        /// Must be paired with Unlock on the same thread, because Monitor.Exit throws
        /// SynchronizationLockException on a thread that does not hold the lock.
        /// </summary>
        public void Lock()
        {
            System.Threading.Monitor.Enter(this._commandQueue);
        }

        public void Unlock()
        {
            System.Threading.Monitor.Exit(this._commandQueue);
        }

        /// <summary>
        /// Matches only ControlPanTilt commands for the device service whose 'DeviceID' parameter
        /// equals deviceID and whose 'Command' text is Move or Stop; other PTZ commands stay
        /// queued.
        /// </summary>
        public void DropFrequencePTZCommand(int deviceID)
        {
            lock (this._commandQueue)
            {
                List<CommandItem> dropItems = new List<CommandItem>();

                foreach (CommandItem eachCommand in this._commandQueue)
                {
                    // PTZ Move, Stop 명령인 경우
                    if (eachCommand.ServiceID == CoreServiceDevice.ServiceID
                            && eachCommand.CommandID == (int)CoreServiceDevice.CommandIDs.ControlPanTilt)
                    {
                        // 해당 DeviceID가 파라미터에 포함되어 있는 경우
                        try
                        {
                            // If a command's parameters are missing or cannot be read, this
                            // throws, the exception is swallowed and the command stays in the
                            // queue.
                            int commandDeviceID = eachCommand.InputParameters.GetAsInteger("DeviceID");
                            if (commandDeviceID == deviceID)
                            {
                                // PTZ Command Service
                                string command = eachCommand.InputParameters.GetAsString("Command");
                                if (command == PTZCommand.Move.ToString() || command == PTZCommand.Stop.ToString())
                                {
                                    dropItems.Add(eachCommand);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // Items are removed only after the scan, because changing a List<T> during foreach
                // makes its enumerator throw.
                foreach (CommandItem eachCommand in dropItems)
                {
                    this._commandQueue.Remove(eachCommand);
                    LogWriter.DebugWrite("DROP PTZ Command");
                }
            }
        }

        public void Push(CommandItem command)
        {
            lock (this._commandQueue)
            {
                this._commandQueue.Add(command);
            }
        }

        /// <summary>
        /// Removes and returns the oldest item, or returns null when the queue is empty.
        /// </summary>
        public CommandItem Pop()
        {
            lock (this._commandQueue)
            {
                if (this._commandQueue.Count > 0)
                {
                    CommandItem item = this._commandQueue[0];
                    this._commandQueue.RemoveAt(0);
                    return (item);
                }
                else
                {
                    return (null);
                }
            }
        }

        /// <summary>
        /// true searches by InvocationContext and false by Context; either way the first match in
        /// arrival order is removed.
        /// </summary>
        public CommandItem Pop(int ContextID, bool isNonBlockingContext)
        {
            if (isNonBlockingContext)
                return PopInvocationContext(ContextID);
            else
                return Pop(ContextID);
        }

        public CommandItem Pop(int ContextID)
        {
            lock (this._commandQueue)
            {
                if (this._commandQueue.Count > 0)
                {
                    foreach (CommandItem eachItem in this._commandQueue)
                    {
                        if (eachItem.Context != null)
                        {
                            if (eachItem.Context.ContextID == ContextID)
                            {
                                // Removing inside foreach works here only because the method
                                // returns at once, before the enumerator moves on.
                                this._commandQueue.Remove(eachItem);
                                return (eachItem);
                            }
                        }
                    }
                }
            }
            // Returns null when no item's Context has that ID; items with a null Context are
            // skipped.
            return null;
        }

        public CommandItem PopInvocationContext(int ContextID)
        {
            lock (this._commandQueue)
            {
                if (this._commandQueue.Count > 0)
                {
                    foreach (CommandItem eachItem in this._commandQueue)
                    {
                        if (eachItem.InvocationContext != null)
                        {
                            if (eachItem.InvocationContext.ContextID == ContextID)
                            {
                                this._commandQueue.Remove(eachItem);
                                return (eachItem);
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the oldest item without removing it, or null when the queue is empty.
        /// </summary>
        public CommandItem Peek()
        {
            lock (this._commandQueue)
            {
                if (this._commandQueue.Count > 0)
                {
                    return (this._commandQueue[0]);
                }
            }
            return (null);
        }

        public CommandItem Peek(int ContextID, bool isNonBlockingContext)
        {
            if (isNonBlockingContext)
                return PeekInvocationContext(ContextID);
            else
                return Peek(ContextID);
        }

        /// <summary>
        /// ContextID를 이용해서 Item를 찾아서 리턴
        /// </summary>
        /// <param name="ContextID"></param>
        /// <returns></returns>
        public CommandItem Peek(int ContextID)
        {
            lock (this._commandQueue)
            {
                if (this._commandQueue.Count > 0)
                {
                    foreach (CommandItem eachItem in this._commandQueue)
                    {
                        if (eachItem.Context != null)
                        {
                            if (eachItem.Context.ContextID == ContextID)
                            {
                                // Returns the first match in arrival order and leaves it in the
                                // queue.
                                return eachItem;
                            }
                        }
                    }
                }
            }
            return null;
        }

        public CommandItem PeekInvocationContext(int ContextID)
        {
            lock (this._commandQueue)
            {
                if (this._commandQueue.Count > 0)
                {
                    foreach (CommandItem eachItem in this._commandQueue)
                    {
                        if (eachItem.InvocationContext != null)
                        {
                            if (eachItem.InvocationContext.ContextID == ContextID)
                            {
                                return eachItem;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The count is a snapshot; unless the caller holds Lock, other threads can change the
        /// queue before the value is used.
        /// </summary>
        public int GetCount()
        {
            int count;

            lock (this._commandQueue)
            {
                count = this._commandQueue.Count;
            }

            return count;
        }
    }
}
