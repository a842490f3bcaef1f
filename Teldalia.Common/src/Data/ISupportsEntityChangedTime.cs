/*
 * Returns, for each entity type T, the DateTime at which that type's data last changed.
 */
using System;

namespace Teldalia.Common.Data
{
    public interface ISupportsEntityChangedTime
    {
        DateTime GetLastChangedTime<T>() where T: Teldalia.Common.Entities.TeldaliaBase;
    }
}
