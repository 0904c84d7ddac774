namespace Gallery.Ui
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Media item that matches every publication and shows no icon; it carries only an id array.
    /// </summary>
    internal class IconEntry : Media3.MediaItem
    {
        public IconEntry(string name) : base(name) { }

        /// <summary>
        /// A scope of the publication manager: the account's publications or its recycle bin.
        /// </summary>
        public IconEntry(string name, Garnevo.Utilities.WebRefs.Publ.ObjectScope scope) : base(name) { this.Scope = scope; }

        private int[] ids;

        public int[] GetIds() => this.ids;

        public void SetIds(int[] value) => this.ids = value;

        public override Uri IconUri => null;

        /// <summary>
        /// Always true, so a scope built from this item selects every publication in a repository.
        /// </summary>
        public override bool Matches(App.Books2.BookDetails publication) => true;
    }
}
