/*
 * Token privilege block holding a count and exactly one inline privilege entry, packed
 * sequentially.
 */
using System;
using System.Runtime.InteropServices;

namespace Org.Mentalis.Utilities
{
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TOKEN_PRIVILEGES
	{
		public Int32				PrivilegeCount;
		public LUID_AND_ATTRIBUTES	Privileges;
	}
}
