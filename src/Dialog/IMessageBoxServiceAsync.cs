using System.Threading.Tasks;
using System.Windows;

namespace ThermoFisher.Xcalibur.Framework.UI.Dialog
{
	/// <summary>
	///     The async version of IMessageBoxService.
	/// </summary>
	public interface IMessageBoxServiceAsync
	{
		/// <summary>
		///     Displays a window that is owned by a specified window, that can be waited for by using the "await" operator.
		/// </summary>
		/// <param name="owner">
		///     A <see cref="UIElement"/> object that specifies the window that owns the message box. This can be
		///     <see langword="null" />.
		/// </param>
		/// <param name="messageBoxText">
		///     A <see cref="string" /> object that specifies the text to display. This value can be
		///     <see langword="null" />.
		/// </param>
		/// <param name="caption">
		///     A <see cref="string" /> object that specifies the title bar caption to display. This value can be
		///     <see langword="null" />.
		/// </param>
		/// <param name="allowedResults">
		///     One of the <see cref="MessageBoxButton" /> values that specifies which button or buttons to
		///     display.
		/// </param>
		/// <param name="icon">One of the <see cref="MessageBoxImage" /> values that specifies the icon to display.</param>
		/// <param name="defaultResult">
		///     A <see cref="Nullable{T}" /> of <see cref="MessageBoxResult" /> based value that specifies the default result of
		///     the message box.
		/// </param>
		/// <returns>
		///     Returns a <see cref="Task{TResult}" /> of type <see cref="MessageBoxResult" /> to be waited for. The task result
		///     of the MessageBoxResult contains the button that was clicked before the message box was closed by the user.
		///     The application can only interrogate this return value after the message box has closed.
		/// </returns>
		Task<MessageBoxResult> ShowAsync(UIElement owner, string messageBoxText, string caption = null,
			MessageBoxButton allowedResults = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None,
			MessageBoxResult? defaultResult = null);

		/// <summary>
		///     Displays a window that that can be waited for by using the "await" operator.
		/// </summary>
		/// <param name="messageBoxText">
		///     A <see cref="string" /> object that specifies the text to display. This value can be
		///     <see langword="null" />.
		/// </param>
		/// <param name="caption">
		///     A <see cref="string" /> object that specifies the title bar caption to display. This value can be
		///     <see langword="null" />.
		/// </param>
		/// <param name="allowedResults">
		///     One of the <see cref="MessageBoxButton" /> values that specifies which button or buttons to
		///     display.
		/// </param>
		/// <param name="icon">One of the <see cref="MessageBoxImage" /> values that specifies the icon to display.</param>
		/// <param name="defaultResult">
		///     A <see cref="Nullable{T}" /> of <see cref="MessageBoxResult" /> based value that specifies the default result of
		///     the message box.
		/// </param>
		/// <returns>
		///     Returns a <see cref="Task{TResult}" /> of type <see cref="MessageBoxResult" /> to be waited for. The task result
		///     of the MessageBoxResult contains the button that was clicked before the message box was closed by the user.
		///     The application can only interrogate this return value after the message box has closed.
		/// </returns>
		Task<MessageBoxResult> ShowAsync(string messageBoxText, string caption = null,
			MessageBoxButton allowedResults = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None,
			MessageBoxResult? defaultResult = null);
	}
}
