using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;

namespace ThermoFisher.Xcalibur.Framework.UI
{
    /// <summary>
    /// Utility methods for WPF.
    /// </summary>
    public static class WpfUtils
    {
        /// <summary>
        /// Gets the UIElement size in pixels.
        /// </summary>
        /// <param name="element">The element to get the pixel size.</param>
        /// <returns>The size.</returns>
        public static Size GetElementPixelSize(UIElement element)
        {
            // The transform maps device-independent units to physical pixels, so at 144 DPI a 100
            // by 50 element reports 150 by 75.
            Matrix transformToDevice;
            var source = PresentationSource.FromVisual(element);
            if (source != null)
            {
                transformToDevice = source.CompositionTarget.TransformToDevice;
            }
            else
            {
                // An element not yet in a visual tree has no presentation source, so a temporary
                // window source supplies the current device transform and is disposed straight
                // after.
                using (var dummy = new HwndSource(new HwndSourceParameters()))
                    transformToDevice = dummy.CompositionTarget.TransformToDevice;
            }
            // An element that has never been measured reports a zero desired size; measuring
            // against unlimited space yields its natural size without arranging it.
            if (element.DesiredSize == new Size())
            {
                element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            }
            return (Size)transformToDevice.Transform((Vector)element.DesiredSize);
        }

        /// <summary>
        /// Processes the pending dispatcher operations down to background priority,
        /// for busy or updating operations.
        /// </summary>
        public static void DoEvents()
        {
            // Invoking an empty delegate at Background priority blocks until every queued
            // operation of higher priority has run, which lets pending rendering and input go
            // through. Nothing happens when there is no application.
            Application.Current?.Dispatcher.Invoke(
                DispatcherPriority.Background, new Action(delegate { }));
        }

        /// <summary>
        /// Safely invokes the specified action. If the calling thread is not the
        /// UI thread then marshall the call to the dispatcher.
        /// </summary>
        /// <param name="action">The action to be invoked.</param>
        public static void SafeInvoke(Action action)
        {
            // The dispatcher is the one captured when the class is first used, so calls from any
            // other thread are marshalled to that thread.
            if (Dispatcher.CheckAccess())
            {
                action.Invoke();
            }
            else
            {
                Dispatcher.Invoke(action);
            }
        }

        /// <summary>
        /// Safely invokes the specified action. If the calling thread is not the
        /// UI thread then marshall the call to the dispatcher.
        /// </summary>
        /// <param name="func">The action to be invoked.</param>
        public static T SafeInvoke<T>(Func<T> func)
        {
            if (Dispatcher.CheckAccess())
            {
                return func.Invoke();
            }
            else
            {
                T rc = default;
                // Dispatcher.Invoke blocks the calling thread until the function returns on the UI
                // thread, so the captured result is set before it is returned.
                Dispatcher.Invoke(new Action(() => rc = func.Invoke()));
                return rc;
            }
        }

        /// <summary>
        /// Without an application, this falls back to the dispatcher of whichever thread first
        /// touches the class.
        /// </summary>
        private static readonly Dispatcher Dispatcher =
            Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;
    }
}
