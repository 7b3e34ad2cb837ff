/*
 * Strips only the extension from a bound path and keeps its directory. Null stays null, and
 * ConvertBack passes values through unchanged.
 */
using System.IO;
using System.Windows.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
namespace ThermoFisher.Xcalibur.Framework.UI.Converters
{
    public class RemovePathExtensionConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                string fileName = value.ToString();
                string newFileName = Path.GetFileNameWithoutExtension(fileName);
                // For example, C:\data\run1.raw gives C:\data\run1 and run1.raw gives run1. The ??
                // covers GetDirectoryName returning null for a root path.
                return Path.Combine(Path.GetDirectoryName(fileName) ?? string.Empty, newFileName);
            }

            return null;
        }

        [ExcludeFromCodeCoverage]
        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        #endregion
    }
}
