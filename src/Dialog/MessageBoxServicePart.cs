/*
 * Exports one wrapped MessageBoxService to MEF under both the synchronous and the asynchronous
 * message box interfaces. Each show call goes through WpfUtils.SafeInvoke. The async overloads run
 * that call inside Task.Run, and the ownerless async overload first picks an owner window and then
 * delegates to the owner overload.
 */
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using ThermoFisher.UXLibrary.Common.Services;

namespace ThermoFisher.Xcalibur.Framework.UI.Dialog
{
    [Export(typeof(IMessageBoxService))]
    [Export(typeof(IMessageBoxServiceAsync))]
    internal class MessageBoxServicePart : IMessageBoxService, IMessageBoxServiceAsync
    {
        /// <summary>
        /// Built once in the constructor with the optional dimmer and used by every overload.
        /// </summary>
        private MessageBoxService MessageBoxService { get; }

        [ImportingConstructor]
        public MessageBoxServicePart([Import(AllowDefault = true)] IApplicationDimmerService applicationDimmerService)
        {
            MessageBoxService = new  MessageBoxService(applicationDimmerService);
        }

        public MessageBoxResult Show(UIElement owner, string messageBoxText, string caption = null, MessageBoxButton allowedResults = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None, MessageBoxResult? defaultResult = null)
        {
            return WpfUtils.SafeInvoke(() => MessageBoxService.Show(owner, messageBoxText, caption, allowedResults, icon, defaultResult));
        }

        public MessageBoxResult Show(string messageBoxText, string caption = null, MessageBoxButton allowedResults = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None, MessageBoxResult? defaultResult = null)
        {
            return WpfUtils.SafeInvoke(() => MessageBoxService.Show(messageBoxText, caption, allowedResults, icon, defaultResult));
        }

        public Task<MessageBoxResult> ShowAsync(UIElement owner, string messageBoxText, string caption = null, MessageBoxButton allowedResults = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None, MessageBoxResult? defaultResult = null)
        {
            // The task's result is the button the user picked; the show call itself runs on a
            // thread-pool thread through SafeInvoke.
            return Task.Run(() => WpfUtils.SafeInvoke(() => MessageBoxService.Show(owner, messageBoxText, caption, allowedResults, icon, defaultResult)));
        }

        public Task<MessageBoxResult> ShowAsync(string messageBoxText, string caption = null, MessageBoxButton allowedResults = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None, MessageBoxResult? defaultResult = null)
        {
            // Only the owner lookup runs inside SafeInvoke. The task returned is the one from the
            // owner overload, so the box still shows inside Task.Run.
            return WpfUtils.SafeInvoke(() =>
            {
                var ownerWindow = GetOwnerWindowFromElement(null);
                return ShowAsync(ownerWindow, messageBoxText, caption, allowedResults, icon, defaultResult);
            });
        }

        /// <summary>
        /// Tries, in order: the element as a Window, its containing window, the last active
        /// application window, then the main window. Returns null when there is no Application. It
        /// is called here with null, so only the last two steps apply.
        /// </summary>
        private static Window GetOwnerWindowFromElement(UIElement element)
        {
            var window = element as Window;

            if (window == null && element != null)
                window = Window.GetWindow(element);

            if (window == null)
                window = EnumerateApplicationWindows().LastOrDefault(w => w.IsActive);

            return window ?? Application.Current?.MainWindow;
        }

        /// <summary>
        /// Yields nothing without Application.Current, so the lookup returns null instead of
        /// throwing.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Window> EnumerateApplicationWindows()
        {
            if (Application.Current != null)
            {
                foreach (Window window in Application.Current.Windows)
                    yield return window;
            }
        }
    }
}
