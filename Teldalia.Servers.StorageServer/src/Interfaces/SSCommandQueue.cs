/*
 * Keeps storage server command items in a first-in, first-out list that several threads can share,
 * since every method locks the list object itself before touching it. Push appends at the tail.
 * The parameterless Pop and Peek work on the head, while the ContextID overloads scan from the
 * head for the first item whose Context.ContextID matches. Pop removes what it returns and Peek
 * leaves it in place; every variant returns null when the list is empty or nothing matches.
 */
using System.Collections.Generic;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using static Teldalia.Common.VideoSystem.Services.CoreService;

namespace Teldalia.Servers.StorageServer.Interfaces {
    /// <summary>
    /// Storage Server Command Queue Class
    /// </summary>
    public class SSCommandQueue {
        List<SSCommandItem> _commandQueue = new List<SSCommandItem>();

        /// <summary>
        /// Static factory that only forwards to SSCommandItem.NewCommand, so it needs no queue
        /// instance.
        /// </summary>
        public static SSCommandItem NewCommand() {
            return SSCommandItem.NewCommand();
        }

        public void Push(SSCommandItem command) {
            lock (_commandQueue) {
                _commandQueue.Add(command);
            }
        }

        public SSCommandItem Pop() {
            lock (_commandQueue) {
                if (_commandQueue.Count > 0) {
                    SSCommandItem item = _commandQueue[0];

                    _commandQueue.RemoveAt(0);

                    return item;
                }
            }

            return null;
        }

        public SSCommandItem Pop(int ContextID) {
            lock (_commandQueue) {
                if (_commandQueue.Count > 0) {
                    foreach (SSCommandItem item in _commandQueue) {
                        if (item.Context.ContextID == ContextID) {
                            // Returning straight after Remove means the foreach never advances
                            // over the list it has just changed; with duplicate context IDs only
                            // the earliest item is taken.
                            _commandQueue.Remove(item);

                            return item;
                        }
                    }
                }
            }

            return null;
        }

        public SSCommandItem Peek() {
            lock (_commandQueue) {
                if (_commandQueue.Count > 0) {
                    SSCommandItem item = _commandQueue[0];

                    return item;
                }
            }

            return null;
        }

        public SSCommandItem Peek(int ContextID) {
            lock (_commandQueue) {
                if (_commandQueue.Count > 0) {
                    foreach (SSCommandItem item in _commandQueue) {
                        if (item.Context.ContextID == ContextID) {
                            return item;
                        }
                    }
                }
            }

            return null;
        }

        public int GetCount() {
            lock (_commandQueue) {
                return _commandQueue.Count;
            }
        }
    }
}
