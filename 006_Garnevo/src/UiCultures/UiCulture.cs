/*
 * Models a user-interface culture as an item-tree node, with static fields holding presets, a
 * name-keyed lookup, the supported set and the selected culture, all shared by every instance. The
 * static constructor starts the runtime bootstrapper, resets culture state, may seed the lookup
 * with a single entry, converts the current UI culture name to a CultureInfo, and applies either a
 * resolved culture or a freshly created one. Instances come from FromCultureName through the
 * private constructor, and Language reads the language prefix of Name. Nested scope classes each
 * carry one culture or name for matching or ordering culture items.
 */
using System.Globalization;

namespace UiCultures
{

	[Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "UICulture")]
	class UiCulture : ItemTree.TreeNodeBase
	{
		static UiCulture presetCulture1;
		static UiCulture presetCulture2;
		static UiCulture presetCulture3;
		static UiCulture presetCulture4;
		static UiCulture presetCulture5;
		static UiCulture presetCulture6;
		static UiCulture presetCulture7;
		static UiCulture presetCulture8;
		static UiCulture presetCulture9;
		static UiCulture presetCulture10;
		static UiCulture presetCulture11;

		static System.Collections.Generic.List<UiCulture> cultureList;
		/// <summary>
		/// Being static readonly, this can only be assigned in the static constructor, and that
		/// happens only when HasPendingCulture returns true; otherwise it stays null.
		/// </summary>
		static readonly System.Collections.Generic.Dictionary<string, UiCulture> culturesByName;
		static System.Collections.Generic.IEnumerable<UiCulture> supportedCultures;
		static System.Globalization.CultureInfo selectedCulture;
		/// <summary>
		/// Per-instance filter flags, read through GetCultureOptions and written through the
		/// private SetCultureOptions.
		/// </summary>
		Flags.FilterFlags options;

		public bool IsDefault { get { return true; } }

		public static System.Globalization.CultureInfo GetSelectedCulture() { return null; } public static void SetSelectedCulture(System.Globalization.CultureInfo a) { } public Flags.FilterFlags GetCultureOptions() { return default(Flags.FilterFlags); } private void SetCultureOptions(Flags.FilterFlags a) { }
		static UiCulture defaultCulture;

		static UiCulture()
		{
			// Runs first, so the bootstrapper is initialised before the resource lookup below.
			global::Runtime2.Bootstrapper.Initialize();
			// Starts as null and keeps that value if the pending-culture branch is skipped, so
			// IsCultureResolved can receive null.
			CultureInfo current = null;

			// State is reset before the lookup dictionary is built or any culture is applied.
			ResetCultureState();
			var cultures = new System.Collections.Generic.Dictionary<string, UiCulture>();
			if (HasPendingCulture())
			{
				// The cast of the returned object to UiCulture gives null for a null result and
				// throws InvalidCastException for any other type. The dictionary is new and gets
				// only this one key, so Add cannot hit a duplicate, though a null key would throw.
				cultures.Add(global::Runtime2.Bootstrapper.GetResource(1336), (UiCulture)CreateCultureObject());
				culturesByName = cultures;
				current = (CultureInfo)ConvertToCultureInfo(GetCurrentUiCultureName());
			}
			// When the current culture resolves, that resolved value is applied; otherwise a newly
			// created culture object is applied instead.
			ApplyCulture(IsCultureResolved(current) ? ResolveCulture(current) : CreateCultureObject());
		}

		/// <summary>
		/// The base constructor receives cultureName, name and uiCultureName in that order. Name is
		/// then set to cultureName after the base constructor returns, so that assignment decides
		/// the value Name ends with.
		/// </summary>
		private UiCulture(string name, string cultureName, string uiCultureName, ItemTree.TreeNodeBase parent = null, Flags.FilterFlags flags = Flags.FilterFlags.None) : base(cultureName, name, uiCultureName, parent) { Name = cultureName; }

		/// <summary>
		/// Passing true makes any direct call a compile error, while reflection can still create
		/// instances with it.
		/// </summary>
		[System.ObsoleteAttribute("For serialization purposes only!", true)]
		public UiCulture() { }

		public static UiCulture English { get { return default(UiCulture); } }

		public static UiCulture GetPresetCulture1() { return default(UiCulture); }

		public static UiCulture GetPresetCulture2() { return default(UiCulture); }
		public static UiCulture GetPresetCulture3() { return default(UiCulture); }

		public static UiCulture GetPresetCulture4() { return default(UiCulture); }
		public static UiCulture GetPresetCulture5() { return default(UiCulture); }

		public static UiCulture GetPresetCulture6() { return default(UiCulture); }
		public static UiCulture GetPresetCulture7() { return default(UiCulture); }

		public static UiCulture GetPresetCulture8() { return default(UiCulture); }

		public static UiCulture Chinese { get { return default(UiCulture); } }
		public static UiCulture GetPresetCulture9() { return default(UiCulture); }

		public static UiCulture Default { get { return default(UiCulture); } private set { } }

		public static System.Collections.Generic.IEnumerable<UiCulture> SupportedCultures { get { return default(System.Collections.Generic.IEnumerable<UiCulture>); } }
		public static bool IsCultureSupported(System.Globalization.CultureInfo a) { return true; }
		public static bool IsCultureNameSupported(string a) { return true; }


		public static UiCulture FromCultureInfo(System.Globalization.CultureInfo a) { return default(UiCulture); }
		/// <summary>
		/// Null or empty input returns null. Otherwise the same string fills all three name
		/// parameters, so "fr-FR" gives an instance whose Name is "fr-FR".
		/// </summary>
		public static UiCulture FromCultureName(string a) { return string.IsNullOrEmpty(a) ? null : new UiCulture(a, a, a); }

		/// <summary>
		/// The language of the culture, told by the language part of its name.
		/// </summary>
		public CultureLanguage Language { get { return Name != null && Name.Split('-')[0] == "it" ? CultureLanguage.Italian : CultureLanguage.Other; } }
		public int CompareCultureDisplay(System.Globalization.CultureInfo a) { return 0; }
		public static System.Collections.Generic.IEnumerable<UiCulture> GetSupportedCultures() { return default(System.Collections.Generic.IEnumerable<UiCulture>); }

		static bool IsValidCultureName(string a) { return true; }
		static string GetCultureName(UiCulture a) { return null; }

		internal static object CreateEmptyCultureValue() { return null; }
		internal static bool AreObjectsEqual(object a, object b) { return true; }
		internal static bool HasPendingCulture() { return true; }
		internal static bool HasResolvedCulture() { return true; }
		internal static void ResetCultureState() { }
		internal static object CreateCultureObject() { return null; }
		internal static object GetCurrentUiCultureName() { return null; }
		internal static object ConvertToCultureInfo(object a) { return null; }
		internal static bool IsCultureResolved(object a) { return true; }
		internal static object ResolveCulture(object a) { return null; }
		internal static void ApplyCulture(object a) { }
		internal static void ReportCultureChange(object a, object b, object c, object d, object e) { }
		internal static void ProcessCultureItem(object a) { }
		internal static object GetCultureData() { return null; }
		internal static object GetCultureSource() { return null; }
		internal static object GetCultureCache() { return null; }
		internal static object GetCultureLookup() { return null; }
		internal static object GetCultureMapping() { return null; }
		internal static object GetCultureHolder() { return null; }
		internal static object GetCultureBuffer() { return null; }
		internal static object GetCultureTable() { return null; }
		internal static object GetCultureQueue() { return null; }
		internal static object GetCultureStore() { return null; }
		internal static object GetCultureRegistry() { return null; }
		internal static object WrapCulture(object a) { return null; }
		internal static object UnwrapCulture(object a) { return null; }
		internal static bool IsSameCulture(object a, object b) { return true; }
		internal static object CloneCulture(object a) { return null; }
		internal static object CreateCultureEntry() { return null; }
		internal static bool IsCultureEntry(object a) { return true; }
		internal static object ToCultureObject(object a) { return null; }

		/// <summary>
		/// Holds one CultureInfo so that MatchesCulture can be passed as a per-item test over
		/// UiCulture objects.
		/// </summary>
		sealed class CultureMatchScope {
			public CultureInfo cultureInfo;
			public bool MatchesCulture(UiCulture item) { return true; }
			internal static void ResetCultureMatch() { }
			internal static void ApplyCultureMatch(object a) { }
			internal static bool IsCultureMatchReady() { return true; }
			internal static bool HasCultureMatch() { return true; }
			internal static int CompareCultureMatch(object a, object b) { return 0; }
		}
		/// <summary>
		/// Holds one UI culture name so that MatchesName can be passed as a per-item test over
		/// UiCulture objects.
		/// </summary>
		sealed class NameMatchScope {
			public string uiCultureName;
			public bool MatchesName(UiCulture item) { return true; }
			internal static void ResetNameMatch() { }
			internal static void ApplyNameMatch(object a) { }
			internal static bool IsNameMatchReady() { return true; }
			internal static bool HasNameMatch() { return true; }
			internal static object SelectName(object a) { return null; }
			internal static bool IsSameName(object a, object b) { return true; }
		}
		/// <summary>
		/// Holds one CultureInfo so that CompareToCulture can be used as an ordering function
		/// against it; its result is an int, with 0 meaning equal order.
		/// </summary>
		sealed class CultureOrderScope {
			public CultureInfo cultureInfo;
			public int CompareToCulture(UiCulture item) { return 0; }
			internal static void ResetCultureOrder() { }
			internal static void ApplyCultureOrder(object a) { }
			internal static bool IsCultureOrderReady() { return true; }
			internal static bool HasCultureOrder() { return true; }
			internal static int CompareOrderValues(
				object a, object b) { return 0; }
		}
		/// <summary>
		/// Holds one UI culture name so that MatchesNameOrder can be passed as a per-item test
		/// while ordering by name.
		/// </summary>
		sealed class NameOrderScope	{
			public string uiCultureName;
			public bool MatchesNameOrder(UiCulture item) { return true; }
			internal static void ResetNameOrder() { }
			internal static void ApplyNameOrder(object a) { }
			internal static bool IsNameOrderReady() { return true; }
			internal static bool HasNameOrder() { return true; }
			internal static object SelectNameOrder(object a) { return null; }
			internal static bool CompareNameOrder(object a, object b) { return true; }
		}
	}
}
