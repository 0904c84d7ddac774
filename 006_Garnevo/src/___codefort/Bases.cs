using System;
using System.Collections.Generic;
using Garnevo.Utilities.XmlSerialization;

namespace ___codefort
{
    /// <summary>
    /// Base of the view models that report their property changes.
    /// </summary>
    internal abstract class ViewModelBase2 : App.Expressions.NotifyPropertyBase
    {
    }

    /// <summary>
    /// A registry of the content types pages can hold.
    /// </summary>
    internal abstract class ContentTypeBase
    {
    }

    /// <summary>
    /// Something stored as a file, known by its file name.
    /// </summary>
    internal abstract class FileEntryBase
    {
    }

    internal abstract class FileNameProvider
    {
        protected string _filePath;
    }

    /// <summary>
    /// A task that reads its input from files.
    /// </summary>
    internal abstract class FileSourceBase
    {
    }

    internal interface IFileSource
    {
        string FileName { get; }
    }

    /// <summary>
    /// Maps the "Type" field of a stored data schema to its class by full name.
    /// </summary>
    internal class SchemaNodeDescriptor : Naming.TypeNameRegistry
    {
    }

    /// <summary>
    /// Maps the "Type" field of a stored schema store to its class by full name.
    /// </summary>
    internal class SchemaStoreNodeDescriptor : Naming.TypeNameRegistry
    {
    }

    /// <summary>
    /// Writes a text field as it is; a missing field reads as an empty text.
    /// </summary>
    internal class TextValueConverter : Garnevo.Utilities.XmlSerialization.TreeSerializationBase.IFieldValueConverter
    {
        public string ConvertToString(object actualValue)
        {
            return actualValue as string ?? string.Empty;
        }

        public object ConvertFromString(string serializedValue)
        {
            return serializedValue ?? string.Empty;
        }
    }

    /// <summary>
    /// A view that builds its content of type T.
    /// </summary>
    internal abstract class ViewHost<T>
    {
    }

    /// <summary>
    /// Shows documents page by page.
    /// </summary>
    internal abstract class ViewerBase
    {
    }

    /// <summary>
    /// The state a viewer session changed to.
    /// </summary>
    internal class SessionStateEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A viewer's session over one open document of type TDocument.
    /// </summary>
    internal abstract class DocumentSessionBase<TDocument>
    {
        protected DocumentSessionBase(ViewerBase host)
        {
            Host = host;
        }

        public ViewerBase Host { get; private set; }

        public TDocument Document { get; protected set; }

        protected EventHandler<SessionStateEventArgs> StateChanged { get; set; }
    }

    internal interface IRasterizerSession
    {
    }

    /// <summary>
    /// Formats values for the current culture.
    /// </summary>
    internal abstract class FormatterBase
    {
    }
}
