/*
 * View model for an account's item list. It reports the found items' count and total size through
 * resource format strings, and builds a selection status bar from the list's selected items. It
 * forwards command bindings to an optional account view model and shows a float panel message on
 * request. Both settable properties raise change notifications only when the value differs.
 */
using Sharing.Permissions;
using System;
using System.Linq;
using System.Windows.Input;
using ItemSelection;
using Garnevo.Publisher2.Framework;
using SelectionStatusBar;

namespace AccountItemsViews
{
    class AccountItemsViewModel : CommandBindingHostBase
    {
        private readonly ISelectableList _items;
        private readonly SharedAccess _sharedAccess;
        private SelectionStatusBarViewModel _selectedItemsInfo;
        private Garnevo.Publisher2.ViewModels.Publ_Ref.PublAccountViewVM _publAccountViewVM;

        public AccountItemsViewModel(ISelectableList items, SharedAccess sharedAccess)
        {
            _items = items;
            _sharedAccess = sharedAccess;
        }

        #region Properties

        public Garnevo.Publisher2.ViewModels.Publ_Ref.PublAccountViewVM PublAccountViewVM
        {
            get { return _publAccountViewVM; }
            set
            {
                // Reference comparison, so assigning the same instance raises no PropertyChanged
                // event.
                if (_publAccountViewVM == value)
                    return;
                _publAccountViewVM = value;
                RaisePropertyChanged(() => PublAccountViewVM);
            }
        }

        public SelectionStatusBarViewModel SelectedItemsInfo
        {
            get
            {
                return _selectedItemsInfo;
            }
            set
            {
                if (_selectedItemsInfo == value)
                    return;
                _selectedItemsInfo = value;
                RaisePropertyChanged(() => SelectedItemsInfo);
            }
        }

        public bool ShowItemsInfo { get { return true; } }
        public bool ShowSelectedItemsInfo { get { return true; } }

        public string TotalItemsCountString
        {
            get
            {
                // The count of found items fills the resource string's format placeholder.
                return string.Format(Translations.Resources.PublReferenceReportFilePage_TotalFilesCount,
                    _items.FoundItems.Count);
            }
        }

        public string TotalItemsSizeString
        {
            get
            {
                // Sizes are summed, divided by 1048576 (1024 × 1024) and shown with two decimals,
                // so a total of 3145728 gives "3.00 MB". Cast throws InvalidCastException if any
                // found item is not a PublicationItemViewModel.
                return string.Format(Translations.Resources.PublReferenceReportFilePage_TotalFilesSize,
                    $"{_items.FoundItems.Cast<Library.Items.PublicationItemViewModel>().Sum(i => i.Size) / 1048576.0:#0.00} MB");
            }
        }

        public bool CanManageSubusers { get { return true; } }

        #endregion

        #region private methods

        protected void ResetSelection()
        {
            // Passes a null sender and empty args, so the status bar is rebuilt from the current
            // selection.
            OnItemsChanged(null, EventArgs.Empty);
        }

        #endregion

        private void OnItemsChanged(object sender, System.EventArgs e)
        {
            // A new instance replaces the old one each time, so the setter always notifies.
            SelectedItemsInfo = new SelectionStatusBarViewModel(_items.SelectedItems);
        }

        public override void AddCommandBindings(CommandBindingCollection commandBindings)
        {
            // With no account view model set, no bindings are added.
            if (PublAccountViewVM != null)
                PublAccountViewVM.AddCommandBindings(commandBindings);
        }

        public void aNcApmps9qp()
        {
        }

        // The float panel the publication manager shows its messages in (ShellViewModel.StatusBarVM).
        public bool DisplayFloatPanel { get; private set; }

        public string FloatPanelText { get; private set; }

        public Logging.LogLevel FloatPanelIcon { get; private set; }

        public void TriggerDisplayFloatPanel(string message, Logging.LogLevel icon)
        {
            FloatPanelText = message;
            FloatPanelIcon = icon;
            // Text and icon are assigned first, and only DisplayFloatPanel notifies. Listeners
            // reacting to that event read the new message and icon.
            DisplayFloatPanel = true;
            RaisePropertyChanged(() => DisplayFloatPanel);
        }
    }
}
