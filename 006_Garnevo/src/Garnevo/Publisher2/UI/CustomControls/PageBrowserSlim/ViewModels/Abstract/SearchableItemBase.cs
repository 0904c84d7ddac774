/*
 * Base for page browser items that a search box shows or hides. SetSearchText sets IsVisible from
 * the search text, using the subclass's SearchTags, SearchSource and MatchesSearch. Null or blank
 * text makes the item visible. IsVisible raises a change only when its value actually changes,
 * using args shared by all items. Refresh re-raises that change unconditionally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using App.Expressions;
using Garnevo.Publisher2.Framework;

namespace Garnevo.Publisher2.UI.CustomControls.PageBrowserSlim.ViewModels.Abstract
{
    internal abstract class SearchableItemBase : CommandBindingHostBase
    {
        /// <summary>
        /// Created once and shared by every item for IsVisible notifications, instead of a new
        /// instance per change.
        /// </summary>
        public static readonly PropertyChangedEventArgs IsVisibleChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<SearchableItemBase>(item => item.IsVisible);
        public abstract IEnumerable<string> SearchTags { get; }
        public abstract IEnumerable<string> SearchSource { get; }
        public abstract bool MatchesSearch(string searchText);

        /// <summary>
        /// Defaults to false, so a new item is hidden until a search text or IsVisible is set.
        /// </summary>
        private bool isVisible;
        public bool IsVisible { get => this.isVisible; set => this.SetVisibilityValue(value); }

        private bool isFiltered;

        public bool GetVisibility() {
            return this.isVisible;
        }

        public void SetVisibilityValue(bool value) {
            // An unchanged value returns without notifying, so a repeated search with the same
            // outcome raises nothing.
            if (this.isVisible == value) {
                return;
            }
            this.isVisible = value;
            this.OnPropertyChanged(IsVisibleChangedArgs);
        }

        protected SearchableItemBase() {
        }

        public virtual void SetSearchText(string searchText) {
            // Whitespace-only text such as "   " counts as empty and shows the item.
            if (searchText != null && !string.IsNullOrEmpty(searchText.Trim())) {
                // Split on spaces only, with empty entries dropped, so "Blue  Cover" gives "blue"
                // and "cover".
                string[] words = searchText.ToLower().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Null lists act as empty and null entries are skipped. With no tags the last rule
                // fails, because there is at least one word.
                List<string> tags = (this.SearchTags ?? Enumerable.Empty<string>()).Where(tag => tag != null).Select(tag => tag.ToLower()).ToList();
                List<string> sources = (this.SearchSource ?? Enumerable.Empty<string>()).Where(source => source != null).Select(source => source.ToLower()).ToList();
                // Visible if the item matches the whole text, if one source contains every word, or
                // if each word is found in some tag. For "blue cover", tags "blue" and "cover"
                // match through the third rule though neither holds both words.
                this.IsVisible =
                    this.MatchesSearch(searchText) ||
                    sources.Any(source => words.All(word => this.MatchesText(source, word))) ||
                    words.All(word => tags.Any(tag => this.MatchesText(tag, word)));
            } else {
                this.IsVisible = true;
            }
        }

        public virtual void Refresh() {
            // Raises even with no change, so bindings read IsVisible again.
            this.OnPropertyChanged(IsVisibleChangedArgs);
        }

        protected bool MatchesText(string text, string searchText) {
            // Null on either side gives false, while an empty searchText matches any non-null
            // text.
            return text != null && searchText != null && text.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
