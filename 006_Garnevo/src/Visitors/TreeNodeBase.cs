using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ConfigModel;
using EventPayloads;
using SchemaStoreModel;

namespace Visitors
{
    /// <summary>
    /// Base of schema nodes. The ConfigProperty members of a node are its properties; a change of
    /// one goes to handlePropertyChange, and when that accepts it, to handlePropertyApply and
    /// onPropertyChanged. The node's state is kept in the store node that createEmptyStore makes.
    /// </summary>
    internal abstract class TreeNodeBase : IDisposable
    {
        /// <summary>
        /// Set by subclasses whose content can still be changed (expanded).
        /// </summary>
        protected object mutable_;

        /// <summary>
        /// True once a subclass has finished building its helper objects.
        /// </summary>
        protected bool constructionComplete_;

        private SchemaStoreNode store;
        private bool isDisposed;

        public string Name { get; protected set; }

        /// <summary>
        /// The node's ConfigProperty members, read afresh on each call, so properties that the
        /// serializer filled in are included.
        /// </summary>
        public IEnumerable<ConfigProperty> Properties
        {
            get
            {
                var found = new List<ConfigProperty>();
                foreach (PropertyInfo member in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (!typeof(ConfigProperty).IsAssignableFrom(member.PropertyType) || member.GetIndexParameters().Length > 0)
                        continue;
                    var property = (ConfigProperty)member.GetValue(this, null);
                    if (property == null || found.Contains(property))
                        continue;
                    property.Parent = this;
                    found.Add(property);
                }
                return found;
            }
        }

        /// <summary>
        /// The node's store; the first read creates it and runs OnInitialize.
        /// </summary>
        public SchemaStoreNode Store
        {
            get
            {
                if (store == null)
                {
                    store = createEmptyStore();
                    OnInitialize();
                }
                return store;
            }
        }

        public virtual void Refresh()
        {
        }

        /// <summary>
        /// Called by an owned property after its value changed.
        /// </summary>
        internal void NotifyPropertyChanged(ConfigProperty property)
        {
            if (isDisposed || !handlePropertyChange(property))
                return;
            handlePropertyApply(property);
            onPropertyChanged(new PropertyEventArgs(property));
        }

        protected abstract SchemaStoreNode createEmptyStore();

        protected virtual void OnInitialize()
        {
        }

        /// <summary>
        /// Replaces the store with a new empty one.
        /// </summary>
        protected virtual void ResetStore()
        {
            store = createEmptyStore();
        }

        /// <summary>
        /// Decides whether a changed property is taken; false stops the change here.
        /// </summary>
        protected virtual bool handlePropertyChange(ConfigProperty property)
        {
            return true;
        }

        /// <summary>
        /// Runs what a taken change sets off; true when it changed something.
        /// </summary>
        protected virtual bool handlePropertyApply(ConfigProperty property)
        {
            return true;
        }

        protected virtual void onPropertyChanged(PropertyEventArgs e)
        {
        }

        protected void OnPropertyChanged(string propertyName)
        {
            onPropertyChanged(new PropertyEventArgs(propertyName));
        }

        protected virtual void onDispose(bool disposing)
        {
        }

        public void Dispose()
        {
            if (isDisposed)
                return;
            isDisposed = true;
            onDispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
