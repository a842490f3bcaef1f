/*
 * Declares the disposable presentation model of a license popup. It exposes licenses and system
 * key items, each with a selection, plus an unsaved-changes flag and a connection. Adding follows
 * AddNew, then EndNew or CancelNew, with IsSaveOK as a check. Results and errors are raised as
 * events.
 */
using System;
using System.Collections.Generic;

using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Client.Shared.EventHandlers;
using System.Windows.Forms;
using Teldalia.Common.Generic;


namespace Teldalia.Client.Shared.Interfaces.PresentationModel
{
    public interface IPmodLicensePopup : IDisposable 
    {
        event ObjectEventHandler SelectedObjectChanged;
        event EventHandler SaveChangesFinished;
        event EventHandler CancelChangesFinished;
        event MessageRaisedEventHandler MessageRaised;
        event ValidationErrorHandler ValidationError;

        License SelectedLicense { get; set; }
        SystemKeyItem SelectedSystemKeyItem { get; set; }

        bool IsUnsavedChanges { get; }

        List<SystemKeyItem> SystemKeyItems { get; }
        SortedBindingList<License> Licenses { get; }

        DataModel DataModel { get; }
        bool IsAddingNew { get; }
        BRANELORConnection Connection { get; }

        /// <summary>
        /// Takes and returns object, so the implementer decides the parameter and result types.
        /// </summary>
        object AddNew(object objParam);
        void EndNew();    
        void CancelNew();
        bool IsSaveOK();
    }
}
