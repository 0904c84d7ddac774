/*
 * A WPF control that narrows a list of strings to those containing the typed text and shows them
 * as suggestions. The strings live as the Source of a CollectionViewSource held in
 * ItemsCollection, whose Filter event is handled by OnFilter. Each change of Text calls
 * FilterSource, which refreshes the view and so runs OnFilter, and through it FilterPredicate, for
 * every source item. OnApplyTemplate finds the template's text box and list box. The text box must
 * be found before TextBoxStyle is applied to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using JetBrains.Annotations;

using EditEvents;
using Garnevo.Publisher2.UI.Extensions;

namespace Garnevo.Publisher2.UI.CustomControls
{
	[Obsolete("Этот класс надо удалить. Вместо него использовать AutoCompleteHelper.")]
	public class AutoCompleteBox : Control
	{
		#region Fields

		#region Событие EditEnded

		/// <summary>
		/// Происходит при завершении режима редактирования.
		/// </summary>
		[PublicAPI]
		public event EventHandler<EditEndedEventArgs> EditEnded;

		#endregion

		#region Зависимость ItemsSource

		/// <summary>
		/// Список строк, из которых выбирается выделенная строка.
		/// </summary>
		[PublicAPI]
		public IEnumerable ItemsSource
		{
			get { return (IEnumerable) GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}

		/// <summary>
		/// The coercion callback returns the incoming value as it is, so any IEnumerable, null
		/// included, is stored unchanged.
		/// </summary>
		public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(AutoCompleteBox), new UIPropertyMetadata { CoerceValueCallback = CoerceItemsSource });

		#endregion

		#region Зависимость SelectedItem

		/// <summary>
		/// Выделенная строка. Значение может измениться и в отсутствии выделения, сброшенное в этом случае в <see langword="null"/>.
		/// </summary>
		[PublicAPI]
		public string SelectedItem
		{
			get { return (string) GetValue(SelectedItemProperty); }
			set { SetValue(SelectedItemProperty, value); }
		}

		/// <summary>
		/// No metadata is given, so the property starts as null until something assigns it.
		/// </summary>
		[NotNull]
		public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(nameof(SelectedItem), typeof(string), typeof(AutoCompleteBox));

		#endregion

		#region Зависимость IsDropDownOpen

		/// <summary>
		/// Устанавливает и получает статус состояния выпадающего списка. Значение <See langword="true"/>, если список выпадает; в обратном случае - значение <See langword="false"/>.
		/// </summary>
		[PublicAPI]
		public bool IsDropDownOpen
		{
			get { return (bool) GetValue(IsDropDownOpenProperty); }
			private set { SetValue(IsDropDownOpenProperty, value); }
		}

		/// <summary>
		/// Defaults to true. Only this class can set it, and FillSuggestions sets it to whether any
		/// suggestion was kept.
		/// </summary>
		[NotNull]
		public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register(nameof(IsDropDownOpen), typeof(bool), typeof(AutoCompleteBox), new PropertyMetadata(true));

		#endregion

		#region Зависимость MaxSuggestionsCount

		/// <summary>
		/// Получает или задает максимальное число подсказок, отображаемых в раскрывающемся списке.
		/// </summary>
		[PublicAPI]
		public int MaxSuggestionsCount
		{
			get { return (int) GetValue(MaxSuggestionsCountProperty); }
			set { SetValue(MaxSuggestionsCountProperty, value); }
		}

		/// <summary>
		/// The default for int is 0, and OnFilter treats 0 or any negative value as no limit on the
		/// number of suggestions.
		/// </summary>
		public static readonly DependencyProperty MaxSuggestionsCountProperty = DependencyProperty.Register(nameof(MaxSuggestionsCount), typeof(int), typeof(AutoCompleteBox));

		#endregion

		#region Зависимость Text

		/// <summary>
		/// Устанавливает или получает текст.
		/// </summary>
		[PublicAPI]
		public string Text
		{
			get { return (string) GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		/// <summary>
		/// Each change of Text, including to null or empty, refreshes the filtered view through
		/// TextPropertyChanged.
		/// </summary>
		public static readonly DependencyProperty TextProperty = DependencyProperty.Register(nameof(Text), typeof(string), typeof(AutoCompleteBox), new PropertyMetadata(TextPropertyChanged));

		#endregion

		#region Зависимость IsInEditMode

		/// <summary>
		/// Текущий режим - работа или редактирование.
		/// </summary>
		[PublicAPI]
		[SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
		public bool IsInEditMode
		{
			get { return (bool) GetValue(IsInEditModeProperty); }
			set { SetValue(IsInEditModeProperty, value); }
		}

		public static readonly DependencyProperty IsInEditModeProperty = DependencyProperty.Register(nameof(IsInEditMode), typeof(bool), typeof(AutoCompleteBox));

		#endregion

		#region Зависимость IsAllTextVisible

		[PublicAPI]
		public bool IsAllTextVisible
		{
			get { return (bool) GetValue(IsAllTextVisibleProperty); }
			set { SetValue(IsAllTextVisibleProperty, value); }
		}

		public static readonly DependencyProperty IsAllTextVisibleProperty = DependencyProperty.Register(nameof(IsAllTextVisible), typeof(bool), typeof(AutoCompleteBox));

		#endregion

		#region Зависимость TextBoxStyle

		/// <summary>
		/// Стиль поля ввода.
		/// </summary>
		[PublicAPI]
		public Style TextBoxStyle
		{
			get { return (Style) GetValue(TextBoxStyleProperty); }
			set { SetValue(TextBoxStyleProperty, value); }
		}

		/// <summary>
		/// Changes are forwarded to the template's text box through SetThemeStyle.
		/// </summary>
		public static readonly DependencyProperty TextBoxStyleProperty = DependencyProperty.Register(nameof(TextBoxStyle), typeof(Style), typeof(AutoCompleteBox), new UIPropertyMetadata(TextBoxStylePropertyChanged));

		#endregion

		#region Зависимость UseHiddenStyle

		/// <summary>
		/// Определяет, требуется ли скрывать компоненты в спокойном состоянии (не требуется, если строка пуста и нет режима редактирования).
		/// </summary>
		[PublicAPI]
		public bool UseHiddenStyle
		{
			get { return (bool) GetValue(UseHiddenStyleProperty); }
			set { SetValue(UseHiddenStyleProperty, value); }
		}

		public static readonly DependencyProperty UseHiddenStyleProperty = DependencyProperty.Register(nameof(UseHiddenStyle), typeof(bool), typeof(AutoCompleteBox));

		#endregion

		#region Зависимость FocusDirectionAfterEditing

		[PublicAPI]
		public FocusNavigationDirection FocusDirectionAfterEditing
		{
			get { return (FocusNavigationDirection) GetValue(FocusDirectionAfterEditingProperty); }
			set { SetValue(FocusDirectionAfterEditingProperty, value); }
		}

		/// <summary>
		/// Defaults to Next when no value is set.
		/// </summary>
		public static readonly DependencyProperty FocusDirectionAfterEditingProperty = DependencyProperty.Register(nameof(FocusDirectionAfterEditing), typeof(FocusNavigationDirection), typeof(AutoCompleteBox), new PropertyMetadata(FocusNavigationDirection.Next));

		#endregion

		#region Зависимость DefaultValue

		[PublicAPI]
		public string DefaultValue
		{
			get { return (string) GetValue(DefaultValueProperty); }
			set { SetValue(DefaultValueProperty, value); }
		}

		public static readonly DependencyProperty DefaultValueProperty = DependencyProperty.Register(nameof(DefaultValue), typeof(string), typeof(AutoCompleteBox));

		#endregion

		/// <summary>
		/// Список всех строк.
		/// </summary>
		[NotNull]
		private IEnumerable<string> SourceStrings
		{
			// The getter casts Source to IEnumerable<string>. A null Source passes the cast, but a
			// Source of any other sequence type makes the explicit cast throw.
			get { return (IEnumerable<string>) this.ItemsCollection.Source; }
			set { this.ItemsCollection.Source = value; }
		}

		/// <summary>
		/// Holding the view source in a dependency property lets it serve as a binding source, for
		/// example for its View.
		/// </summary>
		public CollectionViewSource ItemsCollection
		{
			get { return (CollectionViewSource) GetValue(ItemsCollectionProperty); }
			private set { SetValue(ItemsCollectionProperty, value); }
		}

		public static readonly DependencyProperty ItemsCollectionProperty = DependencyProperty.Register(nameof(ItemsCollection), typeof(CollectionViewSource), typeof(AutoCompleteBox));

		private IEnumerable<string> _stringSource;
		private TextBox _textBox;
		private ListBox _stringsListBox;
		private bool _isEditCompletionInProgress;

		#endregion

		public AutoCompleteBox()
		{
			// This uses a CollectionViewSource under the key "ItemsCollection" in this control's
			// own resources, or a new one when that key is absent.
			this.ItemsCollection = Resources["ItemsCollection"] as CollectionViewSource ?? new CollectionViewSource();
			// The handler is attached before Source is assigned, so the view made for the first
			// list is already filtered.
			this.ItemsCollection.Filter += OnFilter;
			SourceStrings = new List<string> { "1", "2" };
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			// An "as" cast leaves the field null when the template has no part with this name or
			// the part has another type.
			_textBox = this.GetTemplateChild("PART_TextBox") as TextBox;
			_stringsListBox = this.GetTemplateChild("PART_ItemsListBox") as ListBox;
		}

		#region Events

		private static void TextBoxStylePropertyChanged([NotNull] DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var autoCompleteBox = d as AutoCompleteBox;
			// The null-conditional guards only the cast of d. _textBox must already have been set
			// by OnApplyTemplate when the style changes.
			autoCompleteBox?._textBox.SetThemeStyle((Style) e.NewValue);
		}

		private static void TextPropertyChanged([NotNull] DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var autoCompleteBox = d as AutoCompleteBox;
			autoCompleteBox?.FilterSource();
		}

		private static object CoerceItemsSource([NotNull] DependencyObject d, object baseValue)
		{
			return baseValue;
		}

		private void OnFilter([NotNull] object sender, FilterEventArgs e)
		{
			// An item passes when it matches the typed text. When MaxSuggestionsCount is positive,
			// it must also lie among the first MaxSuggestionsCount source strings that match.
			// Example: with source "ab", "x", "abc", text "a" and a limit of 1, "abc" is rejected.
			e.Accepted = FilterPredicate((string) e.Item) && (MaxSuggestionsCount <= 0 || SourceStrings.Where(FilterPredicate).Take(MaxSuggestionsCount).Contains((string) e.Item));
		}

		#endregion

		private void FilterSource()
		{
			// Refresh makes the view run the Filter event again for each item of Source, so
			// OnFilter sees the current Text and MaxSuggestionsCount.
			this.ItemsCollection.View.Refresh();
		}

		private bool FilterPredicate([CanBeNull] string item)
		{
			// An item is accepted when it is null or empty, when Text is null or empty, or when
			// Text occurs inside it, ignoring case. For example, Text "AB" accepts "cab" but
			// rejects "ca".
			return string.IsNullOrEmpty(item) || string.IsNullOrEmpty(this.Text) || item.IndexOf(this.Text, StringComparison.OrdinalIgnoreCase) >= 0;
		}

		private void FillSuggestions()
		{
			// TakeWhile stops at the first string that fails the test, unlike Where. With the
			// source "ab", "x", "abc" and Text "a", it keeps "ab" and stops at "x", so "abc" is
			// not kept.
			var strings = this.SourceStrings.TakeWhile(s => FilterPredicate(s) && (this.MaxSuggestionsCount <= 0 || this.SourceStrings.TakeWhile(FilterPredicate).Contains(s))).ToList();
			// Source is replaced by the kept strings. Any later call therefore starts from this
			// shorter list, not from the earlier one.
			this.SourceStrings = new ObservableCollection<string>(strings);
			this.IsDropDownOpen = strings.Any();
		}

		private static string FilterHtml([NotNull] string title)
		{
			// Each "</br>" becomes a space before the other tags go through RemoveHtmlTags, so
			// "a</br>b" becomes "a b" and the words stay apart.
			return title.Replace("</br>", " ").RemoveHtmlTags();
		}

		private void RaiseEditEndedEvent(EditEndedEventArgs args)
		{
			// Edit mode is cleared before the handlers run, so EditEnded subscribers already see
			// IsInEditMode as false.
			this.IsInEditMode = false;
			this.EditEnded?.Invoke(this, args);
		}
	}
}
