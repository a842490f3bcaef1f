/*
 * Contract for a configuration page that is placed and sized by its host, then loaded with the
 * model and an action type and item to act on.
 */
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Common.Entities;
using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager {
    public interface IConfigActionPage : IConfigPage {
        Control Parent { get; set; }
        /// <summary>
        /// Takes the presentation model, the kind of action and the item it applies to.
        /// </summary>
        void LoadData(PmodConfigManager model, ActionType actionType, IActionItem actionItem);
        Point Location { get; set; }
        Size Size { get; set; }
        AnchorStyles Anchor { get; set; }
    }
}
