/*
 * Delegate type for print command events that carry PrintCommandArgs.
 */
namespace Teldalia.Client.Shared.HelperClass.Print
{
    public delegate void PrintCommandHandler(object sender, PrintCommandArgs e);
}
