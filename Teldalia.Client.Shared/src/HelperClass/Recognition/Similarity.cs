namespace Teldalia.Client.Shared.HelperClass.Recognition
{
    /// <summary>
    /// Similatiry Delegate
    /// </summary>
    public delegate float Similarity(string s1, string s2);
}
