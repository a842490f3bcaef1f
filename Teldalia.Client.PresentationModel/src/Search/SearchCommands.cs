/*
 * Search-specific command model that adds nothing to CommandModelBase beyond a parameterless
 * constructor.
 */
using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Client.Shared;

namespace Teldalia.Client.PresentationModel.Search
{
  public class SearchCommands : CommandModelBase
  {
    public SearchCommands()
    {
    }

  }
}
