/*
 * Exports the modeless dialog service to MEF as IModelessDialogService, passing the dimmer service
 * when one is exported and null otherwise.
 */
using ThermoFisher.UXLibrary.Common.Services;
using System.ComponentModel.Composition;

namespace ThermoFisher.Xcalibur.Framework.UI.Dialog
{
    [Export(typeof(IModelessDialogService))]
    internal class ModelessDialogServicePart : ModelessDialogService
    {
        [ImportingConstructor]
        public ModelessDialogServicePart([Import(AllowDefault = true)]IApplicationDimmerService applicationDimmerService)
            : base(applicationDimmerService)
        {
        }
    }
}
