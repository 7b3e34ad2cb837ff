using ThermoFisher.UXLibrary.Common;

namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
	/// <summary>
	///     Defines the factory interface for gaining access to view-models.
	/// </summary>
	public interface IViewModelFactory
	{
		/// <summary>
		///     Returns a view-model for a given type or creates one if a model was not already created.
		/// </summary>
		/// <typeparam name="T">View type.</typeparam>
		/// <returns>
		///     The view-model instance for a given type. If the type is a docking view (i.e. implements
		///     <see cref="IDockingTab" />) it will return a new instance each time.
		/// </returns>
		T GetOrCreateViewModel<T>() where T : ViewModelBase;

		/// <summary>
		///     Returns a view model for a given view model type or creates it if the view doesn't already exist.
		///     This will be more apropriate for the module since there will be no chance for more than one instance of the module
		///     existing.
		/// </summary>
		/// <param name="viewModelType"></param>
		/// <returns>
		///     The view-model instance for a given type. If the type is a docking view (i.e. implements
		///     <see cref="IDockingTab" />) it will return a new instance each time.
		/// </returns>
		ViewModelBase GetOrCreateViewModel(System.Type viewModelType);
	}
}
