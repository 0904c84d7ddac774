/*
 * Holds the state behind a contacts window: the full record list, a filtered view of it
 * (FoundRecords), the contact groups, the selection counters and a floating message panel. The
 * boolean display properties are computed on every read from SelectedCount and from collection
 * counts, so they hold no state of their own. UpdateContactButtonStatus recounts the selected
 * records and raises change notifications for the counters and the properties derived from them.
 * Bound views therefore pick up a selection change only after it runs.
 */
using Logging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using AccessGrants;
using App.Expressions;
using App.Windowing2;
using Filtering2;
using Records;
using Themes;

namespace ContactsUi
{
  internal class ContactsViewModel : MainWindow2
  {
    #region Properties

    #region Change notification arguments

    /// <summary>
    /// Each of these argument objects is built once, from a lambda that names a property, and
    /// stored statically. Change notifications for that property can then reuse it rather than
    /// allocating a new one each time.
    /// </summary>
    public static readonly PropertyChangedEventArgs SelectedGroupChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactsViewModel>(x => x.SelectedGroup);

    public static readonly PropertyChangedEventArgs GroupCorrelationsChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactsViewModel>(x => x.GroupCorrelations);

    public static readonly PropertyChangedEventArgs SearchQueryChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactsViewModel>(x => x.SearchQuery);

    public static readonly PropertyChangedEventArgs EditedRowChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactsViewModel>(x => x.EditedRow);

    public static readonly PropertyChangedEventArgs IsEditingRecordChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactsViewModel>(x => x.IsEditingRecord);

    public static readonly PropertyChangedEventArgs IsAddingRecordChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactsViewModel>(x => x.IsAddingRecord);

    public static readonly PropertyChangedEventArgs DisplayEmptyMessageChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactsViewModel>(x => x.DisplayEmptyMessage);

    public static readonly PropertyChangedEventArgs DisplayGroupEmptyMessageChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactsViewModel>(x => x.DisplayGroupEmptyMessage);

    public static readonly PropertyChangedEventArgs DisplayNothingFoundMessageChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactsViewModel>(x => x.DisplayNothingFoundMessage);

    public static readonly PropertyChangedEventArgs IsAllSelectedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactsViewModel>(x => x.IsAllSelected);

    public static readonly PropertyChangedEventArgs IsSingleContactSelectedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactsViewModel>(x => x.IsSingleContactSelected);

    public static readonly PropertyChangedEventArgs IsSeveralContactsSelectedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactsViewModel>(x => x.IsSeveralContactsSelected);

    public static readonly PropertyChangedEventArgs SelectedCountChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactsViewModel>(x => x.SelectedCount);

    public static readonly PropertyChangedEventArgs CanAddToGroupChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactsViewModel>(x => x.CanAddToGroup);

    public static readonly PropertyChangedEventArgs DisplayFloatPanelChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactsViewModel>(x => x.DisplayFloatPanel);

    public static readonly PropertyChangedEventArgs FloatPanelTextChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactsViewModel>(x => x.FloatPanelText);

    public static readonly PropertyChangedEventArgs FloatPanelIconChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ContactsViewModel>(x => x.FloatPanelIcon);

    #endregion

    #region View Model Properties

    /// <summary>
    /// Backing list for GetRecords and SetRecords. The empty-message check and the selection
    /// counters in UpdateContactButtonStatus both enumerate this list.
    /// </summary>
    private ObservableCollection<ContactItemViewModel> records;

    private ItemContainer sortInfo;
    
    public ObservableCollection<DataTypeBase> Groups { get; set; }

    public DataTypeBase SelectedGroup { get; set; }

    public IEnumerable<RecordSet> GroupCorrelations { get; set; }

    public ObservableCollection<ContactItemViewModel> GetRecords()
    {
      return records;
    }

    public void SetRecords(ObservableCollection<ContactItemViewModel> value)
    {
      records = value;
    }

    /// <summary>
    /// Filtered view of the contacts; GetFoundRecords reads its items.
    /// </summary>
    public ListCollectionView FoundRecords { get; set; }

    public IEnumerable<ContactItemViewModel> GetFoundRecords()
    {
      // Cast throws InvalidCastException if the view yields an item that is not a
      // ContactItemViewModel. DisplayNothingFoundMessage counts through this method.
      return FoundRecords.Cast<ContactItemViewModel>();
    }

    public string SearchQuery { get; set; }

    public AccessGrant Options { get; set; }

    public ItemContainer GetSortInfo()
    {
      return sortInfo;
    }

    public void SetSortInfo(ItemContainer value)
    {
      sortInfo = value;
    }

    public ContactItemViewModel EditedRow { get; set; }

    public bool IsEditingRecord { get; set; }

    public bool IsAddingRecord { get; set; }

    /// <summary>
    /// Recomputed on each read by enumerating the records, so a bound view sees a new value only
    /// when this property's change is raised.
    /// </summary>
    public bool DisplayEmptyMessage { get { return GetRecords().Count() == 0; } }

    /// <summary>
    /// True when GroupCorrelations yields no items; it enumerates the sequence on each read.
    /// </summary>
    public bool DisplayGroupEmptyMessage { get { return GroupCorrelations.Count() == 0; } }

