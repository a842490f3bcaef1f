/*
 * Windows locally unique identifier as two 32-bit halves, packed with no padding.
 */
using System;
using System.Runtime.InteropServices;

namespace Org.Mentalis.Utilities
{
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct LUID
	{
		public Int32	LowPart;
		public Int32	HighPart;
	}
}
