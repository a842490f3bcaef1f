/*
 * Internal contract that scores how similar two strings are, as a float.
 */
namespace Teldalia.Client.Shared.HelperClass.Recognition
{
    interface ISimilarity
    {
        float GetSimilarity(string string1, string string2);
    }
}
