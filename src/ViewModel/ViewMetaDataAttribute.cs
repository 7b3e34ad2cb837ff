/*
 * MEF metadata attribute carrying a view's name, display-name key, order, usage and image paths,
 * read through IViewMetaDataAttribute; ViewMetaDataService sorts exports by ViewOrder and keys
 * them by ViewName.
 */
using System.ComponentModel.Composition;

namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
    [MetadataAttribute]
    public class ViewMetaDataAttribute : System.Attribute, IViewMetaDataAttribute
    {
        public string ViewName { get; }
        public string ViewDisplayNameKey { get; }
        public int ViewOrder { get; }
        public string ViewUsage { get; }
        /// <summary>
        /// Only the image paths have setters, so they can also be given as named arguments where
        /// the attribute is applied.
        /// </summary>
        public string RegularImageSource { get; set; }
        public string LargeImageSource { get; set; }

        public ViewMetaDataAttribute(string name, string displayNameKey, int order,
            string regularImageSource = null, string largeImageSource = null, string usage = null)
        {
            ViewName = name;
            ViewDisplayNameKey = displayNameKey;
            ViewOrder = order;
            ViewUsage = usage;
            RegularImageSource = regularImageSource;
            LargeImageSource = largeImageSource;
        }
    }
}
