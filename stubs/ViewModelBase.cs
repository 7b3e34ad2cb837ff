// Stand-in for the outside UX library's view-model base, written from this framework's callers.
using System;
using System.ComponentModel;

namespace ThermoFisher.UXLibrary.Common
{
    /// <summary>
    /// Base of the framework's view models: raises PropertyChanged for one property or for all.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// An empty property name tells bindings that every property has changed.
        /// </summary>
        protected void OnAllPropertiesChanged()
        {
            OnPropertyChanged(string.Empty);
        }
    }

    /// <summary>
    /// A view model that owns resources and releases them when disposed.
    /// </summary>
    public abstract class DisposableViewModel : ViewModelBase, IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
