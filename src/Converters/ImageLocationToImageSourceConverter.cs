/*
 * Turns an image location string into a BitmapImage and caches it per location in static
 * dictionaries shared by every instance, so repeated bindings reuse one image. A plain location
 * loads as a relative URI. A location containing dll; is split into three parts: the named
 * assembly is loaded once from the Plugins folder, and the image is read from one of its manifest
 * resource streams.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace ThermoFisher.Xcalibur.Framework.UI.Converters
{
    public class ImageLocationToImageSourceConverter : IValueConverter
    {
        /// <summary>
        /// Keyed by full DLL path, so this converter loads each plugin assembly file at most once
        /// per process.
        /// </summary>
        private static Dictionary<string, Assembly> _loadedAssemblies = new Dictionary<string, Assembly>();
        private static Dictionary<string, BitmapImage> _bitmapImages = new Dictionary<string, BitmapImage>();

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var imageLocation = value as string;
            if (imageLocation == null) return null;

            if (_bitmapImages.ContainsKey(imageLocation))
            {
                return _bitmapImages[imageLocation];
            }

            // ToLower makes this test case-insensitive, while the cache lookup above matches the
            // exact string.
            if (!imageLocation.ToLower().Contains("dll;"))
            {
                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.UriSource = new Uri(imageLocation, UriKind.Relative);
                bitmapImage.EndInit();

                _bitmapImages.Add(imageLocation, bitmapImage);
                return bitmapImage;
            }

            {
                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();

                var split = imageLocation.Split(new[] { ';' });
                // For example, Icons.dll;Pack;Pack.Images.a.png names Plugins\Pack\Icons.dll and
                // the resource Pack.Images.a.png. Any other part count throws before anything is
                // cached.
                if (split.Length != 3)
                    throw new Exception("Invalid file location format");

                // Resolved against the current working directory, not against the converter's
                // assembly location.
                string dllPath = Path.Combine(Directory.GetCurrentDirectory(), "Plugins", split[1], split[0]);
                Assembly assemblyContainingResource;
                if (!_loadedAssemblies.ContainsKey(dllPath))
                {
                    assemblyContainingResource = Assembly.LoadFile(dllPath);
                    _loadedAssemblies.Add(dllPath, assemblyContainingResource);
                }
                else
                {
                    assemblyContainingResource = _loadedAssemblies[dllPath];
                }
                var imageStream = assemblyContainingResource.GetManifestResourceStream(split[2]);

                bitmapImage.StreamSource = imageStream;
                bitmapImage.EndInit();

                _bitmapImages.Add(imageLocation, bitmapImage);
                return bitmapImage;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
