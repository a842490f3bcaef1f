/*
 * Module presentation model: title, count, commands, and a settable link to the main model.
 */
namespace Teldalia.Client.Shared.Interfaces
{
    public interface IClientModulePM
    {
        string Title { get; }
        int Count { get; }
        IClientMainPM ClientMainModel { get; set; }
        ICommandsModel CommandsModel { get; }
    }
}
