namespace ThermoFisher.Xcalibur.Framework.UI.ViewModel
{
    /// <summary>
    ///     This interface makes the ViewModel selected tray name aware.
    /// </summary>
    public interface IUseTrayName
    {
        /// <summary>
        ///     Update tray info.
        /// </summary>
        /// <param name="selectedTrayName">selected tray name.</param>
        /// <param name="isDirty">Indicate whether the tray has modified.</param>
        void UpdateTrayInfo(string selectedTrayName, bool isDirty);
    }
}
