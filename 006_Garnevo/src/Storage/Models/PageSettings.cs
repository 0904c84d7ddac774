/*
 * Holds a page's metadata (title, description, tags, category, rank and status flags) and exposes
 * it as IContentMetadata. Each setter stores its argument as given, and each getter returns the
 * stored field with nothing derived or checked.
 */
using System;
using System.Collections.Generic;

namespace Storage.Models
{
    public class PageSettings : ContentMetadata.IContentMetadata
    {
        /// <summary>
        /// SetTags stores the caller's sequence by reference, so later changes to that sequence
        /// show through GetTags. It is null until set.
        /// </summary>
        private IEnumerable<string> tags;

        private string category;

        private bool isPublished;

        private bool isArchived;

        /// <summary>
        /// SetRank enforces no range, so any int, including negatives, is stored.
        /// </summary>
        private int rank;

        private bool isHidden;

        private bool isFlagged;

        public string Title { get; set; }

        public string Description { get; set; }

        public IEnumerable<string> GetTags()
        {
            return tags;
        }

        public void SetTags(IEnumerable<string> value)
        {
            tags = value;
        }

        public string GetCategory()
        {
            return category;
        }

        public void SetCategory(string value)
        {
            category = value;
        }

        public bool GetIsPublished()
        {
            return isPublished;
        }

        public void SetIsPublished(bool value)
        {
            isPublished = value;
        }

        public bool GetIsArchived()
        {
            return isArchived;
        }

        public void SetIsArchived(bool value)
        {
            isArchived = value;
        }

        public int GetRank()
        {
            return rank;
        }

        public void SetRank(int value)
        {
            rank = value;
        }

        /// <summary>
        /// This is virtual so that derived displays can report hidden state differently.
        /// SetIsHidden still writes only this field.
        /// </summary>
        public virtual bool GetIsHidden()
        {
            return isHidden;
        }

        public bool GetIsFlagged()
        {
            return isFlagged;
        }

        public void SetIsHidden(bool value)
        {
            isHidden = value;
        }

        public bool Warning { get; set; }

        public string Footer { get; private set; }

        public PageSettings(Exception exception)
        {
        }

    }
}
