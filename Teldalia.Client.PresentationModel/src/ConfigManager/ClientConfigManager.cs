/*
 * Enumerations for client configuration: user setting categories and their keys, copy modes and
 * recording-limit modes, with every member numbered implicitly from 0 in declaration order.
 */
namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public enum ClientUserSettingCategory
    {
        Undefined,
        DeviceGroup,
        MainLayout,
        UserGroup
    }

    public enum CopyMethodType
    {
        Overwrite,
        Append
    }

    public enum DeviceGroupSettings
    {
        TreeListLayout,
        DiscoverredGroupExpand
    }

    public enum MainLayoutSettings
    {
        NavBarWidth
    }

    public enum MaxRecordingMode
    {
        Inherited,
        Override,
        Unlimited
    }

    public enum UserGroupSettings
    {
        TreeListLayout
    }
}
