/*
 * Provides a template selection view model whose overrides return fixed answers. Saving, loading
 * and loading the current template are always allowed, while the command texts, the created
 * template, the template list and the template context all come back as null, and the change and
 * lifecycle hooks do nothing. The one working conversion turns a System.Drawing bitmap into a WPF
 * BitmapSource through a GDI handle and releases that handle afterwards.
 */
namespace TemplateEditing
{
  using App.DataSessions;
  using App.Presentation.Items;
  using ConnectorBase;
  using DataSchemaFilters;
  using Dependencies2;
  using EventPayloads;
  using Graphics;
  using MediaPreview;
  using System;
  using System.Collections.Generic;
  using System.Windows;
  using System.Windows.Interop;
  using System.Windows.Media.Imaging;
  using TemplateSelection;
  using Templates2;

  internal class TemplateEditor : TemplateSelectionViewModelBase
  {
    #region Constants

    /// <summary>
    /// The thumbnail size.
    /// </summary>
    public static readonly System.Drawing.Size ThumbnailSize = new System.Drawing.Size(120, 90);
    #endregion

    #region Private Member Variables
    private MediaPreviewViewModel mediaPreview;

    private List<string> imagePaths;

    private bool confirmExportUrl;

    private readonly DataSchemaFilter schemaFilter;

    private string publisherProgramUrlProtocol;
    #endregion

    public override bool CanSaveTemplate
    {
      get
      {
        // Returns true on every read, so saving is reported as available no matter what is
        // selected.
        return true;
      }
    }

    public override bool CanLoadTemplate
    {
      get
      {
        return true;
      }
    }

    public override string SaveTemplateCommandText
    {
      get
      {
        // Returns null rather than a label, so any code that shows this text must cope with a null
        // string.
        return null;
      }
    }

    public override string LoadTemplateCommandText
    {
      get
      {
        return null;
      }
    }

    /// <summary>
    /// Command text for SaveTemplate.
    /// </summary>
    protected override string GetSaveTemplateCommandText()
    {
      return null;
    }

    /// <summary>
    /// Command text for LoadTemplate.
    /// </summary>
    protected override string GetLoadTemplateCommandText()
    {
      return null;
    }

    private bool IsSpecialContentExport()
    {
      // Answers true on every call without reading any field.
      return true;
    }

    /// <summary>
    /// Initializes a new instance of the TemplateEditor class.
    /// </summary>
    /// <param name="mediaPreview">The media preview.</param>
    public TemplateEditor(MediaPreviewViewModel mediaPreview)
    {
    }

    protected override void OnItemAdded(IDataSession session)
    {
    }

    protected override void OnItemRemoved(IDataSession session)
    {
    }

    protected override LocalizedItem CreateTemplate()
    {
      return null;
    }

    protected override IEnumerable<LocalizedItem> EnumerateTemplates()
    {
      return null;
    }

    protected override void OnTemplatesChanged()
    {
    }

    protected override TemplateItemBase GetTemplateContext()
    {
      return null;
    }

    protected override void UpdateCommandStates()
    {
    }

    protected override void ReloadTemplates()
    {
    }

    protected override void ApplyTemplate(TemplateItemBase template)
    {
    }

    private void PreviewTemplate(string path)
    {
    }

    protected override void Initialize()
    {
    }

    protected override bool CanLoadCurrentTemplate()
    {
      return true;
    }

    protected override void OnTemplateSelectionChanged()
    {
    }

    private void OnPreviewPropertyChanged(object sender, PropertyEventArgs e)
    {
    }

    /// <summary>
    /// Set image source with a bitmap.
    /// </summary>
    /// <param name="bitmap">The bitmap.</param>
    /// <returns>Source for an image control.</returns>
    private static BitmapSource ToBitmapSource(System.Drawing.Bitmap bitmap)
    {
      // GetHbitmap allocates a new GDI bitmap handle that the managed Bitmap does not own, so this
      // method must free it.
      var hBitmap = bitmap.GetHbitmap();

      try
      {
        // A zero palette handle, an empty source rectangle and empty size options convert the
        // whole bitmap at its own pixel size.
        return Imaging.CreateBitmapSourceFromHBitmap(
          hBitmap,
          IntPtr.Zero,
          Int32Rect.Empty,
          BitmapSizeOptions.FromEmptyOptions());
      }
      finally
      {
        // Because this runs in finally, the handle is freed whether or not the conversion throws.
        // Skipping it would leak one GDI handle per call.
        Helpers.NativeMethods.DeleteObject(hBitmap);
      }
    }

    private static IImageEditor CreateImageEditor(System.Drawing.Bitmap bitmap, System.Drawing.Size size)
    {
      // Returns null for any bitmap and size, so callers get no editor back.
      return null;
    }

    /// <summary>
    /// handle LoadedEvent
    /// </summary>
    private void OnLoaded(object sender, System.EventArgs e)
    {
    }

    private static bool IsTemplateNode(DependencyNode node)
    {
      // Answers true for any node, including null, because the argument is never read.
      return true;
    }

    private static string GetNodeName(DependencyNode node)
    {
      return null;
    }

    private bool IsValidTemplate(LocalizedItem item)
    {
      return true;
    }

    private static LocalizedItem ToLocalizedItem(TemplateItemBase template)
    {
      return null;
    }

    private bool IsConnectorReady(ConnectorState state)
    {
      // Answers true for every connector state, since the state is never examined.
      return true;
    }

    private bool IsDependencySatisfied(DependencyNode node)
    {
      return true;
    }
  }
}
