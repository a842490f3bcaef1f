/*
 * Outcome of an action: Unknown (0, the default), Success or Fail.
 */
namespace Teldalia.Common.Entities
{
    public enum ActionResultEnum
    {
        Unknown = 0,
        Success = 1,
        Fail = 2
    }
}
