/*
 * Adds no members to MenuCommandItem; its type alone makes the style selector pick a separate
 * container style.
 */
namespace ThermoFisher.Xcalibur.Framework.UI.Menu
{
    public class MenuVisibilityCommandItem : MenuCommandItem
    {
    }
}
