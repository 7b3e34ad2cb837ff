// Stand-in for the outside UX library's disposable base, written from this framework's callers.
using System;

namespace ThermoFisher.UXLibrary.Common
{
    /// <summary>
    /// IDisposable base whose subclasses release their resources in Dispose(bool).
    /// </summary>
    public abstract class DisposableObject : IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
