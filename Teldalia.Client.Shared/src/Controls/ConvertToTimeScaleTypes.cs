/*
 * Maps a preview zoom level to a finer time-scale unit: Hour gives Minute10, Minutes10 gives
 * Minute, Minutes gives Second10, while Second10, Second and Finally all give Second, and any
 * other value falls back to Hour.
 */
using Teldalia.Client.Shared.Controls.TimeLine;

namespace Teldalia.Client.Shared.Controls
{
    public static class ConvertToTimeScaleTypes
    {
        public static TimeScaleTypeEnum ConvertTimeScale(PreviewEnum previewLevel)
        {
          switch (previewLevel)
          {
            case PreviewEnum.Hour:
              return TimeScaleTypeEnum.Minute10;
            case PreviewEnum.Minutes10:
              return TimeScaleTypeEnum.Minute;
            case PreviewEnum.Minutes:
              return TimeScaleTypeEnum.Second10;
            case PreviewEnum.Second10:
              return TimeScaleTypeEnum.Second;
            case PreviewEnum.Second:
              return TimeScaleTypeEnum.Second;
            case PreviewEnum.Finally:
              return TimeScaleTypeEnum.Second;
          }
          return TimeScaleTypeEnum.Hour;
        }
    }
}
