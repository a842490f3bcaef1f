/*
 * Declares the callback shape that receives one EventInstance record when an alarm changes.
 */
using Teldalia.Common.EventSystem;
 
namespace Teldalia.Client.PresentationModel.AlarmManager
{
	public delegate void AlarmChangedEvent(EventInstance record);
}
