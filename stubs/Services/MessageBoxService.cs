// Stand-in for the outside UX library's message box service, written from this framework's
// callers.
using System.Windows;

namespace ThermoFisher.UXLibrary.Common.Services
{
    public interface IMessageBoxService
    {
        MessageBoxResult Show(UIElement owner, string messageBoxText, string caption = null,
            MessageBoxButton allowedResults = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None,
            MessageBoxResult? defaultResult = null);

        MessageBoxResult Show(string messageBoxText, string caption = null,
            MessageBoxButton allowedResults = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None,
            MessageBoxResult? defaultResult = null);
    }

    /// <summary>
    /// Shows a WPF message box over the owner's window, dimming the application while it is open.
    /// </summary>
    public class MessageBoxService : IMessageBoxService
    {
        private readonly IApplicationDimmerService _applicationDimmerService;

        public MessageBoxService(IApplicationDimmerService applicationDimmerService)
        {
            _applicationDimmerService = applicationDimmerService;
        }

        public MessageBoxResult Show(UIElement owner, string messageBoxText, string caption = null,
            MessageBoxButton allowedResults = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None,
            MessageBoxResult? defaultResult = null)
        {
            var ownerWindow = owner as Window ?? (owner == null ? null : Window.GetWindow(owner));
            using (_applicationDimmerService?.CreateDimmer())
            {
                return ownerWindow == null
                    ? MessageBox.Show(messageBoxText, caption ?? string.Empty, allowedResults, icon, defaultResult ?? MessageBoxResult.None)
                    : MessageBox.Show(ownerWindow, messageBoxText, caption ?? string.Empty, allowedResults, icon, defaultResult ?? MessageBoxResult.None);
            }
        }

        public MessageBoxResult Show(string messageBoxText, string caption = null,
            MessageBoxButton allowedResults = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None,
            MessageBoxResult? defaultResult = null)
        {
            return Show(null, messageBoxText, caption, allowedResults, icon, defaultResult);
        }
    }
}
