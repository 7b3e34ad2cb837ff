using System.Collections.Generic;
using System.Linq;

namespace ThermoFisher.Xcalibur.Framework.UI.Menu
{
    /// <summary>
    /// Inserts menu items into a group by their Order value, keeping ascending order among ordered
    /// items.
    /// </summary>
    public static class MenuGroupItemExtension
    {
        /// <summary>
        /// Example: with orders 10 and 30 present, an item of order 20 goes before the 30; an order
        /// of 0 or less always appends.
        /// </summary>
        public static void AddMenuItem(this MenuGroupItem menuGroupItem, IMenuItemBase menuItem)
        {
            // In case this menu item doesn't have order specified - add it to end
            if (menuItem.Order <= 0)
            {
                menuGroupItem.Items.Add(menuItem);
            }
            else if (menuGroupItem.Items.OrderBy(m => m.Order).FirstOrDefault(m => m.Order <= menuItem.Order) == null)
            {
                // In case this item order is the smallest in this group - add it to beginning 
                menuGroupItem.Items.Insert(0, menuItem);
            }
            else
            {
                // Find the first item with an order bigger than ours
                var itemWithBiggerOrder = menuGroupItem.Items
                        .OrderBy(m => m.Order)
                        .FirstOrDefault(m => m.Order > menuItem.Order);

                // Equal orders land after existing items with that order, since only strictly
                // bigger orders are searched.
                if (itemWithBiggerOrder == null)
                {
                    // In case it's the biggest order - add it to end of list
                    menuGroupItem.Items.Add(menuItem);
                }
                else
                {
                    // Insert it before the item with the bigger order
                    var indexOfInsertion = menuGroupItem.Items.IndexOf(itemWithBiggerOrder);
                    menuGroupItem.Items.Insert(indexOfInsertion, menuItem);
                }
            }
        }

        public static void AddMenuItems(this MenuGroupItem menuGroupItem, IEnumerable<IMenuItemBase> menuItems)
        {
            // The sequence is copied first so the source can be a live collection changed by the
            // inserts.
            foreach (var menuItem in menuItems.ToList())
            {
                menuGroupItem.AddMenuItem(menuItem);
            }
        }
    }
}
