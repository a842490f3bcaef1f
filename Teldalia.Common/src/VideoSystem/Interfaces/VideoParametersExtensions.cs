using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.Common.VideoSystem.Interfaces
{
    /// <summary>
    /// The SafeParameter readers in the form parameters.AsInteger("Name") that the events use.
    /// </summary>
    public static class VideoParametersExtensions
    {
        public static int AsInteger(this IVideoParameters param, string name, int defaultValue = 0)
        {
            return SafeParameter.AsInteger(param, name, defaultValue);
        }

        public static string AsString(this IVideoParameters param, string name, string defaultValue = "")
        {
            return SafeParameter.AsString(param, name, defaultValue);
        }

        public static int ToInteger(this IVideoParameters param, string name)
        {
            return SafeParameter.ToInteger(param, name);
        }
    }
}
