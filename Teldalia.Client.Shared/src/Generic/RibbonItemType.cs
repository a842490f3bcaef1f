namespace Teldalia.Client.Shared.Generic
{
    /// <summary>
    /// 4단 컨트롤의 타입을 결정
    /// </summary>
    public enum RibbonItemType
    {
        /// <summary>
        /// 일반 툴바 버튼
        /// </summary>
        SubItem,

        /// <summary>
        /// 체크 가능한 버튼
        /// </summary>
        CheckItem,

        /// <summary>
        /// 클릭 가능한 버튼
        /// </summary>
        ButtonItem
    }
}
