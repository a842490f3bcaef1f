namespace Teldalia.Client.Shared.Interfaces
{
    /// <summary>
    /// The Config Manager's context as its presentation model sees it (the context's own
    /// members are those of every client context).
    /// </summary>
    public interface IConfigManagerContext : IClientContextBase
    {
    }
}
