/*
 * Reduces a bound path to its bare file name. ConvertBack returns the value unchanged, so the
 * directory and extension are not restored.
 */
using System;
using System.IO;
using System.Windows.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace ThermoFisher.Xcalibur.Framework.UI.Converters
{
    public class FileNameOnlyConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // For example, C:\data\run1.raw gives run1, and a null value yields null.
            return Path.GetFileNameWithoutExtension(value?.ToString());
        }

        [ExcludeFromCodeCoverage]
        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        #endregion
    }
}
