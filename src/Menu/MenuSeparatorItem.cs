/*
 * Represents a separator entry that carries only its visibility and the owner, order and tag
 * values used when menus are merged and removed. DeepClone copies those four values into a new
 * instance.
 */
namespace ThermoFisher.Xcalibur.Framework.UI.Menu
{
    using ThermoFisher.UXLibrary.Common;

    public class MenuSeparatorItem : ViewModelBase, IMenuItemBase
    {
        private bool _isVisible;

        public MenuSeparatorItem()
        {
            // New separators start visible; the copy constructor takes visibility from its source
            // instead.
            IsVisible = true;
        }

        public MenuSeparatorItem(MenuSeparatorItem source)
        {
            IsVisible = source.IsVisible;
            Order = source.Order;
            MenuOwner = source.MenuOwner;
            Tag = source.Tag;
        }

        public string MenuOwner { get; set; }

        public int Order { get; set; }

        public string Tag { get; set; }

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

        public IMenuItemBase DeepClone()
        {
            return new MenuSeparatorItem(this);
        }
    }
}
