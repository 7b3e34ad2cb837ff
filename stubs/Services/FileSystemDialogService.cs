// Stand-in for the outside UX library's file dialog service; the framework calls none of its
// members.
namespace ThermoFisher.UXLibrary.Common.Services
{
    public interface IFileSystemDialogService
    {
    }

    public class FileSystemDialogService : IFileSystemDialogService
    {
        public FileSystemDialogService(IApplicationDimmerService applicationDimmerService)
        {
        }
    }
}
