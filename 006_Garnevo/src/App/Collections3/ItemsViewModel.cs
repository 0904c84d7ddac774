/*
 * A dialog view model that holds a title, an editable collection name and a selected series
 * record. AddCommandBindings attaches the standard Save command to its handlers, so Save is
 * enabled only while a series record is selected. onCancel closes the dialog through the base
 * class. Callers read the selection through GetSelectedItem, while only the private
 * SetSelectedItem can change it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using App.Books2;
using App.Expressions;
using App.Library;
using App.Presentation;
using DataStreaming;
using Gallery.Details;
using ItemCollections;
using ProgressReporting;
using ResultItems;

namespace App.Collections3
{
    internal class ItemsViewModel : DialogWindowBase
    {
        private readonly IEnumerable<BookDetails> _availableBadges;
        private readonly IDataStream _dataStream;
        private readonly ILibraryService _libraryService;
        /// <summary>
        /// Built once and shared by every instance, these are the property-changed arguments for
        /// CollectionName, taken from a lambda so the name tracks the property.
        /// </summary>
        public static readonly PropertyChangedEventArgs CollectionNameChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ItemsViewModel>(x => x.CollectionName);
        private string _collectionName;
        private OperationStatusModel _asyncStateVM;
        private SeriesRecord _selectedItem;

        public ItemsViewModel(string title, IEnumerable<BookDetails> items)
        {

            // The title is set only here, because its setter is private.
            Title = title;
        }


        public string CollectionName
        {
            get
            {
                return _collectionName;
            }
            set
            {
                _collectionName = value;
            }
        }
        public string Title { get; private set; }

        public OperationStatusModel AsyncStateVM
        {
            get { return _asyncStateVM; }
        }

        /// <summary>
        /// Reading the selection is public, but changing it goes through the private
        /// SetSelectedItem, so outside code cannot replace it.
        /// </summary>
        public SeriesRecord GetSelectedItem()
        {
            return _selectedItem;
        }

        private void SetSelectedItem(SeriesRecord value)
        {
            _selectedItem = value;
        }


        public ICommand SaveCommand { get; set; }
        private void onCanSave(object sender, CanExecuteRoutedEventArgs e)
        {
            // While no SeriesRecord is selected (null), the bound Save command reports that it
            // cannot run, and its UI stays disabled.
            e.CanExecute = _selectedItem != null;
        }

        private void onSave(object sender, ExecutedRoutedEventArgs e)
        {
        }

        private void onCancel()
        {
            Close();
        }

        private void onSelectCategory()
        {

        }

        private string onGetDisplayText(string value)
        {
            return null;
        }

        private bool onCanStartScreenShooter()
        {
            // This uses the same null check as onCanSave.
            return _selectedItem != null;
        }

        protected override bool validatePropertyNow(string propertyName, out string message)
        {
            // Because message is an out parameter it must be assigned; every property is reported
            // valid with no message.
            message = null;

            return true;
        }




        public override void AddCommandBindings(CommandBindingCollection target)
        {
            // The binding is added to the collection the caller passes in, which links
            // ApplicationCommands.Save to onSave and its enabled state to onCanSave.
            target.Add(new CommandBinding(ApplicationCommands.Save, onSave, onCanSave));
        }

        private void onCollectionResult(CollectionResult result)
        {
        }

        private void onException(Exception obj)
        {

        }

        private void onPublicationsLoaded(IEnumerable<PublicationItem> result)
        {
        }

        private void onPublicationsException(Exception obj)
        {
        }
    }
}
