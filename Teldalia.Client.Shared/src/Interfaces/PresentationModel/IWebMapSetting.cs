/*
 * Declares web map settings of address, version and key strings that track changes, support edit
 * transactions and raise property change notifications.
 */
using System.ComponentModel;
using Teldalia.Common.Interfaces;

namespace Teldalia.Client.Shared.Interfaces.PresentationModel
{
    public interface IWebMapSetting : ITrackChanges, IEditableObject, INotifyPropertyChanged
    {
        string MapAddress { get; set; }
        string MapVersion { get; set; }
        string MapKey { get; set; }
    }
}
