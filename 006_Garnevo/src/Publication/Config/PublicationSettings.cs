/*
 * Builds fixed lists of names and option definitions for publication settings and exposes them as
 * read-only static fields, grouped by nested class. Each nested static class fills its fields in
 * its own static constructor. The runtime runs that constructor the first time a non-constant
 * member is used, so each group loads lazily and on its own. Most string lists come from
 * GetResources, which turns an ordered set of resource ids into an array through
 * Runtime2.Bootstrapper.GetResource. Several lists are unions with BaseNames.BaseNameList, and
 * ProductSettings reads from its nested ProductButtonOptions, so using one class can start another
 * class's initialization first.
 */
namespace Publication.Config
{
    /// <summary>
    /// Its private GetResources helper is reachable from every nested class, because nested types
    /// may use the private members of the type that encloses them.
    /// </summary>
    static class PublicationSettings
    {
        /// <summary>
        /// Maps resource ids to text in the order given, so position i of the result always matches
        /// resourceIds[i]. A call with no ids returns an empty array, and a repeated id gives a
        /// repeated entry. For example, GetResources(66730) yields a one-element array.
        /// </summary>
        private static string[] GetResources(params int[] resourceIds)
        {
            // The array is sized from the id count before the loop, so each lookup fills exactly
            // one slot and none stays null.
            string[] texts = new string[resourceIds.Length];
            for (int i = 0; i < resourceIds.Length; i++)
            {
                // If this lookup throws, the exception leaves the calling static constructor. The
                // runtime then reports it as a TypeInitializationException for that class, on this
                // use and on every later use.
                texts[i] = Runtime2.Bootstrapper.GetResource(resourceIds[i]);
            }
            return texts;
        }

        /// <summary>
        /// Holds the general publication properties: 62 resource-backed property names and seven
        /// option-definition instances, built once when a non-constant member is first read.
        /// </summary>
        public static class PropertyCatalog
        {
            /// <summary>
            /// Like every string constant in this file, this value is copied into calling code at
            /// compile time. Changing it means rebuilding the callers, and reading it never runs a
            /// static constructor.
            /// </summary>
            public const string PublicationName = "PublicationName";

            /// <summary>
            /// Typed as IEnumerable, but it refers to the string array filled in the static
            /// constructor, in the same order as the ids passed to GetResources.
            /// </summary>
            public static readonly System.Collections.Generic.IEnumerable<string> PropertyNames;

            /// <summary>
            /// Holds one instance of each listed option class, created once. Enumeration follows
            /// the array order set in the constructor, not the order in which the nested classes
            /// are declared.
            /// </summary>
            public static readonly System.Collections.Generic.IEnumerable<Inventory.ItemBase> PropertyDefinitions;

            static PropertyCatalog()
            {
                string[] names;
                // The 62 ids are looked up in order into a plain array. Unlike the Union-based
                // lists, no duplicates are removed here, so id 59554, listed twice, gives two
                // entries.
                names = GetResources(
                    16938, 48238, 48282, 57498, 57528, 57554, 57586, 49364, 57654, 57746,
                    57778, 57804, 57822, 57858, 57884, 57978, 46558, 57438, 46474, 46632,
                    58182, 58278, 58222, 58330, 47322, 58388, 46782, 46878, 46956, 47010,
                    47086, 477354, 47174, 47244, 58476, 51454, 58560, 58600, 58760, 58628,
                    58870, 58026, 58944, 57620, 59024, 59106, 59194, 59286, 59362, 59554,
                    50516, 59440, 59554, 59630, 477442, 59682, 59764, 59852, 10218, 59896,
                    59960, 60036);
                // As a static readonly field it can only be assigned inside this constructor.
                // After that the reference is fixed for the life of the program.
                PropertyNames = names;
                Inventory.ItemBase[] definitions;
                // Seven slots match the seven assignments that follow. Adding a definition means
                // changing this size too, or an IndexOutOfRangeException is thrown during type
                // initialization.
                definitions = new Inventory.ItemBase[7];
                // BookLinkTarget comes first even though it is declared after the skin classes, so
                // anyone enumerating PropertyDefinitions sees it first.
                definitions[0] = new BookLinkTarget();
                definitions[1] = new SkinLinkTarget();
                definitions[2] = new ExtraSkinOptions();
                definitions[3] = new DefaultSkinOptions();
                definitions[4] = new SkinThumbType();
                definitions[5] = new ZoomByMouseOptions();
                definitions[6] = new ContentOptions();
                PropertyDefinitions = definitions;
            }

