using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;

namespace ThermoFisher.Xcalibur.Framework.UI.Menu
{
    /// <summary>
    /// Exported through MEF; holds the top-level menu items and the shortcuts gathered from them.
    /// </summary>
    [Export(typeof(IMenuService))]
    internal class MenuService : IMenuService
    {
        private readonly Func<MenuCommandItem> _menuButtonItemFactory;

        private readonly Func<MenuVisibilityCommandItem> _menuVisibilityCommandFactory;

        private readonly Func<MenuGroupItem> _menuGroupItemFactory;

        private readonly Func<MenuSeparatorItem> _menuSeparatorItemFactory;

        public ObservableCollection<IMenuItemBase> Items { get; }

        public ObservableCollection<InputBinding> InputBindings { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuService"/> class.
        /// </summary>
        [ImportingConstructor]
        public MenuService() : this(
            new ObservableCollection<IMenuItemBase>(),
            new ObservableCollection<InputBinding>(),
            () => new MenuCommandItem(),
            () => new MenuVisibilityCommandItem(),
            () => new MenuGroupItem(),
            () => new MenuSeparatorItem())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuService"/> class.
        /// </summary>
        /// <param name="itemsCollection">The collection holding the menu items.</param>
        /// <param name="inputBindings">The collection holding the input bindings of the menu items.</param>
        /// <param name="menuButtonItemFactory">A factory function to create <see cref="MenuCommandItem"/> instances.</param>
        /// <param name="menuVisibilityCommandFactory">A factory function to create <see cref="MenuVisibilityCommandItem"/> instances.</param>
        /// <param name="menuGroupItemFactory">A factory function to create <see cref="MenuGroupItem"/> instances.</param>
        /// <param name="menuSeparatorItemFactory">A factory function to create <see cref="MenuSeparatorItem"/> instances.</param>
        public MenuService(
            ObservableCollection<IMenuItemBase> itemsCollection,
            ObservableCollection<InputBinding> inputBindings,
            Func<MenuCommandItem> menuButtonItemFactory,
            Func<MenuVisibilityCommandItem> menuVisibilityCommandFactory,
            Func<MenuGroupItem> menuGroupItemFactory,
            Func<MenuSeparatorItem> menuSeparatorItemFactory)
        {
            _menuButtonItemFactory = menuButtonItemFactory;
            _menuVisibilityCommandFactory = menuVisibilityCommandFactory;
            _menuGroupItemFactory = menuGroupItemFactory;
            _menuSeparatorItemFactory = menuSeparatorItemFactory;
            Items = itemsCollection;
            InputBindings = inputBindings;
        }

        public MenuCommandItem CreateMenuCommandItem()
        {
            return _menuButtonItemFactory();
        }

        public MenuVisibilityCommandItem CreateMenuVisibilityCommandItem()
        {
            return _menuVisibilityCommandFactory();
        }

        public MenuGroupItem CreateMenuGroupItem()
        {
            return _menuGroupItemFactory();
        }

        public MenuSeparatorItem CreateMenuSeparatorItem()
        {
            return _menuSeparatorItemFactory();
        }

        /// <summary>
        /// Merge a new menu into the existing menu
        /// </summary>
        /// <param name="menuItems">A sequence of <see cref="IMenuItemBase"/> to merge</param>
        public void MergeMenu(IEnumerable<IMenuItemBase> menuItems)
        {
            // Materialized once because the sequence is enumerated again for input bindings.
            var menuItemArray = menuItems as IMenuItemBase[] ?? menuItems.ToArray();
            var menuGroups = menuItemArray.OfType<MenuGroupItem>();

            foreach (var menuGroup in menuGroups)
            {
                // A group with the same display name is merged into rather than added; a null
                // DisplayName on an existing group throws.
                var matchingMenuGroup = this.Items.OfType<MenuGroupItem>().FirstOrDefault(i => i.DisplayName.Equals(menuGroup.DisplayName));

                if (matchingMenuGroup != null)
                {
                    matchingMenuGroup.AddMenuItems(menuGroup.Items);
                    continue;
                }

                // If no group has an order at or below the new one, it goes first.
                var itemWithSmallerOrEqualOrder = this.Items.LastOrDefault(g => g.Order <= menuGroup.Order);

                if (itemWithSmallerOrEqualOrder == null)
                {
                    this.Items.Insert(0, menuGroup);
                    continue;
                }

                // Example: with orders 1 and 5, a group of order 3 goes before the 5; with only 1
                // and 2, it goes after the last group with order at or below 3.
                var itemWithBiggerOrder = this.Items.FirstOrDefault(g => g.Order > menuGroup.Order);

                if (itemWithBiggerOrder == null)
                {
                    var indexOfInsertion = this.Items.IndexOf(itemWithSmallerOrEqualOrder);
                    this.Items.Insert(indexOfInsertion + 1, menuGroup);
                    continue;
                }

                {
                    var indexOfInsertion = this.Items.IndexOf(itemWithBiggerOrder);
                    this.Items.Insert(indexOfInsertion, menuGroup);
                }
            }

            // Shortcuts come from the passed groups even when their items were merged into an
            // existing group.
            MergeInputBindings(menuItemArray);
        }

        private void MergeInputBindings(IEnumerable<IMenuItemBase> menuItems)
        {
            foreach (var menuGroup in menuItems.OfType<MenuGroupItem>())
            {
                foreach (var menuButton in menuGroup.Items.OfType<MenuCommandItem>())
                {
                    // Bindings are compared by reference, so the same KeyBinding object is never
                    // added twice.
                    if (menuButton.KeyBinding != null && !this.InputBindings.Contains(menuButton.KeyBinding))
                    {
                        InputBindings.Add(menuButton.KeyBinding);
                    }
                }
            }
        }

        /// <summary>
        /// Remove a group of menu items from the existing menu
        /// </summary>
        /// <param name="menuItems">A sequence of <see cref="IMenuItemBase"/> to remove</param>
        public void RemoveMenu(IEnumerable<IMenuItemBase> menuItems)
        {
            // A null sequence is a no-op.
            if (menuItems == null)
            {
                return;
            }
            var listOfMenuItems = menuItems.ToList();
            var menuGroups = listOfMenuItems.OfType<MenuGroupItem>();
            
            foreach (var menuGroup in menuGroups)
            {
                var matchingMenuGroup = this.Items.OfType<MenuGroupItem>()
                    .FirstOrDefault(i => i.DisplayName.Equals(menuGroup.DisplayName));

                if (matchingMenuGroup != null)
                {
                    // Ownership is compared with the passed group's owner.
                    if (matchingMenuGroup.MenuOwner == menuGroup.MenuOwner)
                    {
                        // A group owned by the caller is removed whole, including items other
                        // owners merged into it.
                        Items.Remove(matchingMenuGroup);
                    }
                    else
                    {

                        //remove menu items based on owner
                        foreach (var item in matchingMenuGroup.Items.Where(i => i.MenuOwner == menuGroup.MenuOwner)
                            .ToList())
                        {
                            matchingMenuGroup.Items.Remove(item);
                        }
                    }
                }
            }

            // Shortcuts are removed for the passed items whether or not a matching group was
            // found.
            this.RemoveInputBindings(listOfMenuItems);
        }

        private void RemoveInputBindings(IEnumerable<IMenuItemBase> menuItems)
        {
            foreach (var menuGroup in menuItems.OfType<MenuGroupItem>())
            {
                foreach (var menuButton in menuGroup.Items.OfType<MenuCommandItem>())
                {
                    if (menuButton.KeyBinding != null && this.InputBindings.Contains(menuButton.KeyBinding))
                    {
                        InputBindings.Remove(menuButton.KeyBinding);
                    }
                }
            }
        }
    }
}
