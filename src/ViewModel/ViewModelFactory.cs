/*
 * Resolves view models from a MEF export provider by generic type or runtime Type, and disposes
 * the underlying container on Dispose only when asked to.
 */
using System;
using System.Linq;
using System.ComponentModel.Composition.Hosting;
using ThermoFisher.Xcalibur.Framework.Common;
using ThermoFisher.UXLibrary.Common;

namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
    public class ViewModelFactory : IViewModelFactory
    {
        private readonly ExportProvider _exportProvider;
        /// <summary>
        /// Set only by the container constructor; a provider passed to the other constructor is
        /// never disposed here.
        /// </summary>
        private readonly bool _disposeContainer;

        public ViewModelFactory(ExportProvider exportProvider)
        {
            _exportProvider = exportProvider;
        }

        public ViewModelFactory(CompositionContainer container, bool disposeContainer)
            : this(container)
        {
            _disposeContainer = disposeContainer;
        }

        public T GetOrCreateViewModel<T>() where T : ViewModelBase
        {
            // GetExportedValue throws unless exactly one export matches; with a null provider the
            // result is null.
            return _exportProvider?.GetExportedValue<T>();
        }

        public ViewModelBase GetOrCreateViewModel(Type viewModelType)
        {
            // Single throws when zero or several exports match; an export that is not a
            // ViewModelBase comes back as null.
            var viewModel = _exportProvider?.GetExports(viewModelType, null, null).Single().Value;
            return viewModel as ViewModelBase;
        }

        public void Dispose()
        {
            if (_disposeContainer)
            {
                (_exportProvider as IDisposable)?.Dispose();
            }
        }
    }
}
