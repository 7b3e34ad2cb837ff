using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace ThermoFisher.Xcalibur.Framework.UI.Menu
{
	/// <summary>
	///     Defines the interface for the menu service.
	/// </summary>
	public interface IMenuService
	{
		/// <summary>
		///     All main-menu items.
		/// </summary>
		ObservableCollection<IMenuItemBase> Items { get; }

		/// <summary>
		///     Collection of keyboard shortcuts (controlled by MainMenu (only)).
		/// </summary>
		ObservableCollection<InputBinding> InputBindings { get; }

		/// <summary>
		///     Create a menu-command item.
		/// </summary>
		/// <returns>The menu-command item.</returns>
		MenuCommandItem CreateMenuCommandItem();

		/// <summary>
		///     Create a menu-visibility-command item.
		/// </summary>
		/// <returns>The menu-visibility-command item.</returns>
		MenuVisibilityCommandItem CreateMenuVisibilityCommandItem();

		/// <summary>
		///     Create a menu-group item.
		/// </summary>
		/// <returns>The menu-group item.</returns>
		MenuGroupItem CreateMenuGroupItem();

		/// <summary>
		///     Create a separator.
		/// </summary>
		/// <returns>The menu-separator.</returns>
		MenuSeparatorItem CreateMenuSeparatorItem();

		/// <summary>
		///     Insert a set of menu items to the main menu.
		/// </summary>
		/// <param name="menuItems">The set of menu items.</param>
		void MergeMenu(IEnumerable<IMenuItemBase> menuItems);

		/// <summary>
		///     Delete a set of menu items from the main menu.
		/// </summary>
		/// <param name="menuItems">The set of menu items.</param>
		void RemoveMenu(IEnumerable<IMenuItemBase> menuItems);
	}
}
