namespace Teldalia.Common.VideoSystem.Types
{
	/// <summary>
	/// A class for sending the command
	/// </summary>
	public partial class CommandContext
	{
		/// <summary>
		/// Sended network protocol from server, If value is null, then ignore.
		/// </summary>
		public Teldalia.Common.NetworkTask.NetworkProtocol SendedProtocol = null;
		/// <summary>
		/// Command type.
		/// </summary>
		public Interfaces.VideoCommand VideoCommand;
		/// <summary>
		/// Parameters.
		/// </summary>
		public Interfaces.IVideoParameters VideoParameters;
	}

	/// <summary>
	/// A class for receiving the result of the command
	/// </summary>
	public class CommandResult
	{
		/// <summary>
		/// Reference to a CommandContext.
		/// </summary>
		public CommandContext Context;
		/// <summary>
		/// A result parameter.
		/// </summary>
		public Interfaces.IVideoParameters ResultParameters;
		/// <summary>
		/// Error code.
		/// </summary>
		public Teldalia.Common.VideoSystem.Types.Errors.Code ErrorCode;
		/// <summary>
		/// A constructor for CommandResult.
		/// </summary>
		public CommandResult()
		{
		}
	}

}
