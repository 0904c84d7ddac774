/*
 * An application exception that also implements ITypedItem and offers the usual message,
 * inner-exception and serialization constructors; its Type property returns null.
 */
using Diagnostics.Contracts;
using System;
using System.Windows;
using System.Runtime.Serialization;
namespace ExceptionTypes
{
class PublisherException : ApplicationException, ITypedItem
{
public PublisherException()
{
}
public PublisherException(string message)
: base(message)
{
}
public PublisherException(string message, Exception innerException)
: base(message, innerException)
{
}
/// <summary>
/// Serialization constructor, used when an instance is rebuilt from serialized data.
/// </summary>
protected PublisherException(SerializationInfo info, StreamingContext context)
: base(info, context)
{
}
public string Type
{
get { return null; }
}
}
}
