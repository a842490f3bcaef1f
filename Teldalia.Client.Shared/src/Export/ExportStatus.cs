namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// 내보내기 진행 상태를 가진다.
    /// </summary>
    public enum ExportStatus
    {
        /// <summary>
        /// None is 0, the value a field of this type holds until it is set.
        /// </summary>
        None,
        Bufferring,
        WritingVideoStream,
        WritingAudioStream,
        RegisterDigitalSignature        
    }
}
