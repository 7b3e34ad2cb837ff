using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace ThermoFisher.Xcalibur.Framework.UI.Helps
{
    [ExcludeFromCodeCoverage]
    public class WpfHelper
    {
        /// <summary>
        /// This method walks the visual tree of the DependencyObject and looks for the first child
        /// of the requested type, if that is not found it will call this method recursively
        /// going deeper into the tree.
        /// </summary>
        /// <typeparam name="childItem">Type object looking for.</typeparam>
        /// <param name="obj">Dependency object tree to start on.</param>
        /// <returns></returns>
        public static childItem FindVisualChild<childItem>(DependencyObject obj)
            where childItem : DependencyObject
        {
            // Depth-first: each child is tested, then its whole subtree, before moving to the next
            // sibling.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is childItem)
                    return (childItem)child;
                else
                {
                    childItem childOfChild = FindVisualChild<childItem>(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds all visual children of dependency object.
        /// </summary>
        /// <typeparam name="T">Type of visual child to find</typeparam>
        /// <param name="depObj">Object to search in</param>
        /// <returns>List of visual children</returns>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj)
              where T : DependencyObject
        {
            // A null root yields an empty sequence instead of throwing.
            if (null == depObj)
                yield break;

            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
            {
                var child = VisualTreeHelper.GetChild(depObj, i);
                // A matching child is yielded and then still searched, so matches nested inside
                // matches are also returned.
                if (child != null && child is T)
                    yield return (T)child;
                foreach (T childOfChild in FindVisualChildren<T>(child))
                    yield return childOfChild;
            }
        }

        /// <summary>
        /// Walks the visual tree
        /// </summary>
        /// <param name="initial">Starting point</param>
        /// <returns>Root</returns>
        public static DependencyObject FindVisualTreeRoot(DependencyObject initial)
        {
            DependencyObject current = initial;
            DependencyObject result = initial;

            while (current != null)
            {
                result = current;
                // Only Visual and Visual3D have visual parents; other objects, such as content
                // elements, are walked through the logical tree instead.
                if (current is Visual || current is Visual3D)
                {
                    current = VisualTreeHelper.GetParent(current);
                }
                else
                {
                    // If we're in Logical Land then we must walk 
                    // up the logical tree until we find a 
                    // Visual/Visual3D to get us back to Visual Land.
                    current = LogicalTreeHelper.GetParent(current);
                }
            }

            // Returns the topmost ancestor reached, or initial itself when it has no parent; null
            // only when initial is null.
            return result;
        }

        /// <summary>
        /// One step up the tree; returns null at the root.
        /// </summary>
        public static DependencyObject FindVisualTreeParent(DependencyObject initial)
        {
            DependencyObject current = initial;
            if (current is Visual || current is Visual3D)
            {
                current = VisualTreeHelper.GetParent(current);
            }
            else
            {
                current = LogicalTreeHelper.GetParent(current);
            }

            return current;
        }

        /// <summary>
        /// Returns the templated parent of a dependency object
        /// </summary>
        /// <param name="depObj">Dependency object</param>
        /// <returns>Templated parent of dependency object</returns>
        public static DependencyObject GetTemplatedParent(DependencyObject depObj)
        {
            // TemplatedParent is defined separately on FrameworkElement and
            // FrameworkContentElement, so both are checked; any other type gives null.
            var element = depObj as FrameworkElement;
            var contentElement = depObj as FrameworkContentElement;
            DependencyObject templatedParent;
            if (null != element)
            {
                templatedParent = element.TemplatedParent;
            }
            else if (null != contentElement)
            {
                templatedParent = contentElement.TemplatedParent;
            }
            else
            {
                templatedParent = null;
            }
            return templatedParent;
        }
    }
}
