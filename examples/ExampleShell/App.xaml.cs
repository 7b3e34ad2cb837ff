/*
 * Builds one MEF container from this program's assembly and the library assembly that defines
 * IMenuService. It creates and shows the shell window from the container's services, then fetches
 * the first loaded view's view model through the factory, titles the window from it, and
 * initializes and activates it.
 */
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows;
using ThermoFisher.Xcalibur.Framework.UI.Menu;
using ThermoFisher.Xcalibur.Framework.UI.StatusBar;
using ThermoFisher.Xcalibur.Framework.UI.ToolBar;
using ThermoFisher.Xcalibur.Framework.UI.ViewModel;

namespace ExampleShell
{
    /// <summary>
    /// The host's part: composes the library's services with this program's page, shows the window
    /// bound to them, then initializes and activates the page.
    /// </summary>
    public partial class App
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            var container = new CompositionContainer(new AggregateCatalog(
                new AssemblyCatalog(typeof(IMenuService).Assembly), new AssemblyCatalog(typeof(App).Assembly)));
            var viewModelFactory = new ViewModelFactory(container, true);
            // The factory lives until the application exits.
            Exit += (sender, args) => viewModelFactory.Dispose();

            // The window subscribes to the menu service's input bindings in its constructor, so it
            // is built before the page is initialized and activated below.
            var window = new MainWindow(container.GetExportedValue<IMenuService>(),
                container.GetExportedValue<IToolBarService>(), container.GetExportedValue<IStatusBarService>());
            MainWindow = window;
            window.Show();

            var viewMetaDataService = container.GetExportedValue<IViewMetaDataService>();
            viewMetaDataService.LoadMetaData(container);
            // First throws InvalidOperationException when no view metadata were loaded.
            var view = viewMetaDataService.ViewsMetaData.Values.First();
            var page = (ProvideCommandsViewModelBase)viewModelFactory.GetOrCreateViewModel(view.Value.GetType());
            window.Title = view.Metadata.ViewDisplayNameKey;
            page.Initialize();
            page.Activate();
        }
    }
}
