/*
 * Extends the main client contract with read-only access to a remote client context.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Interfaces
{
	public interface IRemoteClientPM : IClientMainPM
	{
		IRemoteClientContext Context
		{
			get;
		}
	}
}
