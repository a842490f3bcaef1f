/*
 * Restart and power choices; LogOff, ShutDown, Reboot and PowerOff carry Windows exit flag values,
 * while Suspend and Hibernate are negative.
 */
namespace Org.Mentalis.Utilities
{
	public enum RestartOptions
	{
		LogOff = 0,
		PowerOff = 0x00000008,
		Reboot = 0x00000002,
		ShutDown = 0x00000001,
		Suspend = -1,
		Hibernate = -2
	}
}
