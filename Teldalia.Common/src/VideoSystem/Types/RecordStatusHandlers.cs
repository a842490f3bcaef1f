namespace Teldalia.Common.VideoSystem.Types
{
    public delegate void RecordDetailReceivedHandler(RecordDetailEventArgs e);

    public delegate void RecordSummaryReceivedHandler(RecordSummaryTaskResult e);
}
