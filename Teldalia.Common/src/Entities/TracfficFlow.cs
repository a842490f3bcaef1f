/*
 * Traffic flow states, valued from NoneInformation at 0 up to Congest at 4.
 */
namespace Teldalia.Common.Entities
{
    public enum TracfficFlow
    {
        NoneInformation,
        Smooth,
        Slow,
        Delays,
        Congest
    }
}
