/*
 * Holds the state shared by drop targets: the media item they are scoped to, a display name, an
 * icon URI, a dragged-over flag and an operation status model. The scope is set once through the
 * constructor, and its setter is private. Property-change event arguments for the name, icon and
 * dragged-over flag are built once and exposed as static fields. Derived targets override Name,
 * IconUri and IsDragSupported to supply their own values.
 */
using System;
using System.ComponentModel;
using App.Expressions;
using Garnevo.Publisher2.Framework;
using ProgressReporting;

namespace DragDrop
{
    internal class DropTargetBase : CommandBindingHostBase
    {
        public static readonly PropertyChangedEventArgs NameChangedArgs;

        public static readonly PropertyChangedEventArgs IconUriChangedArgs;

        public static readonly PropertyChangedEventArgs IsDraggedOverChangedArgs;

        /// <summary>
        /// Runs once per type, so every instance shares the same args objects instead of creating
        /// them on each change.
        /// </summary>
        static DropTargetBase()
        {
            NameChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<DropTargetBase>(x => x.Name);
            IconUriChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<DropTargetBase>(x => x.IconUri);
            IsDraggedOverChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<DropTargetBase>(x => x.IsDraggedOver);
        }
        bool isDraggedOver;
        Uri iconUri;
        /// <summary>
        /// There is no setter at this level, so the value stays null unless a derived type
        /// overrides it.
        /// </summary>
        public virtual string Name { get; }
        public virtual Uri IconUri
        {
            get { return iconUri; }
            protected set { iconUri = value; }
        }
        public bool IsDraggedOver
        {
            get { return isDraggedOver; }
            set { isDraggedOver = value; }
        }
        OperationStatusModel asyncState;
        /// <summary>
        /// The private setter means only this class can replace the status model.
        /// </summary>
        public OperationStatusModel AsyncStateVM
        {
            get { return asyncState; }
            private set { asyncState = value; }
        }
        Media3.MediaItem scope;
        public Media3.MediaItem Scope
        {
            get { return scope; }
            private set { scope = value; }
        }
        /// <summary>
        /// Defaults to true; derived types may override it to report false.
        /// </summary>
        public virtual bool IsDragSupported { get => true; }
        public DropTargetBase(Media3.MediaItem scope)
        {
            Scope = scope;
        }
    }
}
