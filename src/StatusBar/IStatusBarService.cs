using System.Windows.Input;

namespace ThermoFisher.Xcalibur.Framework.UI.StatusBar
{
	/// <summary>
	///     This service manages the lifecycle of the status bar view model.
	/// </summary>
	public interface IStatusBarService
	{
		/// <summary>
		///     The StatusBar view model, see IStatusBarViewModel.
		/// </summary>
		IStatusBarViewModel StatusBar { get; }

		/// <summary>
		///     Current status message.
		/// </summary>
		string StatusMessage { get; set; }

		/// <summary>
		///     Default message, actually it is used to revert the status message to its default state.
		/// </summary>
		string DefaultMessage { set; get; }

		/// <summary>
		///     Command that changes the status bar message.
		/// </summary>
		ICommand ChangeStatusBarMessageCommand { get; }

		/// <summary>
		///     Command that resets the status bar message.
		/// </summary>
		ICommand ResetStatusBarMessageCommand { get; }
	}
}
