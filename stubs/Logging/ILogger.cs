// Stand-in for the outside UX library's logger contract; the framework calls none of its members.
namespace ThermoFisher.UXLibrary.Common.Logging
{
    public interface ILogger
    {
    }
}
