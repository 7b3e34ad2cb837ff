// Stand-in for the outside UX library's modal dialog service, written from this framework's
// callers.
using System.Linq;
using System.Windows;

namespace ThermoFisher.UXLibrary.Common.Services
{
    /// <summary>
    /// Options handed to a dialog window; the framework sets none of them.
    /// </summary>
    public class WindowOptions
    {
    }

    public interface IModalDialogService
    {
        bool? ShowModalDialog(object content, WindowOptions windowOptions = null);
    }

    /// <summary>
    /// Shows content in a modal window owned by the active window, dimming the application while it
    /// is open.
    /// </summary>
    public class ModalDialogService : IModalDialogService
    {
        private readonly IApplicationDimmerService _applicationDimmerService;

        public ModalDialogService(IApplicationDimmerService applicationDimmerService)
        {
            _applicationDimmerService = applicationDimmerService;
        }

        public bool? ShowModalDialog(object content, WindowOptions windowOptions = null)
        {
            var application = Application.Current;
            var ownerWindow = application?.Windows.OfType<Window>().LastOrDefault(w => w.IsActive) ?? application?.MainWindow;
            var window = CreateModalDialogWindow(ownerWindow, content, windowOptions);
            using (_applicationDimmerService?.CreateDimmer())
            {
                return window.ShowDialog();
            }
        }

        protected virtual Window CreateModalDialogWindow(Window ownerWindow, object content, WindowOptions windowOptions)
        {
            return new Window
            {
                Owner = ownerWindow,
                Content = content,
                SizeToContent = SizeToContent.WidthAndHeight,
                ShowInTaskbar = false,
                WindowStartupLocation = ownerWindow == null ? WindowStartupLocation.CenterScreen : WindowStartupLocation.CenterOwner
            };
        }
    }
}
