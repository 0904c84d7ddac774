namespace PublicationExport5
{
  using FileSystemAbstractions;
  using Garnevo.Features.PublicationExporting.DAL.Razor;
  using Garnevo.Features.PublicationExporting.DAL.Razor.Contexts;
  using RazorExport;
  using Templating;
  using log4net;
  using System;
  using System.Configuration;
  using System.IO;
  using System.Threading.Tasks;

  internal abstract class PageExporterBase : IRazorExporter
  {
    /// <summary>
    /// A factory for creating preconfigured Tasks and TaskSchedulers
    /// </summary>
    protected readonly TaskFactory taskFactory;
    private readonly ITemplateRenderer publicationProvider;
    private readonly IFileSystemRoots razorPublicationRenderer;
    private readonly ILog logger;

    /// <summary>
    /// Constructor.
    /// </summary>
    protected PageExporterBase(ITemplateRenderer publicationProvider, TaskFactory taskFactory, IFileSystemRoots razorPublicationRenderer, ILog logger)
    {
      this.taskFactory = taskFactory;
      this.razorPublicationRenderer = razorPublicationRenderer;
      this.logger = logger;
      this.publicationProvider = publicationProvider;
    }

    public void RenderPublication(RazorProjectModel razorProjectModel, Uri pathToFolder)
    {
      razorProjectModel.setAutoConfiguredProperties();

#if DEBUG
      this.ExportProject(razorProjectModel, pathToFolder);
#else
      razorProjectModel.initvars();
      this.ExportProject(razorProjectModel, pathToFolder);
#endif
    }

    protected abstract void ExportProject(RazorProjectModel razorProjectModel, Uri pathToFolder);

    protected static bool IsExportEnabled()
    {
      return string.Equals(
        ConfigurationManager.AppSettings["UseOnlyDataurlUrls"],
        bool.TrueString,
        StringComparison.InvariantCultureIgnoreCase);
    }

    protected void ExportPage(string razorViewTemplate, RazorBaseContext context, Uri filePath)
    {
      var htmlStr = razorViewTemplate;

      File.WriteAllText(filePath.LocalPath, htmlStr);
    }

    [System.Diagnostics.Conditional("DEBUG")]
    private void InsertPublicationJson(Uri pathToFolder, RazorProjectModel razorProjectModel)
    {
      var publicUrlString = string.Concat(pathToFolder.AbsoluteUri, @"/");

      this.publicationProvider.Save(publicUrlString, razorProjectModel.ToJson());
    }
  }
}
