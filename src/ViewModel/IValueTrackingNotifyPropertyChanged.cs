using System.Collections.Generic;
using System.ComponentModel;

namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
    /// <summary>
    /// IValueTrackingNotifyPropertyChanged
    /// </summary>
    public interface IValueTrackingNotifyPropertyChanged : INotifyPropertyChanged
    {
        /// <summary>
        /// ValuesDictionary
        /// </summary>
        IDictionary<string, object> ValuesDictionary { get; }
    }
}
