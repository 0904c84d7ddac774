using System.Collections.Generic;
using System.Linq;
using App.Expressions;
using Texts = Garnevo.Publisher2.Translations.UI.Main.QuickStart;

namespace Garnevo.Publisher2.ViewModels.Main.StartPage.QuickStart
{
    /// <summary>
    /// The view model of the start page's quick-start tab: its topics (import, customize, share,
    /// upload), each with the links that open its quick-start topics.
    /// </summary>
    internal class QuickStartViewModel : NotifyPropertyBase
    {
        public QuickStartViewModel()
        {
            Items = new List<QuickStartItemVM>
            {
                Item(Texts.ImportHeader, Texts.ImportDescriptionTemplate, Texts.ImportLinksHeader,
                    Texts.ImportLinksPdfDocuments, Texts.ImportLinksMSDocuments, Texts.ImportLinksImages),
                Item(Texts.CustomizeHeader, Texts.CustomizeDescriptionTemplate, Texts.CustomizeLinksHeader,
                    Texts.CustomizeLinksConfigureUI, Texts.CustomizeLinksStylingPublications, Texts.CustomizeLinksUsingSkins),
                Item(Texts.ShareHeader, Texts.ShareDescriptionTemplate, Texts.ShareLinksHeader,
                    Texts.ShareLinksMailing, Texts.ShareLinksSocials),
                Item(Texts.UploadHeader, Texts.UploadDescriptionTemplate, Texts.UploadLinksHeader,
                    Texts.UploadLinksUploadToPubl, Texts.UploadLinksPublishToOwnServer, Texts.UploadLinksUseFTP)
            };
        }

        public List<QuickStartItemVM> Items { get; }

        private static QuickStartItemVM Item(string header, string descriptionTemplate, string linksHeader, params string[] links)
        {
            return new QuickStartItemVM
            {
                Header = header,
                Description = string.Format(descriptionTemplate, Globals.ProductName),
                LinksHeader = linksHeader,
                Links = links.Select(caption => new StartPageLink(caption, new QuickStartTopic())).ToList()
            };
        }
    }
}
