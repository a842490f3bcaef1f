namespace Teldalia.Client.Shared.HelperClass.Recognition
{
    /// <summary>
    /// What the plate recognitions share.
    /// </summary>
    public static class RecognitionCommonUtility
    {
        /// <summary>
        /// The plate number shown when the engine read none.
        /// </summary>
        public const string DefaultNumber = "0000";
    }
}
