/*
 * Declares a view model that MEF exports both as itself and as ViewModelBase, with one shared
 * instance per container, and tags it with view metadata so the shell can find it. Its menu and
 * toolbar hooks each call the base version first, then add one group holding a single item. Both
 * items run the same hello command, which sets the status bar service's message.
 */
using System.ComponentModel.Composition;
using System.Windows.Input;
using ThermoFisher.UXLibrary.Common;
using ThermoFisher.Xcalibur.Framework.UI.Menu;
using ThermoFisher.Xcalibur.Framework.UI.StatusBar;
using ThermoFisher.Xcalibur.Framework.UI.ToolBar;
using ThermoFisher.Xcalibur.Framework.UI.ViewModel;

namespace ExampleShell
{
    /// <summary>
    /// A page that adds one menu command with a shortcut and one toolbar button, both saying hello
    /// in the status bar.
    /// </summary>
    [Export, Export(typeof(ViewModelBase)), PartCreationPolicy(CreationPolicy.Shared)]
    [ViewMetaData(nameof(ExamplePageViewModel), "Example page", 1)]
    public class ExamplePageViewModel : ProvideCommandsViewModelBase
    {
        /// <summary>
        /// Created once in the constructor and handed to both the menu item and the toolbar button,
        /// so the two share one command object.
        /// </summary>
        private readonly ICommand _sayHelloCommand;

        [ImportingConstructor]
        public ExamplePageViewModel(IMenuService menuService, IToolBarService toolBarService, IStatusBarService statusBarService)
            : base(menuService, toolBarService, statusBarService)
        {
            _sayHelloCommand = new RelayCommand(() => StatusbarService.StatusMessage = "Hello");
        }

        protected override void CreateMenu()
        {
            // Calling the base first keeps anything it adds to MenuItems ahead of this group.
            base.CreateMenu();
            var group = MenuService.CreateMenuGroupItem();
            group.DisplayName = "_Example";
            group.Order = 1;
            var sayHello = MenuService.CreateMenuCommandItem();
            sayHello.DisplayName = "Say _hello";
            sayHello.Command = _sayHelloCommand;
            sayHello.KeyBinding = new KeyBinding { Gesture = new KeyGesture(Key.H, ModifierKeys.Control) };
            group.AddMenuItem(sayHello);
            MenuItems.Add(group);
        }

        protected override void CreateToolbar()
        {
            base.CreateToolbar();
            var group = ToolbarService.CreateToolBarGroupItem();
            var sayHello = ToolbarService.CreateToolBarCommandItem();
            sayHello.DisplayName = "Say hello";
            sayHello.RegularImageSource = "Images/Hello.png";
            sayHello.Command = _sayHelloCommand;
            AttachCommandsToControl(sayHello, "Says hello in the status bar");
            group.Items.Add(sayHello);
            ToolBars.Add(group);
        }
    }
}
