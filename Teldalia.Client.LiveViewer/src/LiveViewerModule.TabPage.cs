/*
 * Lists the module's two tab pages: live view and sequence.
 */
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.LiveViewer
{
	public partial class LiveViewerModule : TeldaliaPageBase, IClientModule, ISupportsSimpleDisplay, IFullScreenable
	{
		enum TabPage
		{
			LiveView,
			Sequence
		}
	}
}
