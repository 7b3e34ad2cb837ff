/*
 * Code-behind for the status bar control; its constructor only loads the XAML-defined content.
 */
using System.ComponentModel.Composition;
using System.Windows;

namespace ThermoFisher.Xcalibur.Framework.UI.StatusBar
{
    using ThermoFisher.UXLibrary.Common.Logging;
    using ThermoFisher.UXLibrary.Common;

    /// <summary>
    /// Interaction logic for StatusBar.xaml
    /// </summary>
    public partial class StatusBar
    {
        public StatusBar()
        {
            InitializeComponent();
        }
    }

}
