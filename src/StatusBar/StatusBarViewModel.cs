/*
 * Holds the status bar's displayed state: a message, the date and time strings, and three lock-key
 * flags, each raising a property change when set. The lock-key setters notify only when the value
 * really changes, because StatusBarService writes all three on every one-second tick. The message,
 * date and time setters notify on every assignment, even when the new value equals the old one.
 */
using ThermoFisher.UXLibrary.Common;

namespace ThermoFisher.Xcalibur.Framework.UI.StatusBar
{
    internal class StatusBarViewModel : ViewModelBase, IStatusBarViewModel
    {
        private string _statusMessage;

        private bool _numberLocked;

        private bool _scrollLocked;

        private bool _capsLocked;

        private string _currentDate;

        private string _currentTime;

        public string StatusMessage
        {
            get
            {
                return _statusMessage;
            }

            set
            {
                // Notifies even when the text is unchanged, so setting the same message again
                // still raises a change.
                _statusMessage = value;
                OnPropertyChanged("StatusMessage");
            }
        }

        public bool IsNumberLocked
        {
            get
            {
                return _numberLocked;
            }

            set
            {
                // Skipping equal values keeps the once-a-second poll from sending a notification
                // for every flag on every tick.
                if (_numberLocked != value)
                {
                    _numberLocked = value;
                    OnPropertyChanged("IsNumberLocked");
                }
            }
        }

        public bool IsScrollLocked
        {
            get
            {
                return _scrollLocked;
            }

            set
            {
                if (_scrollLocked != value)
                {
                    _scrollLocked = value;
                    OnPropertyChanged("IsScrollLocked");
                }
            }
        }

        public bool IsCapsLocked
        {
            get
            {
                return _capsLocked;
            }

            set
            {
                if (_capsLocked != value)
                {
                    _capsLocked = value;
                    OnPropertyChanged("IsCapsLocked");
                }
            }
        }

        public string CurrentDate
        {
            get
            {
                return _currentDate;
            }

            set
            {
                // StatusBarService writes this only at start-up and when the displayed minute
                // changes, so notifying on every set happens rarely.
                _currentDate = value;
                OnPropertyChanged("CurrentDate");
            }
        }

        public string CurrentTime
        {
            get
            {
                return _currentTime;
            }
            set
            {
                _currentTime = value;
                OnPropertyChanged("CurrentTime");
            }
        }
    }
}
