/*
 * Binds the window's menu, toolbars and status bar to what the services expose, and mirrors the
 * menu service's input bindings onto the window.
 */
using System.Collections.Specialized;
using ThermoFisher.Xcalibur.Framework.UI.Menu;
using ThermoFisher.Xcalibur.Framework.UI.StatusBar;
using ThermoFisher.Xcalibur.Framework.UI.ToolBar;

namespace ExampleShell
{
    /// <summary>
    /// The shell window: its menu, shortcuts, toolbars and status bar follow the services.
    /// </summary>
    public partial class MainWindow
    {
        public MainWindow(IMenuService menuService, IToolBarService toolBarService, IStatusBarService statusBarService)
        {
            InitializeComponent();
            MainMenu.ItemsSource = menuService.Items;
            ToolBars.ItemsSource = toolBarService.Items;
            StatusBarView.DataContext = statusBarService.StatusBar;
            menuService.InputBindings.CollectionChanged += (sender, e) =>
            {
                // Rebuilt in full on each change, so removals reach the window too. Bindings
                // present before this subscription appear only after the next change.
                InputBindings.Clear();
                InputBindings.AddRange(menuService.InputBindings);
            };
        }
    }
}
