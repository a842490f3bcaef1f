/*
 * Six named values, 0 through 5, each matching the digit in its name.
 */
namespace Teldalia.Client.DVRSearch.HelperClass
{
    public enum DVRSearchRangeTime
    {
        Min0 = 0,
        Min1 = 1,
        Min2 = 2,
        Min3 = 3,
        Min4 = 4,
        Min5 = 5
    }
}
