namespace Teldalia.Client.Shared.HelperClass.Entities
{
    /// <summary>
    /// 자동 로그오프를 처리하기 위한 이벤트 핸들러
    /// </summary>
    public delegate void AutoLogOffHandler(object sender, AutoLogOffHandlerArgs e);
}
