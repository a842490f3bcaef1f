/*
 * Stages of an edit transaction: begin, end or cancel.
 */
namespace Teldalia.Common.Client
{
	//----------------------------------------------------------------------------------
	public enum EditType
	{
		BeginEdit,
		EndEdit,
		CancelEdit
	}
}
