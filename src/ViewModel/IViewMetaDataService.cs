using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using ThermoFisher.UXLibrary.Common;

namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
	/// <summary>
	///     Defines the interface for a service for managing view meta data.
	/// </summary>
	public interface IViewMetaDataService
	{
		/// <summary>
		///     Meta data of the views.
		/// </summary>
		IDictionary<string, Lazy<ViewModelBase, IViewMetaDataAttribute>> ViewsMetaData { get; }

		/// <summary>
		///     Load meta data.
		/// </summary>
		/// <param name="container"></param>
		void LoadMetaData(CompositionContainer container);
	}
}
