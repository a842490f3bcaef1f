/*
 * Declares a serializable MarshalByRefForever type that has a public parameterless constructor and
 * no members of its own.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security.AccessControl;
using Teldalia.Common.Entities;
using Teldalia.Common.Watchdog;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Types;
namespace Teldalia.Servers.Common.Servers
{
    [Serializable]
    public class MetaDataService : MarshalByRefForever
    {
        public MetaDataService()
        {
        }
    }
}
