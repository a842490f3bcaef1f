using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.Interfaces;

namespace Teldalia.Client.PresentationModel.SystemEventMonitor.Events
{
    /// <summary>
    /// Failure notification with one entity slot for each entry in the failures list passed in.
    /// </summary>
    public class FailuresChangedEventArgs:EventArgs
    {
        private FailureType _failureType;
        private List<ITeldaliaTreeNode> _failureEntities = new List<ITeldaliaTreeNode>();

        public FailuresChangedEventArgs(FailureType type, List<TeldaliaBase> failures)
        {
            _failureType = type;
            // An entity that is not an ITeldaliaTreeNode becomes a null entry, so the count still
            // matches failures. A null failures list throws here.
            foreach(TeldaliaBase entity in failures) _failureEntities.Add(entity as ITeldaliaTreeNode);
        }

        public FailureType FailureType { get { return _failureType; } }
        public List<ITeldaliaTreeNode> Entities { get { return _failureEntities; } }
    }
}
