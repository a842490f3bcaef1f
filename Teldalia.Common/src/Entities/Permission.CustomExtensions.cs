/*
 * Holds the custom part of Permission: backing fields for Name, for the two cached localized texts
 * and for IsListPermission, plus the cached related lists and the time each was last refreshed. It
 * also holds the hook methods that Permission.cs calls from its constructors, reader load,
 * serialization, change-flag reset, refresh-time reset and equality check. Only the equality hook
 * has a body, so each of those paths does just the work written in Permission.cs.
 */
using System;
using System.Collections.Generic;

namespace Teldalia.Common.Entities
{
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using Teldalia.Common.Data;
    using Teldalia.Common.Exceptions;
    using Teldalia.Common.Generic;

	/// <summary>
    /// Permission
	/// </summary>
    public partial class Permission : TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
        #region - Custom Fields ------------------------------------

        /// <summary>
        /// Name has no initializer elsewhere, so it starts as the empty string; GetObjectData skips
        /// writing it while it still equals that value.
        /// </summary>
        private string _Name = string.Empty;
        /// <summary>
        /// Cache for the DisplayName text, not a column; the empty string means "not fetched yet",
        /// and the DisplayNameResID setter resets it to that.
        /// </summary>
        private string _DisplayName = string.Empty;
        private string _Description = string.Empty;
        /// <summary>
        /// Starts true, which matches the column's DefaultValue; serialization writes it only when
        /// false, and restoring leaves this initial true when the key is absent.
        /// </summary>
        private bool _IsListPermission = true;

        #endregion

        #region - Custom Related Tables ------------------------------------

        /// <summary>
        /// Cached related rows; the getter in Permission.cs replaces the list when a refresh is
        /// needed, and until then returns this empty list.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<DevicePermission> _DevicePermissions = new SortedBindingList<DevicePermission>();
        /// <summary>
        /// DateTime.MinValue before the first refresh; the related-list getter passes it by ref to
        /// CheckEntityChangedTime and stores the updated value after reloading.
        /// </summary>
        private DateTime _DevicePermissionsUpdatedTime = DateTime.MinValue;

        [NonSerialized]
        private SortedBindingList<MacroPermission> _MacroPermissions = new SortedBindingList<MacroPermission>();
        private DateTime _MacroPermissionsUpdatedTime = DateTime.MinValue;

        [NonSerialized]
        private SortedBindingList<SitePermission> _SitePermissions = new SortedBindingList<SitePermission>();
        private DateTime _SitePermissionsUpdatedTime = DateTime.MinValue;

        [NonSerialized]
        private SortedBindingList<SystemPermission> _SystemPermissions = new SortedBindingList<SystemPermission>();
        private DateTime _SystemPermissionsUpdatedTime = DateTime.MinValue;

        [NonSerialized]
        private SortedBindingList<ViewLayoutPermission> _ViewLayoutPermissions = new SortedBindingList<ViewLayoutPermission>();
        private DateTime _ViewLayoutPermissionsUpdatedTime = DateTime.MinValue;

        #endregion

        #region - Custom Methods ------------------------------------

        private void CustomConstructor()
        {
        }

        private void CustomLoadFromReader()
        {
        }

        private void CustomDeepCopy(object sourceObj)
        {
        }

        private void ResetCustomChangeFlags()
        {
        }

        /// <summary>
        /// Returns true for any Permission and false for null or another type, so asking
        /// AreFieldsEqual to include custom fields gives the same result as leaving them out.
        /// </summary>
        private bool AreCustomFieldsEqual(object obj)
        {
            Permission other = obj as Permission;
            if (other == null)
            {
                return false;
            }
            return true;
        }

        private void GetCustomObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        private void RestoreCustomObjectData(Dictionary<string, object> members)
        {
        }

        public void ResetCustomRelatedRefreshTimes()
        {
        }

        #endregion
    }
}
