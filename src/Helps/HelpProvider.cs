using System.Windows;
using System.Windows.Input;

namespace ThermoFisher.Xcalibur.Framework.UI.Helps
{
    /// <summary>
    /// Will use value of attached proeprty and ContextHelp command to launch 
    /// specific help based on ID or some other unique value
    /// </summary>
    public static class HelpProvider
    {
        #region Fields

        /// <summary>
        /// Attached help string help to use with F1
        /// </summary>
        public static readonly DependencyProperty HelpStringProperty;

        /// <summary>
        /// Registers the attached property and a class-level Help binding once per process, so
        /// every FrameworkElement answers the Help command (F1) without a binding of its own.
        /// </summary>
        static HelpProvider()
        {
            HelpStringProperty = DependencyProperty.RegisterAttached("HelpString",
                                                                        typeof(string),
                                                                        typeof(HelpProvider));

            // Hook into the application wide command manager so our help button is always
            // recognized
            CommandManager.RegisterClassCommandBinding(
              typeof(FrameworkElement),
              new CommandBinding(ApplicationCommands.Help, Executed, CanExecute));
        }

        #endregion Fields

        /// <summary>
        /// Help is always enabled, even when no help string is found anywhere up the tree.
        /// </summary>
        private static void CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private static void Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Sender is cast with "as", so a sender that is not a FrameworkElement reaches
            // GetHelpString as null.
            ShowHelpTopic(GetHelpString(sender as FrameworkElement));
        }

        /// <summary>
        /// Looks up string in resource using the ID and baseId and will call help lnechure
        /// to show specific topic
        /// </summary>
        /// <param name="id">Unique identifier for help topic</param>
        private static void ShowHelpTopic(string id)
        {
            // pull the mapped resource for index
            var topicId = string.Empty;
            // A null id is never looked up; the help file is then opened with an empty topic.
            if (id != null)
            {
                topicId = Localization.ApplicationHelpTopics.ResourceManager.GetString(id);
            }

            // Call into View Model to actually display help
            var help = new ShowHelpService();
            help.ShowHelpByTopic(topicId);
        }

        public static string GetHelpString(DependencyObject obj)
        {
            DependencyObject objParent = obj;
            // Throws if obj is null, because GetValue is called before any null check.
            string helpString = (string)objParent.GetValue(HelpStringProperty);

            //Walk the visual tree if the attached property is null to see if the parent was flagged
            if (helpString == null)
            {
                // Walks up one parent at a time, switching between the visual and logical trees,
                // until a string is found or the root is passed.
                while (helpString == null && objParent != null)
                {
                    objParent = WpfHelper.FindVisualTreeParent(objParent);
                    if (objParent != null)
                    {
                        helpString = (string)objParent.GetValue(HelpStringProperty);
                    }
                }

                // in addition to the logic above, we want to add some special code for when
                // an external window may be opening and we want to find the property attached to
                // the main window
                // Note TPS started out with Preferences and Configure system and they should have main window help attached
                // Providing this logic to find the help on the main window as well.
                if (helpString == null && Application.Current.Windows.Count < 3)
                {
                    helpString = GetHelpStringFromMainWindow();
                }
            }

            return helpString;
        }

        /// <summary>
        /// Looks through the DependencyObjects off the main window to find Help flag
        /// item.
        /// </summary>
        /// <returns>Help string</returns>
        private static string GetHelpStringFromMainWindow()
        {
            // Depth-first search; the first descendant of the main window that carries a help
            // string wins.
            string helpString = null;
            var mainWindow = Application.Current.MainWindow;
            // Find all the children controls of the given type
            foreach (var depObj in WpfHelper.FindVisualChildren<DependencyObject>(mainWindow))
            {
                helpString = (string)depObj.GetValue(HelpStringProperty);

                // If Help found bail out
                if (helpString != null)
                    break;
            }

            return helpString;
        }

        /// <summary>
        /// Set the attached property
        /// </summary>
        /// <param name="obj">Dependency object assigning help to</param>
        /// <param name="value">This will now be the unique identifier used in lookup</param>
        public static void SetHelpString(DependencyObject obj, string value)
        {
            obj.SetValue(HelpStringProperty, value);
        }
    }
}
