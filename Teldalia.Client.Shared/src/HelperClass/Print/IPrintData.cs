using DevExpress.XtraPrinting;

namespace Teldalia.Client.Shared.HelperClass.Print
{
    /// <summary>
    /// PrintHandler에서 값을 찍어낼 수 있는 인터페이스.
    /// 실제 Reporting 툴들(Devexpress, Crystal...)이 가지는 Report인터페이스는 필요없이
    /// 실제 Report출력 형식에 알맞게 개발한다.
    /// PrintAction 들의 Polymorphism 을 보장하기 위하여 제작한 인터페이스이다.
    /// 주의할 점은 Report가 출력중 출력중인 상태에서 Report가 변경되면 안된다.
    /// 스레드 충돌날 가능성 있음.
    /// </summary>
    public interface IPrintData
    {
        /// <summary>
        /// PrintHandler로 하여금 PrintingSystem에 값을 채우라고 한다.
        /// </summary>
        /// <param name="printingSystem"></param>
        void CreateDocument(PrintingSystem printingSystem);

        event PrintCommandHandler CommandExecuting;
        /// <summary>
        /// QueryHandleCommand returns bool; with several subscribers, the caller receives only the
        /// last handler's result.
        /// </summary>
        event QueryPrintCommandHandler QueryHandleCommand;
    }
}
