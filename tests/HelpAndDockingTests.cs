/*
 * Checks three things. The docking attribute is found through a base class and is absent
 * otherwise. The main window's help topic is numeric. The help service, composed on its own,
 * accepts an empty or null folder and creates a missing one.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using ThermoFisher.Xcalibur.Framework.UI.Docking;
using ThermoFisher.Xcalibur.Framework.UI.Helps;
using Xunit;

namespace Framework.UI.Tests
{
    [DockingBehaviors(true, false, true)]
    public class DockedView { }

    public class DerivedDockedView : DockedView { }

    public class HelpAndDockingTests
    {
        [Fact]
        public void GetDockAttributeFindsAnInheritedAttributeOrNone()
        {
            var attribute = DockingUtils.GetDockAttribute(new DerivedDockedView());

            // DockedView's arguments (true, false, true) come back on the derived type as
            // closable, not dockable and floatable.
            Assert.True(attribute.IsClosable && !attribute.IsDockable && attribute.IsFloatable);
            Assert.Null(DockingUtils.GetDockAttribute(new object()));
        }

        [Fact]
        public void TheExampleWindowsHelpStringMapsToANumericTopic()
        {
            var topicId = ThermoFisher.Xcalibur.Framework.UI.Localization.ApplicationHelpTopics.ResourceManager.GetString("MainWindow");

            Assert.True(int.TryParse(topicId, out _));
        }

        [Fact]
        public void OpeningAFolderGuideCreatesAMissingFolder()
        {
            var service = new CompositionContainer(new TypeCatalog(typeof(ShowHelpService))).GetExportedValue<IShowHelpService>();
            // A new GUID in N format gives a unique folder name under the temp path that does not
            // exist yet.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            try
            {
                service.ShowGatesheadConsumablesGuide(null);
                service.ShowGatesheadInstrumentsGuide("");
                service.ShowGatesheadInstrumentsGuide(folder);

                Assert.True(Directory.Exists(folder));
            }
            finally
            {
                Directory.Delete(folder);
            }
        }
    }
}
