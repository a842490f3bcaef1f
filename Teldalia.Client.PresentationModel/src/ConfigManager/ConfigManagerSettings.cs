/*
 * Gives typed access to per-user client settings stored through UserSettingsManager, named by the
 * application type's string. Each property maps a fixed category/setting enum pair to
 * GetUserSettingValue or SetUserSettingValue, converting bool and int values with
 * SettingConverter. The four public methods turn any category enum into its numeric value plus its
 * name, and pass both, with the setting's name, to the base class's local setting methods.
 */
using System;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class ConfigManagerSettings : UserSettingsManager
    {
        /// <summary>
        /// The base class receives the application type's name, not its number.
        /// </summary>
        public ConfigManagerSettings(ClientApplicationType appType, User user, TeldaliaDataStore dataStore) : base(appType.ToString(), user, dataStore)
        {

        }
        
        public string DeviceGroup_TreeListLayout
        {
            get { return GetUserSettingValue(ClientUserSettingCategory.DeviceGroup, DeviceGroupSettings.TreeListLayout); }
            set { SetUserSettingValue(ClientUserSettingCategory.DeviceGroup, DeviceGroupSettings.TreeListLayout, value); }
        }

        public bool DeviceGroup_DiscoverredGroupExpand
        {
            // True is passed to SettingConverter.ToBool as a second argument; the NavBarWidth
            // getter gives ToInt no such argument.
            get { return SettingConverter.ToBool(GetUserSettingValue(ClientUserSettingCategory.DeviceGroup, DeviceGroupSettings.DiscoverredGroupExpand), true); }
            set { SetUserSettingValue(ClientUserSettingCategory.DeviceGroup, DeviceGroupSettings.DiscoverredGroupExpand, SettingConverter.FromBool(value)); }
        }

        /// <summary>
        /// 用户组设置 - 树形列表布局
        /// </summary>
        public string UserGroup_TreeListLayout
        {
            get { return GetUserSettingValue(ClientUserSettingCategory.UserGroup, UserGroupSettings.TreeListLayout); }
            set { SetUserSettingValue(ClientUserSettingCategory.UserGroup, UserGroupSettings.TreeListLayout, value); }
        }

        /// <summary>
        /// 界面布局设置 - 导航条宽度
        /// </summary>
        public int MainLayout_NavBarWidth
        {
            get { return SettingConverter.ToInt(GetUserSettingValue(ClientUserSettingCategory.MainLayout, MainLayoutSettings.NavBarWidth)); }
            set { SetUserSettingValue(ClientUserSettingCategory.MainLayout, MainLayoutSettings.NavBarWidth, SettingConverter.FromInt(value)); }
        }

        #region 操作方法
        /// <summary>
        /// 获取用户设置
        /// </summary>
        /// <param name="category">类别</param>
        /// <param name="setting">设置名称</param>
        /// <returns>成功返回值，失败返回null</returns>
        public string GetUserSettingValue(Enum category, Enum setting)
        {
            // Enum.Parse on the category's own type and name returns the same enum value, which
            // Convert.ToInt32 turns into its underlying number. A member with value 5 is therefore
            // sent as 5 plus its name. A value outside the Int32 range makes Convert.ToInt32 throw
            // OverflowException.
            return GetLocalSettingValue(Convert.ToInt32(Enum.Parse(category.GetType(), category.ToString())), setting.ToString(), category.ToString());
        }

        /// <summary>
        /// 保存用户设置
        /// </summary>
        /// <param name="category">类别</param>
        /// <param name="setting">设置名称</param>
        /// <param name="value">设置值</param>
        public void SetUserSettingValue(Enum category, Enum setting, object value)
        {
            SetLocalSettingValue(Convert.ToInt32(Enum.Parse(category.GetType(), category.ToString())), setting.ToString(), category.ToString(), value);
        }

        /// <summary>
        /// 获取应用程序设置
        /// </summary>
        /// <param name="category">类别</param>
        /// <param name="setting">设置名称</param>
        /// <returns>成功返回值，失败返回null</returns>
        public string GetAppSettingValue(Enum category, Enum setting)
        {
            // Builds the key exactly as GetUserSettingValue does, but calls the base overload that
            // takes a trailing null argument; SetAppSettingValue mirrors SetUserSettingValue the
            // same way.
            return GetLocalSettingValue(Convert.ToInt32(Enum.Parse(category.GetType(), category.ToString())), setting.ToString(), category.ToString(), null);
        }

        /// <summary>
        /// 保存应用程序设置
        /// </summary>
        /// <param name="category">类别</param>
        /// <param name="setting">设置名称</param>
        /// <param name="value">设置值</param>
        public void SetAppSettingValue(Enum category, Enum setting, object value)
        {
            SetLocalSettingValue(Convert.ToInt32(Enum.Parse(category.GetType(), category.ToString())), setting.ToString(), category.ToString(), value, null);
        }
        #endregion

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
