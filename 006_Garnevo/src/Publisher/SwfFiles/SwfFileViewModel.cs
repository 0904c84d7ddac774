/*
 * Holds the state behind an import preview: a stored list of source files, an observable
 * collection of source files, an optional preview image file and three commands, all on top of
 * ImportPreviewViewModelBase. Its flag properties return fixed values, and its overrides hand
 * straight to the base class, so command handling, import and property-change logic come from the
 * base unchanged. Cached PropertyChangedEventArgs are built once per type for announcing changes
 * to two flags and the preview image.
 */
using App.Expressions;
using App.Imaging;
using Collections;
using DialogMessaging;
using DialogOptions;
using FileSources2;
using Graphics;
using ImportPreview;
using ShowEvents;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Input;

namespace Publisher.SwfFiles
{
    internal class SwfFileViewModel : ImportPreviewViewModelBase
    {
        /// <summary>
        /// Set and read only through SetSourceFileList and GetSourceFileList, which store and
        /// return the same reference with no copy or check, so a null passed in comes back as null.
        /// </summary>
        private IEnumerable<FileInfo> sourceFileList;
        private IExecutableTask currentTask;
        /// <summary>
        /// Static, so one editor is shared by every instance of the view model; it is read through
        /// the ImageEditor property.
        /// </summary>
        private static IImageEditor imageEditor;
        /// <summary>
        /// Readonly, so it can only be assigned at construction and then stays fixed for the
        /// instance's lifetime.
        /// </summary>
        private readonly IImageFactory imageFactory;

        /// <summary>
        /// The private setter means only this class can replace the collection itself; bound views
        /// and callers work with the items of the existing instance.
        /// </summary>
        public RangeObservableCollection<FileInfo> SourceFiles
        {
            get;
            private set;
        }

        public IEnumerable<FileInfo> GetSourceFileList( )
        {
            return sourceFileList;
        }

        public void SetSourceFileList( IEnumerable<FileInfo> value )
        {
            sourceFileList = value;
        }

        /// <summary>
        /// Returns true whatever the source files hold; IsAnyOldSwf and IsMobileAndSEOEnabled below
        /// behave the same.
        /// </summary>
        public bool IsAnySwf
        {
            get { return true; }
        }


        public bool IsAnyOldSwf
        {
            get { return true; }
        }


        public bool IsMobileAndSEOEnabled
        {
            get { return true; }
        }


        /// <summary>
        /// The preview image file, if any
        /// </summary>
        public FileInfo PreviewImageFileInfo
        {
            get;
            set; 
        }

        public override int PagesCount
        {
            get { return 0; }
        }

        private string InitialDirectory
        {
            get { return null; }
        }

        private static IImageEditor ImageEditor
        {
            get { return imageEditor; }
        }

        private SourceFileCatalog Catalog
        {
            get { return null; }
        }

        #region Construction


        /// <summary>
        /// Built once when the type is initialised, from a lambda that selects the property, so the
        /// name is tied to the member rather than a string literal and one instance can be reused
        /// for every notification.
        /// </summary>
        public static readonly PropertyChangedEventArgs IsAnySwfChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<SwfFileViewModel>( x => x.IsAnySwf );
        public static readonly PropertyChangedEventArgs IsAnyOldSwfChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<SwfFileViewModel>( x => x.IsAnyOldSwf );
        public static readonly PropertyChangedEventArgs PreviewImageChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<SwfFileViewModel>( x => x.PreviewImageFileInfo );


        public ICommand AddCommand
        {
            get;
            private set;
        }

        public ICommand AddFolderCommand
        {
            get;
            private set;
        }

        public ICommand RemoveCommand
        {
            get;
            private set;
        }

        #endregion Construction


        /// <summary>
        /// Passes every change to the base class unchanged, so the notification behaviour is the
        /// base's.
        /// </summary>
        protected override void onPropertyChanged( PropertyChangedEventArgs a )
        {
            base.onPropertyChanged( a );
        }

        bool addFiles( IEnumerable<FileInfo> files, Action<FileInfo> fileAction )
        {
            return true;
        }

        void clearFiles( )
        {
        }

        void OnViewModelChanged( )
        {
        }

        /// <summary>
        /// Adds only the bindings the base class registers.
        /// </summary>
        public override void AddCommandBindings( CommandBindingCollection commandBindings )
        {
            base.AddCommandBindings( commandBindings );

        }

        void OuvrirCommand_Executed( object sender, ExecutedRoutedEventArgs e )
        {
        }

        void SauvegarderCommand_Executed( object sender, ExecutedRoutedEventArgs e )
        {
        }

        void ParcourirCommand_Executed( object sender, ExecutedRoutedEventArgs e )
        {
        }

        void DisableUploads( bool isOnline )
        {
        }

        void AddCommand_CanExecute( object sender, CanExecuteRoutedEventArgs e )
        {
        }

        void RemoveCommand_CanExecute( object sender, CanExecuteRoutedEventArgs e )
        {
        }

        /// <summary>
        /// Whether an import may start is decided entirely by the base class.
        /// </summary>
        protected override void OnStartImportCanExecute( object sender, CanExecuteRoutedEventArgs e )
        {
            base.OnStartImportCanExecute( sender, e );
        }

        /// <summary>
        /// Running the import is left to the base class as well.
        /// </summary>
        protected override void OnStartImportExecuted( object sender, ExecutedRoutedEventArgs e )
        {
            base.OnStartImportExecuted( sender, e );
        }

        protected override void RefreshPreview( )
        {
        }

        void UpdateSwfFlags( )
        {
        }

        void UpdatePreviewImage( )
        {
        }

        void OnWorkflowStepShown( IWorkflowStep step )
        {
        }

        void OnCancelRequested( object sender, CancelRequestedArgs e )
        {
        }
    }
}
