/*
 * User kinds written in hex but without Flags, so they are plain choices 0, 1 and 2.
 */
namespace Teldalia.Common.Entities
{
    public enum UserKindEnum
    {
        Normal = 0x00,
        AutoLogin = 0x01,
        Temporary = 0x02
    }
}
