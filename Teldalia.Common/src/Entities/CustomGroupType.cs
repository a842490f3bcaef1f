/*
 * Custom group kinds 0–5, with CustomGroup as the default.
 */
namespace Teldalia.Common.Entities
{
    public enum CustomGroupType
    {
        CustomGroup = 0,
        SiteGroup = 1,
        SMSGroup = 2,
        UserGroup = 3,
        VideoPresenter = 4,
        SmartPolice = 5
    }
}
