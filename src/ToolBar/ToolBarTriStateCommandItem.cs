/*
 * Toolbar button holding a TriStateButtonState, where IsChecked is a bool view of that state that
 * is true only for Down.
 */
using System.Windows.Input;

namespace ThermoFisher.Xcalibur.Framework.UI.ToolBar
{
    /// <summary>
    /// Describes UI toolbar tri-state button commands
    /// </summary>
    public class ToolBarTriStateCommandItem : ToolBarCommandItem
    {
        private TriStateButtonState _state;

        public bool IsChecked
        {
            get => _state == TriStateButtonState.Down;
            set
            {
                // Setting IsChecked yields only Down or Up, so false from any other state becomes
                // Up; only IsChecked is notified, not State.
                _state = value ? TriStateButtonState.Down : TriStateButtonState.Up;
                OnPropertyChanged(nameof(IsChecked));
            }
        }

        public TriStateButtonState State
        {
            get => _state;
            set
            {
                _state = value;
                // IsChecked is derived from the state, so it is notified too.
                OnPropertyChanged(nameof(State));
                OnPropertyChanged(nameof(IsChecked));
            }
        }

        public override ICommand Command { get; set; }
    }
}
