/*
 * Turns queries typed into a control's search box into statistics events. Setting either category
 * attached property on a Control creates a SearchBoxSubscriber, which waits for the control to
 * load, finds the TextBox named by SEARCH_BOX_PART_NAME and rewires its key, text and focus
 * handlers. Handlers are attached only when a category is present. Pressing Enter or leaving the
 * box with a non-blank query adds one "Search" event per category to the TextBatch2 held in the
 * SearchStats attached property.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TextBatch;
using EventInfo = Events3.EventBuilder;

namespace Garnevo.Publisher2.Statistics
{
    // ReSharper disable once InconsistentNaming
    public class SearchStatsUIHelper
    {
        /// <summary>
        /// Name passed to FindName in hookSearchBox, so the text box must carry this exact name in
        /// the control's name scope.
        /// </summary>
        public const string SEARCH_BOX_PART_NAME = "PART_SearchTextBox";
        /// <summary>
        /// Event name and info keys given to every event built in addNewSearchQuery.
        /// </summary>
        public const string SEARCH_EVENT_NAME = "Search";
        public const string SEARCH_CATEGORY_ATRIB_NAME = "Category";
        public const string SEARCH_QUERY_ATRIB_NAME = "Query";

        #region SearchCategory Attached Property

        /// <summary>
        /// Any change to this value, including clearing it, re-runs the search box subscription
        /// through searchCategoryProperty_Changed.
        /// </summary>
        public static DependencyProperty SearchCategoryProperty = DependencyProperty.RegisterAttached(
            "SearchCategory", 
            typeof(string), 
            typeof(SearchStatsUIHelper), 
            new PropertyMetadata(searchCategoryProperty_Changed));

        public static void SetSearchCategory(DependencyObject d, string value)
        {
            d.SetValue(SearchCategoryProperty, value);
        }

        public static string GetSearchCategory(DependencyObject d)
        {
            return (string)d.GetValue(SearchCategoryProperty);
        }

        
        /// <summary>
        /// Targets that are not a Control are ignored. Clearing the value also lands here, so the
        /// handlers are removed once no category remains.
        /// </summary>
        static void searchCategoryProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as Control;
            if (ctrl == null)
            {
                return;
            }

            updateUIEventsSubscription(ctrl, new DependencyPropertyChangedEventArgs());
        }

        #endregion

        #region MultipleSearchCategories Attached Property

        /// <summary>
        /// A non-null array counts as having categories even when it is empty, but an empty array
        /// with no single category still records nothing.
        /// </summary>
        public static DependencyProperty MultipleSearchCategoriesProperty = DependencyProperty.RegisterAttached(
            "MultipleSearchCategories",
            typeof(string[]),
            typeof(SearchStatsUIHelper),
            new PropertyMetadata(multipleSearchCategoriesProperty_Changed));

        public static void SetMultipleSearchCategories(DependencyObject d, string[] value)
        {
            d.SetValue(MultipleSearchCategoriesProperty, value);
        }

        public static string[] GetMultipleSearchCategories(DependencyObject d)
        {
            return (string[])d.GetValue(MultipleSearchCategoriesProperty);
        }


        static void multipleSearchCategoriesProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as Control;
            if (ctrl == null)
            {
                return;
            }

            updateUIEventsSubscription(ctrl, new DependencyPropertyChangedEventArgs());
        }

        #endregion

        #region SearchStats Attached Property

        /// <summary>
        /// Default is null, and addNewSearchQuery stops early while no TextBatch2 is set.
        /// </summary>
        public static DependencyProperty SearchStatsProperty = DependencyProperty.RegisterAttached(
            "SearchStats",
            typeof(TextBatch2),
            typeof(SearchStatsUIHelper),
            new PropertyMetadata(null));

        public static void SetSearchStats(DependencyObject d, TextBatch2 value)
        {
            d.SetValue(SearchStatsProperty, value);
        }

        public static TextBatch2 GetSearchStats(DependencyObject d)
        {
            return (TextBatch2)d.GetValue(SearchStatsProperty);
        }
        #endregion

        /// <summary>
        /// Each call builds a new subscriber. Example: SearchCategory "  " with
        /// MultipleSearchCategories null gives hasCategories false, so the subscriber only removes
        /// existing handlers.
        /// </summary>
        private static void updateUIEventsSubscription(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = d as Control;
            if (ctrl == null)
            {
                return;
            }

            bool hasCategories = !string.IsNullOrWhiteSpace(GetSearchCategory(ctrl)) || GetMultipleSearchCategories(ctrl) != null;
            new SearchBoxSubscriber(ctrl, hasCategories).Attach();
        }

        /// <summary>
        /// Records only on the Return key, and only when the trimmed text is non-blank.
        /// </summary>
        private static void textBox_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return)
            {
                return;
            }

            var tbx = sender as TextBox;
            var frmElement = sender as FrameworkElement;
            if (tbx == null || frmElement == null)
            {
                return;
            }

            // Trimming means "  foo " is recorded as "foo".
            string query = tbx.Text.Trim();

            if (string.IsNullOrWhiteSpace(query))
            {
                return;
            }

            addNewSearchQuery(frmElement, query);
        }

        /// <summary>
        /// Passes the trimmed text to analyzeChange, and unlike the Enter and focus handlers does
        /// not call addNewSearchQuery.
        /// </summary>
        private static void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var tbx = sender as TextBox;
            var frmElement = sender as FrameworkElement;
            if (tbx == null || frmElement == null)
            {
                return;
            }

            string newQuery = tbx.Text.Trim();
            analyzeChange(frmElement, newQuery);
        }

        /// <summary>
        /// Same recording rule as the Enter handler, applied when the box loses focus.
        /// </summary>
        private static void textBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var tbx = sender as TextBox;
            var frmElement = sender as FrameworkElement;
            if (tbx == null || frmElement == null)
            {
                return;
            }

            string query = tbx.Text.Trim();
            if (string.IsNullOrWhiteSpace(query))
            {
                return;
            }

            addNewSearchQuery(frmElement, query);
        }

        private static void analyzeChange(FrameworkElement element, string newQuery)
        {
        }

        /// <summary>
        /// Reads the attached values from the element it is given, which in the handlers is the
        /// TextBox that raised the event.
        /// </summary>
        private static void addNewSearchQuery(FrameworkElement element, string query)
        {
            var stats = getSearchStatsInfo(element);
            if (stats == null)
            {
                return;
            }

            string[] categories;
            string[] mscat = GetMultipleSearchCategories(element);
            // A null array becomes an empty one, so the resize and length checks below need no
            // null case.
            categories = mscat == null ? new string[0] : mscat;
            string prop = GetSearchCategory(element);
            if (!string.IsNullOrWhiteSpace(prop))
            {
                // Array.Resize allocates a new array and copies into it, so the array stored in
                // the attached property is left unchanged. Example: multiple {"A","B"} plus single
                // "C" gives A, B, C and three events.
                Array.Resize(ref categories, categories.Length + 1);
                categories[categories.Length - 1] = prop;
            }

            if (categories.Length == 0)
            {
                return;
            }
            
            // One event per category, each carrying the same query.
            foreach (string category in categories)
            {
                var eventInfo = new EventInfo(SEARCH_EVENT_NAME);
                eventInfo.Info.Add(SEARCH_CATEGORY_ATRIB_NAME, category);
                eventInfo.Info.Add(SEARCH_QUERY_ATRIB_NAME, query);
                stats.AddEvent(eventInfo);    
            }
        }

        private static TextBatch2 getSearchStatsInfo(FrameworkElement frmElement)
        {
            return GetSearchStats(frmElement);
        }

        /// <summary>
        /// Short-lived helper that carries the control and the subscribe decision through the
        /// asynchronous Loaded and IsVisibleChanged waits.
        /// </summary>
        private class SearchBoxSubscriber
        {
            private readonly Control _control;
            private readonly bool _subscribe;

            public SearchBoxSubscriber(Control control, bool subscribe)
            {
                _control = control;
                _subscribe = subscribe;
            }

            /// <summary>
            /// Hooks at once when the control is already loaded. Otherwise it uses a one-shot
            /// Loaded handler that removes itself, so it runs a single time.
            /// </summary>
            public void Attach()
            {
                if (_control.IsLoaded)
                {
                    hookSearchBox();
                    return;
                }

                RoutedEventHandler loadHandler = null;
                loadHandler = (sender, args) =>
                {
                    _control.Loaded -= loadHandler;
                    hookSearchBox();
                };
                _control.Loaded += loadHandler;
            }

            /// <summary>
            /// Runs only after a failed lookup on a hidden control. Waits until IsVisible turns
            /// true, detaches itself, then retries once with retried set.
            /// </summary>
            private void waitForVisibility()
            {
                DependencyPropertyChangedEventHandler visibleHandler = null;
                visibleHandler = (sender, args) =>
                {
                    if (!_control.IsVisible)
                    {
                        return;
                    }

                    _control.IsVisibleChanged -= visibleHandler;
                    hookSearchBox(true);
                };
                _control.IsVisibleChanged += visibleHandler;
            }

            /// <summary>
            /// When the box is not found, waits for visibility only on the first try and only if
            /// the control is hidden. A failed retry, or a failure while visible, ends with no
            /// handlers attached.
            /// </summary>
            private void hookSearchBox(bool retried = false)
            {
                string searchBoxName = SEARCH_BOX_PART_NAME;
                var searchTextBox = _control.FindName(searchBoxName) as TextBox;
                if (searchTextBox == null)
                {
                    if (!retried && !_control.IsVisible)
                    {
                        waitForVisibility();
                    }
                    return;
                }

                updateEvents(searchTextBox);
            }

            /// <summary>
            /// Removing first keeps handlers from stacking when several property changes reach the
            /// same box; removing a handler that was never added does nothing. The handlers are
            /// then re-added only when subscribing.
            /// </summary>
            private void updateEvents(object searchBox)
            {
                var searchTextBox = searchBox as TextBox;
                if (searchTextBox == null)
                {
                    return;
                }

                searchTextBox.PreviewKeyUp -= textBox_PreviewKeyUp;
                searchTextBox.TextChanged -= textBox_TextChanged;
                searchTextBox.LostFocus -= textBox_LostFocus;

                if (!_subscribe)
                {
                    return;
                }

                searchTextBox.PreviewKeyUp += textBox_PreviewKeyUp;
                searchTextBox.TextChanged += textBox_TextChanged;
                searchTextBox.LostFocus += textBox_LostFocus;
            }
        }
    }
}
