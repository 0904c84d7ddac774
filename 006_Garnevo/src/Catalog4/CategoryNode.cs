/*
 * Groups searchable items under a category and system category, passing search-text and refresh
 * calls down to each child item. Its search tags and sources are the concatenation of its
 * children's, while the node itself always matches a search and always reports itself expanded, so
 * filtering happens at item level. Disposal drops event subscribers and the item collection.
 */
using Garnevo.Publisher2.UI.CustomControls.PageBrowserSlim.ViewModels.Abstract;
using EntryCollections;
namespace Catalog4 {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using App.Expressions;
    using NodeEvents2;

    internal class CategoryNode : SearchableItemBase {
        public static readonly PropertyChangedEventArgs ExpandedChangedArgs;

        static CategoryNode() {
            // Cached args naming IsExpanded, built once per type.
            ExpandedChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<CategoryNode>(x => x.IsExpanded);
        }

        /// <summary>
        /// The empty delegate keeps the event non-null until disposal sets it to null, which the
        /// check in OnStateChanged covers.
        /// </summary>
        public event EventHandler<NodeChangedEventArgs> StateChanged = delegate { };

        /// <summary>
        /// Leaves Items, Category and SystemCategory null.
        /// </summary>
        public CategoryNode() {
        }

        public CategoryNode(IEnumerable<SearchableItemBase> items) {
            Items = new EntryCollection(items);
        }

        public CategoryNode(string category, string systemCategory, IEnumerable<SearchableItemBase> items) {
            this.Category = category;
            this.SystemCategory = systemCategory;
            this.Items = new EntryCollection(items);
        }

        private void OnStateChanged(object s, NodeChangedEventArgs e) {
            if(StateChanged != null) {
                StateChanged(s, e);
            }
        }

        private void RaiseStateChanged(object s, NodeChangedEventArgs e) {
            OnStateChanged(s, e);
        }

        public EntryCollection Items { get; private set; }

        public string Category { get; private set; }

        public string SystemCategory { get; private set; }

        public bool IsExpanded {
            get { return true; }
            // Assignments are ignored, so the getter stays true.
            set { }
        }
        public override IEnumerable<string> SearchTags
        {
            // Lazily flattened, so children tagged {a, b} and {a} yield a, b, a, with duplicates
            // kept.
            get { return Items.SelectMany(a => a.SearchTags); }
        }

        public override IEnumerable<string> SearchSource
        {
            get { return Items.SelectMany(x => x.SearchSource); }
        }

        public override void SetSearchText(string filter) {
            foreach(var item in Items) {
                item.SetSearchText(filter);
            }
        }

        public override bool MatchesSearch(string filter) {
            return true;
        }

        public override void Refresh() {
            foreach(var item in Items) {
                item.Refresh();
            }
        }

        protected override void onDispose(bool disposing) {
            base.onDispose(disposing);
            if(disposing) {
                StateChanged = null;
                // After this, the members that enumerate Items need a node that has not been
                // disposed.
                Items = null;
            }
        }
    }
}
