namespace Teldalia.Client.Shared.HelperClass.Entities
{
    /// <summary>
    /// 디스플레이 통신 프로토콜에서 사용하는 정지화면타입 Enum값
    /// </summary>
    public enum ExportableImageType
    {
        Jpeg,
        Bitmap,
        /// <summary>
        /// CountOfType is not an image format: as the last member it equals the number of real
        /// types, 2.
        /// </summary>
        CountOfType
    }
}
