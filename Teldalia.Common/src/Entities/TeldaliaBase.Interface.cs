using System;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;
using DataRow = System.Data.DataRow;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// This is the base contract for persisted entities. ID is read-only here, and a change to it
    /// is announced through IdChanged.
    /// </summary>
    public interface ITeldaliaBase : IEditableObject, ITrackChanges
    {
        /// <summary>
        /// Unique key for this object
        /// </summary>
        int ID { get; }

        IDataStore DataStore { get; set; }

        event IdChangeHandler IdChanged;

        /// <summary>
        /// Clones this object
        /// </summary>
        TeldaliaBase Clone();
        /// <summary>
        /// 변경된 내용을 업데이트를 수행할 EntityChanges로 리턴
        /// </summary>
        EntityChanges UpdateEntityChanges(TeldaliaBase updatedEntity, bool includeCustomFields);
    } // End of interface ITeldaliaBase

    /// <summary>
    /// Handler for ID change events
    /// </summary>
    /// <param name="sender">Object sending the event</param>
    /// <param name="newID">New ID that is issued to the object</param>
    public delegate void IdChangeHandler(object sender, int newID);
} // End of namespace
