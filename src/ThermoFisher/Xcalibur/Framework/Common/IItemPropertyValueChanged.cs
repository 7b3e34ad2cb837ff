/*
 * Declares notifications for item property value changes and item collection changes, plus an
 * entry point that reports a single row's value change.
 */
using System;
using System.Collections.Specialized;

namespace ThermoFisher.Xcalibur.Framework.Common
{
	/// <summary>
	///     Handling items fn property changes.
	/// </summary>
	public interface IItemPropertyValueChanged
	{
		/// <summary>
		///     Firefied when some item properties change.
		/// </summary>
		event EventHandler<ItemPropertyValueChangedArgs> ItemPropertyValueChanged;

		event EventHandler<NotifyCollectionChangedEventArgs> SequenceItemsCollectionChanged;

		void HandleRowValueChanged(int rowIndex, string propertyName);
	}
}
