using ThermoFisher.UXLibrary.Common;

namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
    /// <summary>
    ///     The interface that defines startup data for windows. Typically these windows are for editing some
    ///     sort of configuration.
    /// </summary>
    public interface IWithBackingViewModel
    {
        /// <summary>
        ///     Path to to a file that is the source for a model type. The file is
        ///     also the destination.
        /// </summary>
        string Source { get; }

        /// <summary>
        ///     The backing viewModel.
        /// </summary>
        ViewModelBase BackingViewModel { get; }

        /// <summary>
        ///     The property name on the VM that holds the items that are accessed by sequence.
        /// </summary>
        string ItemsPropertyName { get; }
    }
}
