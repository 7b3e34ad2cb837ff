namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
    /// <summary>
    /// An interface only for Activate the target windows
    /// </summary>
    public interface IActivatable
    {
        /// <summary>
        /// Activate
        /// </summary>
        void Activate();

        /// <summary>
        /// Deactivate
        /// </summary>
        void Deactivate();
    }
}
