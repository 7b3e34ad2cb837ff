/*
 * Maps a bool to Visibility for WPF bindings. A value that differs from Reverse shows the element;
 * otherwise Collapse picks Collapsed over Hidden. ConvertBack treats only Visible as the shown
 * side.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace ThermoFisher.Xcalibur.Framework.UI.Converters
{
    public class BoolToVisibleOrHidden : IValueConverter
    {
        public bool Collapse { get; set; }
        public bool Reverse { get; set; }

        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // For example, Reverse true with value false gives Visible. A null value throws on the
            // unboxing cast.
            if ((bool) value != Reverse)
                return Visibility.Visible;
            if (Collapse)
                return Visibility.Collapsed;
            return Visibility.Hidden;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            if ((Visibility) value == Visibility.Visible)
                return !Reverse;
            return Reverse;
        }
    }
}
