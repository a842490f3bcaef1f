/*
 * Map providers a GIS client can choose from, with UnDefine as 0 and each provider fixed at a
 * value from 1 to 6.
 */
namespace Teldalia.Common.Client
{
    //----------------------------------------------------------------------------------
    public enum GISClientMapType
    {
        UnDefine = 0,
        NaverMap = 1,
        DaumMap = 2,
        YahooMap = 3,
        VWorld3DMap = 4,
        GoogleMap = 5,
		GoogleEarth = 6
    }
}
