using System;
using System.Windows.Input;

namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
    /// <summary>
    /// Command that resolves its target on every call, so the target may change after binding.
    /// </summary>
    public class CommandProxy : ICommand
    {
        private Func<ICommand> _commandFunc;

        public CommandProxy(Func<ICommand> commandFunc)
        {
            _commandFunc = commandFunc;
        }

        #region ICommand Members

        /// <summary>
        /// Determines whether the current target command can execute.
        /// </summary>
        /// <returns>true if the target command can execute; otherwise,
        /// false.</returns>
        public bool CanExecute(object parameter)
        {
            // The function is called on each query, so it must never return null.
            return _commandFunc().CanExecute(parameter);
        }

        /// <summary>
        /// Executes the current target command.
        /// </summary>
        public void Execute(object parameter)
        {
            _commandFunc().Execute(parameter);
        }

        /// <summary>
        /// Fired when the CanExecute status for this command changes.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add
            {
                // Change notification comes only from the global requery event, not from the
                // target command's own event.
                CommandManager.RequerySuggested += value;
            }

            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }

        #endregion
    }
}
