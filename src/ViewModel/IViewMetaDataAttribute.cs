namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
	/// <summary>
	///     Defines the basic interface for a collection of view-metadata attributes.
	/// </summary>
	public interface IViewMetaDataAttribute
	{
		/// <summary>
		///     The name of the Xcalibur view (typically the name of the type).
		/// </summary>
		string ViewName { get; }

		/// <summary>
		///     The key that looks up the localized display name of the Xcalibur view.
		/// </summary>
		string ViewDisplayNameKey { get; }

		/// <summary>
		///     The "order" of the Xcalibur view.
		/// </summary>
		int ViewOrder { get; }

		/// <summary>
		///     The usage of the Xcalibur view.
		/// </summary>
		string ViewUsage { get; }

		/// <summary>
		///     The Xcalibur view's regular size image source.
		/// </summary>
		string RegularImageSource { get; }

		/// <summary>
		///     The Xcalibur view's large size image source.
		/// </summary>
		string LargeImageSource { get; }
	}
}
