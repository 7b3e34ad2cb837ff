using System;

namespace ThermoFisher.Xcalibur.Framework.Common
{
    /// <summary>
    /// Arguments of <see cref="IItemPropertyValueChanged.ItemPropertyValueChanged"/>.
    /// </summary>
    public class ItemPropertyValueChangedArgs : EventArgs
    {
    }
}
