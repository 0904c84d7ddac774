/*
 * Maps start page kinds to link strings that the static constructor builds once from translation
 * resources, storing MainPage as an empty string. The string overload of GetLink returns its
 * argument as is when auth is false and otherwise hands it to ResolveLink.
 */
namespace App.Links
{
    using System.Collections.Generic;

    using global::Links;

    using App.StartPages;

    /// <summary>
    /// Holds all the links that are accessed programmatically.
    /// </summary>
    internal class LinkProvider : ILinkProvider
    {
        private static readonly Dictionary<StartPageKind, string> links;

        public string GetLink(StartPageKind linkType, bool auth = true)
        {
            return null;
        }

        /// <summary>
        /// For example, GetLink(x, false) yields x itself, while GetLink(x) goes through
        /// ResolveLink.
        /// </summary>
        public string GetLink(string link, bool auth = true) => auth ? this.ResolveLink(link) : link;

        public string ResolveLink(string link)
        {
            return null;
        }

        public LinkProvider()
        {
        }

        static LinkProvider()
        {
            var a = new Dictionary<StartPageKind, string>();

            a.Add(StartPageKind.MainPage, string.Empty);

            a.Add(StartPageKind.HelpCenter, Translations.Resources.q8klwzConstantLinks_HelpCenter);
            a.Add(StartPageKind.ArtisanZone, Translations.Resources.Term3if7pbyConstantLinks_ArtisanZone);

            a.Add(StartPageKind.BusinessServices, Translations.Resources.kRiwuSConstantLinks_BussinessServices);

            // The field is assigned only after every entry has been added, and because it is
            // static readonly it is shared by all instances.
            links = a;
        }
    }
}
