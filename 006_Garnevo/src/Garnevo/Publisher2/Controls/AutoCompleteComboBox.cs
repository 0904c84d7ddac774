/*
 * Turns an editable ComboBox into a type-to-filter list. When the control loads, it finds the text
 * box in its template. Each change to that text sets the item view's Filter to keep the items
 * whose ToString contains the typed text, ignoring case, and opens the drop-down while the box has
 * keyboard focus. Focusing the box selects its text. When keyboard focus leaves the whole control,
 * the filter is cleared so every item shows again.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Garnevo.Publisher2.Controls
{
    public class AutoCompleteComboBox : ComboBox {
        private TextBox searchTextBox;
        private bool isFiltering;

        public AutoCompleteComboBox() {
            this.IsEditable = true;
            // Built-in text search is turned off so typing does not auto-complete the text to a
            // matching item.
            this.IsTextSearchEnabled = false;
            // Template parts exist only once the template is applied, so the hookup waits for
            // Loaded.
            this.Loaded += this.OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e) {
            if (this.Template != null) {
                this.searchTextBox = this.Template.FindName("PART_EditableTextBox", this) as TextBox;
            }
            if (this.searchTextBox != null) {
                // Loaded can fire again when the control is re-added to the tree, so each handler
                // is removed before being added to avoid double subscription.
                this.searchTextBox.TextChanged -= this.OnSearchTextChanged;
                this.searchTextBox.TextChanged += this.OnSearchTextChanged;
                this.searchTextBox.GotFocus -= this.OnSearchTextBoxGotFocus;
                this.searchTextBox.GotFocus += this.OnSearchTextBoxGotFocus;
            }
            this.IsKeyboardFocusWithinChanged -= this.OnKeyboardFocusWithinChanged;
            this.IsKeyboardFocusWithinChanged += this.OnKeyboardFocusWithinChanged;
        }

        private void OnSearchTextBoxGotFocus(object sender, RoutedEventArgs e) {
            if (this.searchTextBox != null) {
                this.searchTextBox.SelectAll();
            }
        }

        private void OnSearchTextChanged(object sender, TextChangedEventArgs e) {
            // The flag makes a TextChanged raised during a running pass return at once instead of
            // re-entering.
            if (this.isFiltering || this.searchTextBox == null) {
                return;
            }
            this.isFiltering = true;
            try {
                string text = this.searchTextBox.Text;
                if (string.IsNullOrEmpty(text)) {
                    this.Items.Filter = null;
                }
                else {
                    // The lambda captures this text, so typing "ab" keeps "Cabin" and "ABC" but
                    // not "ba", and null items are dropped.
                    this.Items.Filter = item => item != null && item.ToString().IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
                }
                // The list pops open only while the user is in the box, not for text changed
                // without focus.
                if (this.searchTextBox.IsKeyboardFocusWithin) {
                    this.IsDropDownOpen = true;
                }
            }
            finally {
                this.isFiltering = false;
            }
        }

        private void OnKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e) {
            // False means focus has left the control and all its children.
            if (!(bool)e.NewValue) {
                this.Items.Filter = null;
            }
        }
    }
}
