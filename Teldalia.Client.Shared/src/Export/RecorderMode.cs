namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// 녹화 모드
    /// </summary>
    public enum RecorderMode
    {
        /// <summary>
        /// 화면캡쳐
        /// </summary>
        Screen,
        /// <summary>
        /// 지정된 윈도우 프레임에 대한 캡쳐
        /// </summary>
        TargetWindow
    }
}
