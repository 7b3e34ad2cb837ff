using System;
using System.Windows.Input;

namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
    /// <summary>
    /// The use of this class for decorating command behaviour would seem to introduce possible memory leaks 
    /// from the handle(d) references. Please be aware of the lifecycle of the ICommand being decorated
    /// against the espxected lifecycle of the controls and viewmodels being told about that command.
    /// </summary>
    public class DecoratorCommand : ICommand
    {
        public ICommand Command { get; }
        private readonly Action<object> _preMethod;
        private readonly Action<object> _postMethod;
        private EventHandler _canExecuteChanged;

        public DecoratorCommand(ICommand command, Action<object> preMethod, Action<object> postMethod = null)
        {
            Command = command;
            // The lambda keeps this decorator reachable for as long as the wrapped command lives.
            Command.CanExecuteChanged += (sender, args) => _canExecuteChanged?.Invoke(this, args);
            _preMethod = preMethod;
            _postMethod = postMethod;
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                // Removing before adding keeps a handler registered once, even if subscribed
                // twice.
                _canExecuteChanged -= value;
                _canExecuteChanged += value;
                // Handlers are also hooked to global requery, so they fire both on the inner
                // command's change and whenever WPF requeries.
                CommandManager.RequerySuggested += value;
            }
            remove
            {
                _canExecuteChanged -= value;
                CommandManager.RequerySuggested -= value;
            }
        }

        public bool CanExecute(object parameter)
        {
            return Command.CanExecute(parameter);
        }

        public void Execute(object parameter)
        {
            // The pre-action runs first and the post-action runs only when the inner Execute
            // returns without throwing.
            _preMethod?.Invoke(parameter);
            Command.Execute(parameter);
            _postMethod?.Invoke(parameter);
        }
    }
}
