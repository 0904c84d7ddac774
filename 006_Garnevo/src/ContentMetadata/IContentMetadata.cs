/*
 * Editable metadata for content. It has title and description properties, and get and set pairs
 * for tags, category, published, archived, rank and hidden. It also has a Warning flag and a
 * flagged state that can only be read.
 */
using System.Collections.Generic;

namespace ContentMetadata
{
    public interface IContentMetadata
    {
        string Title { get; set; }

        string Description { get; set; }

        IEnumerable<string> GetTags();

        void SetTags(IEnumerable<string> value);

        string GetCategory();

        void SetCategory(string category);

        bool GetIsPublished();

        void SetIsPublished(bool isPublished);

        bool GetIsArchived();

        void SetIsArchived(bool isArchived);

        int GetRank();

        void SetRank(int rank);

        bool GetIsHidden();

        bool GetIsFlagged();

        void SetIsHidden(bool isHidden);

        bool Warning { get; set; }
    }
}
