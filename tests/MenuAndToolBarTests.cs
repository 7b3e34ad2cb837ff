/*
 * Checks the toolbar service's show and hide bookkeeping, the image fallback and tri-state
 * checking of toolbar items, the ordering rule of AddMenuItem, and DeepClone of menu groups.
 */
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using ThermoFisher.Xcalibur.Framework.UI.Menu;
using ThermoFisher.Xcalibur.Framework.UI.ToolBar;
using Xunit;

namespace Framework.UI.Tests
{
    public class MenuAndToolBarTests
    {
        [Fact]
        public void ToolBarServiceShowsEachGroupOnceAndHidesByRemoving()
        {
            var container = new CompositionContainer(new TypeCatalog(typeof(ToolBarService)));
            var service = container.GetExportedValue<IToolBarService>();
            var first = service.CreateToolBarGroupItem();
            var second = service.CreateToolBarGroupItem();

            service.ShowToolBars(new[] { first, second });
            // Showing first again adds no second copy, so Items keeps one entry per group in
            // first-shown order.
            service.ShowToolBars(new[] { first });
            Assert.Equal(new[] { first, second }, service.Items);
            Assert.True(first.IsVisible && second.IsVisible);

            service.HideToolBars(new[] { first });
            // A null list is accepted and changes nothing.
            service.HideToolBars(null);
            Assert.Equal(new[] { second }, service.Items);
        }

        [Fact]
        public void ToolBarItemsFallBackToTheRegularImageAndReadCheckedOnlyWhenDown()
        {
            var button = new ToolBarCommandItem { RegularImageSource = "regular.png" };
            // With no large image set, asking for the large image gives the regular one.
            button.ChangeImage(true);
            Assert.Equal("regular.png", button.ImageSource);
            button.LargeImageSource = "large.png";
            button.ChangeImage(true);
            Assert.Equal("large.png", button.ImageSource);

            var triState = new ToolBarTriStateCommandItem { State = TriStateButtonState.Partial };
            // Only Down counts as checked; Partial reads as unchecked.
            Assert.False(triState.IsChecked);
            triState.State = TriStateButtonState.Down;
            Assert.True(triState.IsChecked);
        }

        [Fact]
        public void AddMenuItemKeepsOrderAndPutsUnorderedItemsLast()
        {
            var group = new MenuGroupItem();
            foreach (var order in new[] { 20, 10, 30, 20, 5, 0, -1 })
            {
                // Each tag holds the count before the add, so t0 to t6 record arrival order.
                group.AddMenuItem(new MenuGroupItem { Order = order, Tag = "t" + group.Items.Count });
            }

            // Positive orders are sorted ascending with ties in arrival order (20 t0 before 20
            // t3). Orders 0 and -1 go after them, also in arrival order.
            Assert.Equal(new[] { "5 t4", "10 t1", "20 t0", "20 t3", "30 t2", "0 t5", "-1 t6" },
                group.Items.Select(i => i.Order + " " + i.Tag));
        }

        [Fact]
        public void DeepCloneCopiesChildrenRecursivelyWithoutTheOwner()
        {
            var child = new MenuGroupItem { DisplayName = "child", MenuOwner = "owner" };
            child.Items.Add(new MenuSeparatorItem { Order = 3 });
            var source = new MenuGroupItem { DisplayName = "root", Order = 2, MenuOwner = "owner" };
            source.Items.Add(child);

            var clone = (MenuGroupItem)source.DeepClone();
            var clonedChild = (MenuGroupItem)Assert.Single(clone.Items);

            // DisplayName and Order are copied but MenuOwner is not. The next lines check that the
            // children, down to the separator, are new objects of the same types.
            Assert.Equal(new object[] { "root", 2, null }, new object[] { clone.DisplayName, clone.Order, clone.MenuOwner });
            Assert.NotSame(child, clonedChild);
            Assert.Equal("child", clonedChild.DisplayName);
            Assert.Null(clonedChild.MenuOwner);
            Assert.NotSame(child.Items[0], clonedChild.Items[0]);
            Assert.Equal(3, Assert.IsType<MenuSeparatorItem>(Assert.Single(clonedChild.Items)).Order);
        }
    }
}
