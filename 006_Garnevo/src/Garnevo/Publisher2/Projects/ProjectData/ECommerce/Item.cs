/*
 * Holds one e-commerce product as an Item tree node for the reflection serializer, with scalar
 * fields plus child lists of Media and ProductOption. Each scalar setter stores its value and then
 * raises Changed, even when the value is unchanged, so listeners get one event per assignment.
 * CopyFrom takes everything from another Item and raises Changed once at the end. ItemComparer is
 * a separate equality comparer for Item.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProductOptions;

namespace Garnevo.Publisher2.Projects.ProjectData.ECommerce
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Item")]
	internal class Item
	{
		/// <summary>
		/// Equals returns true for any pair and every hash is 0, so a HashSet or Dictionary built
		/// with this comparer keeps at most one Item.
		/// </summary>
		public class ItemComparer : IEqualityComparer<Item>
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool Equals(Item a, Item b)
			{
				return true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public int GetHashCode(Item a)
			{
				return 0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ItemComparer()
			{
			}
		}

		private System.EventHandler _changed;

		private string _id;

		private string _name;

		private string _description;

		private string _sku;

		private string _url;

		private decimal _price;

		private List<Media> _media;

		private List<ProductOption> _options;

		private static System.EventHandler _sharedChanged;

		public event System.EventHandler Changed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				_changed += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				_changed -= value;
			}
		}

		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Id")]
		public string Id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _id;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_id = value;
				OnChanged();
			}
		}

		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Name")]
		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _name;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_name = value;
				OnChanged();
			}
		}

		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Description", AsTreeNode = true, ValueAsNodeContent = true)]
		public string Description
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _description;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_description = value;
				OnChanged();
			}
		}

		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "SKU")]
		public string SKU
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _sku;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_sku = value;
				OnChanged();
			}
		}

		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Url", AsTreeNode = true, ValueAsNodeContent = true)]
		public string Url
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _url;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_url = value;
				OnChanged();
			}
		}

		[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Price")]
		public decimal Price
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _price;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Any decimal is accepted, including zero or a negative amount; there is no range
				// check.
				_price = value;
				OnChanged();
			}
		}

		/// <summary>
		/// The setter is private, so callers change this list in place; the constructor and
		/// CopyFrom always assign a non-null list.
		/// </summary>
		[ReflectionSerializationBase.SerializeChildTreeNodeList]
		public List<Media> Media
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _media;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_media = value;
			}
		}

		[ReflectionSerializationBase.SerializeChildTreeNodeList]
		public List<ProductOption> Options
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _options;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_options = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Item()
		{
			_media = new List<Media>();
			_options = new List<ProductOption>();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyFrom(Item item)
		{
			// A null item throws on this first read, before any field of this Item has changed.
			_id = item._id;
			_name = item._name;
			_description = item._description;
			_sku = item._sku;
			_url = item._url;
			_price = item._price;
			// These are new lists with the same element references, so adding to one Item's list
			// leaves the other's alone, but both Items share the same Media and ProductOption
			// objects.
			_media = new List<Media>(item._media);
			_options = new List<ProductOption>(item._options);
			// Raised once, after every field is set, so handlers see a fully copied Item.
			OnChanged();
		}

		private void OnChanged()
		{
			// Does nothing when no handler is attached; the sender is this Item and the args are
			// EventArgs.Empty.
			_changed?.Invoke(this, EventArgs.Empty);
		}

		// What the product editor copies into a product it edits (ContentServices.ProductEditorWindow.EditProduct).
		public string Language { get; set; }
		/// <summary>
		/// These auto-properties raise no Changed event, carry no serialization attribute and are
		/// not copied by CopyFrom.
		/// </summary>
		public ContentCatalog.Validity Validity { get; set; }
		public string ShopKey { get; set; }
		public string Country { get; set; }
		public string CurrencyCode { get; set; }
		public string DescriptionKey { get; set; }
	}
}
