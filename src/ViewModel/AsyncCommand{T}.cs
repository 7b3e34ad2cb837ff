/*
 * Generic form of the asynchronous command: the delegate and optional predicate receive a T, and
 * the ICommand members convert the object parameter to T. Unlike AsyncCommand it has no semaphore,
 * so only the _isExecuting flag marks a run, and RaiseCanExecuteChanged is public so callers can
 * ask bound views to requery.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
    public class AsyncCommand<T> : IAsyncCommand<T>
    {
        private readonly Func<T, Task> _execute;
        private readonly Func<T, bool> _canExecute;
        private readonly Action<Exception> _errorHandler;
        private bool _isExecuting;

        public AsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null, Action<Exception> errorHandler = null)
        {
            _execute = execute;
            _canExecute = canExecute;
            _errorHandler = errorHandler;
        }

        public bool CanExecute(T parameter)
        {
            // False while a run is in progress; with no predicate any parameter is accepted.
            return !_isExecuting && (_canExecute?.Invoke(parameter) ?? true);
        }

        public async Task ExecuteAsync(T parameter)
        {
            if (CanExecute(parameter))
            {
                // The flag is cleared in finally so a failed run does not leave the command
                // disabled; the exception still propagates and skips the notification below.
                try
                {
                    _isExecuting = true;
                    await _execute(parameter);
                }
                finally
                {
                    _isExecuting = false;
                }
            }

            RaiseCanExecuteChanged();
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler CanExecuteChanged;

        #region Explicit implementations

        bool ICommand.CanExecute(object parameter)
        {
            // A null parameter, as before the parameter binding resolves, stands for default(T); a
            // binding that supplies an object of another type throws InvalidCastException.
            return CanExecute(parameter == null ? default(T) : (T)parameter);
        }

        void ICommand.Execute(object parameter)
        {
            // Null becomes default(T) as in CanExecute; a parameter of another type throws
            // InvalidCastException here synchronously, before any task exists.
            ExecuteAsync(parameter == null ? default(T) : (T)parameter).FireAndForgetSafeAsync(_errorHandler);
        }

        #endregion
    }
}
