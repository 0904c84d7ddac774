/*
 * Keeps an ordered list of locale stores, a default store and a default locale name on a
 * serializable tree node, and raises events when stores are added or removed or the default locale
 * is set. Callers read state through accessor methods. AddStore, RemoveStore and SetDefaultLocale
 * each update state before notifying subscribers, so handlers already see the new values. The
 * constructor creates three child nodes, which are serialized under alternate node names.
 */
using TemplateLocales;
using Configuration.ListProperties;
using System;
using System.Collections.Generic;
using Garnevo.Utilities.XmlSerialization;
using ConfigModel;
using Serialization.Configuration;
using SchemaStoreModel;
using Visitors;

namespace DataSchemaModels
{
	[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "DataSchema")]
	internal class DataSchema : TreeNodeBase
	{
		#region Events

		public event EventHandler StoreAdded;
		public event EventHandler StoreRemoved;
		public event EventHandler LocaleChanged;

		#endregion // Events

		#region Fields

		private LocaleStore defaultStore;
		/// <summary>
		/// Keeps insertion order and accepts duplicates, because AddStore adds without checking.
		/// </summary>
		private readonly List<LocaleStore> stores = new List<LocaleStore>();
		private string defaultLocale;

		#endregion // Fields

		#region Properties

		#region Children

		[ReflectionSerializationBase.SerializeChildTreeNode(AlternateTreeNodeName = "LocaleProperty")]
		public MemberListProperty LocaleSetting { get; private set; }

		[ReflectionSerializationBase.SerializeChildTreeNode(AlternateTreeNodeName = "LocaleNameInterop")]
		public ParentModels.ParentIdNode LocaleNameInterop { get; private set; }

		[ReflectionSerializationBase.SerializeChildTreeNode(AlternateTreeNodeName = "MultilingualProperty")]
		private BooleanProperty MultilingualProperty { get; set; }

		#endregion // Children

		#region Proxies

		public bool IsMultilingual
		{
			get { return true; } // always
			set { return; } // discard, because UI CheckBox(es) bind this
		}

		#endregion

		#endregion // Properties

		#region Accessors

		/// <summary>
		/// Builds a new list on each call, with one code per store in list order. Duplicates are
		/// kept, and the result is empty when there are no stores.
		/// </summary>
		public IEnumerable<string> GetLocaleNames()
		{
			var names = new List<string>();
			foreach (var loc in stores)
				names.Add(loc.LocaleCode);
			return names;
		}

		public string GetDefaultLocale()
		{
			return defaultLocale;
		}

		/// <summary>
		/// Raises LocaleChanged even when the value is unchanged or null.
		/// </summary>
		public void SetDefaultLocale(string a)
		{
			defaultLocale = a;
			if (LocaleChanged != null)
				LocaleChanged(this, EventArgs.Empty);
		}

		public LocaleStore GetDefaultStore()
		{
			return defaultStore;
		}

		/// <summary>
		/// Raises no event and does not add the store to the stores list.
		/// </summary>
		public void SetDefaultStore(LocaleStore a)
		{
			defaultStore = a;
		}

		/// <summary>
		/// Returns the backing list itself, so later AddStore or RemoveStore calls show through a
		/// held enumeration, and changing the list mid-enumeration throws.
		/// </summary>
		public IEnumerable<LocaleStore> GetStores()
		{
			return stores;
		}

		public void SetTitle(string a)
		{
		}

		public void SetMessage()
		{
		}

		public void Validate()
		{
		}

		public void AddLocale(string a)
		{
		}

		public void SelectLocale(string a)
		{
		}

		public void AddStore(LocaleStore a)
		{
			stores.Add(a);
			if (StoreAdded != null)
				StoreAdded(this, EventArgs.Empty);
		}

		public void MergeStores(IEnumerable<LocaleStore> packStores, LocaleStore a)
		{
		}

		public void Refresh7()
		{
		}

		/// <summary>
		/// Removes only the first matching entry, yet raises StoreRemoved even when nothing was
		/// found. The default store is left as it was.
		/// </summary>
		public void RemoveStore(LocaleStore a)
		{
			stores.Remove(a);
			if (StoreRemoved != null)
				StoreRemoved(this, EventArgs.Empty);
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Creates the children here so the child properties are non-null from construction onward.
		/// </summary>
		public DataSchema()
		{
			LocaleSetting = new MemberListProperty("LocaleProperty");
			LocaleNameInterop = new ParentModels.ParentIdNode();
			MultilingualProperty = new BooleanProperty();
		}

		#endregion // Constructors

		#region Routers

		protected override SchemaStoreNode createEmptyStore()
		{
			return null;
		}

		protected override void OnInitialize()
		{
		}

		protected override void ResetStore()
		{
		}

		protected override bool handlePropertyChange(ConfigProperty a)
		{
			return true;
		}

		protected override bool handlePropertyApply(ConfigProperty a)
		{
			return true;
		}

		protected override void onDispose(bool a)
		{
		}

		#endregion // Routers

		/// <summary>
		/// Holds a flat record of the multilingual flag and two locale names, serialized as its own
		/// node.
		/// </summary>
		[ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "LocalesInfo")]
		internal class LocalesInfo
		{
			[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsMultilingual")]
			public bool IsMultilingual { get; set; }

			[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "DefaultLocaleName")]
			public string DefaultLocaleName { get; set; }

			[ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "CurrentLocaleName")]
			public string CurrentLocaleName { get; set; }
		}
	}
}
