/*
 * Holds the export protocol version, built from 0 and 1 by Utilities.MakeLong.
 */
namespace Teldalia.Common.Protocols.Export
{
    using Teldalia.Common.Generic;
    using Teldalia.Common.Interfaces;
    using System;

    public class ExportDefinedTypes
    {
        public static readonly uint ProtocolVersion = Convert.ToUInt32(Utilities.MakeLong(0L, 1L));
    }
}
