namespace Teldalia.Common.Client
{
	public enum ConnectionType
	{
		/// <summary>
		/// Selects which connection a status query refers to.
		/// </summary>
		Live,
		Search,
		Normal
	}
}
