/*
 * Holds the state of an email recipient picker: the typed box text, the collection of chosen
 * records, whether suggestions are shown, a filtered suggestion view, the selected contacts with
 * their index and count, and four address-book commands. Property-change arguments are built once
 * per property as static fields. Entries are keyed by their Guid ID. A dirty flag, set only
 * through SetIsDirty, and a generic equality helper sit beside a Value slot.
 */
using RecordCollections;
namespace EmailContactPicker
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Data;
	using System.Windows.Input;
	using App.Expressions;
	using App.Records;
	using Garnevo.Publisher2.Framework;
	using Records;

	internal class ContactPickerViewModel : CommandBindingHostBase
	{
		public event EventHandler ContactsChanged;

		public readonly char[] AddressSeparators;

		/// <summary>
		/// These are static, so each change notification for a property can reuse one shared
		/// instance rather than allocating a new one per raise.
		/// </summary>
		public static readonly PropertyChangedEventArgs EmailBoxTextChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactPickerViewModel>(a => a.EmailBoxText);
		public static readonly PropertyChangedEventArgs EmailBoxItemsChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactPickerViewModel>(a => a.EmailBoxItems);
		public static readonly PropertyChangedEventArgs DisplaySuggestionsChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactPickerViewModel>(a => a.DisplaySuggestions);
		public static readonly PropertyChangedEventArgs SuggestionsChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactPickerViewModel>(a => a.Suggestions);

		private IEnumerable<AddressBookEntry> selectedContacts;

		private readonly IRecordStore recordStore;

		private int selectedIndex;

		private int selectedCount;

		public string EmailBoxText { get; set; }
		public RecordCollection EmailBoxItems { get; set; }
		public bool DisplaySuggestions { get; set; }
		public CollectionViewSource Suggestions { get; set; }

		/// <summary>
		/// These accessors pass straight through to the fields with no validation or notification,
		/// so SelectedIndex and SelectedCount accept any int, negatives included.
		/// </summary>
		public IEnumerable<AddressBookEntry> SelectedContacts
		{
			get { return selectedContacts; }
			set { selectedContacts = value; }
		}

		public int SelectedIndex
		{
			get { return selectedIndex; }
			set { selectedIndex = value; }
		}

		public int SelectedCount
		{
			get { return selectedCount; }
			set { selectedCount = value; }
		}

		public ICommand GetFromAddressBookCommand { get; set; }
		public ICommand AddToAddressBookCommand { get; set; }
		public ICommand RemoveFromEmailsListCommand { get; set; }
		public ICommand EditInAddressBookCommand { get; set; }

		public ContactPickerViewModel()
		{
		}

		private void SetUp()
		{
		}

		public override void AddCommandBindings(CommandBindingCollection bindings)
		{
		}

		private void OnGetFromAddressBookExecuted(object sender, ExecutedRoutedEventArgs e)
		{
		}

		private void CanGetFromAddressBook(object sender, CanExecuteRoutedEventArgs e)
		{
			// The address-book lookup is offered in every state, since no condition is checked.
			e.CanExecute = true;
		}

		private void OnAddToAddressBookExecuted(object sender, ExecutedRoutedEventArgs e)
		{
		}

		private void OnRemoveFromEmailsListExecuted(object sender, ExecutedRoutedEventArgs e)
		{
		}

		private void CanEditInAddressBook(object sender, CanExecuteRoutedEventArgs e)
		{
		}

		private void OnEditInAddressBookExecuted(object sender, ExecutedRoutedEventArgs e)
		{
		}

		public void Reset()
		{
		}

		public void Refresh()
		{
		}

		public void AddContact(AddressBookEntry contact)
		{
		}

		public void RemoveContact(AddressBookEntry contact = null)
		{
		}

		public void ClearSuggestions()
		{
		}

		public void UpdateSuggestions()
		{
		}

		public void SetSuggestionsVisible(bool visible)
		{
		}

		private void AddContacts(IEnumerable<AddressBookEntry> selectedRecords, bool clear = false)
		{
		}

		private void OnSuggestionsFilter(object sender, FilterEventArgs e)
		{
		}

		private void ApplyFilter()
		{
		}

		private void ParseEmailBoxText(string text)
		{
		}

		private bool MatchesFilter(AddressBookEntry entry)
		{
			// Accepts every entry regardless of its contents.
			return true;
		}

		protected override void onDispose(bool disposing)
		{
		}

		private static void OnHideSuggestions(object sender, EventArgs e)
		{
		}

		private bool IsSelectable(AddressBookEntry a)
		{
			// Every entry counts as selectable.
			return true;
		}

		private static Guid GetContactId(AddressBookEntry a)
		{
			// A null entry throws NullReferenceException here. GetEntryId reads the same ID, so
			// both keys agree for any entry.
			return a.ID;
		}

		private bool IsRemovable(AddressBookEntry a)
		{
			// Every entry counts as removable.
			return true;
		}

		private static Guid GetEntryId(AddressBookEntry a)
		{
			return a.ID;
		}

		private AddressBookEntry PrepareContact(AddressBookEntry a)
		{
			// Returns the same instance unchanged.
			return a;
		}

		// The picked text as the recipient box (Controls.ListTextPicker) commits and reverts it.
		public object Value { get; set; }

		/// <summary>
		/// The private setter routes every outside change through SetIsDirty.
		/// </summary>
		public bool IsDirty { get; private set; }

		public void SetIsDirty(bool value)
		{
			IsDirty = value;
		}

		/// <summary>
		/// EqualityComparer&lt;T&gt;.Default uses IEquatable&lt;T&gt; when T implements it and
		/// Object.Equals otherwise. Two nulls compare equal, and a null against a non-null compares
		/// unequal without calling Equals on the null.
		/// </summary>
		public bool IsLockableEquals<T>(T first, T second)
		{
			return EqualityComparer<T>.Default.Equals(first, second);
		}
	}
}
