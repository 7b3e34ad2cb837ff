using System;
using System.ComponentModel.Composition;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace ThermoFisher.Xcalibur.Framework.UI.StatusBar
{
    using ThermoFisher.UXLibrary.Common.Logging;
    using ThermoFisher.UXLibrary.Common;

    /// <summary>
    /// Exported through MEF; one instance owns the status bar view model, the clock timer and the
    /// lock-key polling.
    /// </summary>
    [Export(typeof(IStatusBarService))]
    internal class StatusBarService : DisposableObject, IStatusBarService
    {
        private const string DefaultMessageString = "For Help, press F1";

        private readonly StatusBarViewModel _target;

        private readonly DispatcherTimer _timer;

        private string _defaultMessage;

        /// <summary>
        /// The default message is set before anything else so the status message starts non-null.
        /// </summary>
        public StatusBarService()
        {
            this._target = new StatusBarViewModel();

            DefaultMessage = DefaultMessageString;

            // A one-second tick polls lock keys; date and time are refreshed when the minute
            // shown is no longer the current one.
            this._timer = new DispatcherTimer();
            this._timer.Tick += this.DispatcherTimerTick;
            this._timer.Interval = new TimeSpan(0, 0, 1);
            this._timer.Start();

            // Date and time are filled once here because the first tick comes a second later.
            this._target.CurrentDate = DateTime.Now.ToShortDateString();
            this._target.CurrentTime = DateTime.Now.ToShortTimeString();

            // Class handlers cannot be unregistered, so this service stays referenced by every
            // window's key-down routing even after disposal.
            EventManager.RegisterClassHandler(
                typeof(Window), 
                UIElement.KeyDownEvent, new KeyEventHandler(this.WindowKeyDown));

            this.UpdateKeysStatus();

            ChangeStatusBarMessageCommand = new RelayCommand<object>(ChangeStatusBarMessageCommandExecute);
            ResetStatusBarMessageCommand = new RelayCommand(ResetStatusBarMessageCommandExecute);
        }

        public ICommand ChangeStatusBarMessageCommand { get; }

        public string DefaultMessage
        {
            get
            {
                return _defaultMessage;
            }

            // Setting the default also replaces the current message.
            set
            {
                this._defaultMessage = value;
                StatusMessage = this._defaultMessage;
            }
        }

        public ICommand ResetStatusBarMessageCommand { get; }

        public IStatusBarViewModel StatusBar
        {
            get { return this._target; }
        }

        public string  StatusMessage
        {
            get
            {
                return _target.StatusMessage;
            }

            set
            {
                this._target.StatusMessage = value;
            }
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        private static extern short GetKeyState(int keyCode);

        /// <summary>
        /// Stops the timer and detaches the tick so the dispatcher no longer keeps this instance
        /// alive through the handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            this._timer.Stop();
            this._timer.Tick -= this.DispatcherTimerTick;
        }     

        private void ChangeStatusBarMessageCommandExecute(object text)
        {
            // Non-string parameters, including null, are ignored and leave the message unchanged.
            if (text is string)
            {
                StatusMessage = text.ToString();
            }
        }

        private bool CheckCapsLocked()
        {
            return Console.CapsLock;
        }

        private bool CheckNumberLocked()
        {
            return Console.NumberLock;
        }

        /// <summary>
        /// Console has no scroll lock property, so the Win32 key state of the scroll lock key is
        /// read directly.
        /// </summary>
        private bool CheckScrollLocked()
        {
            // The low-order bit of the key state is set while the key is toggled on
            return 0 != (GetKeyState(0x0091) & 0x0001);
        }

        private void DispatcherTimerTick(object sender, EventArgs e)
        {
            var now = DateTime.Now;

            // Example: the first tick at or after 10:41:00 rewrites both strings, even when ticks
            // drift past second zero; the later ticks of that minute leave them.
            if (this._target.CurrentTime != now.ToShortTimeString())
            {
                this._target.CurrentDate = now.ToShortDateString();
                this._target.CurrentTime = now.ToShortTimeString();
            }

            // Keys are polled every tick as well, because lock toggles made while another
            // application has focus raise no key event here.
            UpdateKeysStatus();
        }

        private void ResetStatusBarMessageCommandExecute()
        {
            StatusMessage = DefaultMessage;
        }

        private void UpdateKeysStatus()
        {
            _target.IsCapsLocked = CheckCapsLocked();
            _target.IsNumberLocked = CheckNumberLocked();
            _target.IsScrollLocked = CheckScrollLocked();
        }

        private void WindowKeyDown(object sender, KeyEventArgs e)
        {
            // Since keys can be toggled only when key is being down
            if (e.Key == Key.Capital || e.Key == Key.Scroll || e.Key == Key.NumLock)
            {
                this.UpdateKeysStatus();
            }
        }
    }
}
