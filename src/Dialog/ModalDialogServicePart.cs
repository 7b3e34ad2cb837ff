/*
 * Exports the library's modal dialog service to MEF with an optional dimmer, and gives each
 * created dialog its owner's icon.
 */
using ThermoFisher.UXLibrary.Common.Services;
using System.ComponentModel.Composition;
using System.Windows;

namespace ThermoFisher.Xcalibur.Framework.UI.Dialog
{
    [Export(typeof(IModalDialogService))]
    internal class ModalDialogServicePart : ModalDialogService
    {
        [ImportingConstructor]
        public ModalDialogServicePart([Import(AllowDefault = true)]IApplicationDimmerService applicationDimmerService)
            : base(applicationDimmerService)
        {
        }

        protected override Window CreateModalDialogWindow(Window ownerWindow, object content, WindowOptions windowOptions)
        {
            var window = base.CreateModalDialogWindow(ownerWindow, content, windowOptions);

            // Without an owner, the dialog keeps the icon the base class set.
            if (null != ownerWindow)
                window.Icon = ownerWindow.Icon;

            return window;
        }
    }
}
