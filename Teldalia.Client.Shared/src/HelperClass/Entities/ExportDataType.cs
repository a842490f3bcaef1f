namespace Teldalia.Client.Shared.HelperClass.Entities
{
    /// <summary>
    /// 내보낼 대상을 결정한다. 시스템은 크게 라이브 화면에서 출력하는 화일과 
    /// 검색화면에서 출력하는 화일로 구분할 수 있다. 각각의 모드에 따라서 내보내기 
    /// UI가 틀려지므로 내보내기 화일에 대한 정보를 내포할 필요가 있다.
    /// </summary>
    public enum ExportDataType
    {
        /// <summary>
        /// 라이브 화면의 내보내기를 의미한다.
        /// </summary>
        LiveData,
        /// <summary>
        /// 검색화면의 내보내기를 의미한다.
        /// </summary>
        SearchData
    }
}
