/*
 * Declares the callback signatures that alarm screens use to pass search criteria, filter lists,
 * event instances, on/off flags and tile sizes. It also has an enum naming the alarm child views.
 * Only delegate and enum types are declared, so nothing here holds state or runs code.
 */
namespace Teldalia.Client.PresentationModel.AlarmManager
{
    public delegate void AlarmSearchHandler(Teldalia.Common.EventSystem.EventSearchCriteria criteria);
    public delegate void AlarmDetailsfilterEvent(System.Collections.Generic.IList<Teldalia.Common.Entities.FilterSetting> filters);
    public delegate void CameraChangeEventHandler(Teldalia.Common.EventSystem.EventInstance eventInstance);
    public delegate void DeviceChangedEvent();
    public delegate void FilterEventHandler(System.Collections.Generic.IList<Teldalia.Common.Entities.FilterSetting> filters);
    public delegate void PlayerOption(bool enable);
    public delegate void ShowDetailAlarmHandler(System.Collections.Generic.List<Teldalia.Common.EventSystem.EventInstance> data);
    public delegate void ShowPlayerOption(bool enable);
    public delegate void ShowSearchResultHandler(Teldalia.Common.EventSystem.EventSearchCriteria Criteria);
    public delegate void TileSizeChangedHandler(int width, int height);
    /// <summary>
    /// Values follow declaration order from Playback = 0 to AdvancedInformation = 8, so inserting a
    /// member shifts every later number.
    /// </summary>
    public enum AlarmChildModuleType
    {
        Playback,
        Thumbnails,
        AlarmList,
        LiveFilters,
        SearchAlarms,
        AlarmCheck,
        AlarmLive,
        AlarmDetailList,
        AdvancedInformation,
    }
}
