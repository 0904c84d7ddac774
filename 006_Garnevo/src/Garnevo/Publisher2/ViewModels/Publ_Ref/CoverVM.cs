/*
 * Wraps a book's details and a cover downloader in a bindable cover view model. The constructor
 * subscribes to the downloader's CoversDownloaded event, and its handler re-announces Path. Path
 * is read from the downloader on each get. Once the book's publish state is Confirmed, path
 * notifications are suppressed and State changes are refused. A refused change resets the state to
 * its default and is reported through OnPublisher2StateChanged with the book's name.
 */
using System.Runtime.CompilerServices;
using System;
using System.ComponentModel;
using Garnevo.Publisher2.Framework;
using App.Covers;
using App.Books2;
using App.Expressions;
using ProgressEvents;
using LoadStates;

namespace Garnevo.Publisher2.ViewModels.Publ_Ref
{
    class CoverVM : CommandBindingHostBase
    {

        #region DEPENDENCIES : DECLARATIONs/INSTANCIATIONs

        readonly BookDetails GroupIns;
        readonly ICoverDownloader PageIns;
        bool _isLocked;

        #endregion

        #region LAZY INITIALIZATION : CALLING CONSTRUCTORs

        [MethodImpl(MethodImplOptions.NoInlining)]
        // Constructor
        public CoverVM(ICoverDownloader pageIns, BookDetails groupIns)
        {
          


            #region DEPENDENCIES : CLASS INSTANCIATION

            GroupIns = groupIns;
            PageIns = pageIns;


            #endregion

            #region BUSINESS LOGIC :  Allowing these following lines of code to be executed whenever instanciating modules

            #region PropertyChanged make event ... only if in Setter method ... 
            // The subscription lets finished downloads reach bound views, and the handler below
            // decides whether to pass each one on.
            PageIns.CoversDownloaded += new EventHandler<TextEventArgs>(OnCoverPathChanged);
            #endregion

            #endregion


        }
        #endregion

        #region BINDING PROPERTIES
        #region 1 Path Property (Directly writen in Get)
        /// <summary>
        /// Not cached: each binding read asks the downloader, so a PropertyChanged for Path makes
        /// views fetch the current path.
        /// </summary>
        public string Path { get { return PageIns.GetCoverPath(GroupIns); } }

        public static readonly PropertyChangedEventArgs PathChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<CoverVM>(x => x.Path);

        string _path;
        #endregion

        #region 2  State Property

        ///<summary>
        /// Event procedure for Catching Cover Path Changes
        /// </summary>
        private void OnCoverPathChanged(object sender, TextEventArgs e)
        {


            // CHANGE NOT ALLOWED IF GROUP IS PUBLISHED
            if (GroupIns.GetStateSs().PublishEc != PublishEc.Confirmed)
                OnPropertyChanged(PathChangedArgs);
        }

        public static readonly PropertyChangedEventArgs StateChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<CoverVM>(x => x.State);


        ///<summary>
        /// Element state
        /// </summary>
        LoadState _state;
        public LoadState State
        {
            get { return _state;}
            set
            {
                _state = value;
                // Checked after the assignment, so for a Confirmed book the new value is stored
                // briefly before being overwritten.
                if (GroupIns.GetStateSs().PublishEc == PublishEc.Confirmed)
                {
                    _state = default(LoadState);  // not allowed : delete "state" setting and throw error message by sending back none value
                    // The book name is the only argument for the message; no PropertyChanged is
                    // raised in this branch.
                    OnPublisher2StateChanged(new EventArgsVMtoChanged(ErrorType.NoChangeOnPublishFeedback, new string[] { GroupIns.GetName() }));
                }
                else
                {

                    OnPropertyChanged(StateChangedArgs);
                }
            }
        }



        #endregion

        #endregion


        #region BUSINESS LOGIC: //  Property can be changed only if Page not locked

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckSsPageLockOrPublish()
        {
            // True whenever the downloader is in any state other than Downloading.
            return PageIns.State != Downloads3.DownloadState.Downloading;
        }
        #endregion


        #region METHODs

        [MethodImpl(MethodImplOptions.NoInlining)]
        // To Update State
        public void Refresh()
        {
            // Bound views re-read State without it changing, and unlike the setter no
            // publish-state check is made.
            OnPropertyChanged(StateChangedArgs);
        }

        #endregion


        #region DISPOSE


        /// <summary>
        /// Call when CLOSING PAGE
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void onDispose(bool safe)
        {
        }



        #endregion


    }
}
