/*
 * Abstract base for media entries. It holds a name, settings, scope, parts and an optional count,
 * and raises a property-change notification through NotifyPropertyBase when Name is set.
 * Subclasses decide through Matches whether a BookDetails applies to them, and may supply an icon
 * by overriding IconUri. The static constructor builds the Name change arguments once, and the
 * setter reuses that single instance.
 */
using App.Books2;
using App.Expressions;
using Gallery.Settings2;
using Garnevo.Utilities.WebRefs.Publ;
using System;
using System.ComponentModel;

namespace Media3
{
    internal abstract class MediaItem: NotifyPropertyBase
    {
        private string _name;
        /// <summary>
        /// Created once in the static constructor, so every Name change raises the same args
        /// object.
        /// </summary>
        public static readonly PropertyChangedEventArgs NameChangedArgs;
        private FeatureFlags _settings;
        private ObjectScope _scope;
        private DataParts _parts;
        private int? _count;
        public abstract bool Matches(BookDetails details);
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // The value is stored before notifying, so handlers that read Name see the new
                // value. The notification fires even when the value is unchanged.
                _name = value;
                onPropertyChanged(NameChangedArgs);
            }
        }
        /// <summary>
        /// Unlike Name, assigning this, Parts, Count or Scope raises no change notification.
        /// </summary>
        public FeatureFlags Settings
        {
            get
            {
                return _settings;
            }
            set
            {
                _settings = value;
            }
        }
        protected MediaItem(string name)
        {
            _name = name;
        }
        public ObjectScope Scope
        {
            get
            {
                return _scope;
            }
            // Only subclasses can assign Scope; other code can read it.
            protected set
            {
                _scope = value;
            }
        }
        public DataParts Parts
        {
            get
            {
                return _parts;
            }
            set
            {
                _parts = value;
            }
        }
        public int? Count
        {
            get
            {
                return _count;
            }
            set
            {
                _count = value;
            }
        }
        /// <summary>
        /// Reads the same field as Name, but no notification is raised for Caption when Name
        /// changes.
        /// </summary>
        public string Caption
        {
            get
            {
                return _name;
            }
        }
        public virtual Uri IconUri
        {
            get
            {
                return null;
            }
        }
        static MediaItem()
        {
            NameChangedArgs = CreateChangedArgsFor<MediaItem>(item => item.Name);
        }
    }
}
