using System;

namespace ThermoFisher.Xcalibur.Framework.UI.Dialog
{
	/// <summary>
	///     A view model hosted in a modeless dialog window. It can ask the enclosing modeless window to close,
	///     e.g. when the user clicks a Close button inside the window.
	/// </summary>
	public interface IModelessWindowViewModel
	{
		/// <summary>
		///     Modeless window title.
		/// </summary>
		string Title { get; }

		/// <summary>
		///     Whether the window may be closed.
		/// </summary>
		bool IsCloseAllowed { get; set; }

		/// <summary>
		///     Ask parent to close modelss window.
		/// </summary>
		event EventHandler<EventArgs> CloseModelessWindowRequested;

		/// <summary>
		///     Indicate the mode less window has been deactivated.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void HandleWindowDeactivated(object sender, EventArgs e);
	}
}
