/*
 * Contract for a configuration page that is first bound to its model and group page, then loaded
 * with each node's type and data.
 */
using Teldalia.Common.Client;
using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager {
    public interface IConfigNodePage : IConfigPage {
        /// <summary>
        /// Call once before LoadData to supply the model and owning group page.
        /// </summary>
        void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage);
        void LoadData(TeldaliaNodeType nodeType, object dataObject);
        bool Visible { get; set; }
    }
}
