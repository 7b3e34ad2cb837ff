using System;

namespace ThermoFisher.Xcalibur.Framework.Common
{
    /// <summary>
    /// Tells which index an add-new operation was cancelled at.
    /// </summary>
    public class AddNewCancelledArgs : EventArgs
    {
        public AddNewCancelledArgs(int itemIndex)
        {
            ItemIndex = itemIndex;
        }

        public int ItemIndex { get; }
    }
}
