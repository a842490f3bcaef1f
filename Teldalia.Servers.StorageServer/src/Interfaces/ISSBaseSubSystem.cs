using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.VideoSystem.Interfaces;

using Teldalia.Servers.StorageServer.SubSystems.Handlers;

namespace Teldalia.Servers.StorageServer.Interfaces
{
    /// <summary>
    /// Contract every subsystem shares, so the server proxy can initialize it and forward core
    /// events, data changes, actions and schedule changes to each one in the same way.
    /// </summary>
    public interface ISSBaseSubSystem
    {
        /// <summary>
        /// Receives both the server proxy and the data store, so a subsystem can reach other
        /// subsystems and cached data.
        /// </summary>
        bool Initialize(ISSServerProxy serverProxy, ISSDataStore dataStore);
        void Uninitialize();

        bool IsInitialized();

        /// <summary>
        /// Service and event identifiers are plain integers; the parameter objects carry the
        /// event's input and output values.
        /// </summary>
        void OnCoreEvent(int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters);
        void OnCoreResult(CommandItem command, IVideoParameters ResultParameters);

        /// <summary>
        /// Changing comes before the change is applied and Changed after it, each carrying both the
        /// old and the new entity.
        /// </summary>
        void OnServerDataChanging(TypeOfDataChange typeOfChange, TeldaliaBase oldData, TeldaliaBase newData);

        void OnServerDataChanged(TypeOfDataChange typeOfChange, TeldaliaBase oldData, TeldaliaBase newData);

        void OnDataAdded(TeldaliaBase entity);

        void OnDataUpdated(TeldaliaBase entity, EntityChanges fieldChanges);

        void OnDataDeleted(EntityType entityType, int deletedEntityID);

        /// <summary>
        /// The action group is passed alongside the message, so one subsystem can handle several
        /// groups of actions.
        /// </summary>
        bool OnExecuteAction(Teldalia.Common.EventSystem.ActionMessage actionMessage, ActionGroupEnum actionGroup);

        /// <summary>
        /// IsRise tells the start of a schedule period from its end; the time zone is given as a
        /// string.
        /// </summary>
        void OnScheduleChanged(Schedule schedule, bool IsRise, string timeZone);
    }
}
