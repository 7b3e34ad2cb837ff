using System.Collections.ObjectModel;

namespace ThermoFisher.Xcalibur.Framework.UI.Menu
{
	/// <summary>
	///     Defines the interface for a menu item.
	/// </summary>
	public interface IMenuItem : IMenuItemBase
	{
		/// <summary>
		///     Display name of the menu item.
		/// </summary>
		string DisplayName { get; }

		/// <summary>
		///     Menu Icon
		/// </summary>
		string ImageSource { get; set; }

		/// <summary>
		///     Sub-menu items of the current menu item.
		/// </summary>
		ObservableCollection<IMenuItemBase> Items { get; }

		/// <summary>
		///     Whether the menu item is enabled.
		/// </summary>
		bool IsEnabled { get; set; }
	}
}
