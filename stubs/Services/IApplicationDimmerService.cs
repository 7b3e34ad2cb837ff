// Stand-in for the outside UX library's dimmer contract, written from this framework's callers.
using System;

namespace ThermoFisher.UXLibrary.Common.Services
{
    /// <summary>
    /// Dims the application while a dialog is open; disposing the dimmer ends it.
    /// </summary>
    public interface IApplicationDimmerService
    {
        IDisposable CreateDimmer();
    }
}
