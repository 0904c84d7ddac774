/*
 * Drives a paged preview of a book project for WPF binding. The constructor builds the previous
 * and next commands, then loads the page list and the first image. After that, changing
 * SelectedPage reloads PageImage and raises change notifications. The page names in _pages and the
 * index _selectedPage are the shared state that the commands and GetStream read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

using System.IO;
using Ionic.Zip;

using ProjectStorage;

using Garnevo.Publisher2.ViewModels.Commands;

namespace ExplorerIntegration.DataModel.Book
{
    
    public partial class BookPreview : INotifyPropertyChanged
    {
        int _selectedPage;
        string[] _pages;

        readonly XDocument _bookProject;
        readonly ProjectMetadataStore _storeFileInfo;
        readonly Stream _bookProjectFileStream;

        #region INotifyPropertyChanged Members

        PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        public void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first keeps a handler removed on another thread
            // between the check and the call from causing a null invocation.
            var handler = _propertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion // INotifyPropertyChanged Members

        #region PropertyChanged - DataMember

        ICommand _cancelOperationCommand;
        ICommand _acceptOperationCommand;
        BitmapSource _pageImage;

        public ICommand PrevPageCommand { get; private set; }
        public ICommand NextPageCommand { get; private set; }
        public int SelectedPage
        {
            get { return _selectedPage; }
            set
            {
                // Only a real change reloads the image, and the image is swapped before
                // SelectedPage is announced, so listeners see the new PageImage first.
                if (value != _selectedPage)
                {
                    _selectedPage = value;

                    UpdatePictures();

                    RaisePropertyChanged("SelectedPage");
                }
            }
        }
        void UpdatePictures()
        {
            PageImage = LoadPageImage();
        }
        public BitmapSource PageImage
        {
            get { return _pageImage; }
            // Raises the notification on every assignment, even when the same image is set again.
            set
            {
                _pageImage = value;
                RaisePropertyChanged("PageImage");
            }
        }
        public Stream GetStream(string imageFilePath)
        {
            using (var zipFile = new ZipFile(imageFilePath))
            {
                var memS = new MemoryStream();
                {
                    // Single throws unless exactly one entry matches; for a page named p3.png the
                    // entry name must end with extracted-files\p3.png.
                    var itemS = zipFile.Entries.Single(e => e.FileName.EndsWith("extracted-files\\" + _pages[_selectedPage]));

                    itemS.Extract(memS);
                    memS.Position = 0;
                    // The zip is disposed on return, but the memory stream stays open for the
                    // caller to dispose.
                    return memS;
                }
            }
        }
        public string[] Pages { get { return _pages; } }

        #endregion // PropertyChanged - DataMember

        #region Ctor.

        internal BookPreview(ProjectMetadataStore storeInfo, Stream bookProjectFileStream)
        {
            _storeFileInfo = storeInfo;
            _bookProjectFileStream = bookProjectFileStream;

            PrevPageCommand = new DelegateCommand((param) =>
                {      
                    if (SelectedPage != 0 && SelectedPage > 0) SelectedPage--;
                    
                }, (e) => { return SelectedPage != 0; });

            // With five pages the indices run 0 to 4, so Next is disabled at 4; an empty page
            // array gives Length - 1 = -1 and keeps it disabled.
            NextPageCommand = new DelegateCommand((param) =>
            {       
                    if (SelectedPage < Pages.Length - 1) SelectedPage++;

            }, (e) => { return SelectedPage < Pages.Length - 1; });


            LoadPreview();
        }

        void LoadPreview()
        {   
            _pages = ExtractPagesInfo();
            // Sets the field directly, skipping the SelectedPage setter, so no extra image load or
            // SelectedPage notification happens here.
            _selectedPage = 0;
            PageImage = LoadPageImage();
        }

        private string CombineMetadataDefaultValue(IEnumerable<XElement> propertyElements, string propertyName)
        {
            // Takes the first DefaultValue element, matched by local name so namespaces are
            // ignored, whose PropertyName attribute equals propertyName, and returns its text or
            // null when none matches.
            var d = propertyElements
                .Where(el => el.Name.LocalName == "DefaultValue")
                .Select(el => new { PropertyName = el.Attribute("PropertyName"), DefaultValue = el })
                .FirstOrDefault(entry => entry.PropertyName.Value == propertyName);

            if (d == null)
                return null;
            else
                return d.DefaultValue.Value;
        }

        #endregion // Ctor.

       
    }

}
