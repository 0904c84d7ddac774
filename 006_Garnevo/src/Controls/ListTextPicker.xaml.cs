/*
 * A text box with a filterable drop-down list lets the user pick or type a string, then writes the
 * chosen text into the view model held in HeaderText. OnApplyTemplate finds the list box, scroll
 * viewer and text box by name, and the handlers below depend on those fields. Typing refilters the
 * list by prefix. Return, a click on a row, or a click on a read-only field ends in Commit, while
 * Escape or a right click ends in Revert. Both read and write the same model through
 * CurrentMetadataType.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Controls {
	/// <summary>
	/// Interaction logic for ListTextPicker.xaml
	/// </summary>
	public partial class ListTextPicker : Control {
		#region STATIC VALUES
		public static readonly DependencyProperty CaretIndexProperty;

		public static readonly DependencyProperty HeaderTextProperty;

		public static readonly DependencyProperty ShowUndefinedTextProperty;

		public static readonly DependencyProperty UndefinedTextProperty;

		static ListTextPicker() {
			// Initialize has to run before any GetResource call, because the registered property
			// names come from those resources.
			Runtime2.Bootstrapper.Initialize();

			CaretIndexProperty = DependencyProperty.Register(
				(string)Runtime2.Bootstrapper.GetResource(399148),
				typeof(object),
				typeof(ListTextPicker));

			HeaderTextProperty = DependencyProperty.Register(
				(string)Runtime2.Bootstrapper.GetResource(108530),
				typeof(object),
				typeof(ListTextPicker));

			// ShowUndefinedText defaults to true.
			ShowUndefinedTextProperty = DependencyProperty.Register(
				(string)Runtime2.Bootstrapper.GetResource(399172),
				typeof(bool),
				typeof(ListTextPicker),
				new PropertyMetadata(true));

			UndefinedTextProperty = DependencyProperty.Register(
				(string)Runtime2.Bootstrapper.GetResource(399210),
				typeof(string),
				typeof(ListTextPicker));
		}
		#endregion

		#region READONLY PROPERTIES
		public object HeaderText {
			get {
				return GetValue(HeaderTextProperty);
			}
			set {
				SetValue(HeaderTextProperty, value);
			}
		}

		public string UndefinedText {
			get {
				return (string)GetValue(UndefinedTextProperty);
			}
			set {
				SetValue(UndefinedTextProperty, value);
			}
		}

		public bool ShowUndefinedText {
			get {
				return (bool)GetValue(ShowUndefinedTextProperty);
			}
			private set {
				SetValue(ShowUndefinedTextProperty, value);
			}
		}

		public int CaretIndex {
			get {
				// Reads as 0 until OnApplyTemplate has found the text box.
				return textBox != null ? textBox.CaretIndex : 0;
			}
			set {
				// Writes made before the text box has loaded are dropped.
				if (textBox != null && textBox.IsLoaded) {
					textBox.CaretIndex = value;
				}
			}
		}
		#endregion

		#region PRIVATE PROPERTIES

		private System.ComponentModel.ICollectionView data {
			get {
				return listBox.ItemsSource as System.ComponentModel.ICollectionView;
			}
		}

		private EmailContactPicker.ContactPickerViewModel CurrentMetadataType {
			get {
				// This is a hard cast, so it throws if HeaderText holds any other type.
				return ((EmailContactPicker.ContactPickerViewModel)HeaderText);
			}
		}

		private ListBox listBox;
		private ScrollViewer scrollViewer;
		private TextBox textBox;
		bool focusable = true;
		#endregion

		public ListTextPicker() {
			InitializeComponent();
		}

		public override void OnApplyTemplate() {
			// Each `as` cast leaves its field null when the template has no part of that name or
			// type.
			listBox = Template.FindName("listBox", this) as ListBox;
			scrollViewer = Template.FindName("scrollViewer", this) as ScrollViewer;
			textBox = Template.FindName("textBox", this) as TextBox;
		}

		#region EVENTHANDLERS

		#region DATA
		private void IsEditable_Changed(object sender, DependencyPropertyChangedEventArgs e) {
			IsEditable = (bool)e.NewValue;
		}

		private void itemsSource_Changed(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			// Keeps the items whose lowercase form starts with the lowercase typed text. For
			// example, "jo" keeps "John" and "joan" but drops "Bob".
			listBox.ItemsSource = CollectionViewSource.GetDefaultView(
				from x in ItemsSource
				where x.ToLower().StartsWith(textBox.Text.ToLower())
				select x);

			data.MoveCurrentTo(Text);
			this.Text = Text.Trim();
		}
		#endregion

		#region USER INTERACTION
		private void listBox_KeyDown(object sender, KeyEventArgs e) {
			// Only Shift on its own blocks the commit. Plain Return, Ctrl+Return and
			// Ctrl+Shift+Return all commit.
			bool n = e.Key == Key.Return && Keyboard.Modifiers != ModifierKeys.Shift;

			if (n) {
				Commit();
			} else if (e.Key == Key.Escape) {
				Revert();
			} else {
				e.Handled = false;
				SuspendEventHandler("externalTextChanged");
			}
		}

		private void externalTextChanged(object sender, System.Windows.Data.DataTransferEventArgs e) {
			var t = ((TextBox)sender).Text;

			// The comparison skips an assignment that would not change Text.
			if (t != Text) {
				Text = t;
			}
		}

		private void listBox_MouseRightButtonDown(object sender, MouseButtonEventArgs e) {
			Revert();
		}

		private void panel_PreviewMouseUp(object sender, MouseButtonEventArgs e) {
			sender = e.OriginalSource;
			// The null event args send a row source down the row-selection branch of item_Commit.
			item_Commit(sender, null);
		}

		private void listBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			if (IsEditable) {
				scrollViewer.Focus();
			} else {
				// a click on a readonly field will select that data element and thus commit it
				item_Commit(e.OriginalSource, e);
			}
		}

		private void textBox_Loaded(object sender, RoutedEventArgs e) {
			var t = Text;

			foreach (var row in ItemsSource) {
				// Case and surrounding spaces are ignored, and the first match wins. For example,
				// " alice " becomes "Alice".
				if (t.Trim().ToLower().Equals(row.Trim().ToLower())) {
					Text = row;
					break;
				}
			}
		}

		private void Revert() {
			(HeaderText as EmailContactPicker.ContactPickerViewModel).SetIsDirty(false);
			// Restores the text from the model's stored Value, dropping the user's edit.
			Text = (string)CurrentMetadataType.Value;
		}

		private void Commit() {
			var current = CurrentMetadataType;

			// The dirty flag is computed before Value is overwritten, so the comparison still sees
			// the old value.
			current.SetIsDirty(current.IsLockableEquals<string>((string)current.Value, Text) == false);
			current.Value = Text;
		}

		private void item_Commit(object sender, MouseButtonEventArgs e) {
			if (sender is DataGridRow && e == null) {
				// row selection fired by the text selection

				var t = ((DataGridRow)sender).Item as string;

				if (Text == t) {
					// the row was selected by 'Return'

					Commit();
					return;
				}

				// else: retrieve the text from the selected row

				Text = t;
			}

			if (e != null && sender is TextBlock) {
				// mouse click on the row

				Text = (sender as TextBlock).Text;
			}

			// This also runs when neither branch above applied, committing the current Text
			// unchanged.
			Commit();
		}
		#endregion

		#endregion
	}
}