            public class FeatureFlags : Inventory.ItemBase
            {
            }

            public class SkinLinkTarget : Inventory.ItemBase
            {
                /// <summary>
                /// These four keys share the Properties_skin_link_target_ prefix. BookLinkTarget
                /// and ContentLinkTarget use the same four endings, BLANK, SELF, PARENT and TOP,
                /// under their own prefixes.
                /// </summary>
                public const string Blank = "Properties_skin_link_target_BLANK";
                public const string Self = "Properties_skin_link_target_SELF";
                public const string Parent = "Properties_skin_link_target_PARENT";
                public const string Top = "Properties_skin_link_target_TOP";
            }

            public class ExtraSkinOptions : Inventory.ItemBase
            {
            }

            public class DefaultSkinOptions : Inventory.ItemBase
            {
            }

            public class SkinThumbType : Inventory.ItemBase
            {
                /// <summary>
                /// Two thumbnail-type keys under the Properties_skin_thumbType_ prefix. This class
                /// is one of the seven PropertyDefinitions instances.
                /// </summary>
                public const string Page = "Properties_skin_thumbType_PAGE";
                public const string Auto = "Properties_skin_thumbType_AUTO";
            }

            public class ZoomByMouseOptions : Inventory.ItemBase
            {
                public const string Never = "Properties_wrapProperties_zoomByMouse_NEVER";
            }

            public class BookLinkTarget : Inventory.ItemBase
            {
                public const string Blank = "Properties_bookProperties_linkTarget_BLANK";
                public const string Self = "Properties_bookProperties_linkTarget_SELF";
                public const string Parent = "Properties_bookProperties_linkTarget_PARENT";
                public const string Top = "Properties_bookProperties_linkTarget_TOP";
            }

            public class ContentOptions : Inventory.ItemBase
            {
            }

            public class ProjectType : Inventory.ItemBase
            {
            }
        }

        /// <summary>
        /// Holds page-level settings: one content-scaling definition and five resource-backed page
        /// tags.
        /// </summary>
        public static class BookPage
        {
            /// <summary>
            /// The two ContentScalingMode keys extend this string with _Fill and _Fit, so the
            /// property name and its option keys share one prefix.
            /// </summary>
            public const string ContentScaling = "PageContentResize";

            private static System.Collections.Generic.IEnumerable<string> hiddenPageTags;

            /// <summary>
            /// Filled with a one-element ContentScalingMode array in the static constructor.
            /// </summary>
            public static readonly System.Collections.Generic.IEnumerable<Inventory.ItemBase> ScalingModes;

            public static readonly System.Collections.Generic.IEnumerable<string> PageTags;

            public static System.Collections.Generic.IEnumerable<string> GetHiddenPageTags()
            {
                return default(System.Collections.Generic.IEnumerable<string>);
            }

            static BookPage()
            {
                ContentScalingMode[] modes;
                modes = new ContentScalingMode[1];
                modes[0] = new ContentScalingMode();
                // A ContentScalingMode[] is accepted as IEnumerable<ItemBase> through covariance,
                // because ContentScalingMode derives from ItemBase. The array itself is stored and
                // no copy is made.
                ScalingModes = modes;
                string[] tags;
                // Five page tags, returned in the order of these ids.
                tags = GetResources(478260, 478316, 478370, 478460, 478554);
                PageTags = tags;
            }

            public class ContentScalingMode : Inventory.ItemBase
            {
                public const string UniformToFill = "PageContentResize_Fill";
                public const string Uniform = "PageContentResize_Fit";
            }
        }

