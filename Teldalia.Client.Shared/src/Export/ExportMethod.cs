/*
 * A flag set of export methods whose power-of-two values combine, e.g. Avi | Exe = 5.
 */
using System;

namespace Teldalia.Client.Shared.Export
{
    [Flags]
    public enum ExportMethod
    {
        Avi = 1,
        Archive = 2,
        Exe = 4
    }
}
