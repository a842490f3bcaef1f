/*
 * Contract for a tool page loaded with the model and a single untyped parameter.
 */
using System.ComponentModel;
using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager {
    public interface IConfigToolPage : IComponent {
        void LoadData(PmodConfigManager model, object objParam);
    }
}
