/*
 * Shows non-blocking dialog windows by reusing the modal service's window creation and then
 * calling Show rather than waiting. ShowModelessDialog moves onto the UI dispatcher, resolves an
 * owner window and builds the window. When the content or its DataContext implements
 * IModelessWindowViewModel, it binds the title to it, lets it veto closing and wires its close
 * requests and deactivation. An optional dimmer surrounds the Show call, and GetWindowByTitle
 * finds an open application window by its exact title.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using ThermoFisher.UXLibrary.Common.Services;

namespace ThermoFisher.Xcalibur.Framework.UI.Dialog
{
    [ExcludeFromCodeCoverage]
    internal class ModelessDialogService : ModalDialogService, IModelessDialogService
    {
        /// <summary>
        /// The base is constructed with null, so this field is the dimmer used around Show.
        /// </summary>
        private readonly IApplicationDimmerService _applicationDimmerService;

        /// <summary>
        /// Protected, so instances come from a subclass such as the MEF part.
        /// </summary>
        protected ModelessDialogService(IApplicationDimmerService applicationDimmerService = null)
            : base(null)
        {
            _applicationDimmerService = applicationDimmerService;
        }

        #region IModelessDialogService Members

        public void ShowModelessDialog(object content, WindowOptions windowOptions = null)
        {
            // A null owner means the owner is resolved from the active application window or the
            // main window.
            ShowModelessDialog(null, content, windowOptions);
        }

        /// <summary>
        /// Uses an ordinal, case-sensitive match. The first window in Application.Windows order
        /// wins, and null comes back when none matches or no Application exists.
        /// </summary>
        public Window GetWindowByTitle(string title)
        {
            Window matchingWindow = null;
            if (null != Application.Current)
            {
                foreach (Window window in Application.Current.Windows)
                {
                    if (string.CompareOrdinal(window.Title, title) == 0)
                    {
                        matchingWindow = window;
                        break;
                    }
                }
            }
            return matchingWindow;
        }

        #endregion

        protected override Window CreateModalDialogWindow(Window ownerWindow, object content, WindowOptions windowOptions)
        {
            var window = base.CreateModalDialogWindow(ownerWindow, content, windowOptions);

            // As in the modal part, the dialog copies the owner's icon only when an owner exists.
            if (ownerWindow != null)
                window.Icon = ownerWindow.Icon;

            return window;
        }

        #region Private methods

        /// <summary>
        /// Prefers the element's dispatcher, then the application's, then the calling thread's
        /// current dispatcher.
        /// </summary>
        private static Dispatcher GetUiDispatcher(UIElement element)
        {
            if (element != null)
                return element.Dispatcher;

            return Application.Current == null ? Dispatcher.CurrentDispatcher : Application.Current.Dispatcher;
        }

        /// <summary>
        /// Tries the element as a Window, then its containing window, then the last active
        /// application window, then the main window.
        /// </summary>
        private static Window GetOwnerWindowFromElement(UIElement element)
        {
            var window = element as Window;

            if (window == null && element != null)
                window = Window.GetWindow(element);

            if (window == null)
                window = EnumerateApplicationWindows().LastOrDefault(w => w.IsActive);

            return window ?? (Application.Current != null ? Application.Current.MainWindow : null);
        }

        private static IEnumerable<Window> EnumerateApplicationWindows()
        {
            if (Application.Current != null)
            {
                foreach (Window window in Application.Current.Windows)
                    yield return window;
            }
        }

        /// <summary>
        ///     Try to get an interface implementation from either the content
        ///     or from the DataContext of the content
        /// </summary>
        /// <typeparam name="TInterface">The interface type</typeparam>
        /// <param name="content">Content control content</param>
        /// <returns>Interface</returns>
        private static TInterface GetInterfaceFromContent<TInterface>(object content) where TInterface : class
        {
            // Checks the content itself, then recurses into ContentControl.Content, then falls
            // back to the content's own DataContext. For example, a ContentControl whose inner
            // view holds the view model in its DataContext is found by the recursive call, which
            // tries that view's DataContext.
            var result = content as TInterface;

            if (result == null)
            {
                var contentControl = content as ContentControl;
                if (contentControl != null)
                    result = GetInterfaceFromContent<TInterface>(contentControl.Content);
            }

            if (result == null)
            {
                var element = content as FrameworkElement;
                if (element != null)
                    result = element.DataContext as TInterface;
            }

            return result;
        }
        
        /// <summary>
        /// Cancels the close while the view model's IsCloseAllowed is false; content without such a
        /// view model closes normally.
        /// </summary>
        private static void HandleWindowClosing(object sender, CancelEventArgs e)
        {
            var windowClientInformation = GetInterfaceFromContent<IModelessWindowViewModel>(((Window)sender).Content);
            if (windowClientInformation != null)
                e.Cancel = !windowClientInformation.IsCloseAllowed;
        }

        /// <summary>
        /// Throws ArgumentNullException carrying the given parameter name.
        /// </summary>
        private void NotNull<T>(T value, string parameterName) where T : class
        {
            if (value == null)
                throw new ArgumentNullException(parameterName);
        }

        private void ShowModelessDialog(UIElement owner, object content, WindowOptions windowOptions = null)
        {
            NotNull(content, "content");

            var uiContext = GetUiDispatcher(owner);
            // Off the UI thread, the whole call is replayed synchronously on the dispatcher and
            // this call returns, so all window work happens on the UI thread.
            if (!uiContext.CheckAccess())
            {
                uiContext.Invoke(
                    new Action(delegate { ShowModelessDialog(owner, content, windowOptions); }));
                return;
            }

            var ownerWindow = GetOwnerWindowFromElement(owner);
            if (ownerWindow != null)
                ownerWindow.Activate();

            var modelessDialogWindow = CreateModalDialogWindow(ownerWindow, content, windowOptions);
            if (modelessDialogWindow != null)
            {
                var windowViewModel = GetInterfaceFromContent<IModelessWindowViewModel>(content);
                if (null != windowViewModel)
                {
                    // Declared as null first so the anonymous method can name itself when it
                    // unsubscribes.
                    EventHandler<EventArgs> closeModelessDialogRequestedHandler = null;
                    // Runs on the view model's request and when the window closes; unsubscribes
                    // itself and the Deactivated handler, so the view model's event does not keep
                    // this window alive after it closes.
                    closeModelessDialogRequestedHandler = delegate
                    {
                        // Skips Close when the window is already hidden, as happens when this runs
                        // from the Closed event.
                        if (modelessDialogWindow.IsVisible)
                            modelessDialogWindow.Close();

                        modelessDialogWindow.Deactivated -= windowViewModel.HandleWindowDeactivated;
                        windowViewModel.CloseModelessWindowRequested -= closeModelessDialogRequestedHandler;
                    };
                    // A one-way binding keeps the window title following the view model's Title.
                    var titleBinding = new Binding("Title");
                    titleBinding.Source = windowViewModel;
                    titleBinding.Mode = BindingMode.OneWay;
                    modelessDialogWindow.SetBinding(Window.TitleProperty, titleBinding);

                    modelessDialogWindow.Closing += HandleWindowClosing;
                    modelessDialogWindow.Deactivated += windowViewModel.HandleWindowDeactivated;
                    windowViewModel.CloseModelessWindowRequested += closeModelessDialogRequestedHandler;
                    // The lambda adapts the Closed event's EventHandler signature to the
                    // EventHandler<EventArgs> delegate.
                    modelessDialogWindow.Closed += (sender, e) => closeModelessDialogRequestedHandler(sender, e);
                }

                // Show returns at once for a modeless window, so any dimmer is disposed as soon as
                // the window appears, not when it closes.
                if (_applicationDimmerService == null)
                {
                    modelessDialogWindow.Show();
                }
                else
                {
                    using (_applicationDimmerService.CreateDimmer())
                    {
                        modelessDialogWindow.Show();
                    }
                }
            }
        }

        #endregion
    }
}
