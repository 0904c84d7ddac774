// Stand-in for the HTML5 publication engine (a renderer with its page templates, not part of this
// build): it takes the publication model the program built and writes the model's JSON
// (publication.json) and, for each version the publication has, <version>/index.html listing the
// model's pages with their images. No viewer, script or styling is made.
namespace PublicationExport5
{
  using Garnevo.Features.PublicationExporting.DAL.Razor;
  using Garnevo.Features.PublicationExporting.DAL.Razor.Contexts;
  using Garnevo.Features.PublicationExporting.DAL.Razor.PageContent;
  using SiteTypes;
  using log4net;
  using System;
  using System.IO;
  using System.Linq;
  using System.Net;
  using System.Text;
  using System.Threading.Tasks;

  internal class PageExporter : PageExporterBase
  {
    public PageExporter()
      : base(null, Task.Factory, null, LogManager.GetLogger(typeof(PageExporter)))
    {
    }

    protected override void ExportProject(RazorProjectModel razorProjectModel, Uri pathToFolder)
    {
      string folder = pathToFolder.LocalPath;
      var context = new RazorBaseContext { ProjectModel = razorProjectModel, IndexFileName = "index.html", IsMobileEnabled = razorProjectModel.Settings != null && razorProjectModel.Settings.IsMobileVersionCompatibilityOn };
      Directory.CreateDirectory(folder);
      ExportPage(razorProjectModel.ToJson(), context, new Uri(Path.Combine(folder, "publication.json")));
      foreach (SiteType version in context.IsMobileEnabled ? new[] { SiteType.Html5, SiteType.Mobile } : new[] { SiteType.Html5 })
      {
        Directory.CreateDirectory(Path.Combine(folder, version.ToString()));
        ExportPage(RenderIndex(razorProjectModel), context, new Uri(Path.Combine(folder, version.ToString(), context.IndexFileName)));
      }
    }

    /// <summary>
    /// The page of a version: the publication's name and a list item per page, with the page's
    /// image when it has one and its image items (addresses are relative to the output folder, one
    /// level up).
    /// </summary>
    private static string RenderIndex(RazorProjectModel model)
    {
      string name = WebUtility.HtmlEncode(model.PublicationName);
      var html = new StringBuilder();
      html.Append("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>").Append(name).Append("</title></head>\n<body><h1>").Append(name).Append("</h1>\n<ol>\n");
      foreach (RazorPageModel page in model.Pages)
      {
        html.Append("<li id=\"page").Append(page.Id).Append("\">").Append(WebUtility.HtmlEncode(page.Name));
        foreach (RazorImage image in page.Content.OfType<RazorImage>())
          html.Append(" <img src=\"../").Append(image.PreviewImage).Append("\" alt=\"").Append(WebUtility.HtmlEncode(page.Name)).Append("\">");
        html.Append("</li>\n");
      }
      return html.Append("</ol>\n</body></html>\n").ToString();
    }
  }
}
