/*
 * Declares a search date and time that can be set whole or through separate write-only date and
 * time parts, with a change event.
 */
using System;

namespace Teldalia.Client.Shared.Interfaces.PresentationModel
{
    public interface ISearchDateTime
    {
        DateTime SearchDateTime { get; set; }
        DateTime SearchDate { set; }
        DateTime SearchTime { set; }

        event EventHandler SearchDateTimeChanged;
    }
}
