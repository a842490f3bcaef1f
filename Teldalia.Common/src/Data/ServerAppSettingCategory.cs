/*
 * Categories of server application settings; Undefined comes first, so it is the default value.
 */
namespace Teldalia.Common.Data
{
	public enum ServerAppSettingCategory
	{
		Undefined,
		General,
		Logger
	}
}
