/*
 * Keeps the shared collection of toolbar groups being shown and hands out new toolbar items
 * through factory delegates. The parameterless constructor, which MEF uses for the Export, wires
 * the factories to plain constructors and a fresh collection; the other constructor lets callers
 * supply both. ShowToolBars adds each group not yet present and marks every passed group visible;
 * HideToolBars removes the listed groups but leaves IsVisible as it was.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;

namespace ThermoFisher.Xcalibur.Framework.UI.ToolBar
{
    [Export(typeof(IToolBarService))]
    internal class ToolBarService : IToolBarService
    {
        private readonly Func<ToolBarToggleCommandItem> _toolBarToggleCommandItemFactory;
        private readonly Func<ToolBarTriStateCommandItem> _toolBarTriStateCommandItemFactory;
        private readonly Func<ToolBarCommandItem> _toolBarCommandItemFactory;
        private readonly Func<ToolBarGroupItem> _toolBarGroupItemFactory;
        private readonly Func<ToolBarRadioCommandItem> _toolBarRadioCommandItemFactory;

        /// <summary>
        /// Always the instance given to the constructor; being observable, views bound to it see
        /// groups added and removed.
        /// </summary>
        public ObservableCollection<ToolBarGroupItem> Items { get; }

        /// <summary>Initializes a new instance of the <see cref="ToolBarService" /> class.</summary>
        public ToolBarService()
            : this(new ObservableCollection<ToolBarGroupItem>(),
                () => new ToolBarToggleCommandItem(), () => new ToolBarTriStateCommandItem(),
                () => new ToolBarCommandItem(), () => new ToolBarRadioCommandItem(),
                () => new ToolBarGroupItem())
        {
        }

        /// <summary>
        /// Factories are stored without null checks; a null factory fails only when its matching
        /// Create method is called.
        /// </summary>
        public ToolBarService(ObservableCollection<ToolBarGroupItem> itemsCollection,
            Func<ToolBarToggleCommandItem> toolBarToggleCommandItemFactory,
            Func<ToolBarTriStateCommandItem> toolBarTriStateCommandItemFactory,
            Func<ToolBarCommandItem> toolBarCommandItemFactory,
            Func<ToolBarRadioCommandItem> toolBarRadioCommandItemFactory,
            Func<ToolBarGroupItem> toolBarGroupItemFactory)
        {
            _toolBarToggleCommandItemFactory = toolBarToggleCommandItemFactory;
            _toolBarCommandItemFactory = toolBarCommandItemFactory;
            _toolBarTriStateCommandItemFactory = toolBarTriStateCommandItemFactory;
            _toolBarRadioCommandItemFactory = toolBarRadioCommandItemFactory;
            _toolBarGroupItemFactory = toolBarGroupItemFactory;

            Items = itemsCollection;
        }

        public ToolBarGroupItem CreateToolBarGroupItem()
        {
            return _toolBarGroupItemFactory();
        }

        public ToolBarCommandItem CreateToolBarCommandItem()
        {
            return _toolBarCommandItemFactory();
        }

        public ToolBarToggleCommandItem CreateToolBarToggleCommandItem()
        {
            return _toolBarToggleCommandItemFactory();
        }

        public ToolBarTriStateCommandItem CreateToolBarTriStateCommandItem()
        {
            return _toolBarTriStateCommandItemFactory();
        }

        public ToolBarRadioCommandItem CreateToolBarRadioCommandItem()
        {
            return _toolBarRadioCommandItemFactory();
        }

        public void ShowToolBars(IEnumerable<ToolBarGroupItem> toolbars)
        {
            // Materialised once so the input is enumerated a single time for both the add and the
            // visibility pass; a null argument throws ArgumentNullException here, unlike
            // HideToolBars.
            var toolbarsToAdd = toolbars.ToList();
            AddToolBars(toolbarsToAdd);
            foreach (var item in toolbarsToAdd)
            {
                item.IsVisible = true;
            }
        }

        public void HideToolBars(IEnumerable<ToolBarGroupItem> toolbars)
        {
            // Null input is ignored instead of throwing.
            var toolbarsToRemove = toolbars?.ToList();
            if (toolbarsToRemove != null)
            {
                RemoveToolBars(toolbarsToRemove);
            }
        }

        private void AddToolBars(IEnumerable<ToolBarGroupItem> toolbars)
        {
            foreach (var item in toolbars)
            {
                // Contains compares with Equals, so a group already shown is not added again, and
                // a group repeated in the same list is added only once.
                if (!Items.Contains(item))
                {
                    Items.Add(item);
                }
            }
        }

        private void RemoveToolBars(IEnumerable<ToolBarGroupItem> toolbars)
        {
            foreach (var item in toolbars)
            {
                // Remove drops only the first match; when the collection is filled only through
                // ShowToolBars, that is the single copy.
                if (Items.Contains(item))
                {
                    Items.Remove(item);
                }
            }
        }
    }
}