        public static class DisplayOptions
        {
            /// <summary>
            /// Filled once with four resource-backed aliases in the static constructor.
            /// </summary>
            public static readonly System.Collections.Generic.IEnumerable<string> DisplayAliases;

            static DisplayOptions()
            {
                string[] aliases;
                // Four ids, so DisplayAliases always holds four entries in this order.
                aliases = GetResources(13180, 194318, 194340, 194364);
                DisplayAliases = aliases;
            }
        }

        public static class LabelSettings
        {
            /// <summary>
            /// Filled once with ten resource-backed labels.
            /// </summary>
            public static readonly System.Collections.Generic.IEnumerable<string> Labels;

            static LabelSettings()
            {
                string[] labels;
                // The ten ids are not in ascending order, and the label order follows this list
                // exactly.
                labels = GetResources(7818, 7732, 167562, 167842, 167874, 167908, 167940, 167630, 167696, 167770);
                Labels = labels;
            }
        }

        /// <summary>
        /// Holds product-related properties: 26 individually named Item2 values, a combined list of
        /// 31 and a one-element name list. It also holds a single item source. All are built in the
        /// static constructor below.
        /// </summary>
        public static class ProductSettings
        {
            /// <summary>
            /// Property1 through Property26 are readonly, so their only assignment is in the static
            /// constructor. Each is built from a base resource, plus a chain of suffixes for all
            /// but Property1.
            /// </summary>
            public static readonly Messaging6.Item2 Property1;

            public static readonly Messaging6.Item2 Property2;

            public static readonly Messaging6.Item2 Property3;

            public static readonly Messaging6.Item2 Property4;

            public static readonly Messaging6.Item2 Property5;

            public static readonly Messaging6.Item2 Property6;

            public static readonly Messaging6.Item2 Property7;

            public static readonly Messaging6.Item2 Property8;

            public static readonly Messaging6.Item2 Property9;

            public static readonly Messaging6.Item2 Property10;

            public static readonly Messaging6.Item2 Property11;

            public static readonly Messaging6.Item2 Property12;

            public static readonly Messaging6.Item2 Property13;

            public static readonly Messaging6.Item2 Property14;

            public static readonly Messaging6.Item2 Property15;

            public static readonly Messaging6.Item2 Property16;

            public static readonly Messaging6.Item2 Property17;

            public static readonly Messaging6.Item2 Property18;

            public static readonly Messaging6.Item2 Property19;

            public static readonly Messaging6.Item2 Property20;

            public static readonly Messaging6.Item2 Property21;

            public static readonly Messaging6.Item2 Property22;

            public static readonly Messaging6.Item2 Property23;

            public static readonly Messaging6.Item2 Property24;

            public static readonly Messaging6.Item2 Property25;

            public static readonly Messaging6.Item2 Property26;

            /// <summary>
            /// Combines 23 of this class's properties with the eight ProductButtonOptions
            /// properties, in the fixed order set in the static constructor.
            /// </summary>
            public static readonly System.Collections.Generic.IEnumerable<Messaging6.Item2> AllProperties;

            public static readonly System.Collections.Generic.IEnumerable<string> PropertyNames;

            /// <summary>
            /// Exposes the single ButtonCirclePosition-based source as a sequence of
            /// Scheduling3.ItemSource, converted through Enumerable.Cast.
            /// </summary>
            public static readonly System.Collections.Generic.IEnumerable<Scheduling3.ItemSource> ItemSources;

