namespace ThermoFisher.Xcalibur.Framework.UI.Menu
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using ThermoFisher.Xcalibur.Framework.UI.Behaviours;

    /// <summary>
    /// Attached properties that run a command when a submenu opens, passing a menu item as the
    /// parameter.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class MenuOpeningBehavior
    {
        public static readonly DependencyProperty MenuOpeningCommandParameter =
            DependencyProperty.RegisterAttached(
                name: "MenuOpeningCommandParameter",
                propertyType: typeof(MenuCommandItem),
                ownerType: typeof(MenuOpeningBehavior),
                defaultMetadata: new PropertyMetadata(defaultValue: null)
            );

        /// <summary>
        /// Depends on the parameter property above being initialized first; static field order
        /// makes that hold.
        /// </summary>
        public static readonly DependencyProperty MenuOpeningCommand =
            CreateCommandExecutionEventBehaviour(
                routedEvent: MenuItem.SubmenuOpenedEvent,
                commandName: "MenuOpeningCommand",
                commandParameter: MenuOpeningCommandParameter,
                ownerType: typeof(MenuOpeningBehavior)
            );

        // A static method that creates an attached behavior which executes
        // a command when the given routed event is raised.
        public static DependencyProperty CreateCommandExecutionEventBehaviour(
            RoutedEvent routedEvent,
            string commandName,
            DependencyProperty commandParameter,
            System.Type ownerType)
        {
            // Get a behavior that is specific to the routed event.
            var behavior = new ExecuteCommandOnRoutedEventBehaviour(routedEvent);

            // Register an attached property that commands can be bound to in XAML.
            var result = DependencyProperty.RegisterAttached(
                name: commandName,
                propertyType: typeof(ICommand),
                ownerType: ownerType,
                defaultMetadata: new PropertyMetadata(
                    defaultValue: null,
                    propertyChangedCallback: behavior.PropertyChangedHandler
                ));

            // The command name is a dictionary key, so registering the same name twice throws.
            ExecuteCommandBehaviour.CommandMapParameter.Add(commandName, commandParameter);

            return result;
        }

        // Get the command to be executed when the submenu is opened.
        public static ICommand GetMenuOpeningCommand(DependencyObject o)
        {
            return o.GetValue(MenuOpeningCommand) as ICommand;
        }

        // Set the command to be executed when the submenu is opened.
        public static void SetMenuOpeningCommand(DependencyObject o, ICommand value)
        {
            o.SetValue(MenuOpeningCommand, value);
        }

        // Get the parameter to pass to the menu opening command.
        public static MenuCommandItem GetMenuOpeningCommandParameter(DependencyObject o)
        {
            return o.GetValue(MenuOpeningCommandParameter) as MenuCommandItem;
        }

        // Set the parameter to pass to the menu opening command.
        public static void SetMenuOpeningCommandParameter(DependencyObject o, MenuCommandItem value)
        {
            o.SetValue(MenuOpeningCommandParameter, value);
        }
    }
}
