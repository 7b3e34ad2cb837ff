/*
 * View model for one toolbar button: caption, image paths, visibility, enabled state, the command
 * to run, and tooltip opening and closing commands matching the attached properties of
 * ToolBarButtonBehavior. Most setters store the value and raise a change notification through
 * ViewModelBase with no equality check, so assigning the same value still notifies. ImageSource is
 * the image currently shown; RegularImageSource and ChangeImage write it, choosing between the
 * regular and large paths.
 */
using System.Windows.Input;
using ThermoFisher.Xcalibur.Framework.UI.ViewModel;
using ThermoFisher.UXLibrary.Common;

namespace ThermoFisher.Xcalibur.Framework.UI.ToolBar
{
    /// <summary>
    /// Describes UI toolbar button commands
    /// </summary>
    public class ToolBarCommandItem : ViewModelBase, IToolBarItemBase
    {
        private ICommand _toolTipOpeningCommand;
        private string _toolTipOpeningCommandParameter;
        private ICommand _toolTipClosingCommand;
        private string _displayName;
        private string _imageSource;
        private string _largeImageSource;
        private string _regularImageSource;
        private bool _visible;
        private bool _enabled;


        public ICommand ToolTipOpeningCommand
        {
            get => _toolTipOpeningCommand;
            set
            {
                _toolTipOpeningCommand = value;
                OnPropertyChanged(nameof(ToolTipOpeningCommand));
            }
        }

        public string ToolTipOpeningCommandParameter
        {
            get => _toolTipOpeningCommandParameter;
            set
            {
                _toolTipOpeningCommandParameter = value;
                // Unlike the other setters, this calls OnAllPropertiesChanged instead of notifying
                // only its own name.
                OnAllPropertiesChanged();
            }
        }

        /// <summary>
        /// Gets or sets the event handler to be notified when the associated tooltip for this button is being closed
        /// </summary>
        /// <value>The tool tip closing event.</value>
        public ICommand ToolTipClosingCommand
        {
            get => _toolTipClosingCommand;
            set
            {
                _toolTipClosingCommand = value;
                OnPropertyChanged(nameof(ToolTipClosingCommand));
            }
        }

        public string DisplayName
        {
            get => _displayName;
            set
            {
                _displayName = value;
                OnPropertyChanged(nameof(DisplayName));
            }
        }

        public string ImageSource
        {
            get => _imageSource;
            set
            {
                _imageSource = value;
                OnPropertyChanged(nameof(ImageSource));
            }
        }
        public string LargeImageSource
        {
            get => _largeImageSource;
            set
            {
                _largeImageSource = value;
                OnPropertyChanged(nameof(LargeImageSource));
            }
        }
        public string RegularImageSource
        {
            get => _regularImageSource;
            set
            {
                _regularImageSource = value;
                // Also makes the regular image the current one, so setting it after
                // ChangeImage(true) switches the button back, and both ImageSource and
                // RegularImageSource notify.
                ImageSource = value;
                OnPropertyChanged(nameof(RegularImageSource));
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
        /// <summary>
        /// Plain auto-property: changing Order raises no change notification.
        /// </summary>
        public int Order { get; set; }

        public bool IsEnabled
        {
            get => _enabled;
            set
            {
                _enabled = value;
                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        /// <summary>
        /// Virtual so ToolBarTriStateCommandItem can redeclare it; neither Command nor
        /// CommandParameter raises a change notification when set.
        /// </summary>
        public virtual ICommand Command { get; set; }
        public object CommandParameter { get; set; }

        public void ChangeImage(bool large)
        {
            // With large true, the large path is used unless it is null or whitespace:
            // LargeImageSource null and RegularImageSource "save.png" gives "save.png". With large
            // false the regular path is used.
            ImageSource = large
                ? string.IsNullOrWhiteSpace(LargeImageSource) ? RegularImageSource : LargeImageSource
                : RegularImageSource;

        }

        /// <summary>
        /// Goes through the setters, so the defaults raise notifications; a new button starts
        /// visible and enabled, unlike ToolBarGroupItem, which starts hidden.
        /// </summary>
        public ToolBarCommandItem()
        {
            IsVisible = true;
            IsEnabled = true;
        }
    }
}
