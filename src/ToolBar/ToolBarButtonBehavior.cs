/*
 * Gives WPF elements attached ICommand properties that run when the element's tooltip opens or
 * closes, so XAML can bind toolbar tooltip events to commands.
 * CreateCommandExecutionEventBehaviour registers each command property with a change callback: the
 * PropertyChangedHandler of an ExecuteCommandOnRoutedEventBehaviour built for that routed event.
 * It also records, in the shared ExecuteCommandBehaviour.CommandMapParameter, which property
 * supplies that command's parameter. The Get and Set pairs are the accessors XAML needs to read
 * and write these attached properties.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using ThermoFisher.Xcalibur.Framework.UI.Behaviours;

namespace ThermoFisher.Xcalibur.Framework.UI.ToolBar
{
    [ExcludeFromCodeCoverage]
    public class ToolBarButtonBehavior
    {
        /// <summary>
        /// Set up a convenience property for a given event to add support for commands in XAML
        /// </summary>
        public static DependencyProperty CreateCommandExecutionEventBehaviour(RoutedEvent routedEvent,
            string commandName,
            DependencyProperty commandParameter,
            System.Type ownerType)
        {
            ExecuteCommandOnRoutedEventBehaviour helper = new ExecuteCommandOnRoutedEventBehaviour(routedEvent);
            // Registering the same commandName twice for one owner type makes RegisterAttached
            // throw ArgumentException.
            var result = DependencyProperty.RegisterAttached(commandName, typeof(ICommand), ownerType,
                new PropertyMetadata(null, helper.PropertyChangedHandler));
            // Keyed by the same name as the attached property; ToolTipClosingCommand registers
            // null here, so it has no parameter property.
            ExecuteCommandBehaviour.CommandMapParameter.Add(commandName, commandParameter);
            return result;
        }

        /// <summary>
        /// Declared above ToolTipOpeningCommand because static field initializers run in source
        /// order; placed below it, null would be handed over as its parameter property.
        /// </summary>
        public static readonly DependencyProperty ToolTipOpeningCommandParameter =
            DependencyProperty.RegisterAttached(
                name: "ToolTipOpeningCommandParameter",
                propertyType: typeof(string),
                ownerType: typeof(ToolBarButtonBehavior),
                defaultMetadata: new PropertyMetadata(defaultValue: null));

        public static readonly DependencyProperty ToolTipOpeningCommand =
            CreateCommandExecutionEventBehaviour(FrameworkElement.ToolTipOpeningEvent,
                "ToolTipOpeningCommand",
                ToolTipOpeningCommandParameter,
                typeof(ToolBarButtonBehavior));

        public static readonly DependencyProperty ToolTipClosingCommand =
            CreateCommandExecutionEventBehaviour(FrameworkElement.ToolTipClosingEvent,
                "ToolTipClosingCommand", null,
                typeof(ToolBarButtonBehavior));

        #region Getter/Setter

        public static ICommand GetToolTipClosingCommand(DependencyObject o)
        {
            return o.GetValue(ToolTipClosingCommand) as ICommand;
        }

        public static ICommand GetToolTipOpeningCommand(DependencyObject o)
        {
            return o.GetValue(ToolTipOpeningCommand) as ICommand;
        }

        public static string GetToolTipOpeningCommandParameter(DependencyObject o)
        {
            return o.GetValue(ToolTipOpeningCommandParameter) as string;
        }

        public static void SetToolTipClosingCommand(DependencyObject o, ICommand value)
        {
            o.SetValue(ToolTipClosingCommand, value);
        }

        public static void SetToolTipOpeningCommand(DependencyObject o, ICommand value)
        {
            o.SetValue(ToolTipOpeningCommand, value);
        }

        public static void SetToolTipOpeningCommandParameter(DependencyObject o, string value)
        {
            o.SetValue(ToolTipOpeningCommandParameter, value);
        }

        #endregion
    }
}
