/*
 * Picks the WPF container style for a menu item from its runtime type. When an application exists,
 * it looks up the style key in the application's resources; otherwise it uses the container
 * element's resources.
 */
using System.Windows;
using System.Windows.Controls;

namespace ThermoFisher.Xcalibur.Framework.UI.Menu
{
    public class MenuItemContainerStyleSelector : StyleSelector
    {
        // A collection of data templates which is used to render visual component for a specific data type
        public const string MenuCommandItemStyle = "MenuCommandItemStyle";

        public const string MenuCommandVisibilityButtonItemStyle= "MenuCommandVisibilityButtonItemStyle";

        public const string MenuSeperatorItemStyle = "MenuSeperatorItemStyle";

        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (item == null)
            {
                return null;
            }
            
            // MenuVisibilityCommandItem derives from MenuCommandItem, so this test must come
            // first, or visibility items would get the plain command style.
            if (item is MenuVisibilityCommandItem)
            {
                 // The result is null when the key is absent or the resource is not a Style, and
                 // also when there is no application and the container is not a FrameworkElement.
                 return Application.Current != null
                    ? Application.Current.TryFindResource(MenuCommandVisibilityButtonItemStyle) as Style
                    : (container as FrameworkElement)?.TryFindResource(MenuCommandVisibilityButtonItemStyle) as Style;
            }
           
            if (item is MenuCommandItem)
            {
                return Application.Current != null
                     ? Application.Current.TryFindResource(MenuCommandItemStyle) as Style
                     : (container as FrameworkElement)?.TryFindResource(MenuCommandItemStyle) as Style;
            }

            if (item is MenuSeparatorItem)
            {
                return Application.Current != null
                    ? Application.Current.TryFindResource(MenuSeperatorItemStyle) as Style
                    : (container as FrameworkElement)?.TryFindResource(MenuSeperatorItemStyle) as Style;
            }

            // return on default behaviour
            return base.SelectStyle(item, container);
        }
    }
}
