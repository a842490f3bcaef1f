/*
 * Query delegate that returns a bool for a print command described by QueryPrintCommandArgs.
 */
namespace Teldalia.Client.Shared.HelperClass.Print
{
    public delegate bool QueryPrintCommandHandler(object sender, QueryPrintCommandArgs e);
}
