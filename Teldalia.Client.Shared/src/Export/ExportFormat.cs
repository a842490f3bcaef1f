/*
 * Lists the four export targets: Avi, Bralero, Archive and Exe.
 */
namespace Teldalia.Client.Shared.Export
{
    public enum ExportFormat {Avi, Bralero ,Archive,Exe}
}
