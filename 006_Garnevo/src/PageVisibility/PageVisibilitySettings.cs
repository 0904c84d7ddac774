/*
 * Builds one grouped localizable item from a list of property sequences for five page settings:
 * all, current, bookmarked and selected pages visible, and print settings enabled. The five node
 * names come only from the serialization fields named by the private constants, because their
 * setters are private. Create checks each sequence against those names with HasUi. It nests one
 * child per setting under a parent item and returns the matched sequences through excludedProps.
 * ShouldExcludeProperties gives the same answer for any list.
 */
using Garnevo.Utilities.XmlSerialization;
using Localization.Model;
using Sequences;
using System.Collections.Generic;
using System.Linq;
using Translations;

namespace PageVisibility
{
    [SerializeTreeNode(TreeNodeName = "ComplexProperty")]
    class PageVisibilitySettings : ComplexPropertySerialization.ComplexPropertyBuilder
    {
        /// <summary>
        /// Each constant names the serialized field that supplies the node name below it, and it is
        /// reused in Create as the key of that setting's child item.
        /// </summary>
        private const string ALL_PAGES_VISIBLE_PROP_NAME = "AllPagesVisiblePropName";
        [SerializeNodeField(NodeFieldName = ALL_PAGES_VISIBLE_PROP_NAME, AsTreeNode = true)]
        public string AllPagesVisibleNodeName { get; private set; }

        private const string CURRENT_PAGES_VISIBLE_PROP_NAME = "CurrentPagesVisiblePropName";
        [SerializeNodeField(NodeFieldName = CURRENT_PAGES_VISIBLE_PROP_NAME, AsTreeNode = true)]
        public string CurrentPagesVisibleNodeName { get; private set; }

        private const string BOOKMARKED_PAGES_VISIBLE_PROP_NAME = "BookmarkedPagesVisiblePropName";
        [SerializeNodeField(NodeFieldName = BOOKMARKED_PAGES_VISIBLE_PROP_NAME, AsTreeNode = true)]
        public string BookmarkedPagesVisibleNodeName { get; private set; }

        private const string SELECTED_PAGES_VISIBLE_PROP_NAME = "SelectedPagesVisiblePropName";
        [SerializeNodeField(NodeFieldName = SELECTED_PAGES_VISIBLE_PROP_NAME, AsTreeNode = true)]
        public string SelectedPagesVisibleNodeName { get; private set; }

        private const string PRINT_SETTINGS_ENABLED_PROP_NAME = "PrintSettingsEnabledPropName";
        [SerializeNodeField(NodeFieldName = PRINT_SETTINGS_ENABLED_PROP_NAME, AsTreeNode = true)]
        public string PrintSettingsEnabledNodeName { get; private set; }

        /// <summary>
        /// Returns true without looking at the sequences, even for an empty list.
        /// </summary>
        public override bool ShouldExcludeProperties(IEnumerable<SequenceBase> properties)
        {
            return true;
        }

        public override LocalizableItem Create(
            IEnumerable<SequenceBase> properties,
            out IEnumerable<SequenceBase> excludedProps)
        {
            // The result is a lazy query over properties, not a copy. Enumerating it later re-runs
            // HasUi for all five names and keeps the input order. For example, with inputs A (all
            // pages), X (matching none) and B (print settings), it yields A then B.
            excludedProps = properties.Where(a => {
                return
                    a.HasUi(this.AllPagesVisibleNodeName) ||
                    a.HasUi(this.CurrentPagesVisibleNodeName) ||
                    a.HasUi(this.BookmarkedPagesVisibleNodeName) ||
                    a.HasUi(this.SelectedPagesVisibleNodeName) ||
                    a.HasUi(this.PrintSettingsEnabledNodeName);
            });

            // The parent item is keyed by the all-pages node name. Its children always follow the
            // order all, current, bookmarked, selected, print, whatever the input order. Each
            // First throws InvalidOperationException if its node name has no sequence, so Create
            // needs all five present.
            return new LocalizableItem(
                this.AllPagesVisibleNodeName,
                this.AllPagesVisibleNodeName,
                true
            ).From(new NodeList(
                new LocalizableItem(
                    ALL_PAGES_VISIBLE_PROP_NAME,
                    ALL_PAGES_VISIBLE_PROP_NAME,
                    properties.First(a => { return a.HasUi(this.AllPagesVisibleNodeName); })
                ),
                new LocalizableItem(
                    CURRENT_PAGES_VISIBLE_PROP_NAME,
                    CURRENT_PAGES_VISIBLE_PROP_NAME,
                    properties.First(a => { return a.HasUi(this.CurrentPagesVisibleNodeName); })
                ),
                new LocalizableItem(
                    BOOKMARKED_PAGES_VISIBLE_PROP_NAME,
                    BOOKMARKED_PAGES_VISIBLE_PROP_NAME,
                    properties.First(a => { return a.HasUi(this.BookmarkedPagesVisibleNodeName); })
                ),
                new LocalizableItem(
                    SELECTED_PAGES_VISIBLE_PROP_NAME,
                    SELECTED_PAGES_VISIBLE_PROP_NAME,
                    properties.First(a => { return a.HasUi(this.SelectedPagesVisibleNodeName); })
                ),
                new LocalizableItem(
                    PRINT_SETTINGS_ENABLED_PROP_NAME,
                    PRINT_SETTINGS_ENABLED_PROP_NAME,
                    properties.First(a => { return a.HasUi(this.PrintSettingsEnabledNodeName); })
                )
            ));
        }
    }
}
