/*
 * Groups the two font settings, the system-font switch and the font family, into one localizable
 * item built from a list of property sequences. The two node names have private setters and are
 * filled only through the serialization fields named by the constants. Create matches each
 * sequence against those names with HasUi. It returns one parent item holding a child per setting
 * and hands back, through its out parameter, the sequences it took over.
 */
using Garnevo.Utilities.XmlSerialization;
using Localization.Model;
using Sequences;
using System.Collections.Generic;
using System.Linq;

namespace FontSettings
{
    [SerializeTreeNode(TreeNodeName = "ComplexProperty")]
    class FontConfiguration : ComplexPropertySerialization.ComplexPropertyBuilder
    {
        /// <summary>
        /// Each constant is used twice: as the serialized field name for its node-name property,
        /// and as the key of that setting's child item in Create.
        /// </summary>
        private const string USE_SYSTEM_FONT_PROP_NAME = "UseSystemFontPropName";
        /// <summary>
        /// Determines whether to use requested font or system one in text items
        /// </summary>
        [SerializeNodeField(NodeFieldName = USE_SYSTEM_FONT_PROP_NAME, AsTreeNode = true)]
        public string UseSystemFontNodeName { get; private set; }

        private const string FONT_FAMILY_PROP_NAME = "FontFamilyPropName";
        /// <summary>
        /// Font family to be used in text items
        /// </summary>
        [SerializeNodeField(NodeFieldName = FONT_FAMILY_PROP_NAME, AsTreeNode = true)]
        public string FontFamilyNodeName { get; private set; }

        /// <summary>
        /// Answers true for any input, including an empty list.
        /// </summary>
        public override bool ShouldExcludeProperties(IEnumerable<SequenceBase> properties)
        {
            return true;
        }

        public override LocalizableItem Create(
            IEnumerable<SequenceBase> properties,
            out IEnumerable<SequenceBase> excludedProps)
        {
            // Where is deferred, so this filter only runs when the caller enumerates
            // excludedProps, and it runs again on every enumeration.
            excludedProps = properties.Where(prop =>
            {
                return
                    prop.HasUi(this.UseSystemFontNodeName) ||
                    prop.HasUi(this.FontFamilyNodeName);
            });

            // The parent is keyed by the system-font node name, while the children are keyed by
            // the constants. First throws InvalidOperationException when no sequence has a node
            // name, and it takes the earliest one when several do.
            return new LocalizableItem(
                this.UseSystemFontNodeName,
                this.UseSystemFontNodeName,
                true)
            .From(new NodeList(
                new LocalizableItem(
                    USE_SYSTEM_FONT_PROP_NAME,
                    USE_SYSTEM_FONT_PROP_NAME,
                    properties.First(prop => { return prop.HasUi(this.UseSystemFontNodeName); })
                    ),
                new LocalizableItem(
                    FONT_FAMILY_PROP_NAME,
                    FONT_FAMILY_PROP_NAME,
                    properties.First(prop => { return prop.HasUi(this.FontFamilyNodeName); })
                    )
            ));
        }
    }
}
