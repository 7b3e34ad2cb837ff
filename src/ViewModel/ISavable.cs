namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
	/// <summary>
	///     ISavable defines the interface for a savable window.
	/// </summary>
	public interface ISavable
	{
		/// <summary>
		///     Gets the value indicating whether the current form has unsaved changes.
		/// </summary>
		/// <returns>True if there are unsaved changes.</returns>
		bool IsDirty();

		/// <summary>
		///     Save the change of the form.
		/// </summary>
		/// <returns>True is save successfully.</returns>
		bool Save();

		/// <summary>
		///     Change the status of a form as non-modified.
		/// </summary>
		void ClearDirtyFlag();
	}
}
