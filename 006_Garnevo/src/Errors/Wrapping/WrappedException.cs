/*
 * An ApplicationException built from another exception that also exposes a read-only Type string
 * as an ITypedItem.
 */
using Diagnostics.Contracts;
using System;
using System.Runtime.CompilerServices;

#nullable disable
namespace Errors.Wrapping;

internal class WrappedException : ApplicationException, ITypedItem
{
  [MethodImpl(MethodImplOptions.NoInlining)]
  public WrappedException(Exception innerException)
  {
  }

  public string Type
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get;
  }
}
