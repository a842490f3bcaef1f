/*
 * Specializes the server-settings base for DeviceSetting entries, handing the data service and an
 * optional related entity to the base, and builds one TrackingGroupSetting tied to this manager
 * the first time it is read.
 */
using Teldalia.Common.Entities;
using Teldalia.Common.Metadata;

namespace Teldalia.Common.Data
{
    public class DeviceSettingsManager : ServerSettingsManagerBase<DeviceSetting>
    {
        private TrackingGroupSetting trackingGroupSetting;

        /// <summary>
        /// Chains to the two-argument constructor with a null related entity.
        /// </summary>
        public DeviceSettingsManager(IDataService dataStore)
            : this(dataStore, null)
        { }
        public DeviceSettingsManager(IDataService dataStore, TeldaliaBase relatedEntity)
            : base(dataStore, relatedEntity)
        { }

        public TrackingGroupSetting TrackingGroupSetting
        {
            get
            {
                // Later reads return the cached instance.
                if (this.trackingGroupSetting == null)
                {
                    this.trackingGroupSetting = new Teldalia.Common.Metadata.TrackingGroupSetting(this);
                }
                return this.trackingGroupSetting;
            }
        }
    }
}
