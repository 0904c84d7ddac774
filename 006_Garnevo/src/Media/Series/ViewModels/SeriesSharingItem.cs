/*
 * Presents a SeriesRecord as a drop target for a media item scope. It exposes five commands: open,
 * share, edit access mode, edit settings and delete. Only this class can assign them, because each
 * has a private setter. It reports drag support unconditionally.
 */
using System;
using System.Windows.Input;
using DragDrop;
using ItemCollections;

namespace Media.Series.ViewModels
{
    internal class SeriesSharingItem : DropTargetBase
    {
        readonly IDisposable subscription;
        public SeriesRecord Collection { get; }
        public ICommand OpenCommand
        {
            get { return openCommand; }
            private set { openCommand = value; }
        }
        public ICommand ShareCommand
        {
            get { return shareCommand; }
            private set { shareCommand = value; }
        }
        public ICommand EditAccessModeCommand
        {
            get { return editAccessModeCommand; }
            private set { editAccessModeCommand = value; }
        }
        public ICommand EditSettingsCommand
        {
            get { return editSettingsCommand; }
            private set { editSettingsCommand = value; }
        }
        ICommand openCommand;
        ICommand shareCommand;
        ICommand editAccessModeCommand;
        ICommand editSettingsCommand;
        ICommand deleteCommand;
        public ICommand DeleteCommand
        {
            get { return deleteCommand; }
            private set { deleteCommand = value; }
        }
        /// <summary>
        /// Because it is get-only, only this class's constructor or an initializer can assign it.
        /// </summary>
        public override string Name { get; }
        /// <summary>
        /// This auto-property has its own backing store, so values set here never reach the base
        /// iconUri field.
        /// </summary>
        public override Uri IconUri { get; protected set; }
        public override bool IsDragSupported => true;

        /// <summary>
        /// Passes the scope straight to the base, which stores it in Scope.
        /// </summary>
        public SeriesSharingItem(Media3.MediaItem scope) : base(scope)
        {
        }

        public static Uri ResolveIconUri(SeriesRecord collection)
        {
            return null;
        }

        protected override void onDispose(bool disposing)
        {
        }
    }
}
