/*
 * Command model for the backup client, adding no members to CommandModelBase.
 */
using Teldalia.Client.PresentationModel.CommandModel;

namespace Teldalia.Client.PresentationModel
{
    public class BackupCommands : CommandModelBase 
    {
    }
}
