/*
 * A WPF tab control that adds dependency properties for expansion state, a minimum expanded width,
 * a side panel alignment and an always-expanded flag, all registered once in the static
 * constructor. A change to IsExpanded goes through the property callback to the ExpansionChanged
 * event. Applying the template clears the selection of every TabItem, but only when there are two
 * or more items. The collapse handler returns early when IsAlwaysExpanded is set; otherwise it
 * removes the given tab and then selects the first other tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace App.Tabs
{
    internal class CollapsibleTabControl : System.Windows.Controls.TabControl
    {
        /// <summary>
        /// Assigned once, in the static constructor, before any instance exists.
        /// </summary>
        public static DependencyProperty IsExpandedProperty;
        public static DependencyProperty ExpandedMinWidthProperty;
        public static DependencyProperty SidePanelAlignmentProperty;
        public static DependencyProperty IsAlwaysExpandedProperty;

        private readonly List<TabButtonEntry> _closeButtonMapList;

        private double _expandedWidth;

        static CollapsibleTabControl()
        {
            // No default value is given, so IsExpanded starts as false.
            IsExpandedProperty = DependencyProperty.Register(
                "IsExpanded",
                typeof (Boolean),
                typeof (CollapsibleTabControl),
                new PropertyMetadata(OnIsExpandedChanged));

            // Defaults to 29 device-independent units unless a style or caller overrides it.
            ExpandedMinWidthProperty = DependencyProperty.Register(
                "ExpandedMinWidth",
                typeof (Double),
                typeof (CollapsibleTabControl),
                new PropertyMetadata(29d));

            // Registered as attached, so it can be set on any element, but the wrapper property
            // reads and writes it on this control. Its default is Left, the first enum member.
            SidePanelAlignmentProperty = DependencyProperty.RegisterAttached(
                "SidePanelAlignment",
                typeof (PanelAlignment),
                typeof (CollapsibleTabControl));

            IsAlwaysExpandedProperty = DependencyProperty.Register(
                "IsAlwaysExpanded",
                typeof(Boolean),
                typeof(CollapsibleTabControl),
                new PropertyMetadata(OnIsAlwaysExpandedChanged));

            // Makes WPF look up a theme style keyed by this type instead of inheriting
            // TabControl's style.
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(CollapsibleTabControl), 
                new FrameworkPropertyMetadata(typeof(CollapsibleTabControl)));
        }

        /// <summary>
        /// Passes the old and new values on to subscribers; with no subscribers the
        /// null-conditional call does nothing.
        /// </summary>
        private static void OnIsExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((CollapsibleTabControl)d).ExpansionChanged?.Invoke(d, e);
        }

        public enum PanelAlignment
        {
            Left,
            Right
        }

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        public double ExpandedMinWidth
        {
            get { return (double)GetValue(ExpandedMinWidthProperty); }
            set { SetValue(ExpandedMinWidthProperty, value); }
        }

        /// <summary>
        /// Reads always return 0, and assignments are discarded.
        /// </summary>
        public double MinHeaderHeight
        {
            get { return 0; }
            set { }
        }

        public PanelAlignment SidePanelAlignment
        {
            get { return (PanelAlignment)GetValue(SidePanelAlignmentProperty); }
            set { SetValue(SidePanelAlignmentProperty, value); }
        }

        private static void OnIsAlwaysExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public bool IsAlwaysExpanded
        {
            get { return (bool)GetValue(IsAlwaysExpandedProperty); }
            set { SetValue(IsAlwaysExpandedProperty, value); }
        }

        public RoutedCommand CollapseCommand { get; private set; }

        public event DependencyPropertyChangedEventHandler ExpansionChanged;

        public CollapsibleTabControl()
        {
            _closeButtonMapList = new List<TabButtonEntry>();
            
            // A new command object is created for each control instance.
            CollapseCommand = new RoutedCommand("CollapseCommand", typeof(CollapsibleTabControl));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // With a single tab, the template is applied without touching its selection.
            if (Items.Count > 1)
            {
                UnSelectAllTabItems();
                RefreshTabs();
            }
        }

        private void CollapseCommand_OnCan(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void CollapseCommand_OnExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // An always-expanded control never collapses, so the command is a no-op.
            if (IsAlwaysExpanded) return;
            // The command parameter must be a TabItem or null. Any other type throws
            // InvalidCastException here.
            var container = (TabItem)e.Parameter;

            RemoveItem(container);

            // Non-TabItem entries are skipped. For example, if the tabs are A, B and C and A is
            // collapsed, B is selected. If the parameter was null, no entry equals it, so A is
            // selected.
            var firstUnselectedTabItem = Items.OfType<TabItem>().FirstOrDefault(t => !t.Equals(container));

            if (firstUnselectedTabItem != null)
            {
                SelectItem(firstUnselectedTabItem);
            }
        }

        public void ExpandItem(TabItem tabItem)
        {
        }

        public void ArrangeItems(IEnumerable<TabItem> tabItems)
        {
        }

        public void InsertItemAt(TabItem tabItem, int tabIcon)
        {
        }

        public void SelectItem(TabItem tabItem)
        {
        }

        public void RemoveItem(TabItem tabItem)
        {
        }

        public void RefreshTabs()
        {
        }

        void UnSelectAllTabItems()
        {
            // Only TabItem containers are cleared; items of other types keep their state.
            foreach (TabItem tabItem in Items.OfType<TabItem>())
            {
                tabItem.IsSelected = false;
            }
        }

        void OnCloseButtonClick(int index, TabItem item)
        {
        }

        private void OnTabDelete(TabItem item)
        {
        }

        public void FocusItem(TabItem tabItem)
        {
        }

        public TabItem FindTabItem(Button referenceButton) => null;

        public bool ContainsItem(TabItem tabItem) => true;

        private ItemsControl ItemsControlReference()
            => null;

        private static void HandleButtonEvents(Button button)
        {
        }

        /// <summary>
        /// Pairs a tab with its close button. Both are set in the constructor and can only be
        /// changed from inside this class.
        /// </summary>
        internal class TabButtonEntry
        {
            private TabItem _tabItem;

            public TabItem GetTabItem()
            {
                return _tabItem;
            }

            private void SetTabItem(TabItem tabItem)
            {
                _tabItem = tabItem;
            }

            public Button Button { get; private set; }

            public TabButtonEntry(TabItem tabItem, Button button)
            {
                SetTabItem(tabItem);
                Button = button;
            }
        }
    }
}
