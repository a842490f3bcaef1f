namespace Teldalia.Common.Entities
{
    /// <summary>
    /// An entity whose name is a resource that users can edit in every language.
    /// </summary>
    public interface IEditableResource
    {
        Resource Resource { get; }
    }
}
