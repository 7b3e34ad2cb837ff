using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ThermoFisher.Xcalibur.Framework.UI.ToolBar
{
    /// <summary>
    ///     Provides a service for creating, showing and hiding the application's tool-bars. Supports multiple
    ///     tool-bars.
    /// </summary>
    public interface IToolBarService
    {
        /// <summary>
        ///     Collection of tool-bar group items.
        /// </summary>
        ObservableCollection<ToolBarGroupItem> Items { get; }

        /// <summary>
        /// Creates a new tool-bar group.
        /// </summary>
        /// <returns></returns>
        ToolBarGroupItem CreateToolBarGroupItem();

        /// <summary>
        /// Creates a new command tool-bar item.
        /// </summary>
        /// <returns></returns>
        ToolBarCommandItem CreateToolBarCommandItem();

        /// <summary>
        /// Creates a new toggle tool-bar item.
        /// </summary>
        /// <returns></returns>
        ToolBarToggleCommandItem CreateToolBarToggleCommandItem();

        /// <summary>
        /// Creates a new tri-state command tool-bar item.
        /// </summary>
        /// <returns></returns>
        ToolBarTriStateCommandItem CreateToolBarTriStateCommandItem();

        /// <summary>
        /// Creates a new radio command tool-bar item.
        /// </summary>
        /// <returns></returns>
        ToolBarRadioCommandItem CreateToolBarRadioCommandItem();

        /// <summary>
        /// Show a given set of tool-bars.
        /// </summary>
        /// <param name="toolbars">Tool-bars to be shown.</param>
        void ShowToolBars(IEnumerable<ToolBarGroupItem> toolbars);

        /// <summary>
        /// Hide a given set of tool-bars.
        /// </summary>
        /// <param name="toolbars">Tool-bars to be hidden.</param>
        void HideToolBars(IEnumerable<ToolBarGroupItem> toolbars);
    }
}
