using System;

namespace Teldalia.Common.Entities
{
	public partial class SitePermission
	{
		/// <summary>
		/// Client-side mark of a row made from the level its owner inherits (no row of its own in
		/// the store); it is not stored.
		/// </summary>
		[NonSerialized]
		private bool _IsInherited;

		public bool IsInherited
		{
			get { return _IsInherited; }
			set { _IsInherited = value; }
		}
	}
}
