namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
    /// <summary>
    /// A classes that facilitates launching ItemValue specific commands .
    /// </summary>
    public interface ICommandBroker
    {
        /// <summary>
        /// Launches a command associated with the given ItemValue.
        /// </summary>
        /// <param name="row">The row of the value.</param>
        /// <param name="column">The column of the value.</param>
        void ExecuteItemValueCommand(int row, int column);
    }
}
