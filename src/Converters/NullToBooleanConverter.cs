/*
 * Reports whether a bound value is non-null, inverted whenever any converter parameter is given.
 */
using System;
using System.Windows.Data;
using System.Globalization;
namespace ThermoFisher.Xcalibur.Framework.UI.Converters
{
    public class NullToBooleanConverter : IValueConverter
    {
        //flag to define whether or not to revers the logic
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // Any non-null parameter reverses the result, even False: a null value with parameter
            // x gives true. ConvertBack ignores the parameter.
            bool reverseFlag = (parameter != null);
            bool isNotNull = (value != null);
            return (reverseFlag? !isNotNull: isNotNull);
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
           return (value != null);
        }
    }
    
}
