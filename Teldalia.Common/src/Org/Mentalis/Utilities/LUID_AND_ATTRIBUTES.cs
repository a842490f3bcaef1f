/*
 * Pairs a LUID with its attribute bits, packed for native calls.
 */
using System;
using System.Runtime.InteropServices;

namespace Org.Mentalis.Utilities
{
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct LUID_AND_ATTRIBUTES
	{
		public LUID		pLuid;
		public Int32	Attributes;
	}
}
