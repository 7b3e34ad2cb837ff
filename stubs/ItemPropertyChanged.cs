// Stand-in for the outside UX library's item change notification, written from this framework's
// callers.
using System.ComponentModel;

namespace ThermoFisher.UXLibrary.Common
{
    /// <summary>
    /// A collection that reports property changes of the items it holds.
    /// </summary>
    public interface INotifyItemPropertyChanged
    {
        event ItemPropertyChangedEventHandler ItemPropertyChanged;
    }

    public delegate void ItemPropertyChangedEventHandler(object sender, ItemPropertyChangedEventArgs e);

    /// <summary>
    /// Carries the changed item and the name of its changed property.
    /// </summary>
    public class ItemPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        public ItemPropertyChangedEventArgs(object item, string propertyName)
            : base(propertyName)
        {
            Item = item;
        }

        public object Item { get; }
    }
}
