using System.Collections.Generic;
using System.Windows;

namespace ThermoFisher.Xcalibur.Framework.UI.Behaviours
{
    /// <summary>
    /// Shared map of the attached command behaviours.
    /// </summary>
    public static class ExecuteCommandBehaviour
    {
        /// <summary>
        /// The name of an attached command property, mapped to the attached property that holds its
        /// parameter, or to null when the command takes none.
        /// </summary>
        public static readonly Dictionary<string, DependencyProperty> CommandMapParameter =
            new Dictionary<string, DependencyProperty>();
    }
}
