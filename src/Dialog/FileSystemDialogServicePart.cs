/*
 * Exports the library's file system dialog service to MEF. AllowDefault lets composition pass null
 * when no dimmer service is exported.
 */
using ThermoFisher.UXLibrary.Common.Services;
using System.ComponentModel.Composition;

namespace ThermoFisher.Xcalibur.Framework.UI.Dialog
{
    [Export(typeof(IFileSystemDialogService))]
    internal class FileSystemDialogServicePart : FileSystemDialogService
    {
        [ImportingConstructor]
        public FileSystemDialogServicePart([Import(AllowDefault = true)]IApplicationDimmerService applicationDimmerService)
            : base(applicationDimmerService)
        {
        }
     }
}
