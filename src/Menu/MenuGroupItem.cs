/*
 * Models a menu group as a view-model item with a display name, image source, visibility, enabled
 * state, ordering data and a collection of child entries, raising a change notification from each
 * property setter. The default constructor makes an empty group that is enabled and visible. The
 * copy constructor copies the display, state, order, tag and opening-command values, then rebuilds
 * Items by calling DeepClone on each child. This clones nested groups and commands recursively,
 * while the opening command and its parameter stay shared by reference.
 */
namespace ThermoFisher.Xcalibur.Framework.UI.Menu
{
    using System.Collections.ObjectModel;
    using System.Windows.Input;

    using ThermoFisher.UXLibrary.Common;
    public class MenuGroupItem : ViewModelBase, IMenuItem
    {
        private ICommand _menuOpeningCommand;

        private MenuCommandItem _menuOpeningCommandParameter;

        private string _displayName;

        private string _imageSource;

        private bool _isVisible;

        private bool _enabled;

        /// <summary>
        /// Gets or sets the command to be executed when the menu is opened.
        /// </summary>
        /// <value>The MenuOpeningCommand.</value>
        public ICommand MenuOpeningCommand
        {
            get
            {
                return _menuOpeningCommand;
            }

            set
            {
                _menuOpeningCommand = value;
                OnPropertyChanged("MenuOpeningCommand");
            }
        }

        /// <summary>
        /// Gets or sets the parameter passed to the menu opening command.
        /// </summary>
        /// <value>The menu opening command parameter.</value>
        public MenuCommandItem MenuOpeningCommandParameter
        {
            get
            {
                return _menuOpeningCommandParameter;
            }

            set
            {
                _menuOpeningCommandParameter = value;
                // Unlike the other setters, this calls OnAllPropertiesChanged instead of naming a
                // single property.
                OnAllPropertiesChanged();
            }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                OnPropertyChanged("DisplayName");
            }
        }

        public string ImageSource
        {
            get { return _imageSource; }
            set
            {
                _imageSource = value;
                OnPropertyChanged("ImageSource");
            }
        }

        /// <summary>
        /// Get-only and assigned in both constructors, so the collection instance never changes;
        /// callers change its contents instead.
        /// </summary>
        public ObservableCollection<IMenuItemBase> Items { get; }

        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }

        public virtual IMenuItemBase DeepClone()
        {
            return new MenuGroupItem(this);
        }

        public bool IsEnabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                OnPropertyChanged("IsEnabled");
            }
        }
        
        public MenuGroupItem()
        {
            Items = new ObservableCollection<IMenuItemBase>();
            // Without these calls the backing fields would start false, leaving a new group
            // disabled and hidden.
            IsEnabled = true;
            IsVisible = true;
        }

        public MenuGroupItem(MenuGroupItem source)
        {
            DisplayName = source.DisplayName;
            ImageSource = source.ImageSource;
            IsEnabled = source.IsEnabled;
            IsVisible = source.IsVisible;
            Order = source.Order;
            Tag = source.Tag;
            MenuOpeningCommand = source.MenuOpeningCommand;
            MenuOpeningCommandParameter = source.MenuOpeningCommandParameter;

            Items = new ObservableCollection<IMenuItemBase>();

            // Each child clones itself through its own DeepClone, so command and separator
            // children keep their concrete types in the copy.
            foreach (var originalItem in source.Items)
            {
                Items.Add(originalItem.DeepClone());
            }            
        }

        public string MenuOwner { get; set; }

        /// <summary>
        /// MenuGroupItemExtension and MenuService place items by this value; AddMenuItem appends an
        /// item whose Order is zero or below to the end.
        /// </summary>
        public int Order { get; set; }

        public string Tag { get; set; }
    }
}
