/*
 * Generic delegate whose event args are typed by the module type parameter TModuleType.
 */
namespace Teldalia.Client.Shared.Generic
{
    public delegate void RibbonStatusEventHandler<TModuleType>(object sender, RibbonStatusEventArgs<TModuleType> e);
}
