/*
 * Five action groups numbered 1–5; the default value 0 names none of them.
 */
namespace Teldalia.Common.Entities
{
    public enum ActionGroupEnum
    {
        Camera = 1,
        Recording = 2,
        Relay = 3,
        System = 4,
        Macro = 5
    }
}
