using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace ThermoFisher.Xcalibur.Framework.UI.Utilities
{
	/// <summary>
	///     Collection of necessary Windows APIs and constant used in Xcalibur.
	/// </summary>
	[ExcludeFromCodeCoverage]
	public static class WindowsApi
	{
		/// <summary>
		///     ShowWindow's cmd argument: Shows the window in its current size and position.
		/// </summary>
		public const int SHOWWINDOW_SHOW = 5;

		/// <summary>
		///     ShowWindow's cmd argument: Restores the window from its iconic state.
		/// </summary>
		public const int SHOWWINDOW_RESTORE = 9;

		/// <summary>
		///     Checks if a window is currently iconic (i.e. minimized).
		/// </summary>
		/// <param name="handle">The handle of the window.</param>
		/// <returns>true if currently minimized, false otherwise.</returns>
		[DllImport("User32.dll")]
		public static extern bool IsIconic(int handle);

		/// <summary>
		///     Sets window to foreground.
		/// </summary>
		/// <param name="hwnd">Window's HWND.</param>
		/// <returns>
		///     If the window was brought to the foreground, the return value is nonzero.
		///     If the window was not brought to the foreground, the return value is zero.
		/// </returns>
		[DllImport("User32.dll")]
		public static extern int SetForegroundWindow(int hwnd);

		/// <summary>
		///     Allow running process to bring another window to foreground.
		/// </summary>
		/// <param name="processId">Running process.</param>
		/// <returns>
		///     If the function succeeds, the return value is nonzero.
		///     If the function fails, the return value is zero.
		/// </returns>
		[DllImport("User32.dll")]
		public static extern int AllowSetForegroundWindow(int processId);

		/// <summary>
		///     Sets the show state of a window.
		/// </summary>
		/// <param name="hwnd">Window's HWND.</param>
		/// <param name="cmdShow">
		///     Command, see http://msdn.microsoft.com/en-us/library/windows/desktop/ms633548%28v=vs.85%29.aspx.
		/// </param>
		/// <returns>
		///     If the window was previously visible, the return value is nonzero.
		///     If the window was previously hidden, the return value is zero.
		/// </returns>
		[DllImport("User32")]
		public static extern int ShowWindow(int hwnd, int cmdShow);

		/// <summary>
		///     Sets the show state of a window asynchronously.
		/// </summary>
		/// <param name="hwnd">Window's HWND.</param>
		/// <param name="cmdShow">
		///     Command, see http://msdn.microsoft.com/en-us/library/windows/desktop/ms633548%28v=vs.85%29.aspx.
		/// </param>
		/// <returns>
		///     If the operation was successfully started, the return value is nonzero.
		/// </returns>
		[DllImport("User32")]
		public static extern int ShowWindowAsync(int hwnd, int cmdShow);
	}
}
