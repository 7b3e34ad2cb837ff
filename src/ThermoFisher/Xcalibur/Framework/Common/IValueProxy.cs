namespace ThermoFisher.Xcalibur.Framework.Common
{
	/// <summary>
	///     A component that stores the value as a POCO object and  offers value access methods.
	/// </summary>
	public interface IValueProxy
	{
		/// <summary>
		///     The value of the currently selected item.
		/// </summary>
		object Value { get; set; }

		/// <summary>
		///     Return POCO object
		/// </summary>
		/// <returns></returns>
		object GetBackingDataItem();

	}
}
