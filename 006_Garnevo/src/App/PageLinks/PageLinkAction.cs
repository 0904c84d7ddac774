/*
 * A link action that points at a numbered page. The page reference comes from the constructor or
 * from SetPageRef, and for serialization PageId exposes that page's ID as a PageID tree node.
 */
using System;
using System.Runtime.CompilerServices;
using Garnevo.Utilities.XmlSerialization;
using App.Links2;
using Numbering;

namespace App.PageLinks
{
	internal class PageLinkAction : LinkActionBase
	{
		private INumberedItem _page;

		private int _pageId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public INumberedItem GetPageRef()
		{
			return this._page;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetPageRef(INumberedItem page)
		{
			this._page = page;
		}

		[Obsolete("This property is for serialization purposes only.")]
		[ReflectionSerializationBase.SerializeNodeField(AsTreeNode = true, NodeFieldName = "PageID")]
		public int PageId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// This reads the ID from the held page rather than from a stored number, so a page
				// must be set before it runs.
				return this.GetPageRef().ID;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._pageId = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PageLinkAction(INumberedItem page)
		{
			this.SetPageRef(page);
		}

		/// <summary>
		/// The Obsolete attribute has its error flag set, so compiled code cannot call this
		/// constructor directly; the attribute limits it to serialization.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Obsolete("This constructor is for serialization purposes only.", true)]
		public PageLinkAction()
		{
		}
	}
}
