using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using ThermoFisher.UXLibrary.Common;

namespace ThermoFisher.Xcalibur.Framework.Common
{
    /// <summary>
    /// An implementation of <see cref="INotifyCollectionChanged"/> that implements <see cref="IBindingList"/> as well.
    /// </summary>
    public interface IObserableBindingList : IBindingList, ICancelAddNew, INotifyCollectionChanged, INotifyPropertyChanged, INotifyItemPropertyChanged
    {
        /// <summary>
        /// Raised when adding a new item is cancelled.
        /// </summary>
        event EventHandler<AddNewCancelledArgs> AddNewCancelled;
    }
}
