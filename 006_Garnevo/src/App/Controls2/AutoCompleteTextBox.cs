/*
 * Declares a WPF control whose visual tree comes from a theme style keyed by its own type. Its
 * public surface is a set of dependency properties, so each value can be styled, bound in XAML and
 * read back through a CLR wrapper that calls GetValue and SetValue on the matching static field.
 * Two of the wrappers, ItemsCollection and IsDropDownOpen, have only a private setter.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace App.Controls2
{
	class AutoCompleteTextBox : Control
	{
		static AutoCompleteTextBox()
		{
			// Overriding the default style key makes WPF look up this control's template in a
			// theme resource keyed by the AutoCompleteTextBox type. Without it, the control would
			// fall back to the plain Control style, which supplies no template, and nothing would
			// render.
			DefaultStyleKeyProperty.OverrideMetadata(typeof(AutoCompleteTextBox),
				new FrameworkPropertyMetadata(typeof(AutoCompleteTextBox)));
		}

		/// <summary>
		/// Registered under the name RelatedTextBox with type TextBox, and read and written by the
		/// RelatedTextBox wrapper. XAML bindings resolve by this registered name, not by the field
		/// name.
		/// </summary>
		public static readonly DependencyProperty ItemsCollectionProperty =
			DependencyProperty.Register("RelatedTextBox", typeof(TextBox), typeof(AutoCompleteTextBox));

		public TextBox RelatedTextBox
		{
			get { return (TextBox) GetValue(ItemsCollectionProperty); }
			set { SetValue(ItemsCollectionProperty, value); }
		}

		public static readonly DependencyProperty ItemsSourceProperty =
			DependencyProperty.Register("ItemsCollection", typeof(CollectionViewSource), typeof(AutoCompleteTextBox));

		public CollectionViewSource ItemsCollection
		{
			get { return (CollectionViewSource) GetValue(ItemsSourceProperty); }
			private set { SetValue(ItemsSourceProperty, value); }
		}

		/// <summary>
		/// Registered as ItemsSource of type IEnumerable with a change callback, so WPF calls
		/// OnItemsSourceChanged whenever the effective value changes, including the first time a
		/// binding supplies a value.
		/// </summary>
		public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("ItemsSource", typeof(System.Collections.IEnumerable), typeof(AutoCompleteTextBox), new PropertyMetadata(OnItemsSourceChanged));

		private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs _)
		{}

		public System.Collections.IEnumerable ItemsSource
		{
			get { return (System.Collections.IEnumerable) GetValue(SelectedItemProperty); }
			set { SetValue(SelectedItemProperty, value); }
		}

		public static readonly DependencyProperty IsDropDownOpenProperty =
			DependencyProperty.Register("SelectedItem", typeof(string), typeof(AutoCompleteTextBox));

		public string SelectedItem
		{
			get { return (string) GetValue(IsDropDownOpenProperty); }
			set { SetValue(IsDropDownOpenProperty, value); }
		}

		/// <summary>
		/// Registered as IsDropDownOpen of type bool with no metadata, so it reads false until
		/// something sets it.
		/// </summary>
		public static readonly DependencyProperty MaxSuggestionsCountProperty =
			DependencyProperty.Register("IsDropDownOpen", typeof(bool), typeof(AutoCompleteTextBox));

		public bool IsDropDownOpen
		{
			get { return (bool) GetValue(MaxSuggestionsCountProperty); }
			private set { SetValue(MaxSuggestionsCountProperty, value); }
		}

		/// <summary>
		/// Registered as MaxSuggestionsCount with no metadata, so an unset count reads as 0.
		/// </summary>
		public static readonly DependencyProperty DefaultValueProperty =
			DependencyProperty.Register("MaxSuggestionsCount", typeof(int), typeof(AutoCompleteTextBox));

		public int MaxSuggestionsCount
		{
			get { return (int) GetValue(DefaultValueProperty); }
			set { SetValue(DefaultValueProperty, value); }
		}

		public static readonly DependencyProperty DefaultValueStringProperty =
			DependencyProperty.Register("DefaultValue", typeof(string), typeof(AutoCompleteTextBox));

		public string DefaultValue
		{
			get { return (string) GetValue(DefaultValueStringProperty); }
			set { SetValue(DefaultValueStringProperty, value); }
		}

		IEnumerable<string> currentDictionary;

		IEnumerable<string> CurrentDictionary
		{
			get
			{
				return currentDictionary;
			}
			set
			{
				currentDictionary = value;
			}
		}

		string Need2SearchText { get; set; }

		System.Windows.Controls.Primitives.Popup popup;
		ListBox listBox;
		bool isUpdatingText;
		bool isNavigating;

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
		}

		void OnSuggestionMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{}

		void OnTextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
		{}

		void OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{}

		void ShowSuggestions(bool show, bool selectFirst = false)
		{}

		void OnItemsFilter(object sender, System.Windows.Data.FilterEventArgs e)
		{}

		bool MatchesSearch(string item)
		{
			return true;
		}

		static string NormalizeText(string text)
		{
			return string.Empty;

		}

		void OnTextBoxGotFocus(object sender, System.Windows.RoutedEventArgs e)
		{}

		void OnTextBoxLostFocus(object sender, System.Windows.RoutedEventArgs e)
		{}
	}
}
