using System;
using System.ComponentModel;
using System.Linq;
using ___codefort;

namespace Garnevo.Publisher2.Data.Model.DataPropertyTypes
{
    /// <summary>
    /// Base of the data schema properties: a name, the schema that owns it, and the text form in
    /// which its value is stored.
    /// </summary>
    internal abstract class DataProperty : IDataProperty, IFileProperty
    {
        private string[] tags = new string[0];

        public string Name { get; private set; }

        protected DataSchemaBase Owner { get; private set; }

        public bool HasTag(string tag)
        {
            return tags.Contains(tag);
        }

        public void SetTags(params string[] newTags)
        {
            tags = newTags ?? new string[0];
        }

        internal void Attach(DataSchemaBase owner, string name)
        {
            Owner = owner;
            Name = name;
        }

        /// <summary>
        /// Takes a stored value without reporting a change, and marks it saved; a value is stored
        /// only when it was set, so null leaves the default.
        /// </summary>
        internal abstract void Load(string text);

        /// <summary>
        /// The value in stored form, marked saved; null while it was not set.
        /// </summary>
        internal abstract string Save();

        public abstract object GetValue();

        public abstract void SetValue(object value);

        public abstract object GetSavedValue();

        public abstract bool IsOverridden();

        public abstract void ResetToDefault(bool notify);

        public abstract void AddValueChangedHandler(EventHandler<DataItemChangedEventArgs> handler);

        public abstract void RemoveValueChangedHandler(EventHandler<DataItemChangedEventArgs> handler);

        object IDataProperty.GetDefaultValue()
        {
            return GetDefaultValueObject();
        }

        void IDataProperty.SetDefaultValue(object value)
        {
            SetDefaultValueObject(value);
        }

        protected abstract object GetDefaultValueObject();

        protected abstract void SetDefaultValueObject(object value);
    }

    /// <summary>
    /// A property holding a T. Its value is the default until one is set; a change of the value is
    /// offered to the owning schema first, which may refuse it, and then reported to it and to the
    /// value-changed handlers.
    /// </summary>
    internal class DataProperty<T> : DataProperty
    {
        private T value;
        private T defaultValue;
        private T savedValue;
        private bool isOverridden;
        private EventHandler<DataItemChangedEventArgs> valueChanged;

        public T Value
        {
            get { return value; }
            set { SetValue(value); }
        }

        public void SetValue(T newValue)
        {
            bool wasOverridden = isOverridden;
            isOverridden = true;
            if (!ChangeValue(newValue, true))
                isOverridden = wasOverridden;
        }

        public override void SetValue(object newValue)
        {
            SetValue(ConvertValue(newValue));
        }

        /// <summary>
        /// Sets the value only while none has been set, and leaves it counted as not set.
        /// </summary>
        public void SetUnlessOverridden(T newValue)
        {
            if (!isOverridden)
                ChangeValue(newValue, true);
        }

        /// <summary>
        /// Sets the value as the owner's own doing: it is not offered to the owner again (the book
        /// assigns its cover while it applies a new one).
        /// </summary>
        public void AssignValue(T newValue)
        {
            isOverridden = true;
            ChangeValue(newValue, false);
        }

        public T GetDefaultValue()
        {
            return defaultValue;
        }

        /// <summary>
        /// A value that has not been set follows the new default.
        /// </summary>
        public void SetDefaultValue(T newDefault)
        {
            defaultValue = newDefault;
            if (!isOverridden)
                ChangeValue(newDefault, true);
        }

        public T GetRawValue()
        {
            return value;
        }

        public override object GetValue()
        {
            return value;
        }

        public override object GetSavedValue()
        {
            return savedValue;
        }

        public override bool IsOverridden()
        {
            return isOverridden;
        }

        public override void ResetToDefault(bool notify)
        {
            bool wasOverridden = isOverridden;
            isOverridden = false;
            if (!ChangeValue(defaultValue, notify))
                isOverridden = wasOverridden;
        }

        public override void AddValueChangedHandler(EventHandler<DataItemChangedEventArgs> handler)
        {
            valueChanged += handler;
        }

        public override void RemoveValueChangedHandler(EventHandler<DataItemChangedEventArgs> handler)
        {
            valueChanged -= handler;
        }

        internal override void Load(string text)
        {
            isOverridden = text != null;
            value = isOverridden ? Parse(text) : defaultValue;
            savedValue = value;
        }

        internal override string Save()
        {
            savedValue = value;
            return isOverridden ? Format(value) : null;
        }

        protected override object GetDefaultValueObject()
        {
            return defaultValue;
        }

        protected override void SetDefaultValueObject(object newDefault)
        {
            SetDefaultValue(ConvertValue(newDefault));
        }

        protected virtual string Format(T item)
        {
            return item == null ? null : TypeDescriptor.GetConverter(typeof(T)).ConvertToInvariantString(item);
        }

        protected virtual T Parse(string text)
        {
            return text == null ? default(T) : (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text);
        }

        protected virtual T ConvertValue(object newValue)
        {
            if (newValue == null)
                return default(T);
            if (newValue is T)
                return (T)newValue;
            Type target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (target.IsEnum)
                return (T)(newValue is string ? Enum.Parse(target, (string)newValue) : Enum.ToObject(target, newValue));
            return (T)Convert.ChangeType(newValue, target, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Stores a new effective value; with notify the owner may refuse it and is told of it, and
        /// the handlers run. False when the value was refused.
        /// </summary>
        private bool ChangeValue(T newValue, bool notify)
        {
            if (Equals(value, newValue))
                return true;
            if (notify && Owner != null && !Owner.CanChange(this))
                return false;

            T oldValue = value;
            value = newValue;
            if (!notify)
                return true;

            if (Owner != null)
                Owner.OnChanged(this);
            EventHandler<DataItemChangedEventArgs> handler = valueChanged;
            if (handler != null)
                handler(this, new DataItemChangedEventArgs(oldValue, newValue));
            return true;
        }
    }
}
