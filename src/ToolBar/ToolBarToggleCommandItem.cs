/*
 * A toolbar command item with a checked state that raises a change notification on every set, and
 * which overrides Command with its own auto-property.
 */
using ThermoFisher.UXLibrary.Common;
using System.Windows.Input;

namespace ThermoFisher.Xcalibur.Framework.UI.ToolBar
{
    public class ToolBarToggleCommandItem : ToolBarCommandItem
    {
        private bool _checked;

        public bool IsChecked
        {
            get
            {
                return this._checked;
            }

            set
            {
                _checked = value;
                OnPropertyChanged ("IsChecked");
            }
        }

        public override ICommand Command { get; set; }
    }
}
