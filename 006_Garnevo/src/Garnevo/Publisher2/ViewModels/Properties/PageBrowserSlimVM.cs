/*
 * Holds the state behind a page browser: an observable list of page sources, an optional thumbnail
 * size, the selected page spread and the project type. The page list is exposed read-only as
 * Pages, while the thumbnail size is surfaced as a Size and as separate width and height values.
 * Changing the selection raises a change notification through a shared event-args instance. Only
 * Digital and Print projects allow adjusting the book size.
 */
using System.Collections.Generic;
using System.Windows;
using System.Collections.ObjectModel;
using Garnevo.Publisher2.Framework;
using Garnevo.Publisher2.Projects;
using App.Expressions;
using BookPublisher.Schemas;
using PageSourceModels;
using ProjectBase = Garnevo.Publisher2.Projects.ProjectBase;

namespace Garnevo.Publisher2.ViewModels.Properties
    {
    internal class PageBrowserSlimVM : CommandBindingHostBase
        {
        readonly PublicationSchema editorContext;

        /// <summary>
        /// Bound views see items added to or removed from this list, and Pages hands it out only as
        /// IEnumerable.
        /// </summary>
        readonly ObservableCollection<PageSourceBase> o_pageSpreadUserControlModels;

        /// <summary>
        /// Null means no size is set yet.
        /// </summary>
        Size? o_thumbSize;

        PageSourceBase o_selectedPageSpreadVm;

        /// <summary>
        /// Built once and reused, so each selection change avoids allocating new event args.
        /// </summary>
        public static readonly System.ComponentModel.PropertyChangedEventArgs SelectedPageSpreadChangedArgs =
                NotifyPropertyBase.CreateChangedArgsFor<PageBrowserSlimVM> (x => x.SelectedPageSpreadVm);

        public IEnumerable<PageSourceBase> Pages
            {
            get { return this.o_pageSpreadUserControlModels; }
            }

        public double ThumbWidth
            {
            get { return this.ThumbSize.Width; }
            }

        public double ThumbHeight
            {
            get { return this.ThumbSize.Height; }
            }

        public Size ThumbSize
            {
            // When no size is set this yields a 0 by 0 Size, so ThumbWidth and ThumbHeight both
            // read 0.
            get { return this.o_thumbSize.GetValueOrDefault (); }
            }

        public bool CanAdjustBookSize
            {
            get
                {
                // Every ProjectType value other than Digital or Print falls through to false.
                if (this.ProjectType == ProjectBase.ProjectType.Digital) return true;

                if (this.ProjectType == ProjectBase.ProjectType.Print) return true;

                return false;
                }
            }

        public PageSourceBase SelectedPageSpreadVm
            {
            get { return this.o_selectedPageSpreadVm; }
            set
                {
                // Reassigning the same instance, null included, raises no notification.
                if (this.o_selectedPageSpreadVm == value) return;

                this.o_selectedPageSpreadVm = value;
                this.OnPropertyChanged (SelectedPageSpreadChangedArgs);
                }
            }

        /// <summary>
        /// The type of the project whose pages are browsed.
        /// </summary>
        public ProjectBase.ProjectType ProjectType { get; set; }

        public PageBrowserSlimVM (PublicationSchema context)
            {
            this.editorContext = context;
            this.o_pageSpreadUserControlModels = new ObservableCollection<PageSourceBase> ();
            }
        }
    }
