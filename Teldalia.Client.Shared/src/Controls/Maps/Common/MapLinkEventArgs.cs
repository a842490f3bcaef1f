/*
 * Handler that receives a Map and a bool named Linkedmodify.
 */
using Teldalia.Common.Entities; 

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    public delegate void MapLinkEventHandler(Map map,bool Linkedmodify);
}
