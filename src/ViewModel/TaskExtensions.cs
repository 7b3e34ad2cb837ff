/*
 * Lets a caller start a Task without awaiting it: the async void method awaits it and passes any
 * exception to the optional handler, or drops it when none is given.
 */
using System;
using System.Threading.Tasks;

namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
    internal static class TaskExtensions
    {
        public static async void FireAndForgetSafeAsync(this Task task, Action<Exception> handler = null)
        {
            try
            {
                await task;
            }
            catch (Exception exception)
            {
                handler?.Invoke(exception);
            }
        }
    }
}
