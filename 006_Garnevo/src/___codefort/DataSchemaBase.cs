using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Garnevo.Publisher2.Data.Model.DataPropertyTypes;

namespace ___codefort
{
    /// <summary>
    /// Base of the data schemas (book, page, page element): a set of named properties whose values
    /// are loaded from and saved to a store (SchemaStoreBase). A property comes into being the first
    /// time the schema asks for it by name, with the stored value if the store holds one.
    /// A set value goes through OnManagedPropertyChanging (may refuse it), ValidatePropertySet
    /// (applies it) and OnPropertyValueChanged, then PropertyChanged is raised.
    /// </summary>
    internal abstract class DataSchemaBase : IDisposable
    {
        private readonly List<DataProperty> properties = new List<DataProperty>();
        private SchemaStoreBase store;
        private bool handlersRegistered;
        private bool isDisposed;

        public event EventHandler<DataPropertyChangedEventArgs> PropertyChanged;

        public IEnumerable<IDataProperty> Properties
        {
            get { return properties; }
        }

        /// <summary>
        /// The store the values were last loaded from or saved to; a new default store until then.
        /// </summary>
        public SchemaStoreBase Store
        {
            get { return store ?? (store = CreateDefaultData()); }
        }

        /// <summary>
        /// True while Import fills in the values.
        /// </summary>
        public bool IsLoading { get; private set; }

        /// <summary>
        /// True while Import resets the values before loading new ones, so that ResetData overrides
        /// can skip what only a real reset should do.
        /// </summary>
        protected bool IgnoreSetAfterReset { get; private set; }

        /// <summary>
        /// The property of that name, made with its stored or default value on first use. Null when
        /// it does not exist yet and T names no class that can be made.
        /// </summary>
        public T GetProperty<T>(string name, [CallerMemberName] string accessor = null) where T : class, IDataProperty
        {
            // A hidden name that is empty gives each such property the same placeholder; the name
            // of the accessor that asks for it keeps them apart.
            if (name == StringDecoder.Decode(string.Empty) && accessor != null)
                name += accessor;
            DataProperty found = properties.FirstOrDefault(property => property.Name == name);
            if (found != null)
                return found as T;
            if (typeof(T).IsAbstract || typeof(T).IsInterface || !typeof(DataProperty).IsAssignableFrom(typeof(T)))
                return null;

            var created = (DataProperty)Activator.CreateInstance(typeof(T));
            created.Attach(this, name);
            string text;
            if (Store.TryGetValue(name, out text))
                created.Load(text);
            properties.Add(created);
            return created as T;
        }

        protected T Property<T>(string name, [CallerMemberName] string accessor = null) where T : class, IDataProperty
        {
            return GetProperty<T>(name, accessor);
        }

        /// <summary>
        /// Loads the values of the store; a property the store does not name goes back to its
        /// default. Throws when the store is not one this schema accepts.
        /// </summary>
        public void Import(SchemaStoreBase data)
        {
            if (!IsAcceptableData(data))
                throw new ArgumentException(string.Format("{0} cannot load a {1}.", GetType().Name, data == null ? "null store" : data.GetType().Name), "data");

            IsLoading = true;
            try
            {
                IgnoreSetAfterReset = true;
                ResetData();
                IgnoreSetAfterReset = false;

                store = data;
                foreach (DataProperty property in properties)
                {
                    string text;
                    if (data.TryGetValue(property.Name, out text))
                        property.Load(text);
                    onNodeContentValueLoaded(new NodeFieldObjectValuesLoadingEventArgs(property));
                }
            }
            finally
            {
                IgnoreSetAfterReset = false;
                IsLoading = false;
            }
            OnImported(data);
            EnsureHandlersRegistered();
        }

        /// <summary>
        /// After a load: takes what the schema keeps in the store beside its properties.
        /// </summary>
        protected virtual void OnImported(SchemaStoreBase data)
        {
        }

        /// <summary>
        /// After a save: writes what the schema keeps in the store beside its properties.
        /// </summary>
        protected virtual void OnExported(SchemaStoreBase data)
        {
        }

        /// <summary>
        /// A new store holding the current values; stored values of properties not asked for yet
        /// are carried over.
        /// </summary>
        public SchemaStoreBase Export()
        {
            SchemaStoreBase result = CreateDefaultData();
            foreach (SchemaStoreBase.Entry entry in Store.Entries)
                result.SetValue(entry.Name, entry.Value);
            foreach (DataProperty property in properties)
                result.SetValue(property.Name, property.Save());
            OnExported(result);
            store = result;
            return result;
        }

        /// <summary>
        /// Puts every value back to its default and, when a store is given, loads it.
        /// </summary>
        public void Reset(SchemaStoreBase data)
        {
            ResetData();
            if (data != null)
                Import(data);
            else
                EnsureHandlersRegistered();
        }

        /// <summary>
        /// Applies every current value again, as after a load.
        /// </summary>
        public virtual void Refresh()
        {
            foreach (DataProperty property in properties.ToList())
                ValidatePropertySet(property);
        }

        protected virtual SchemaStoreBase CreateDefaultData()
        {
            return new SchemaStoreBase();
        }

        protected virtual void ResetData()
        {
            foreach (DataProperty property in properties)
                property.ResetToDefault(false);
        }

        protected virtual bool IsAcceptableData(SchemaStoreBase data)
        {
            return data != null;
        }

        /// <summary>
        /// Runs once, after the first load or reset.
        /// </summary>
        protected virtual void RegisterHandlers()
        {
        }

        /// <summary>
        /// Asked before a value is set; false refuses the new value.
        /// </summary>
        protected virtual bool OnManagedPropertyChanging(IDataProperty property)
        {
            return true;
        }

        /// <summary>
        /// Applies a set value; false when it was not applied, and the change goes no further.
        /// </summary>
        protected virtual bool ValidatePropertySet(IDataProperty property)
        {
            return true;
        }

        /// <summary>
        /// Follows an applied value; false keeps PropertyChanged from being raised.
        /// </summary>
        protected virtual bool OnPropertyValueChanged(IDataProperty property)
        {
            return true;
        }

        protected virtual void onNodeContentValueLoaded(NodeFieldObjectValuesLoadingEventArgs args)
        {
        }

        internal bool CanChange(DataProperty property)
        {
            return IsLoading || OnManagedPropertyChanging(property);
        }

        internal void OnChanged(DataProperty property)
        {
            if (IsLoading || isDisposed)
                return;
            if (!ValidatePropertySet(property) || !OnPropertyValueChanged(property))
                return;
            EventHandler<DataPropertyChangedEventArgs> handler = PropertyChanged;
            if (handler != null)
                handler(this, new DataPropertyChangedEventArgs(property));
        }

        private void EnsureHandlersRegistered()
        {
            if (handlersRegistered)
                return;
            handlersRegistered = true;
            RegisterHandlers();
        }

        protected virtual void onDispose(bool disposing)
        {
            if (disposing)
                PropertyChanged = null;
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
