/*
 * View model for a toolbar group holding child toolbar items, with enabled, visible and order
 * state; the enabled and visible setters notify even when the value is unchanged.
 */
using System.Collections.ObjectModel;
using ThermoFisher.Xcalibur.Framework.UI.ViewModel;
using ThermoFisher.UXLibrary.Common;

namespace ThermoFisher.Xcalibur.Framework.UI.ToolBar
{
    /// <summary>
    /// Describes UI toolbar commands and toggle command button groups
    /// </summary>
    public class ToolBarGroupItem : ViewModelBase, IToolBarItemBase
    {
        private bool _enabled;
        private bool _visible;

        /// <summary>
        /// Created once in the constructor and read-only, so callers change its contents but never
        /// replace it; observers see adds and removes.
        /// </summary>
        public ObservableCollection<IToolBarItemBase> Items { get; }

        public bool IsEnabled
        {
            get => _enabled;
            set
            {
                _enabled = value;
                OnPropertyChanged(nameof(IsEnabled));
            }
        }
        public bool IsVisible
        {
            get => _visible;
            set
            {
                _visible = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }

        public int Order { get; set; }

        public ToolBarGroupItem()
        {
            Items = new ObservableCollection<IToolBarItemBase>();
            // A group starts hidden; ToolBarService.ShowToolBars sets IsVisible true when showing
            // it.
            IsVisible = false;
            IsEnabled = true;
        }
    }
}
