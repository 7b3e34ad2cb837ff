namespace ThermoFisher.Xcalibur.Framework.UI.Menu
{
	/// <summary>
	///     Defines the basic interface for a menu item.
	/// </summary>
	public interface IMenuItemBase
	{
		/// <summary>
		///     Owner of the menu item. We use owner to avoid naming conflicts. For example, Open can be coming from any activity
		///     module, to avoid this kind of conflicts, each
		///     module has to claim its name as owner when inserting/deleting a menu item.
		/// </summary>
		string MenuOwner { get; set; }

		/// <summary>
		///     Menu item order.
		/// </summary>
		int Order { get; set; }

		/// <summary>
		///     Menu item tag can be used to identify this menu item, e.g. Open file, New,...
		///     When you remove the menu item, you have to use this tag instead of display name.
		/// </summary>
		string Tag { get; set; }

		/// <summary>
		///     Whether the menu item is visible.
		/// </summary>
		bool IsVisible { get; set; }

		/// <summary>
		///     Defines the interface for creating duplicate menu item based on itself.
		/// </summary>
		/// <returns>The menu item based on this menu item.</returns>
		IMenuItemBase DeepClone();
	}
}
