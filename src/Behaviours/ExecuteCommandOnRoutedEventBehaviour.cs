using System.Windows;
using System.Windows.Input;

namespace ThermoFisher.Xcalibur.Framework.UI.Behaviours
{
    /// <summary>
    /// Runs the command held in an attached property when a routed event is raised on the element
    /// that carries it. One instance serves one attached command property.
    /// </summary>
    public class ExecuteCommandOnRoutedEventBehaviour
    {
        private readonly RoutedEvent _routedEvent;

        private DependencyProperty _commandProperty;

        public ExecuteCommandOnRoutedEventBehaviour(RoutedEvent routedEvent)
        {
            _routedEvent = routedEvent;
        }

        /// <summary>
        /// The attached command's change callback: hooks the routed event when a command is set
        /// and unhooks it when the command is cleared.
        /// </summary>
        public void PropertyChangedHandler(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var element = sender as UIElement;
            if (element == null)
            {
                return;
            }

            _commandProperty = e.Property;
            if (e.OldValue == null && e.NewValue != null)
            {
                element.AddHandler(_routedEvent, new RoutedEventHandler(HandleRoutedEvent));
            }
            else if (e.OldValue != null && e.NewValue == null)
            {
                element.RemoveHandler(_routedEvent, new RoutedEventHandler(HandleRoutedEvent));
            }
        }

        private void HandleRoutedEvent(object sender, RoutedEventArgs e)
        {
            var element = (DependencyObject)sender;
            var command = element.GetValue(_commandProperty) as ICommand;
            ExecuteCommandBehaviour.CommandMapParameter.TryGetValue(_commandProperty.Name, out var parameterProperty);
            var parameter = parameterProperty == null ? null : element.GetValue(parameterProperty);

            if (command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }
    }
}
