using System;
using Garnevo.Publisher2.Data.Model.DataPropertyTypes;

namespace ___codefort
{
    /// <summary>
    /// A named value of a data schema, read and written without knowing its type. The effective
    /// value is the default until a value is set (the property is then overridden).
    /// </summary>
    internal interface IDataProperty
    {
        object GetValue();

        void SetValue(object value);

        object GetDefaultValue();

        void SetDefaultValue(object value);

        /// <summary>
        /// The value as it was when the schema was last loaded or saved.
        /// </summary>
        object GetSavedValue();

        bool IsOverridden();

        /// <summary>
        /// Drops the set value; with notify true the change is reported like any other.
        /// </summary>
        void ResetToDefault(bool notify);

        void AddValueChangedHandler(EventHandler<DataItemChangedEventArgs> handler);

        void RemoveValueChangedHandler(EventHandler<DataItemChangedEventArgs> handler);
    }

    /// <summary>
    /// The name under which a property is stored and looked up.
    /// </summary>
    internal interface IFileProperty
    {
        string Name { get; }
    }

    /// <summary>
    /// Passed to DataSchemaBase.onNodeContentValueLoaded for each property that a load filled in.
    /// </summary>
    internal class NodeFieldObjectValuesLoadingEventArgs : EventArgs
    {
        public NodeFieldObjectValuesLoadingEventArgs(IDataProperty member)
        {
            Member = member;
        }

        public IDataProperty Member { get; private set; }
    }
}
