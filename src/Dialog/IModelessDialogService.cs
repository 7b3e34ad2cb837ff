using ThermoFisher.UXLibrary.Common.Services;

namespace ThermoFisher.Xcalibur.Framework.UI.Dialog
{
	/// <summary>
	///     Provide a common method to show modeless dialog.
	/// </summary>
	public interface IModelessDialogService
	{
		/// <summary>
		///     Show a modeless dialog.
		/// </summary>
		/// <param name="content">Modeless window content, it should be a UserControl</param>
		/// <param name="windowOptions">Window option.</param>
		void ShowModelessDialog(object content, WindowOptions windowOptions = null);

		/// <summary>
		///     Get Window by title.
		/// </summary>
		/// <param name="title">window title.</param>
		System.Windows.Window GetWindowByTitle(string title);
	}
}
