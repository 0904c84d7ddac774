/*
 * Provides an abstract base for localizable, searchable items that wrap configuration properties.
 * The constructor copies the given properties into a list and takes the first one as the source.
 * With no source, the item is read-only and cannot be filled. Search tags are built from Name and
 * DisplayName the first time they are read, then cached. Each item also carries two nested
 * LocalizedText objects whose localization key is read from the owner's Name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

using JetBrains.Annotations;

using App.Expressions;
using ConfigModel;
using LocalizationKeys;
using LocalizedModels;
using Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization;
using Garnevo.Publisher2.UI.CustomControls.PageBrowserSlim.ViewModels.Abstract;

namespace Localization.Model
{
	[Localizable]
	internal abstract class LocalizableItem : SearchableItemBase
	{
		private string myName;
		private IEnumerable<LocalizedItem> myChildren;
		private IEnumerable<string> mySearchTags;
		public static readonly System.ComponentModel.PropertyChangedEventArgs IsBoldChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<LocalizableItem>(t => t.IsBold);
		private bool myIsBold;
		public static readonly System.ComponentModel.PropertyChangedEventArgs IsDisabledChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<LocalizableItem>(t => t.IsDisabled);
		private bool myIsDisabled;
		private readonly ConfigProperty mySource;
		protected List<ConfigProperty> dataProperties;
		public static readonly IComparer<LocalizableItem> DefaultSort = new NeutralComparer();
		public static readonly IComparer<LocalizableItem> AlternateSort = new StableComparer();
		private LocalizedText myLabel;
		private LocalizedText myDefaultCultureInfo;

		public virtual string Name
		{
			get => myName;
			set => myName = value;
		}

		public string DisplayName => $"{Name}";

		public string Description => Label?.Description;

		[LocalizableChildList]
		public IEnumerable<LocalizedItem> Children => myChildren ?? Enumerable.Empty<LocalizedItem>();

		/// <summary>
		/// The list is built once and cached, so a later change to Name does not update the tags.
		/// Null or empty values are dropped. DisplayName equals Name, so Name "Foo" gives the tags
		/// ["Foo", "Foo"].
		/// </summary>
		public override IEnumerable<string> SearchTags => mySearchTags ?? (mySearchTags = new[] { Name, DisplayName }.Where(s => !string.IsNullOrEmpty(s)).ToList());
		public override IEnumerable<string> SearchSource => SearchTags;

		/// <summary>
		/// Joins the tags with colons, so ["Foo", "Foo"] gives "Foo:Foo". Aggregate without a seed
		/// throws InvalidOperationException when there are no tags, which happens when Name is null
		/// or empty.
		/// </summary>
		public string SearchTagsString => SearchTags.Select(s => new StringBuilder(s)).Aggregate((p, c) => p.Append($":{c}")).ToString();

		[LocalizableChild]
		public LocalizedText Label
		{
			get => myLabel;
			protected set => myLabel = value;
		}

		[LocalizableChild(ForceLocaleName = "en")]
		public LocalizedText DefaultCultureInfo
		{
			get => myDefaultCultureInfo;
			protected set => myDefaultCultureInfo = value;
		}

		[UsedImplicitly]
		public bool CurrentCultureIsEnglish => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "en";

		public bool IsReadOnly => mySource == null;

		[UsedImplicitly]
		public Type GetItemType() => this.GetType();

		public string Category => GetItemType().Name;

		public bool IsBold
		{
			get => myIsBold;
			set
			{
				// Returning early means PropertyChanged fires only when the value actually
				// changes.
				if (myIsBold == value) return;
				myIsBold = value;
				OnPropertyChanged(IsBoldChangedEventArgs);
			}
		}

		public bool IsDisabled
		{
			get => myIsDisabled;
			set
			{
				if (myIsDisabled == value) return;
				myIsDisabled = value;
				OnPropertyChanged(IsDisabledChangedEventArgs);
			}
		}

		public ConfigProperty GetSource() => mySource;

		// An item without a source property is read-only; one with a source can be filled in
		// (TreeNode.ItemColor).
		public bool CanBeFilled => mySource != null;

		protected LocalizableItem(IEnumerable<ConfigProperty> dataProperties)
		{
			// A null argument is treated as an empty sequence. ToList makes this item's own list,
			// separate from the caller's sequence.
			this.dataProperties = (dataProperties ?? Enumerable.Empty<ConfigProperty>()).ToList();
			// Only the first property becomes the source; the rest stay in dataProperties for
			// derived classes. If no properties are given, the source is null and IsReadOnly is
			// true.
			mySource = this.dataProperties.FirstOrDefault();
			Label = new LocalizedText(this);
			DefaultCultureInfo = new LocalizedText(this);
		}

		protected virtual void HandleChildChanged(object sender, EventArgs eventArgs) { }

		/// <summary>
		/// An empty filter matches every item. Otherwise a tag must contain the filter, ignoring
		/// case under the current culture; "oo" matches "Foo".
		/// </summary>
		public override bool MatchesSearch(string filter) =>
			string.IsNullOrEmpty(filter) || SearchTags.Any(v => v != null && v.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) >= 0);

		private class NeutralComparer : IComparer<LocalizableItem>
		{
			public int Compare(LocalizableItem x, LocalizableItem y)
			{
				if (ReferenceEquals(x, y)) return 0;
				// string.Compare orders null before any string, so null items and null names sort
				// first. The order follows invariant-culture rules.
				return string.Compare(x?.DisplayName, y?.DisplayName, StringComparison.InvariantCulture);
			}
		}

		private class StableComparer : IComparer<LocalizableItem>
		{
			public int Compare(LocalizableItem x, LocalizableItem y)
			{
				if (ReferenceEquals(x, y)) return 0;
				// Ordinal comparison on Name gives the same order in every culture.
				return string.Compare(x?.Name, y?.Name, StringComparison.Ordinal);
			}
		}

		[Localizable]
		public class LocalizedText
		{
			readonly LocalizableItem myOwner;

			string myDisplayName;
			string myDescription;

			[LocalizableKey(TemplateSection.Properties)]
			public string Name => myOwner.Name;

			[LocalizableProperty(nameof(Name))]
			public string DisplayName { get => myDisplayName; private set => myDisplayName = value; }

			[LocalizableProperty(nameof(Description))]
			public string Description { get => myDescription; private set => myDescription = value; }

			/// <summary>
			/// The owner must not be null, because Name reads through it.
			/// </summary>
			public LocalizedText(LocalizableItem aOwner) => myOwner = aOwner;
		}
	}
}
