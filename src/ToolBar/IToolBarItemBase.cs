namespace ThermoFisher.Xcalibur.Framework.UI.ToolBar
{
	/// <summary>
	///     Defines the base interface for a collection of tool-bar items.
	/// </summary>
	public interface IToolBarItemBase
	{
		/// <summary>
		///     Whether it is enabled.
		/// </summary>
		bool IsEnabled { get; set; }

		/// <summary>
		///     Whether it is visible.
		/// </summary>
		bool IsVisible { get; set; }

		/// <summary>
		///     Order of the item.
		/// </summary>
		int Order { get; set; }
	}
}
