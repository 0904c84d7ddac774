/*
 * Models entries for content search: an abstract base fixes search matching and the tag and source
 * lists for its subclasses and leaves image, name and editor item creation to them, while a
 * generic default entry answers each of those with null.
 */
using Garnevo.Publisher2.UI.CustomControls.PageBrowserSlim.ViewModels.Abstract;
using System.Collections.Generic;
using System.ComponentModel;
using App.Expressions;
using ContentSearch;
using Garnevo.Publisher2.ViewModels.ContentEditor;
using SchemaElements;

namespace ContentSearch
{
    internal abstract class SearchableContentItem : SearchableItemBase
    {
        public override IEnumerable<string> SearchTags { get { return null; } }
        public override IEnumerable<string> SearchSource { get { return null; } }
        public abstract ContentEditorItemVM CreateContentItem();
        /// <summary>
        /// Ignores the filter, so every item matches any text, including empty or null.
        /// </summary>
        public override bool MatchesSearch(string filter)
        {
            return true;
        }
        public abstract string ImageSource { get; }
        public abstract string Name { get; }

        public SearchableContentItem()
        {
        }

        /// <summary>
        /// Static, so all items share one args instance for ImageSource change notifications;
        /// NameChangedArgs below does the same for Name.
        /// </summary>
        public static readonly PropertyChangedEventArgs ImageSourceChangedArgs
            = NotifyPropertyBase.CreateChangedArgsFor<SearchableContentItem>(vm => vm.ImageSource);
        
        public static readonly PropertyChangedEventArgs NameChangedArgs
            = NotifyPropertyBase.CreateChangedArgsFor<SearchableContentItem>(vm => vm.Name);

    }
}

namespace ContentItems
{
    /// <summary>
    /// Every member returns null, so callers get no editor item, image, name, tags or source from
    /// it.
    /// </summary>
    internal class DefaultContentItem<T> : SearchableContentItem where T : SchemaElement, new()
    {
           public override ContentEditorItemVM CreateContentItem() => null;
           public override IEnumerable<string> SearchSource { get { return null; } }
           public override IEnumerable<string> SearchTags { get { return null; } }

           public override string ImageSource { get { return null; } }
           public override string Name { get { return null; } }
    }
}
