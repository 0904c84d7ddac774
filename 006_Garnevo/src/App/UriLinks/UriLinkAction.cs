/*
 * A link action holding a URI string, serialized as a tree node named Uri. The constructor sets
 * the string through the Uri property, and the Obsolete error flag bars compiled callers from the
 * parameterless constructor.
 */
using System;
using System.Runtime.CompilerServices;
using App.Links2;

namespace App.UriLinks
{
	internal class UriLinkAction : LinkActionBase
	{
		private string _uri;

		[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "Uri")]
		public string Uri
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._uri;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._uri = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UriLinkAction(string uri)
		{
			this.Uri = uri;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("This constructor is for serialization purposes only.", true)]
		public UriLinkAction()
		{
		}
	}
}
