using ThermoFisher.UXLibrary.Common.Logging;
using ThermoFisher.UXLibrary.Common.Services;
using ThermoFisher.Xcalibur.Framework.UI.Dialog;
using ThermoFisher.Xcalibur.Framework.UI.Helps;
using ThermoFisher.Xcalibur.Framework.UI.Menu;
using ThermoFisher.Xcalibur.Framework.UI.StatusBar;
using ThermoFisher.Xcalibur.Framework.UI.ToolBar;
using ThermoFisher.Xcalibur.Framework.UI.ViewModel;

namespace ThermoFisher.Xcalibur.Framework.UI
{
	/// <summary>
	///     Provide a common area to access core services. Through this service interface a component can access all services
	///     provided by the Xcalibur.Framework over the application. All these services are single instance.
	/// </summary>
	public interface IViewCoreServices
	{
		#region View/ViewModel

		/// <summary>
		///     View-viewModel factory.
		/// </summary>
		IViewModelFactory ViewModelFactory { get; }

		#endregion

		#region Menu and Toolbar

		/// <summary>
		///     A service for updating menu.
		/// </summary>
		IMenuService MenuService { get; }

		/// <summary>
		///     A service for updating tool bar.
		/// </summary>
		IToolBarService ToolBarService { get; }

		/// <summary>
		///     A service for updating status bar.
		/// </summary>
		IStatusBarService StatusBarService { get; }

		#endregion

		#region Dialog service

		/// <summary>
		///     A service for showing modal dialog.
		/// </summary>
		IModalDialogService DialogService { get; }

		/// <summary>
		///     A service for showing modeless dialog.
		/// </summary>
		IModelessDialogService ModelessDialogService { get; }

		/// <summary>
		///     A service for showing MessageBox.
		/// </summary>
		IMessageBoxService MessageBoxService { get; }

		/// <summary>
		///     A service for accessing working file system.
		/// </summary>
		IFileSystemDialogService FileDialogService { get; }

		#endregion

		#region Help Service

		/// <summary>
		///     Show Xcalibur Help.
		/// </summary>
		IShowHelpService ShowHelpService { get; }

		#endregion

		#region Logger

		/// <summary>
		///     A unified log interface.
		/// </summary>
		ILogger Logger { get; }

		#endregion
	}
}
