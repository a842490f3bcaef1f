/*
 * Contract for an internal page that loads one data object and commits or discards its edits.
 */
using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager {
    internal interface IConfigSubPage : IConfigPage {
        void LoadData(PmodConfigManager pmodConfMng, object dataObject);
        void SaveChanges();
        void CancelChanges();
        void SelectedObject(object dataObject);
        void PropertyChanged();
    }
}
