/*
 * Internal to the assembly; its two bit values, 1 and 2, can be combined.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Diagnostics.CodeAnalysis;

namespace Teldalia.Common.Generic
{
    [Flags]
    internal enum TimeZoneInfoOptions
    {
        None = 0x00000001,
        NoThrowOnInvalidTime = 0x00000002,
    }
}
