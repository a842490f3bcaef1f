/*
 * Declares an internal class ResultOfRecord that has no members, fields or behaviour.
 */
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Services;

namespace Teldalia.Common.VideoSystem.Events
{
    class ResultOfRecord
    {
    }
}
