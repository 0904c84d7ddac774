/*
 * Carries one e-commerce item as event data, so handlers can tell which item an event concerns.
 */
using System;
using System.Linq.Expressions;
using ItemEvents;
using Garnevo.Publisher2.Framework;
using CurrencyFormatting;
using ItemViewModels2;

// ReSharper disable CheckNamespace

namespace ItemEvents
{
	class ItemEventArgs : EventArgs
	{
		public readonly Garnevo.Publisher2.Projects.ProjectData.ECommerce.Item Item;

		public ItemEventArgs(Garnevo.Publisher2.Projects.ProjectData.ECommerce.Item item)
		{
			Item = item;
		}
	}
}
