/*
 * Models a menu entry that runs a command, adding check state, a command with its parameter, and
 * an optional key binding to the group item it extends. The copy constructor runs the base copy
 * first and then copies these values, so DeepClone gives a new item that shares the source's
 * command and KeyBinding objects by reference. InputGestureText works out the shortcut text from
 * the key binding once and then caches it.
 */
using System.Windows.Input;

namespace ThermoFisher.Xcalibur.Framework.UI.Menu
{
    using System.ComponentModel.Composition;

    using ThermoFisher.UXLibrary.Common;
    public class MenuCommandItem : MenuGroupItem
    {
        private bool _checked;

        private bool _checkable;

        private KeyBinding _keyBinding;

        private string _gestureText;

        public MenuCommandItem()
        {
        }

        public MenuCommandItem(MenuCommandItem source)
            : base(source)
        {
            IsCheckable = source.IsCheckable;
            IsChecked = source.IsChecked;
            Command = source.Command;
            CommandParameter = source.CommandParameter;
            // Assigned after Command and CommandParameter because the KeyBinding setter copies
            // those two into a binding whose Command is null; if it were assigned earlier, it
            // would copy nulls.
            KeyBinding = source.KeyBinding;
        }

        public bool IsChecked
        {
            get { return _checked; }
            set 
            { 
                _checked = value; 
                OnPropertyChanged("IsChecked");
            }
        }

        public bool IsCheckable
        {
            get { return _checkable; }
            set 
            { 
                _checkable = value; 
                OnPropertyChanged("IsCheckable");
            }
        }

        public ICommand Command { get; set; }

        public object CommandParameter { get; set; }

        public KeyBinding KeyBinding
        {
            get
            {
                return _keyBinding;
            }

            set
            {
                _keyBinding = value;

                // Only a binding without a command of its own is filled in, and only at this
                // moment; later changes to Command are not copied into it.
                if (_keyBinding != null && _keyBinding.Command == null)
                {
                    _keyBinding.Command = Command;
                    _keyBinding.CommandParameter = CommandParameter;
                }
            }
        }

        public string InputGestureText
        {
            get
            {
                // Once computed or assigned, the cached text is returned unchanged, even if
                // KeyBinding is replaced later.
                if (_gestureText != null)
                {
                    return _gestureText;
                }

                if (this.KeyBinding != null)
                {
                    if (KeyBinding.Gesture is KeyGesture keyGesture)
                    {
                        if (!string.IsNullOrWhiteSpace(keyGesture.DisplayString))
                        {
                            _gestureText = keyGesture.DisplayString;
                        }
                        else if (keyGesture.Modifiers != ModifierKeys.None)
                        {
                            // Example: Control plus S with no display string gives "Control-S"
                            // from the enum names, and Control with Shift plus S gives "Control,
                            // Shift-S".
                            _gestureText = $"{keyGesture.Modifiers}-{keyGesture.Key}";
                        }
                        else
                        {
                            _gestureText = KeyBinding.Key.ToString();
                        }

                        return _gestureText;
                    }

                    // A binding whose gesture is not a KeyGesture falls back to the binding's own
                    // Modifiers and Key.
                    if (this.KeyBinding.Modifiers != ModifierKeys.None)
                    {
                        _gestureText = $"{this.KeyBinding.Modifiers}-{this.KeyBinding.Key}";
                    }
                    else
                    {
                        _gestureText = KeyBinding.Key.ToString();
                    }
                }

                // Null only when there is no binding.
                return _gestureText;
            }

            set
            {
                _gestureText = value;
            }
        }

        public override IMenuItemBase DeepClone()
        {
            return new MenuCommandItem(this);
        }
    }
}
