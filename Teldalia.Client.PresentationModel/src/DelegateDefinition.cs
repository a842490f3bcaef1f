/*
 * Declares delegate signatures shared across the presentation model: a cancelable notification,
 * notices that a client module opened or changed, and sender-plus-arguments handlers for showing
 * toolbars and changing filters.
 */
using System;
using System.ComponentModel;

namespace Teldalia.Client.PresentationModel
{
	public delegate void CancelableEventHandler(CancelEventArgs e);
    public delegate void ClientModuleOpenedHandler(Teldalia.Client.Shared.Interfaces.IClientModulePM model, Teldalia.Client.Shared.Interfaces.ClientModuleType clientType);
    public delegate void ClientModuleChangeHandler(PmodRemoteClient model, Teldalia.Client.Shared.Interfaces.IClientModule clientModule, bool dispose);
	public delegate void ShowToolbarEventHandler(Object sender, ShowToolbarEventArgs e);
	public delegate void ChangedFilterEventHandler(Object sender, ChangedFilterArgs e);
}
