/*
 * Opens the application's help file at a topic or as a whole, launches guide documents through the
 * shell, and opens guide folders through the shell. Every path except the folder ones is built
 * lazily from the entry assembly's directory and a file name from the localized help-topic
 * resources, then cached in static fields. The class is a shared MEF part, and HelpProvider also
 * constructs it directly; the static cache serves both.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;

namespace ThermoFisher.Xcalibur.Framework.UI.Helps
{
    /// <summary>
    /// Responsible for displaying help using HTML help with a specific topic id
    /// </summary>
    [Export(typeof(IShowHelpService))]
    [ExcludeFromCodeCoverage]
    [PartCreationPolicy(CreationPolicy.Shared)]
    internal class ShowHelpService : IShowHelpService
    {
        #region Fields

        /// <summary>
        /// Each field stays null until its property first runs, then keeps that value for the rest
        /// of the process.
        /// </summary>
        private static string _helpFilePath;
        private static string _gettingStartedPath;
        private static string _quickStartGuidePath;
        private static string _acqAndProcessingGuidePath;
        private static string _createAndSearchLibrariesGuidePath;
        private static string _qualAnalysisGuidePath;
        private static string _quanAnalysisGuidePath;
        private static string _xreportGuidePath;

        /// <summary>
        /// For example, entry assembly C:\App\App.exe and resource value Name.ext give
        /// C:\App\Name.ext.
        /// </summary>
        private static string HelpFilePath
        {
            get
            {
                if (_helpFilePath == null)
                {
                    _helpFilePath = Path.Combine(Directory.GetParent(Assembly.GetEntryAssembly().Location).FullName, 
                            Localization.ApplicationHelpTopics.XCaliburHelpFile);
                }
                return _helpFilePath;
            } 
        }
        /// <summary>
        /// Same lazy pattern. Once the path is cached, a later change of UI culture no longer
        /// changes which resource file name is used.
        /// </summary>
        private static string GettingStartedPath
        {
            get
            {
                if (_gettingStartedPath == null)
                {
                    _gettingStartedPath = Path.Combine(Directory.GetParent(Assembly.GetEntryAssembly().Location).FullName,
                            Localization.ApplicationHelpTopics.XCaliburGettingStartedGuide);
                }
                return _gettingStartedPath;
            }
        }
        /// <summary>
        /// Computed on the first File.Exists check in ShowQuickStartGuide, not at construction.
        /// </summary>
        private static string QuickStartGuidePath
        {
            get
            {
                if (_quickStartGuidePath == null)
                {
                    _quickStartGuidePath = Path.Combine(Directory.GetParent(Assembly.GetEntryAssembly().Location).FullName,
                            Localization.ApplicationHelpTopics.XCaliburQuickStartGuide);
                }
                return _quickStartGuidePath;
            }
        }
        /// <summary>
        /// Directory.GetParent of the assembly location is the folder holding the executable, so
        /// guides are looked up beside it, regardless of the working directory.
        /// </summary>
        private static string AcqAndProcessingGuidePath
        {
            get
            {
                if (_acqAndProcessingGuidePath == null)
                {
                    _acqAndProcessingGuidePath = Path.Combine(Directory.GetParent(Assembly.GetEntryAssembly().Location).FullName,
                            Localization.ApplicationHelpTopics.XCaliburAcqAndProcessingGuide);
                }
                return _acqAndProcessingGuidePath;
            }
        }
        private static string CreateAndSearchLibrariesGuidePath
        {
            get
            {
                if (_createAndSearchLibrariesGuidePath == null)
                {
                    _createAndSearchLibrariesGuidePath = Path.Combine(Directory.GetParent(Assembly.GetEntryAssembly().Location).FullName,
                            Localization.ApplicationHelpTopics.XCaliburCreatingAndSearchingLibsGuide);
                }
                return _createAndSearchLibrariesGuidePath;
            }
        }
        private static string QualAnalysisGuidePath
        {
            get
            {
                if (_qualAnalysisGuidePath == null)
                {
                    _qualAnalysisGuidePath = Path.Combine(Directory.GetParent(Assembly.GetEntryAssembly().Location).FullName,
                            Localization.ApplicationHelpTopics.XCaliburQualAnalysisGuide);
                }
                return _qualAnalysisGuidePath;
            }
        }
        private static string QuanAnalysisGuidePath
        {
            get
            {
                if (_quanAnalysisGuidePath == null)
                {
                    _quanAnalysisGuidePath = Path.Combine(Directory.GetParent(Assembly.GetEntryAssembly().Location).FullName,
                            Localization.ApplicationHelpTopics.XCaliburQuanAnalysisGuide);
                }
                return _quanAnalysisGuidePath;
            }
        }
        /// <summary>
        /// The last of the eight cached paths; all share one folder and differ only in the resource
        /// file name.
        /// </summary>
        private static string XreportGuidePath
        {
            get
            {
                if (_xreportGuidePath == null)
                {
                    _xreportGuidePath = Path.Combine(Directory.GetParent(Assembly.GetEntryAssembly().Location).FullName,
                            Localization.ApplicationHelpTopics.XCaliburXReportGuide);
                }
                return _xreportGuidePath;
            }
        }

        #endregion Fields

        /// <summary>
        /// Show help on the specific topic
        /// </summary>
        /// <param name="topicIndex">Topic to pull up within help</param>
        public void ShowHelpByTopic(string topicIndex)
        {
            // HelpNavigator.TopicId opens the help file at the given topic id. HelpProvider passes
            // an empty string when no help id was found.
            System.Windows.Forms.Help.ShowHelp(null, HelpFilePath,
                System.Windows.Forms.HelpNavigator.TopicId, topicIndex);
        }

        public void ShowHelpFile()
        {
            // Opens the help file at its default page, with no parent control.
            System.Windows.Forms.Help.ShowHelp(null, HelpFilePath);
        }

        public void ShowQuickStartGuide()
        {
            // A missing guide file makes this a silent no-op; an existing one opens with whatever
            // application the shell associates with it.
            if (File.Exists(QuickStartGuidePath))
            {
                System.Diagnostics.Process.Start(QuickStartGuidePath);
            }
        }

        public void ShowGettingStartedGuide()
        {
            // The property is read twice, but the second read returns the cached string.
            if (File.Exists(GettingStartedPath))
            {
                System.Diagnostics.Process.Start(GettingStartedPath);
            }
        }

        public void ShowAcqAndProcessingGuide()
        {
            if (File.Exists(AcqAndProcessingGuidePath))
            {
                System.Diagnostics.Process.Start(AcqAndProcessingGuidePath);
            }
        }

        public void ShowCreatingAndSearchingLibrariesGuide()
        {
            if (File.Exists(CreateAndSearchLibrariesGuidePath))
            {
                System.Diagnostics.Process.Start(CreateAndSearchLibrariesGuidePath);
            }
        }

        public void ShowQualitativeAnalysisGuide()
        {
            if (File.Exists(QualAnalysisGuidePath))
            {
                System.Diagnostics.Process.Start(QualAnalysisGuidePath);
            }
        }

        public void ShowQuantitativeAnalysisGuide()
        {
            if (File.Exists(QuanAnalysisGuidePath))
            {
                System.Diagnostics.Process.Start(QuanAnalysisGuidePath);
            }
        }

        public void ShowXReportGuide()
        {
            if (File.Exists(XreportGuidePath))
            {
                System.Diagnostics.Process.Start(XreportGuidePath);
            }
        }

        /// <summary>
        /// Both of these guides open a caller-supplied folder; the path is not taken from the
        /// cached fields.
        /// </summary>
        public void ShowGatesheadInstrumentsGuide(string helpPath)
        {
            ShowFileExplorer(helpPath);
        }

        /// <summary>
        /// Same behavior as the instruments guide; only the caller's path differs.
        /// </summary>
        public void ShowGatesheadConsumablesGuide(string helpPath)
        {
            ShowFileExplorer(helpPath);
        }

        private void ShowFileExplorer(string helpPath)
        {
            if (string.IsNullOrEmpty(helpPath))
                return;

            try
            {
                // A missing folder is created first so the shell has something to open. Any
                // failure in creating or opening it is swallowed, so callers never see an
                // exception.
                if (!Directory.Exists(helpPath))
                {
                    Directory.CreateDirectory(helpPath);
                }
                Process.Start(helpPath);

            }
            catch(Exception)
            {
                // Eat exception
            }
        }
        
    }
}
