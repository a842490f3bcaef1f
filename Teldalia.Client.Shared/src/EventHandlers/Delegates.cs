using System.Collections.Generic;

namespace Teldalia.Client.Shared.EventHandlers
{
    /// <summary>
    /// A presentation model found these errors in the values it was asked to save.
    /// </summary>
    public delegate void ValidationErrorHandler(List<ValidationError> errorList);

    /// <summary>
    /// The object selected in a presentation model changed (null when nothing is selected).
    /// </summary>
    public delegate void ObjectEventHandler(object selectedObject);

    /// <summary>
    /// A presentation model has a message for its view to show.
    /// </summary>
    public delegate void MessageRaisedEventHandler(object sender, MessageRaisedEventArgs e);
}
