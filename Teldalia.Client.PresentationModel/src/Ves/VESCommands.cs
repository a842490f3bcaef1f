/*
 * Defines a command model for VES screens that adds no members of its own, so all of its behaviour
 * comes from CommandModelBase.
 */
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.TimeLine;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.HelperClass;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common;

namespace Teldalia.Client.PresentationModel.Ves
{
    public class VESCommands : CommandModelBase
    {
    }
}
