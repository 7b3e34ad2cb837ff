/*
 * Chooses the data template for a menu entry: IMenuItem implementers get the menu item template,
 * separators get the separator template, and anything else goes to the base selector. Lookups use
 * the application's resources when an application exists, else the container's resources.
 */
using System.Windows;
using System.Windows.Controls;

namespace ThermoFisher.Xcalibur.Framework.UI.Menu
{
    public class MenuItemTemplateSelector : DataTemplateSelector
    {
        // A collection of data templates which is used to render visual component for a specifc data type
        public const string MenuItemTemplate = "MenuItemTemplate";

        public const string MenuSeperatorItemTemplate = "MenuSeperatorItemTemplate";

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == null)
            {
                return null;
            }

            // MenuGroupItem implements IMenuItem and MenuCommandItem derives from it, so groups
            // and all command items share this one template.
            if (item is IMenuItem)
            {
                return Application.Current != null
                    ? Application.Current.TryFindResource(MenuItemTemplate) as DataTemplate
                    : (container as FrameworkElement)?.TryFindResource(MenuItemTemplate) as DataTemplate;
            }

            if (item is MenuSeparatorItem)
            {
                return Application.Current != null
                    ? Application.Current.TryFindResource(MenuSeperatorItemTemplate) as DataTemplate
                    : (container as FrameworkElement)?.TryFindResource(MenuSeperatorItemTemplate) as DataTemplate;
            }
            
            // return on default behaviour
            return base.SelectTemplate(item, container);
        }
    }
}
