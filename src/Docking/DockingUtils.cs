/*
 * Returns the first DockingBehaviorsAttribute on the target's runtime type, inherited ones
 * included, or null when none is declared.
 */
using System.Linq;

namespace ThermoFisher.Xcalibur.Framework.UI.Docking
{
    public static class DockingUtils
    {
        public static DockingBehaviorsAttribute GetDockAttribute(object target)
        {
            return target.GetType().GetCustomAttributes(typeof(DockingBehaviorsAttribute), true)
                                   .FirstOrDefault() as DockingBehaviorsAttribute;
        }
    }
}
