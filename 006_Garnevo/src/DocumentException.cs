/*
 * Exception type that also implements ITypedItem; its Type property always returns null, and both
 * constructors pass their arguments to ApplicationException unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using Diagnostics.Contracts;

class DocumentException : ApplicationException,ITypedItem
{
    public string Type
    {
        get{return default(string);}
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DocumentException(string message) : base(message)
    {
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DocumentException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
