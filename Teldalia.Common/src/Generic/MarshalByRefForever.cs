using System;
using System.Runtime.Remoting.Lifetime;

namespace Teldalia.Common.Generic
{
	/// <summary>
	/// A remotable object whose lease never expires.
	/// </summary>
	public class MarshalByRefForever : MarshalByRefObject
	{
		public override Object InitializeLifetimeService()
		{
			// A null lease means remoting never disconnects this object.
			return null;
		}

	}
}
