/*
 * Enumerates the kinds of client view; None is fixed at zero, so an unassigned field of this type
 * reads as None, and the other members count up from one.
 */
namespace Teldalia.Common.Client
{
    public enum TeldaliaViewType
    {
		None = 0,
		/// <summary>
		/// These values follow declaration order, so inserting a member shifts the number of every
		/// member after it.
		/// </summary>
		SystemView,
		SystemCustomGroupView,
		CustomGroupView,
		MapView,
		UserRoleView,
		MacroAlarmView,
		ScheduleView,
		TemplateScheduleView,
		ViewLayoutView,
		MapOrgGroupView,
		DeviceModelView,
		SystemSiteView,
		ServerSiteView,
		ViewsAndSequencesView,
		ServerMachineView,
		DeviceNameView,
		DeviceView,
		ControlServerView,
		InteropServerView
    }
}
