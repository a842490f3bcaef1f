/*
 * Command model for the configuration manager that declares no members of its own, so everything
 * it offers comes from CommandModelBase.
 */
using Teldalia.Client.PresentationModel.CommandModel;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
	public class ConfigManagerCommands : CommandModelBase
	{
        public ConfigManagerCommands()
		{
		}
    }
}
