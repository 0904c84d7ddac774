/*
 * Abstract root shared by PageLinkAction and UriLinkAction. Its serialization attribute sets the
 * tree node name LinkAction, LinkActionDescriptor as the descriptor type, and Type as the type
 * field name.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Garnevo.Utilities.XmlSerialization;
using App.LinkSerialization;

namespace App.Links2
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "LinkAction", NodeDescriptorType = typeof(LinkActionDescriptor), TypeFieldName = "Type")]
	[DebuggerDisplay("{_DebuggerDisplayString}")]
	internal abstract class LinkActionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected LinkActionBase()
		{
		}
	}
}
