/*
 * Delegates for cancellable list events, plus a change kind with fixed values from None 0 to
 * Updated 3.
 */
namespace Teldalia.Common.Generic
{
	public delegate void BeforeCreateProtocolEventHandler(object sender, BeforeCreateProtocolEventArgs e);
	public delegate void CancelItemEventHandler(object sender, CancelItemEventArgs e);

    public enum ChangedTypeEnum
    {
        None=0,
        Added=1,
        Deleted=2,
        Updated=3

    }
}
