namespace ThermoFisher.Xcalibur.Framework.UI.ToolBar
{
    /// <summary>
    ///     Tri State button state.
    /// </summary>
    public enum TriStateButtonState
    {
        /// <summary>
        ///     up
        /// </summary>
        Up,

        /// <summary>
        ///     partial down
        /// </summary>
        Partial,

        /// <summary>
        ///     down
        /// </summary>
        Down
    }
}
