using Teldalia.Common.EventSystem;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.AlarmManager
{
  //Class: AlarmCommands
  //
  //Purpose: Command model for Alarm Manager interface 
  public class AlarmCommands : CommandModel.CommandModelBase
  {
    //Constructor
    public AlarmCommands()
      : base()
    {
    }
  }
}
