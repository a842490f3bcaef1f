using System;

namespace Teldalia.Common.VideoSystem.Types
{
    /// <summary>
    /// Provides the context of a command for information and asynchronous call tracking.
    /// </summary>
    [global::System.Serializable]
    public partial class CommandContext
    {
        /// <summary>
        /// Initializes a CommandContext class for error initialize, can't instance directlry, use instance functions.
        /// </summary>
        private CommandContext(int serviceID, int commandID)
        {
            // The counter is advanced under the lock, so concurrent constructions never receive
            // the same ID within one cycle.
            int newContextID;
            lock (lockObj)
            {
                // The counter wraps back to 1 before it reaches int.MaxValue, so generated IDs
                // stay positive. IDs repeat after about 2.1 billion contexts.
                if (lastContextID + 1 < int.MaxValue)
                    newContextID = ++lastContextID;
                else
                    newContextID = lastContextID = 1;
            }
            // ContextID is assigned outside the lock from the local value, so the field itself is
            // not guarded by the lock.
            ContextID = newContextID;
            ContextTime = DateTime.Now;
            // Every context starts in the Error state, and the factory methods override the state
            // when they need another one.
            State = ContextState.Error;
            ServiceID = serviceID;
            CommandID = commandID;
        }
        /// <summary>
        /// Context clone constructor, can't instance directlry, use instance functions.
        /// </summary>
        private CommandContext(CommandContext context)
        {
            // The clone copies every instance field, including ContextID, so a clone shares its
            // source's ID and can be matched to the same pending call.
            ServiceID = context.ServiceID;
            CommandID = context.CommandID;
            StorageServerID = context.StorageServerID;
            ContextID = context.ContextID;
            ContextTime = context.ContextTime;
            State = context.State;
            CountOfBroadcast = context.CountOfBroadcast;
        }
        /// <summary>
        /// State of the context
        /// </summary>
        public enum ContextState
        {
            /// <summary>
            /// Succeed process
            /// </summary>
            Success,
            /// <summary>
            /// Waiting for an asynchronous call response
            /// </summary>
            Pending,
            /// <summary>
            /// Waiting for many asynchronous call response
            /// </summary>
            Broadcasting,
            /// <summary>
            /// Indicates has an error
            /// </summary>
            Error,
            /// <summary>
            /// Indicates the timeout of process
            /// </summary>
            Timeout
        }
        /// <summary>
        /// the ID of the storage server
        /// </summary>
        public int StorageServerID;
        /// <summary>
        /// The Unique identifier code for the context
        /// </summary>
        public int ContextID;
        /// <summary>
        /// The context time
        /// </summary>
        public readonly DateTime ContextTime;
        /// <summary>
        /// The context state
        /// </summary>
        public ContextState State;
        /// <summary>
        /// The Unique identifier code for the service
        /// </summary>
        public readonly int ServiceID;
        /// <summary>
        /// The Unique identifier code for the command
        /// </summary>
        public readonly int CommandID;
        /// <summary>
        /// Count of broadcast operations
        /// </summary>
        public int CountOfBroadcast;
        /// <summary>
        /// The last Unique identifier code for the context instance 
        /// </summary>
        [NonSerialized]
        private static int lastContextID = 0;
        /// <summary>
        /// This lock object guards only lastContextID.
        /// </summary>
        private static object lockObj = new object();
        /// <summary>
        /// Creates an error context
        /// </summary>
        /// <param name="ServiceID">>The Unique identifier code for the service</param>
        /// <param name="CommandID">The Unique identifier code for the command</param>
        /// <returns></returns>
        public static CommandContext NewErrorContext(int ServiceID, int CommandID)
        {
            return new CommandContext(ServiceID, CommandID);
        }
        /// <summary>
        /// Creates an successful context
        /// </summary>
        /// <param name="ServiceID">The Unique identifier code for the service</param>
        /// <param name="CommandID">The Unique identifier code for the command</param>
        /// <returns>The new context instance</returns>
        public static CommandContext NewSucceedContext(int ServiceID, int CommandID)
        {
            // A succeeded context has its ContextID reset to 0 after construction, yet
            // constructing it still consumed one counter value.
            return new CommandContext(ServiceID, CommandID) { ContextID = 0, State = ContextState.Success };
        }
        /// <summary>
        /// Creates a pending context
        /// </summary>
        /// <param name="ServiceID">The Unique identifier code for the service</param>
        /// <param name="CommandID">The Unique identifier code for the command</param>
        /// <returns>>The new context instance</returns>
        public static CommandContext NewPendingContext(int ServiceID, int CommandID)
        {
            // A pending context keeps its freshly generated ContextID so that the reply can be
            // matched to it later.
            return new CommandContext(ServiceID, CommandID) { State = ContextState.Pending };
        }
        /// <summary>
        /// Create a clone of the this command
        /// </summary>
        /// <returns>The cloned command context instance</returns>
        public CommandContext Clone()
        {
            return new CommandContext(this);
        }

        /// <summary>
        /// Indicates the context is successful.
        /// </summary>
        /// <returns><strong>TRUE</strong> if context  successfully , otherwise <strong>False</strong>.</returns>
        public bool IsSucceed()
        {
            // Pending and Broadcasting also count as succeeded, meaning the call has not failed
            // yet. A caller that needs a completed call must check State directly.
            return State == ContextState.Success || State == ContextState.Broadcasting || State == ContextState.Pending;
        }

        /// <summary>
        /// Indicates the context is failed.
        /// </summary>
        /// <returns><strong>TRUE</strong> if context failed , otherwise <strong>False</strong>.</returns>
        public bool IsFailed()
        {
            // IsFailed is the exact complement of IsSucceed over the five states.
            return State == ContextState.Error || State == ContextState.Timeout;
        }
    }
}
