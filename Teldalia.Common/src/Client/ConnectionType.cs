namespace Teldalia.Common.Client
{
	public enum ConnectionType
	{
		/// <summary>
		/// Selects which connection a status query refers to.
		/// </summary>
		Live,
		Search,
		Normal,
		/// <summary>
		/// No connection: a tree list shows no connection state.
		/// </summary>
		None,
		All,
		Control
	}
}
