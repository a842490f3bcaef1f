namespace Teldalia.Common.Data
{
    // 시스템 종료명령어등을 보내는데 사용한다.
    public enum NotifyEventType
    {
        Undefined,
        RequestLogoff,
        Peek
    }
}
