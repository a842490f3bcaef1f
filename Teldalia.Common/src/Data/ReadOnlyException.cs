/*
 * Defines a serializable exception that adds no message or data.
 */
namespace Teldalia.Common.Data
{
	using System;

	[Serializable]
	public class ReadOnlyException : Exception
	{
		public ReadOnlyException ()
		{
		}
	}
}
