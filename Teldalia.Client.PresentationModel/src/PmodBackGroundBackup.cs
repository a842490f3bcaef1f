/*
 * Internal class with no state and only an empty public constructor.
 */
using Teldalia.Client.Shared;

using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel
{
    class PmodBackGroundBackup
    {
        public PmodBackGroundBackup()
        {
        }

    }
}
