using System.Collections.Generic;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Xunit;

namespace Teldalia.Tests.Client
{
    /// <summary>
    /// The ribbon state of the multi-module clients (RibbonStatusManager over RibbonStatus, as the
    /// main forms join them): a change of one module's item reaches the main form with the module
    /// type, the item and the property; a closed module's items no longer do.
    /// </summary>
    public class RibbonStatusTests
    {
        private enum Item { Layout, PrintImage }

        [Fact]
        public void ItemChangeOfAModuleReachesTheManagerUntilTheModuleIsRemoved()
        {
            RibbonStatusManager<ClientModuleType> manager = new RibbonStatusManager<ClientModuleType>();
            List<RibbonStatusEventArgs<ClientModuleType>> seen = new List<RibbonStatusEventArgs<ClientModuleType>>();
            manager.RibbonStatusChanged += (sender, e) => seen.Add(e);

            RibbonStatus<Item> first = new RibbonStatus<Item>(1);
            first.AddItem(Item.Layout, RibbonItemType.SubItem);
            first.AddItem(Item.PrintImage, RibbonItemType.ButtonItem);
            RibbonStatus<Item> second = new RibbonStatus<Item>(2);
            second.AddItem(Item.PrintImage, RibbonItemType.ButtonItem);
            manager.AddClient(ClientModuleType.Search, first);
            manager.AddClient(ClientModuleType.Search, second);

            Assert.Same(second, manager.GetRibbonStatus(ClientModuleType.Search, 2));
            Assert.IsType<SubItemStatus<Item>>(first.Items[Item.Layout]);

            seen.Clear();
            first.Items[Item.PrintImage].IsAllowed = false;
            Assert.Single(seen);
            Assert.Equal(RibbonChangeType.Update, seen[0].ChangedType);
            Assert.Equal(ClientModuleType.Search, seen[0].ModuleType);
            Assert.Same(first, seen[0].ChangedStatus);
            Assert.Equal(Item.PrintImage, (Item)seen[0].ChangedItemKey);
            Assert.Equal("IsAllowed", seen[0].ChangedPropertyName);
            Assert.False(first.Items[Item.PrintImage].Enabled);

            manager.RemoveClient(ClientModuleType.Search, 1);
            seen.Clear();
            first.Items[Item.Layout]["CurrentLayout"] = "2x2";
            Assert.Empty(seen);
            Assert.Null(manager.GetRibbonStatus(ClientModuleType.Search, 1));
            Assert.Single(manager.GetRibbonStatusList(ClientModuleType.Search));
        }
    }
}
