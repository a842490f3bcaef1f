namespace Teldalia.Client.PresentationModel
{
    /// <summary>
    /// Marks a presentation model: a screen takes one as its model and casts it to the class it
    /// knows.
    /// </summary>
    public interface IPresentationModel
    {
    }
}
