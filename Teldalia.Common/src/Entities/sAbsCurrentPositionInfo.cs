/*
 * Holds zoom, pan, tilt and focus as ints; being a struct, it is copied by value on assignment.
 */
namespace Teldalia.Common.Entities
{
    public struct sAbsCurrentPositionInfo
    {
        public int nZoom;
        public int nPan;
        public int nTilt;
        public int nFocus;
    }
}
