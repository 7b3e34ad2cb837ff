/*
 * Builds a dictionary from view name to lazily created view model export, filled from a
 * composition container in ascending ViewOrder, so view models are not created here. Each call
 * replaces the previous dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Configuration;
using System.Linq;
using ThermoFisher.UXLibrary.Common;

namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
    [Export(typeof(IViewMetaDataService))]
    internal class ViewMetaDataService : IViewMetaDataService
    {
        public IDictionary<string, Lazy<ViewModelBase, IViewMetaDataAttribute>> ViewsMetaData { get; private set; }

        public void LoadMetaData(CompositionContainer container)
        {
            var exports = container.GetExports<ViewModelBase, IViewMetaDataAttribute>();
            var orderedExports = exports.OrderBy(e => e.Metadata.ViewOrder);
            ViewsMetaData = new Dictionary<string, Lazy<ViewModelBase, IViewMetaDataAttribute>>();
            // The tune page is listed only when EnableTunePageView parses as true; a missing or
            // unparsable setting counts as disabled.
            var isParsed = bool.TryParse(ConfigurationManager.AppSettings["EnableTunePageView"], out var isEnabled);

            foreach (var item in orderedExports)
            {
                // Keeps every export except one named TunePageViewModel in any letter case, which
                // needs the setting enabled; a duplicate view name makes Add throw
                // ArgumentException.
                if (string.IsNullOrWhiteSpace(item.Metadata.ViewName)
                    || string.Compare(item.Metadata.ViewName, "TunePageViewModel", StringComparison.OrdinalIgnoreCase) != 0
                    || (isParsed && isEnabled))
                {
                    ViewsMetaData.Add(item.Metadata.ViewName, item);
                }
            }
        }
    }
}
