/*
 * Toolbar button that adds a checked state and a group name to ToolBarCommandItem; IsChecked
 * notifies on each set, GroupName raises no notification, and nothing here unchecks other items in
 * the group.
 */
namespace ThermoFisher.Xcalibur.Framework.UI.ToolBar
{
    /// <summary>
    /// Describes UI toolbar radio button commands
    /// </summary>
    public class ToolBarRadioCommandItem : ToolBarCommandItem
    {
        private bool _checked;

        public bool IsChecked
        {
            get => _checked;
            set
            {
                _checked = value;
                OnPropertyChanged(nameof(IsChecked));
            }
        }

        public string GroupName { get; set; }
    }
}
