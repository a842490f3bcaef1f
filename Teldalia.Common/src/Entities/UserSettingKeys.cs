/*
 * Groups for user settings; Unknown comes first, so it is the default value 0.
 */
namespace Teldalia.Common.Entities
{
    public enum UserSettingKeys
    {
        Unknown,
        ClientOption,
        TreeOption,
        RecognitionOption,
        AutoLogOff
    }
}