            static ProductSettings()
            {
                // Property1 is the only property here with no suffix. Every other one in this
                // class, in ProductButtonOptions and in the item source gets resource 10268 as its
                // first suffix.
                Property1 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(4142));
                // WithSuffix calls are chained, each applied to the result of the one before, so
                // suffixes are added in the order written. Property2 and Property15 share base
                // 8092 and differ only by the 9084 suffix that Property15 adds before 8866.
                Property2 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(8092)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(8866));
                Property3 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(445876)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(8866));
                Property4 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(445932)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(8866));
                Property5 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(478646)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(8866));
                Property6 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(478712)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(8866));
                // Property7 and Property8 use the same suffix chain, 10268, 9084, 454032, and
                // differ only in their base resource.
                Property7 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(478756)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(9084)).WithSuffix(Runtime2.Bootstrapper.GetResource(454032));
                Property8 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(478820)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(9084)).WithSuffix(Runtime2.Bootstrapper.GetResource(454032));
                // Properties 9 to 11 carry just the common 10268 suffix.
                Property9 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(10538)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268));
                Property10 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(10568)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268));
                Property11 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(10604)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268));
                // Properties 12 to 14 end with suffix 16938, the same id that opens
                // PropertyCatalog's name list.
                Property12 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(20938)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(8928)).WithSuffix(Runtime2.Bootstrapper.GetResource(16938));
                Property13 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(21004)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(8928)).WithSuffix(Runtime2.Bootstrapper.GetResource(16938));
                Property14 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(21112)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(8928)).WithSuffix(Runtime2.Bootstrapper.GetResource(16938));
                Property15 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(8092)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(9084)).WithSuffix(Runtime2.Bootstrapper.GetResource(8866));
                // Properties 16 to 19 stop after suffix 8928, while 12 to 14 add 16938 after it.
                Property16 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(11422)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(8928));
                Property17 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(11548)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(8928));
                Property18 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(11674)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(8928));
                Property19 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(445208)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(8928));
                // Property20 and Property21 both continue with 23342 after 10268. Property23 and
                // Property26 build on the same pair with one more suffix each.
                Property20 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(471086)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(23342));
                Property21 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(23450)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(23342));
                Property22 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(21168)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(9158));
                Property23 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(478872)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(23342)).WithSuffix(Runtime2.Bootstrapper.GetResource(13728));
                // Property24 and Property25 share the chain 10268, 9084, 478956 and differ only in
                // their base.
                Property24 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(478926)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(9084)).WithSuffix(Runtime2.Bootstrapper.GetResource(478956));
                Property25 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(478968)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(9084)).WithSuffix(Runtime2.Bootstrapper.GetResource(478956));
                Property26 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(479008)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(23342)).WithSuffix(Runtime2.Bootstrapper.GetResource(98876));

                Messaging6.Item2[] properties;
                // There are 31 slots: 23 properties from this class followed by the eight button
                // properties. The size must match the assignments, since an unassigned slot stays
                // null and an index past 30 throws.
                properties = new Messaging6.Item2[31];
                // Position in this array, not the number in a property's name, decides enumeration
                // order.
                properties[0] = Property1;
                properties[1] = Property2;
                properties[2] = Property3;
                properties[3] = Property4;
                properties[4] = Property7;
                properties[5] = Property8;
                properties[6] = Property9;
                properties[7] = Property10;
                properties[8] = Property11;
                properties[9] = Property12;
                properties[10] = Property13;
                properties[11] = Property14;
                properties[12] = Property15;
                properties[13] = Property16;
                properties[14] = Property17;
                properties[15] = Property18;
                properties[16] = Property19;
                properties[17] = Property21;
                properties[18] = Property22;
                properties[19] = Property23;
                properties[20] = Property24;
                properties[21] = Property25;
                properties[22] = Property26;
                // Reading ProductButtonOptions.ButtonProperty1 runs the ProductButtonOptions
                // static constructor first if it has not run yet. The eight button values are
                // therefore built before they are copied here.
                properties[23] = ProductButtonOptions.ButtonProperty1;
                properties[24] = ProductButtonOptions.ButtonProperty2;
                properties[25] = ProductButtonOptions.ButtonProperty3;
                properties[26] = ProductButtonOptions.ButtonProperty4;
                properties[27] = ProductButtonOptions.ButtonProperty5;
                properties[28] = ProductButtonOptions.ButtonProperty6;
                properties[29] = ProductButtonOptions.ButtonProperty7;
                properties[30] = ProductButtonOptions.ButtonProperty8;
                AllProperties = properties;

                string[] names;
                // Only one id, so PropertyNames is a one-element array.
                names = GetResources(66730);
                PropertyNames = names;

                Messaging6.Item2[] sources;
                // The array is typed Item2 because it stores the result of the WithSuffix chain.
                // The object built comes from a new ButtonCirclePosition and carries the suffixes
                // 10268, 8928, 194094, 479050.
                sources = new Messaging6.Item2[1];
                sources[0] = new ProductButtonOptions.ButtonCirclePosition().WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(8928)).WithSuffix(Runtime2.Bootstrapper.GetResource(194094)).WithSuffix(Runtime2.Bootstrapper.GetResource(479050));
                // Enumerable.Cast converts each element when the sequence is enumerated, not here.
                // It applies only reference conversions, so an element that is not a
                // Scheduling3.ItemSource at run time raises InvalidCastException during
                // enumeration.
                ItemSources = System.Linq.Enumerable.Cast<Scheduling3.ItemSource>((System.Collections.IEnumerable)sources);
            }

            public static class CornerRadius
            {
                /// <summary>
                /// Four corner-radius keys under the SkinCornerRadius_ prefix, ordered from high
                /// down to none.
                /// </summary>
                public class CornerRadiusValue : Scheduling3.ItemSource
                {
                    public const string High = "SkinCornerRadius_high";
                    public const string Middle = "SkinCornerRadius_middle";
                    public const string Low = "SkinCornerRadius_low";
                    public const string None = "SkinCornerRadius_none";
                }
            }

            /// <summary>
            /// Holds eight button properties built in their own static constructor. Each uses the
            /// chain 10268, 194094, 479050 after its base, and ButtonProperty4 to ButtonProperty8
            /// add 117086 at the end.
            /// </summary>
            public static class ProductButtonOptions
            {
                public static readonly Messaging6.Item2 ButtonProperty1;

                public static readonly Messaging6.Item2 ButtonProperty2;

                public static readonly Messaging6.Item2 ButtonProperty3;

                public static readonly Messaging6.Item2 ButtonProperty4;

                public static readonly Messaging6.Item2 ButtonProperty5;

                public static readonly Messaging6.Item2 ButtonProperty6;

                public static readonly Messaging6.Item2 ButtonProperty7;

                public static readonly Messaging6.Item2 ButtonProperty8;

                /// <summary>
                /// Runs before the first read of any ButtonProperty field, including the reads from
                /// the ProductSettings static constructor.
                /// </summary>
                static ProductButtonOptions()
                {
                    ButtonProperty1 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(479088)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(194094)).WithSuffix(Runtime2.Bootstrapper.GetResource(479050));
                    ButtonProperty2 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(479156)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(194094)).WithSuffix(Runtime2.Bootstrapper.GetResource(479050));
                    ButtonProperty3 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(479218)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(194094)).WithSuffix(Runtime2.Bootstrapper.GetResource(479050));
                    ButtonProperty4 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(479280)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(194094)).WithSuffix(Runtime2.Bootstrapper.GetResource(479050)).WithSuffix(Runtime2.Bootstrapper.GetResource(117086));
                    ButtonProperty5 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(479318)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(194094)).WithSuffix(Runtime2.Bootstrapper.GetResource(479050)).WithSuffix(Runtime2.Bootstrapper.GetResource(117086));
                    ButtonProperty6 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(479360)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(194094)).WithSuffix(Runtime2.Bootstrapper.GetResource(479050)).WithSuffix(Runtime2.Bootstrapper.GetResource(117086));
                    ButtonProperty7 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(479402)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(194094)).WithSuffix(Runtime2.Bootstrapper.GetResource(479050)).WithSuffix(Runtime2.Bootstrapper.GetResource(117086));
                    ButtonProperty8 = new Messaging6.Item2(Runtime2.Bootstrapper.GetResource(479454)).WithSuffix(Runtime2.Bootstrapper.GetResource(10268)).WithSuffix(Runtime2.Bootstrapper.GetResource(194094)).WithSuffix(Runtime2.Bootstrapper.GetResource(479050)).WithSuffix(Runtime2.Bootstrapper.GetResource(117086));
                }

                /// <summary>
                /// Six position keys under the ProductInfoButton_CirclePosition_ prefix.
                /// ShopSettings.ProductButtonOrientation2 uses the same six endings under its own
                /// prefix.
                /// </summary>
                public class ButtonCirclePosition : Scheduling3.ItemSource
                {
                    public const string TopLeft = "ProductInfoButton_CirclePosition_TOP_LEFT";
                    public const string Left = "ProductInfoButton_CirclePosition_LEFT";
                    public const string BottomLeft = "ProductInfoButton_CirclePosition_BOTTOM_LEFT";
                    public const string Right = "ProductInfoButton_CirclePosition_RIGHT";
                    public const string BottomRight = "ProductInfoButton_CirclePosition_BOTTOM_RIGHT";
                    public const string TopRight = "ProductInfoButton_CirclePosition_TOP_RIGHT";
                }
            }
        }

        public static class CommonSettings
        {
        }

        public static class ImageSettings
        {
            /// <summary>
            /// Filled once with 18 resource-backed image names.
            /// </summary>
            public static readonly System.Collections.Generic.IEnumerable<string> ImageNames;

            static ImageSettings()
            {
                string[] names;
                // The 18 names are kept in the order the ids are listed here, not sorted.
                names = GetResources(
                    139394, 139292, 139262, 139418, 139454, 139488, 139520, 139158, 139194, 139220,
                    45836, 139318, 47710, 47436, 6202, 139552, 6170, 139602);
                ImageNames = names;
            }
        }

        /// <summary>
        /// Holds six shared names. VideoSettings, ContentLinkSettings, ShopSettings and ExtraNames
        /// each put these first in their own unions.
        /// </summary>
        public static class BaseNames
        {
            public static readonly System.Collections.Generic.IEnumerable<string> BaseNameList;

            static BaseNames()
            {
                string[] names;
                // The third id, 39676, is also the only id DefaultNames loads.
                names = GetResources(39644, 39660, 39676, 35194, 35208, 64530);
                BaseNameList = names;
            }
        }

        public static class VideoSettings
        {
            /// <summary>
            /// A deferred Union sequence, not an array, so it is re-evaluated each time it is
            /// enumerated.
            /// </summary>
            public static readonly System.Collections.Generic.IEnumerable<string> VideoNames;

            public static readonly System.Collections.Generic.IEnumerable<Inventory.ItemBase> VideoDefinitions;

            static VideoSettings()
            {
                // Enumerable.Union yields the six base names first, then only those of the eight
                // new names not already seen, so the result holds at most 14 strings. The resource
                // lookups happen here, once; only the distinct pass repeats on each enumeration.
                VideoNames = System.Linq.Enumerable.Union(BaseNames.BaseNameList, GetResources(140654, 140988, 140832, 140674, 38042, 479512, 140918, 140850));
                Inventory.ItemBase[] definitions;
                definitions = new Inventory.ItemBase[3];
                // Inside VideoSettings, Type resolves to the nested class declared below, not
                // System.Type, so this creates the video-type option.
                definitions[0] = new Type();
                definitions[1] = new VideoAspectOptions();
                definitions[2] = new ThumbnailSourceOptions();
                VideoDefinitions = definitions;
            }

            public class VideoAspectOptions : Inventory.ItemBase
            {
                public const string FreeForm = "VideoAspect_FreeForm";
                public const string Normal = "VideoAspect_Normal";
                public const string WideScreen = "VideoAspect_WideScreen";
            }

            public class ThumbnailSourceOptions : Inventory.ItemBase
            {
                public const string None = "ThumbnailSource_None";
            }

            /// <summary>
            /// This name hides System.Type throughout VideoSettings, so code here that needs the
            /// framework type must write System.Type in full.
            /// </summary>
            public class Type : Inventory.ItemBase
            {
                public const string YouTube = "VideoType_YOUTUBE";
                public const string Vimeo = "VideoType_VIMEO";
            }
        }

        public static class ContentLinkSettings
        {
            /// <summary>
            /// The four ContentLinkTarget keys are this constant extended with _BLANK, _SELF,
            /// _PARENT and _TOP.
            /// </summary>
            public const string TargetProperty = "Properties_contentLink_target";

            public static readonly System.Collections.Generic.IEnumerable<string> ContentLinkNames;
            public static readonly System.Collections.Generic.IEnumerable<Inventory.ItemBase> ContentLinkDefinitions;

            static ContentLinkSettings()
            {
                // At most 11 distinct names: the six base names, then any of the five new ones not
                // already among them.
                ContentLinkNames = System.Linq.Enumerable.Union(BaseNames.BaseNameList, GetResources(139926, 139994, 140066, 140126, 140186));
                Inventory.ItemBase[] definitions;
                definitions = new Inventory.ItemBase[1];
                // The only definition in this list, so ContentLinkDefinitions always has one
                // entry.
                definitions[0] = new ContentLinkTarget();
                ContentLinkDefinitions = definitions;
            }

            public class ContentLinkTarget : Inventory.ItemBase
            {
                public const string Blank = "Properties_contentLink_target_BLANK";
                public const string Self = "Properties_contentLink_target_SELF";
                public const string Parent = "Properties_contentLink_target_PARENT";
                public const string Top = "Properties_contentLink_target_TOP";
            }
        }

        public static class DefaultNames
        {
            public static readonly System.Collections.Generic.IEnumerable<string> DefaultNameList;

            static DefaultNames()
            {
                string[] names;
                // A one-element list, built from the same id as the third BaseNames entry.
                names = GetResources(39676);
                DefaultNameList = names;
            }
        }

        public static class ShopSettings
        {
            public static readonly System.Collections.Generic.IEnumerable<string> ShopNames;

            public static readonly System.Collections.Generic.IEnumerable<Inventory.ItemBase> ShopDefinitions;

            static ShopSettings()
            {
                // Unites the six base names with twelve more, giving up to 18 distinct strings
                // with the base names first.
                ShopNames = System.Linq.Enumerable.Union(BaseNames.BaseNameList, GetResources(66414, 65592, 65502, 65678, 65768, 65858, 65952, 66040, 66134, 66222, 66326, 66486));
                Inventory.ItemBase[] definitions;
                definitions = new Inventory.ItemBase[2];
                definitions[0] = new ProductButtonOrientation2();
                // The orientation definition comes before the click-action definition, and
                // enumeration follows that order.
                definitions[1] = new ProductClickAction();
                ShopDefinitions = definitions;
            }

            public class ProductButtonOrientation2 : Inventory.ItemBase
            {
                public const string TopLeft = "Properties_contentProductButton_orientation_TOP_LEFT";
                public const string Left = "Properties_contentProductButton_orientation_LEFT";
                public const string BottomLeft = "Properties_contentProductButton_orientation_BOTTOM_LEFT";
                public const string Right = "Properties_contentProductButton_orientation_RIGHT";
                public const string BottomRight = "Properties_contentProductButton_orientation_BOTTOM_RIGHT";
                public const string TopRight = "Properties_contentProductButton_orientation_TOP_RIGHT";
            }

            /// <summary>
            /// Two click-action keys. ShopOptions.ShopClickAction has the same endings under the
            /// Properties_shopProperties_onClickAction_ prefix.
            /// </summary>
            public class ProductClickAction : Inventory.ItemBase
            {
                public const string OpenWindow = "Properties_contentProductButton_onClickAction_OPEN_WINDOW";
                public const string OpenLink = "Properties_contentProductButton_onClickAction_OPEN_LINK";
            }
        }

        public static class ExtraNames
        {
            public static readonly System.Collections.Generic.IEnumerable<string> ExtraNameList;

            static ExtraNames()
            {
                // Up to eight distinct names: the six base names, then the two extra ones unless
                // they repeat a base name.
                ExtraNameList = System.Linq.Enumerable.Union(BaseNames.BaseNameList, GetResources(140468, 140540));
            }
        }

        /// <summary>
        /// Holds shop names and four definitions, two of which come from classes nested one level
        /// deeper.
        /// </summary>
        public static class ShopOptions
        {
            public static readonly System.Collections.Generic.IEnumerable<string> ShopNames;

            public static readonly System.Collections.Generic.IEnumerable<Inventory.ItemBase> ShopDefinitions;

            static ShopOptions()
            {
                string[] names;
                // 17 ids are read in order into a plain array, with no duplicate removal.
                names = GetResources(
                    61440, 61500, 61586, 61678, 61718, 61840, 61758, 479708, 479834, 479974,
                    480108, 480226, 61928, 62040, 62410, 62526, 62644);
                ShopNames = names;
                Inventory.ItemBase[] definitions;
                definitions = new Inventory.ItemBase[4];
                definitions[0] = new ShopClickAction();
                definitions[1] = new ShopProvider();
                // The two method definitions are reached through their container classes, which
                // hold nothing else.
                definitions[2] = new AmazonProviderOptions.AmazonProviderMethod();
                definitions[3] = new PayPalProviderOptions.PayPalProviderMethod();
                ShopDefinitions = definitions;
            }

            public class ShopClickAction : Inventory.ItemBase
            {
                public const string OpenWindow = "Properties_shopProperties_onClickAction_OPEN_WINDOW";
                public const string OpenLink = "Properties_shopProperties_onClickAction_OPEN_LINK";
            }

            public class ShopProvider : Inventory.ItemBase
            {
                /// <summary>
                /// Three provider keys under the Properties_shopProperties_currentProvider_ prefix.
                /// </summary>
                public const string Mail = "Properties_shopProperties_currentProvider_MAIL";
                public const string PayPal = "Properties_shopProperties_currentProvider_PAYPAL";
                public const string Demo = "Properties_shopProperties_currentProvider_DEMO";
            }

            public static class AmazonProviderOptions
            {
                public class AmazonProviderMethod : Inventory.ItemBase
                {
                    /// <summary>
                    /// The Amazon and PayPal method classes use the same POST and GET endings under
                    /// different prefixes.
                    /// </summary>
                    public const string Post = "Properties_shopProperties_providers_amazonProvider_method_POST";
                    public const string Get = "Properties_shopProperties_providers_amazonProvider_method_GET";
                }
            }

            public static class ProviderOptions
            {
            }

            public static class PayPalProviderOptions
            {
                public class PayPalProviderMethod : Inventory.ItemBase
                {
                    public const string Post = "Properties_shopProperties_providers_payPalProvider_method_POST";
                    public const string Get = "Properties_shopProperties_providers_payPalProvider_method_GET";
                }
            }
        }

        public static class Currency
        {
            public static readonly System.Collections.Generic.IEnumerable<string> CurrencyNames;

            /// <summary>
            /// Holds two separator definitions, each with a single SPACE key under its own prefix.
            /// </summary>
            public static readonly System.Collections.Generic.IEnumerable<Inventory.ItemBase> CurrencyDefinitions;

            static Currency()
            {
                string[] names;
                // Seven ids in a non-ascending order, so CurrencyNames follows this list and not
                // the id values.
                names = GetResources(63330, 63382, 63510, 63440, 63570, 63654, 63732);
                CurrencyNames = names;
                Inventory.ItemBase[] definitions;
                definitions = new Inventory.ItemBase[2];
                definitions[0] = new ExponentialSeparator();
                definitions[1] = new AccuracySeparator();
                CurrencyDefinitions = definitions;
            }

            public class ExponentialSeparator : Inventory.ItemBase
            {
                public const string Space = "Properties_currency_exponentialSeparator_SPACE";
            }

            public class AccuracySeparator : Inventory.ItemBase
            {
                public const string Space = "Properties_currency_accuracySeparator_SPACE";
            }
        }

        public static class TextSettings2
        {
            public static readonly System.Collections.Generic.IEnumerable<string> TextNames;

            static TextSettings2()
            {
                string[] names;
                // Seven text names, in the order of these ids.
                names = GetResources(192800, 192846, 192910, 192974, 193022, 193070, 193122);
                TextNames = names;
            }
        }

        public static class MiscSettings
        {
            public static readonly System.Collections.Generic.IEnumerable<string> MiscNames;

            static MiscSettings()
            {
                string[] names;
                // Two names, with 480724 first because it is listed first.
                names = GetResources(480724, 193202);
                MiscNames = names;
            }
        }
    }
}
