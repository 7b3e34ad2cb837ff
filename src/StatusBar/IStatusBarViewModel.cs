namespace ThermoFisher.Xcalibur.Framework.UI.StatusBar
{
	/// <summary>
	///     The StatusBarViewModel serves the StatusBar view. In the View, we bind to these properties.
	/// </summary>
	public interface IStatusBarViewModel
	{
		/// <summary>
		///     Current status message.
		/// </summary>
		string StatusMessage { get; }

		/// <summary>
		///     Flag indicate whether numerical keys are locked.
		/// </summary>
		bool IsNumberLocked { get; }

		/// <summary>
		///     Flag indicate whether scroll lock are locked.
		/// </summary>
		bool IsScrollLocked { get; }

		/// <summary>
		///     Flag indicate whether Cap Lock keyboard status.
		/// </summary>
		bool IsCapsLocked { get; }

		/// <summary>
		///     Current date.
		/// </summary>
		string CurrentDate { get; }

		/// <summary>
		///     Current time.
		/// </summary>
		string CurrentTime { get; }
	}
}
