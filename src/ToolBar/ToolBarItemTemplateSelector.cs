/*
 * Picks a toolbar item's data template by comparing the item's simple type name with the names of
 * four toolbar item types. It looks up the matching template key in the container's resources when
 * the container is a FrameworkElement, and in the application's resources otherwise. Items that
 * match none of the four names, including subclasses of them, go to the base selector.
 */
using System.Windows;
using System.Windows.Controls;

namespace ThermoFisher.Xcalibur.Framework.UI.ToolBar
{
    public class ToolBarItemTemplateSelector : DataTemplateSelector
    {
        // A collection of data templates which is used to render 
        // visual component for a specifc data type
        public const string ToolBarCommandItemTemplate = "ToolBarCommandItemTemplate";

        public const string ToolBarToggleCommandItemTemplate = "ToolBarToggleCommandItemTemplate";

        public const string ToolBarRadioCommandItemTemplate = "ToolBarRadioCommandItemTemplate";

        public const string ToolBarTriStateCommandItemTemplate = "ToolBarTriStateCommandItemTemplate";

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == null)
            {
                return null;
            }

            // Unlike the menu selectors, this one tries the container first and uses the
            // application only when the container is not a FrameworkElement.
            var frameworkElement = container as FrameworkElement;
            
            // The test compares exact type names rather than using "is", so a
            // ToolBarToggleCommandItem, which derives from ToolBarCommandItem, is not caught by
            // the ToolBarCommandItem branch, whatever the branch order.
            if (item.GetType().Name == typeof(ToolBarToggleCommandItem).Name)
            {
                // TryFindResource returns null for a missing key, and a resource that is not a
                // DataTemplate also becomes null through "as".
                return frameworkElement != null
                    ? frameworkElement.TryFindResource(ToolBarToggleCommandItemTemplate) as DataTemplate
                    : Application.Current.TryFindResource(ToolBarToggleCommandItemTemplate) as DataTemplate;
            }
            else if (item.GetType().Name == typeof(ToolBarTriStateCommandItem).Name)
            {
                return frameworkElement != null
                    ? frameworkElement.TryFindResource(ToolBarTriStateCommandItemTemplate) as DataTemplate
                    : Application.Current.TryFindResource(ToolBarTriStateCommandItemTemplate) as DataTemplate;
            }
            else if (item.GetType().Name == typeof(ToolBarCommandItem).Name)
            {
                return frameworkElement != null
                    ? frameworkElement.TryFindResource(ToolBarCommandItemTemplate) as DataTemplate
                    : Application.Current.TryFindResource(ToolBarCommandItemTemplate) as DataTemplate;
            }
            else if (item.GetType().Name == typeof(ToolBarRadioCommandItem).Name)
            {
                return frameworkElement != null
                    ? frameworkElement.TryFindResource(ToolBarRadioCommandItemTemplate) as DataTemplate
                    : Application.Current.TryFindResource(ToolBarRadioCommandItemTemplate) as DataTemplate;
            }
            else
            {
                // return on default behaviour
                return base.SelectTemplate(item, container);
            }
        }       
    }
}
