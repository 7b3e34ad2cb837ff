/*
 * View model base that stores, per property name, the value a property held before its last
 * change, then raises that property's change notification.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ThermoFisher.UXLibrary.Common;

namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
    public class ValueTrackingViewModelBase : ViewModelBase, IValueTrackingNotifyPropertyChanged
    {
        public IDictionary<string, object> ValuesDictionary { get; }

        public ValueTrackingViewModelBase()
        {
            ValuesDictionary = new Dictionary<string, object>();
        }

        protected void OnPropertyValueChanged(object oldValue, [CallerMemberName] string propertyName = "")
        {
            // The indexer overwrites, so only the latest old value per property is kept;
            // CallerMemberName fills the name when called from a setter.
            ValuesDictionary[propertyName] = oldValue;
            OnPropertyChanged(propertyName);
        }
    }
}
