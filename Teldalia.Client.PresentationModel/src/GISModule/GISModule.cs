/*
 * Event-handler delegates in the standard sender-plus-arguments shape for camera, mobile and
 * event-action notifications.
 */
namespace Teldalia.Client.PresentationModel.GISModule
{

    public delegate void ChangedCameraHandler(object sender, ChangedCameraHandlerArgs e);
    public delegate void ChangedMobileHandler(object sender, ChangedMobileHandlerArgs e);
    public delegate void EventActionHandler(object sender, EventActionHandlerArgs e);

}
