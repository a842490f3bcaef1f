namespace Teldalia.Client.Shared.Forms.ReportMessage
{
    /// <summary>
    /// A report item with a message and a confirmed flag, in addition to Name and ItemType.
    /// </summary>
    public interface IConfirmReportItem : IReportItem
    {
        /// <summary>
        /// ReportItem을 확인한다.
        /// </summary>
        void DoConfirm();

        /// <summary>
        /// ReportItem이 확인되었는지 여부를 알려준다.
        /// </summary>
        bool IsConfirmed { get; }

        /// <summary>
        /// ReportItem에 담긴 정보
        /// </summary>
        string Message{get;}
    }
}
