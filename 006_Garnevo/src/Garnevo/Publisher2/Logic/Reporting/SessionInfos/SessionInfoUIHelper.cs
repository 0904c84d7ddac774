/*
 * Keeps WPF check boxes, date pickers and tab controls in step with EditSessionInfo through one
 * attached string property. Setting the property seeds the control's state from EditSessionInfo
 * and hooks its change events, so later user edits are written back through
 * EditSessionInfo.SetLogState. In a tab control, each TabItem's Tag holds a CheckBox whose own Tag
 * is an action key, and the property value is a comma-separated list of such keys. The update
 * helpers turn a property-change value into state on a control of the matching type.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Collections.Generic;
using System.Linq;
using System;


namespace Garnevo.Publisher2.Logic.Reporting.SessionInfos
{
    public partial class SessionInfoUIHelper
    {
        /// <summary>
        /// Every change of the attached value runs sessionInfoAction_Changed, which does all the
        /// wiring below.
        /// </summary>
        public static DependencyProperty SessionInfoActionProperty = DependencyProperty.RegisterAttached("SessionInfoAction", typeof(string), typeof(SessionInfoUIHelper), new PropertyMetadata(new PropertyChangedCallback(sessionInfoAction_Changed)));

        public static void SetSessionInfoAction(System.Windows.Controls.Control c, string value)
        {
            c.SetValue(SessionInfoActionProperty, value);
        }

        public static string GetSessionInfoAction(System.Windows.Controls.Control c)
        {
            return (string)c.GetValue(SessionInfoActionProperty);
        }
        private static void sessionInfoAction_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Controls that are not a CheckBox, DatePicker or TabControl are left untouched.
            if (d is CheckBox)
            {
                CheckBox checkBox = (CheckBox)d;

                // The handlers are attached before IsChecked is assigned, so the assignment below
                // raises Checked or Unchecked when it changes the box and writes that state
                // straight back.
                checkBox.Checked += logStateChanged;
                checkBox.Unchecked += logStateChanged;
                checkBox.IsChecked = EditSessionInfo.HasAction((string)e.NewValue);
            }
            else if (d is DatePicker)
            {
                DatePicker datePicker = (DatePicker)d;

                datePicker.SelectedDateChanged += logStateChanged;
                datePicker.SelectedDate = EditSessionInfo.GetDateAction((string)e.NewValue);
            }
            else if (d is TabControl)
            {
                TabControl tabControl = (TabControl)d;
                tabControl.SelectionChanged += logTabCtrlStateChanged;

                // Every tab check box is cleared first, so only the actions listed in the new
                // value end up checked.
                foreach (TabItem item in tabControl.Items)
                {
                    if (item.Tag is CheckBox)
                    {
                        ((CheckBox)item.Tag).IsChecked = false;
                    }
                }

                // A null or empty value checks the first tab's check box as the default.
                if (String.IsNullOrEmpty((string)e.NewValue))
                {
                    if (tabControl.Items.Count > 0)
                    {
                        if (((TabItem)tabControl.Items[0]).Tag is CheckBox)
                        {
                            ((CheckBox)((TabItem)tabControl.Items[0]).Tag).IsChecked = true;
                        }
                    }
                }
                else
                {
                    // For "Print, Any, Export" the parts are trimmed to "Print", "Any" and
                    // "Export". "Any" is skipped, and each other key checks the first tab whose
                    // check box Tag matches it, ignoring case. The break stops the search after
                    // that first match.
                    foreach (string action in ((string)e.NewValue).Split(new char[] { ',' }))
                    {
                        if (String.Compare(action.Trim(), "Any", true) != 0)
                        {
                            foreach (TabItem item in tabControl.Items)
                            {
                                if (item.Tag is CheckBox)
                                {
                                    if (String.Compare(action.Trim(), (string)((CheckBox)item.Tag).Tag, true) == 0)
                                    {
                                        ((CheckBox)item.Tag).IsChecked = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A CheckBox sends its actions from getAssociatedActions together with its checked state,
        /// with null taken as false. A DatePicker sends its selected date. Any other sender is
        /// ignored.
        /// </summary>
        private static void logStateChanged(object obj, RoutedEventArgs e)
        {
            UIElement control;

            if (obj != null)
            {
                control = ((UIElement)obj);
                if (control is CheckBox)
                {
                    EditSessionInfo.SetLogState(getAssociatedActions(control), (((CheckBox)control).IsChecked ?? false));
                }
                else if (control is DatePicker)
                {
                    EditSessionInfo.SetLogState(getAssociatedActions(control), ((DatePicker)control).SelectedDate);
                }
            }
        }

        /// <summary>
        /// The array has one slot per tab, in tab order. A tab whose Tag is not a CheckBox keeps
        /// the default pair, with a null key and false. The whole array is sent under the
        /// TabControl's own Tag.
        /// </summary>
        private static void logTabCtrlStateChanged(object obj, SelectionChangedEventArgs e)
        {
            TabControl control;
            KeyValuePair<string, bool>[] selTabState;
            CheckBox tmpCheckbox;

            if (obj != null)
            {
                control = ((TabControl)obj);

                selTabState = new KeyValuePair<string, bool>[control.Items.Count];
                for(int i = 0 ; i < control.Items.Count ; i++)
                {
                    if(((TabItem)control.Items[i]).Tag is CheckBox)
                    {
                        CheckBox checkbox = ((CheckBox)((TabItem)control.Items[i]).Tag);

                        selTabState[i] = new KeyValuePair<string, bool>((string)checkbox.Tag, checkbox.IsChecked ?? false);
                    }
                }

                EditSessionInfo.SetLogState(control.Tag, selTabState);
            }
        }

        /// <summary>
        /// The new value must be a nullable bool, or the cast throws.
        /// </summary>
        private static void updateCheckBox(ToggleButton checkBox, DependencyPropertyChangedEventArgs e)
        {
            checkBox.IsChecked = (bool?)e.NewValue;
        }

        /// <summary>
        /// The new value is read as a sequence of action/bool pairs and matched by exact,
        /// case-sensitive key. A missing key gives the default pair, whose Key is null, so the
        /// control stays unchanged. If several actions match, the last match wins. For a
        /// DatePicker, true sets the current date and time and false clears the date.
        /// </summary>
        private static void updateComplexControl(UIElement control, DependencyPropertyChangedEventArgs e)
        {
            KeyValuePair<string, bool> elem;

            if (control is CheckBox)
            {
                foreach (string value in getAssociatedActions(control))
                {
                    elem = ((IEnumerable<KeyValuePair<string, bool>>)e.NewValue).Where(c => c.Key == value).FirstOrDefault();

                    if (elem.Key != null)
                    {
                        ((CheckBox)control).IsChecked = elem.Value;
                    }
                }
            }
            else if (control is DatePicker)
            {
                foreach (string value in getAssociatedActions(control))
                {
                    elem = ((IEnumerable<KeyValuePair<string, bool>>)e.NewValue).Where(c => c.Key == value).FirstOrDefault();

                    if (elem.Key != null)
                    {
                        ((DatePicker)control).SelectedDate = elem.Value ? DateTime.Now : (DateTime?)null;
                    }
                }
            }
        }

        private static void updateTextBox(UIElement textBox, DependencyPropertyChangedEventArgs e)
        {
            ((TextBox)textBox).Text = (string)e.NewValue;
        }

        /// <summary>
        /// Selects the item whose selected-value path yields this string.
        /// </summary>
        private static void updateListBox(Selector listBox, DependencyPropertyChangedEventArgs e)
        {
            listBox.SelectedValue = (string)e.NewValue;
        }

        /// <summary>
        /// Each tab check box takes the value of every pair whose key matches its Tag, ignoring
        /// case, so the last matching pair wins. Tabs with no matching pair keep their current
        /// state.
        /// </summary>
        private static void updateTabControl(TabControl tabCtrl, DependencyPropertyChangedEventArgs e)
        {
            KeyValuePair<string, bool>[] tabState;

            tabState = (KeyValuePair<string, bool>[])e.NewValue;

            foreach (TabItem item in tabCtrl.Items)
            {
                if (item.Tag is CheckBox)
                {
                    foreach (KeyValuePair<string, bool> action in tabState)
                    {
                        if (String.Compare((string)((CheckBox)item.Tag).Tag, action.Key, true) == 0)
                        {
                            ((CheckBox)item.Tag).IsChecked = action.Value;
                        }
                    }
                }
            }
        }
    }
}
