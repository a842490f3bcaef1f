/*
 * Names single system settings, valued 0 to 13 in declared order, so inserting a member shifts
 * every later value.
 */
namespace Teldalia.Common.Entities
{
	public enum SystemSettingNames
	{
		DBVersion,
		IsDevelopVersion,
		UseActiveDirectory,
		ADDomain,
		YahooMapAddress,
		YahooMapVersion,
		YahooMapKey,
		PTZCommandInterval,
        SystemLoginPassword,
        UseAutoDetectionMove,
        UsePlatesRecognition,
        ClientCode,
        GlobalSystemSetting_AutoRestartTour,
        GlobalSystemSetting_AutoRestartTourTime
	}
}