    /// <summary>
    /// True when the filtered view yields nothing, even if the underlying record list is not empty.
    /// For example, 10 records with a query that matches none gives false for DisplayEmptyMessage
    /// and true here.
    /// </summary>
    public bool DisplayNothingFoundMessage { get { return GetFoundRecords().Count() == 0; } }

    public bool IsAllSelected { get; set; }

    /// <summary>
    /// Derived from SelectedCount. With 0 selected, this and IsSeveralContactsSelected are both
    /// false; with 1, only this is true; with 3, only IsSeveralContactsSelected is true.
    /// </summary>
    public bool IsSingleContactSelected { get { return SelectedCount == 1; } }

    public bool IsSeveralContactsSelected { get { return SelectedCount >= 2; } }

    public int SelectedCount { get; set; }

    /// <summary>
    /// Derived from SelectedCount, so it tracks the last value stored by UpdateContactButtonStatus
    /// rather than the records' live state.
    /// </summary>
    public bool CanAddToGroup { get { return SelectedCount > 0; } }

    public bool DisplayFloatPanel { get; set; }

    public string FloatPanelText { get; set; }

    public LogLevel FloatPanelIcon { get; set; }

    #endregion

    #region Commands

    public ICommand CancelCommand { get; set; }

    public ICommand UseSelectedCommand { get; set; }

    public ICommand DeleteCommand { get; set; }

    public ICommand AddToGroupCommand { get; set; }

    public ICommand SelectGroupAndSendCommand { get; set; }

    public ICommand ImportOutlookCommand { get; set; }

    public ICommand ImportThunderbirdCommand { get; set; }

    public ICommand ImportTheBatCommand { get; set; }

    public ICommand ImportGmailCommand { get; set; }

    public ICommand ImportVCardCommand { get; set; }

    public ICommand ImportLDIFCommand { get; set; }

    public ICommand ImportCSVCommand { get; set; }

    #endregion

    #endregion

    #region Constructor

    /// <summary>
    /// Options may be omitted, in which case it stays null.
    /// </summary>
    public ContactsViewModel(AccessGrant options = null)
    {
      Options = options;
    }

    #endregion

    #region Methods

    #region "Public" methods

    #region Commands

    public override void AddCommandBindings(CommandBindingCollection cbc)
    {
    }

    #endregion
      
    #region Records

    public void Save()
    {

    }

    public void RefreshRecords()
    {

    }

    public void RemoveRecords(IEnumerable<ContactItemViewModel> recordVMs)
    {

    }

    public void AddRecordsToGroup(IEnumerable<ContactItemViewModel> recordVMs, DataTypeBase group)
    {

    }

    public void SelectRecord(ContactItemViewModel record)
    {

    }

    public void ApplySelection()
    {

    }

    #endregion

    public FilterNode CreateGroup(ThemeKind type = ThemeKind.Custom, string preferredText = null)
    {
      return null;
    }

    public FilterNode CreateGroupFromSource(ThemeKind type = ThemeKind.Custom)
    {
      return null;
    }

    #endregion

    #region "Private" methods
    
    private void ApplyFilter(bool backFilteringAllowed)
    {

    }

    private void RefreshListAndFilters()
    {

    }

    private void DisplayGroups()
    {


    }

    private IEnumerable<ContactItemViewModel> GetGroupRecords()
    {
      return null;
    }

    private bool FilterGroups(FilterNode group)
    {
      return false;
    }

    private bool FilterRecord(object recordObject)
    {
      return false;
    }

    private void AddToGroup(ThemeKind kind, Func<IEnumerable<AddressBookEntry>> source)
    {

    }

    private bool BackFilterRecords(ContactItemViewModel c)
    {
      return false;
    }

    private static int LevenshteinDistance(string a, string b)
    {
      return 0;
    }

    /// <summary>
    /// Static predicate passed to Count in UpdateContactButtonStatus to count selected records.
    /// </summary>
    private static bool IsSelected(ContactItemViewModel record)
    {
      return record.IsSelected;
    }

    private void UpdateContactButtonStatus()
    {
      // Walks the whole list, so the count is exact after any change to individual IsSelected
      // flags.
      SelectedCount = GetRecords().Count(IsSelected);
      // An empty record list gives 0 == 0, so IsAllSelected becomes true when there are no
      // records. With 5 records and 2 selected, SelectedCount is 2 and IsAllSelected is false.
      IsAllSelected = SelectedCount == GetRecords().Count();
      // The setters above do not raise notifications themselves, so each affected name is raised
      // here. This includes the computed properties, which have no setter through which to report
      // a change.
      OnPropertyChanged("SelectedCount");
      OnPropertyChanged("IsSingleContactSelected");
      OnPropertyChanged("IsSeveralContactsSelected");
      OnPropertyChanged("CanAddToGroup");
      OnPropertyChanged("IsAllSelected");
      // DisplayFloatPanel and FloatPanelText are not assigned in this method. Raising their names
      // makes bound views re-read whatever values they currently hold.
      OnPropertyChanged("DisplayFloatPanel");
      OnPropertyChanged("FloatPanelText");
    }

    private void FilterCorrespondents()
    {

    }

    private void ShowError(string value, LogLevel icon = LogLevel.none)
    {
    }

    #endregion

    #endregion
  }
}
