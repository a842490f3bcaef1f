/*
 * Event data that carries a list of filter settings. The constructor stores the caller's list
 * reference as is, and the private setter keeps that reference fixed afterwards.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Client.PresentationModel
{
    public class ChangedFilterArgs:EventArgs
    {
        /// <summary>
        /// Gets the Filters.
        /// </summary>
        public List<FilterSetting> Filters
        {
            get;
            private set;
        }

        public ChangedFilterArgs(List<FilterSetting> filters)
        {
            Filters = filters;
        }
    }
}
