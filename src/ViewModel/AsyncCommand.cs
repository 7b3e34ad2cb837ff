/*
 * Asynchronous command that runs a Task-returning delegate, awaitable through ExecuteAsync and
 * usable as a WPF ICommand, whose Execute starts the run without waiting and sends failures to an
 * optional error handler.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
    public class AsyncCommand : IAsyncCommand
    {
        /// <summary>
        /// One slot, so overlapping ExecuteAsync calls that both pass CanExecute run the delegate
        /// one after another.
        /// </summary>
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1);

        private readonly Func<Task> _execute;
        private readonly Func<bool> _canExecute;
        private readonly Action<Exception> _errorHandler;
        private bool _isExecuting;

        public AsyncCommand(Func<Task> execute, Func<bool> canExecute = null, Action<Exception> errorHandler = null)
        {
            _execute = execute;
            _canExecute = canExecute;
            _errorHandler = errorHandler;
        }

        public bool CanExecute()
        {
            // False while a run is in progress; with no predicate the command counts as
            // executable.
            return !_isExecuting && (_canExecute?.Invoke() ?? true);
        }

        public async Task ExecuteAsync()
        {
            if (CanExecute())
            {
                await _semaphore.WaitAsync();

                try
                {
                    _isExecuting = true;
                    await _execute();
                }
                finally
                {
                    _isExecuting = false;
                    _semaphore.Release();
                }
            }

            // Raised after each attempt, even when nothing ran; an exception from the delegate
            // propagates after the finally block and skips it.
            RaiseCanExecuteChanged();
        }

        private void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler CanExecuteChanged;

        #region Explicit implementations

        public bool CanExecute(object parameter)
        {
            return CanExecute();
        }

        void ICommand.Execute(object parameter)
        {
            // Exceptions go to _errorHandler; with no handler they are dropped.
            ExecuteAsync().FireAndForgetSafeAsync(_errorHandler);
        }

        #endregion
    }
}
