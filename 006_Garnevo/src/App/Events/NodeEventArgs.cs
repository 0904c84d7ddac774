/*
 * Base for event arguments raised on table-of-contents nodes; every subclass must pass the parent
 * TocItem through the protected constructor, which fixes it once.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using TableOfContents;
namespace App.Events {
    internal abstract class NodeEventArgs
        : EventArgs {
#region NodeEventArgs(TocItem)
[MethodImpl(MethodImplOptions.NoInlining), DebuggerStepThrough]
protected NodeEventArgs(TocItem parent) {
this.Parent = parent;
}
#endregion

#region Instance parent
public readonly TocItem Parent;
#endregion


}
}
