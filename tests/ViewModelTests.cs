/*
 * Exercises the view model bases, the view model factory and view metadata loading through MEF,
 * with each test building its own catalog from the small exported classes declared here.
 * TrackedViewModel reports old values to its base, the factory tests check creation policy, null
 * handling and container ownership, and ViewLoader collects view names, running in a second
 * application domain when a different config file is needed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using ThermoFisher.UXLibrary.Common;
using ThermoFisher.Xcalibur.Framework.UI.ViewModel;
using Xunit;

namespace Framework.UI.Tests
{
    public class TrackedViewModel : ValueTrackingViewModelBase
    {
        private int _count;

        public int Count
        {
            get { return _count; }
            // The old value is read before assignment because it is what OnPropertyValueChanged
            // receives; after setting 1 then 2, the first test expects ValuesDictionary["Count"]
            // to hold 1.
            set { var old = _count; _count = value; OnPropertyValueChanged(old); }
        }
    }

    /// <summary>
    /// Shared policy makes both factory calls return one instance, which the Assert.Same check
    /// relies on.
    /// </summary>
    [Export, PartCreationPolicy(CreationPolicy.Shared)]
    public class SharedViewModel : ViewModelBase { }

    [Export, PartCreationPolicy(CreationPolicy.NonShared)]
    public class NonSharedViewModel : ViewModelBase { }

    /// <summary>
    /// Exported but not derived from ViewModelBase, so the factory test expects null for it.
    /// </summary>
    [Export]
    public class NotAViewModel { }

    /// <summary>
    /// Declared before FirstView and passed first to Load, yet the test expects "First" ahead of
    /// "Second" in the result.
    /// </summary>
    [Export(typeof(ViewModelBase)), ViewMetaData("Second", "SecondKey", 2)]
    public class SecondView : ViewModelBase { }

    [Export(typeof(ViewModelBase)), ViewMetaData("First", "FirstKey", 1)]
    public class FirstView : ViewModelBase { }

    /// <summary>
    /// Left out of the loaded names unless the EnableTunePageView app setting is true.
    /// </summary>
    [Export(typeof(ViewModelBase)), ViewMetaData("tunePAGEviewmodel", "TuneKey", 3)]
    public class TuneView : ViewModelBase { }

    /// <summary>
    /// Reuses the name "First" so that loading it with FirstView throws ArgumentException.
    /// </summary>
    [Export(typeof(ViewModelBase)), ViewMetaData("First", "OtherKey", 4)]
    public class DuplicateFirstView : ViewModelBase { }

    public class ViewModelTests
    {
        [Fact]
        public void ValueTrackingKeepsThePreviousValueAndRaisesPropertyChanged()
        {
            var viewModel = new TrackedViewModel();
            var raised = new List<string>();
            viewModel.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            viewModel.Count = 1;
            viewModel.Count = 2;

            Assert.Equal(1, viewModel.ValuesDictionary["Count"]);
            Assert.Equal(new[] { "Count", "Count" }, raised);
        }

        [Fact]
        public void ViewModelFactoryFollowsEachExportsCreationPolicy()
        {
            var container = new CompositionContainer(new TypeCatalog(typeof(SharedViewModel), typeof(NonSharedViewModel), typeof(NotAViewModel)));
            // Passing false leaves the container undisposed when the factory is disposed, as the
            // ownership test checks.
            var factory = new ViewModelFactory(container, false);

            Assert.Same(factory.GetOrCreateViewModel<SharedViewModel>(), factory.GetOrCreateViewModel(typeof(SharedViewModel)));
            Assert.NotSame(factory.GetOrCreateViewModel<NonSharedViewModel>(), factory.GetOrCreateViewModel(typeof(NonSharedViewModel)));
            Assert.Null(factory.GetOrCreateViewModel(typeof(NotAViewModel)));
            // A factory given no container returns null instead of throwing.
            Assert.Null(new ViewModelFactory(null).GetOrCreateViewModel(typeof(SharedViewModel)));
        }

        [Fact]
        public void ViewModelFactoryDisposesTheContainerOnlyWhenItOwnsIt()
        {
            var kept = new CompositionContainer(new TypeCatalog(typeof(SharedViewModel)));
            var owned = new CompositionContainer(new TypeCatalog(typeof(SharedViewModel)));

            new ViewModelFactory(kept, false).Dispose();
            new ViewModelFactory(owned, true).Dispose();

            Assert.NotNull(kept.GetExportedValue<SharedViewModel>());
            // Disposing the owning factory disposed the container, so later lookups throw
            // ObjectDisposedException.
            Assert.Throws<ObjectDisposedException>(() => owned.GetExportedValue<SharedViewModel>());
        }

        [Fact]
        public void ViewMetaDataOrdersViewsAndLeavesTheTunePageOutUnlessEnabled()
        {
            var configFile = Path.GetTempFileName();
            // App settings come from the domain's configuration file, so the setting is enabled
            // only in a new domain pointed at this temporary file.
            File.WriteAllText(configFile, "<configuration><appSettings><add key='EnableTunePageView' value='true'/></appSettings></configuration>");
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = configFile };
            var enabledDomain = AppDomain.CreateDomain("EnableTunePageView", null, setup);
            try
            {
                // The call crosses domains through a proxy, because ViewLoader is a
                // MarshalByRefObject.
                var enabled = (ViewLoader)enabledDomain.CreateInstanceAndUnwrap(typeof(ViewLoader).Assembly.FullName, typeof(ViewLoader).FullName);

                Assert.Equal(new[] { "First", "Second" }, new ViewLoader().Load(typeof(SecondView), typeof(TuneView), typeof(FirstView)));
                Assert.Equal(new[] { "First", "Second", "tunePAGEviewmodel" }, enabled.Load(typeof(SecondView), typeof(TuneView), typeof(FirstView)));
            }
            finally
            {
                // The domain is unloaded before the file is deleted, so the file is removed only
                // after the domain that was given it is gone.
                AppDomain.Unload(enabledDomain);
                File.Delete(configFile);
            }
        }

        [Fact]
        public void ViewMetaDataRejectsADuplicateViewName()
        {
            Assert.Throws<ArgumentException>(() => new ViewLoader().Load(typeof(FirstView), typeof(DuplicateFirstView)));
        }
    }

    /// <summary>
    /// Loads view metadata through MEF in the application domain it is created in, so that it
    /// reads that domain's settings.
    /// </summary>
    public class ViewLoader : MarshalByRefObject
    {
        public string[] Load(params Type[] views)
        {
            // ViewMetaDataService is added to the catalog so the container can supply
            // IViewMetaDataService.
            var container = new CompositionContainer(new TypeCatalog(views.Concat(new[] { typeof(ViewMetaDataService) })));
            var service = container.GetExportedValue<IViewMetaDataService>();
            // Metadata is filled in from the same container, so ViewsMetaData is read only after
            // this call.
            service.LoadMetaData(container);
            return service.ViewsMetaData.Keys.ToArray();
        }
    }
}
