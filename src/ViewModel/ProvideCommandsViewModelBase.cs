using System.Collections.Generic;
using ThermoFisher.Xcalibur.Framework.UI.Menu;
using ThermoFisher.Xcalibur.Framework.UI.StatusBar;
using ThermoFisher.Xcalibur.Framework.UI.ToolBar;
using ThermoFisher.UXLibrary.Common;

namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
    /// <summary>
    /// Base class for viewmodels that provides menu commands and interacts with the application's 
    /// menu and toolbar.  
    /// </summary>
    /// <remarks>
    /// <para>As part of the activation of this ViewModel, the menu and toolbar must be present, this must
    /// be done in the OnActivate() methods since they are called when this ViewModel's page is switched
    /// to.</para>
    /// <para>To update the menu and toolbar, pass the updated item list to MergeMenu. 
    /// To update the toolbar, get the service by calling 
    /// <see cref="T:ThermoFisher.Xcalibur.Framework.UI.ToolBar.IToolBarService" /> 
    /// then update the tool bar group.
    /// </para>
    /// </remarks>
    public abstract class ProvideCommandsViewModelBase : DisposableViewModel, IActivatable
    {
        /// <summary>
        /// Gets or sets a flag indicating whether this ViewModel has been initialized.
        /// </summary>
        protected bool IsInitialized { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProvideCommandsViewModelBase" /> class.
        /// </summary>
        /// <param name="menuService">The menu service.</param>
        /// <param name="toolBarService">The tool bar service.</param>
        /// <param name="statusBarService">The status bar service.</param>
        protected ProvideCommandsViewModelBase(IMenuService menuService, IToolBarService toolBarService, IStatusBarService statusBarService)
        {
            IsInitialized = false;
            MenuService = menuService;
            ToolbarService = toolBarService;
            StatusbarService = statusBarService;
        }

        /// <summary>
        /// Gets the menu service.
        /// </summary>
        protected IMenuService MenuService { get; }

        /// <summary>
        /// Gets the menu items.
        /// </summary>
        /// <value>The menu items.</value>
        protected IList<IMenuItemBase> MenuItems { get; private set; }

        /// <summary>
        /// Gets the tool bar service.
        /// </summary>
        protected IToolBarService ToolbarService { get; }

        /// <summary>
        /// Gets the status bar service used by this view model.
        /// </summary>
        protected IStatusBarService StatusbarService { get; }

        /// <summary>
        /// Gets the toolbars.
        /// </summary>
        /// <value>The toolbars.</value>
        protected IList<ToolBarGroupItem> ToolBars { get; private set; }

        /// <summary>
        /// Attaches the status bar commands to the item's tooltip opening and closing commands.
        /// </summary>
        /// <param name="item">The item to attach to.</param>
        /// <param name="parameterResourceString">The resource string for the resource id that is the key to the parameter resource string.
        /// </param>
        protected void AttachCommandsToControl(ToolBarCommandItem item, string parameterResourceString)
        {
            item.ToolTipClosingCommand = StatusbarService.ResetStatusBarMessageCommand;
            item.ToolTipOpeningCommand = StatusbarService.ChangeStatusBarMessageCommand;
            item.ToolTipOpeningCommandParameter = parameterResourceString;
        }

        /// <summary>
        /// Initializes this ViewModel unless it is already initialized and no re-initialization is forced.
        /// </summary>
        public void Initialize(bool force = false)
        {
            // Without force a second call does nothing; with force OnInitialize runs again.
            if (IsInitialized && !force)
            {
                return;
            }

            OnInitialize();
            // Set after OnInitialize, so if it throws the view model stays uninitialized and the
            // next call retries.
            IsInitialized = true;
        }

        /// <summary>
        /// Called when the ViewModel is initialized.
        /// </summary>
        protected virtual void OnInitialize()
        {
        }

        /// <summary>
        /// Called when this view is activated.
        /// </summary>
        public virtual void Activate()
        {
            // Menus and toolbars are built once on first activation and reused on later
            // activations.
            if (MenuItems == null)
            {
                CreateMenu();
                // Owner tagging runs only on the newly built menu, so items added to MenuItems
                // later are left untagged.
                UpdateMenuGroup(MenuItems);
            }

            if (ToolBars == null)
            {
                CreateToolbar();
            }

            // OnActivate runs after creation, so overrides can rely on MenuItems and ToolBars
            // being non-null.
            OnActivate();
        }

        /// <summary>
        /// Alert that this page is being deactivated.
        /// </summary>
        public virtual void Deactivate()
        {
            OnDeactivate();
        }

        /// <summary>
        /// Called when this page is activated and shows the menu and toolbar for this page.
        /// </summary>
        protected virtual void OnActivate()
        {
            // Overrides that skip the base call must merge and show these items themselves, or the
            // page appears without them.
            MenuService.MergeMenu(MenuItems);
            ToolbarService.ShowToolBars(ToolBars);
        }

        /// <summary>
        /// Called before this page is leaving the screen.
        /// </summary>
        protected virtual void OnDeactivate()
        {
            // Items merged on activation are removed here; overriding without calling the base
            // leaves them visible after the page leaves.
            MenuService.RemoveMenu(MenuItems);
            ToolbarService.HideToolBars(ToolBars);
        }

        /// <summary>
        /// Called when the menu is being initialized. In this method the menu structure comprising of menu groups and menu commands
        /// must be created.
        /// </summary>
        /// <seealso cref="T:ThermoFisher.Xcalibur.Framework.UI.Menu.MenuGroupItem" />
        /// <seealso cref="T:ThermoFisher.Xcalibur.Framework.UI.Menu.MenuCommandItem" />
        protected virtual void CreateMenu()
        {
            // Overrides must assign MenuItems; leaving it null makes the owner tagging in Activate
            // throw.
            MenuItems = new List<IMenuItemBase>();
        }

        /// <summary>
        /// Updates the menu tree such that the menu owner property is set on all commands and groups.
        /// </summary>
        /// <param name="menuItems">The menu items.</param>
        private void UpdateMenuGroup(IList<IMenuItemBase> menuItems)
        {
            // The owner string is the full type name, so every instance of one view model type
            // shares the same owner.
            var owner = GetType().ToString();
            foreach (var menuItem in menuItems)
            {
                // Explicit owners are kept and only blank ones are filled.
                if (string.IsNullOrWhiteSpace(menuItem.MenuOwner))
                {
                    menuItem.MenuOwner = owner;
                }

                // Groups are walked recursively so nested commands get the owner too.
                if (menuItem is IMenuItem menuGroup)
                {
                    UpdateMenuGroup(menuGroup.Items);
                }
            }
        }

        /// <summary>
        /// Called when the toolbar is being initialized. Here the toolbar service is used to create groups, commands and set them into the
        /// proper groups.
        /// </summary>
        /// <seealso cref="T:ThermoFisher.Xcalibur.Framework.UI.ToolBar.ToolBarGroupItem" />
        /// <seealso cref="T:ThermoFisher.Xcalibur.Framework.UI.ToolBar.ToolBarCommandItem" />
        protected virtual void CreateToolbar()
        {
            // Overrides must assign ToolBars, since showing a null list throws.
            ToolBars = new List<ToolBarGroupItem>();
        }
    }
}
