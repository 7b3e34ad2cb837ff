/*
 * Shows an element when the first two bound values are equal by Equals, and otherwise hides or
 * collapses it as the converter parameter chooses.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
namespace ThermoFisher.Xcalibur.Framework.UI.Converters
{
    public class SameObjectVisibilityConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, System.Type targetType, object parameter, CultureInfo culture)
        {
            // A null on either side, even on both, never counts as a match.
            if ((values[0] != null) && (values[1] != null))
            {
                if (values[0].Equals(values[1]))
                {
                    return Visibility.Visible;
                }
            }

            Visibility visibility;
            // An unparsable or null parameter leaves Visible, which the next step turns into
            // Collapsed; only Hidden yields Hidden.
            Enum.TryParse((string)parameter, out visibility);
            if (visibility != Visibility.Hidden)
                visibility = Visibility.Collapsed;
            return visibility;
            
        }

        public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
