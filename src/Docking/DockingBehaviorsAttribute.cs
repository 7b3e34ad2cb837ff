using System;

namespace ThermoFisher.Xcalibur.Framework.UI.Docking
{
    /// <summary>
    /// Attributes that can specify the docking behavior for different view types.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DockingBehaviorsAttribute : Attribute
    {
        /// <summary>
        /// Attribute behavior contructor expects params for all the options to couple
        /// all properties at once for UI
        /// </summary>
        /// <param name="closable">Can the view be closed</param>
        /// <param name="dockable">Can the view be docked</param>
        /// <param name="flotable">Can the view be floated outside the main app</param>
        public DockingBehaviorsAttribute(bool closable, bool dockable, bool flotable)
        {
            IsClosable = closable;
            IsDockable = dockable;
            IsFloatable = flotable;
        }

        /// <summary>
        /// Is the dockable window able to be closed?
        /// </summary>
        public bool IsClosable { get; }

        /// <summary>
        /// Is the dockable window able to be re-docked if it has been floated?
        /// </summary>
        public bool IsDockable { get; }

        /// <summary>
        /// Will the dockable window allow it to turn into a floater?
        /// </summary>
        public bool IsFloatable { get; }
    }
}
