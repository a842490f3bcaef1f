/*
 * Carries the event instance, event list and presentation model for an alarm command as one
 * parameter object.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.EventSystem;

namespace Teldalia.Client.PresentationModel.AlarmManagerTest
{
  public class AlarmCommandParams
  {
    public EventInstance EventInstance { get; set; }
    public List<EventInstance> EventList { get; set; }
    public Object PresentationModel { get; set; }
  }
}
