/*
 * Abstract WPF dialog model for editing an import profile. It keeps the profile, project type and
 * optional publication source passed to its constructor, plus editable settings whose setters
 * raise change notifications through cached PropertyChangedEventArgs, and several page quality
 * models. The constructor creates the two routed commands, stores its arguments, gets the default
 * quality from the derived class and then calls the OnProfileLoaded hook, in that order.
 * AddCommandBindings ties those same command instances to their handlers. The validation overrides
 * accept every property, and the OK command can always execute.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using PageQuality;
using Garnevo.Publisher2.Data.PdfImport.ImageFormat;
using Garnevo.Publisher2.Projects.ProjectBase;
using App.Presentation;
using App.Expressions;
using ImportModels;
using PublicationSources;

namespace ProfileEditing
{
  /// <summary>
  /// Derived editors must supply GetDefaultQuality and may override OnProfileLoaded and
  /// OnProfileSaved; both hooks that the constructor reaches run before the derived constructor
  /// body.
  /// </summary>
  internal abstract class ProfileEditorBase : DialogWindowBase
  {
    /// <summary>
    /// Set once in the constructor, before either hook runs, and exposed read-only through Profile.
    /// </summary>
    private readonly ImportProfileBase profile;

    protected readonly ProjectType projectType;
    /// <summary>
    /// Null when the caller omits the publication source, because the constructor parameter
    /// defaults to null; code reading it must allow for that.
    /// </summary>
    protected readonly PublicationSourceBase options;

    /// <summary>
    /// Starts as the model returned by GetDefaultQuality and can later be replaced through Quality.
    /// </summary>
    private PageQualityModel quality;

    /// <summary>
    /// Each args object is built once per type from a property expression, and the matching setter
    /// passes that same instance to OnPropertyChanged, so each set reuses one object.
    /// </summary>
    public static readonly PropertyChangedEventArgs ProfileNameArgs =
      NotifyPropertyBase.CreateChangedArgs2<ProfileEditorBase>(x => x.ProfileName);
    private string profileName;

    public static readonly PropertyChangedEventArgs DescriptionArgs =
      NotifyPropertyBase.CreateChangedArgs2<ProfileEditorBase>(x => x.Description);
    private string description;

    public static readonly PropertyChangedEventArgs CreateMobileAndSeoArgs =
      NotifyPropertyBase.CreateChangedArgs2<ProfileEditorBase>(x => x.CreateMobileAndSEO);
    private bool createMobileAndSeo;

    public static readonly PropertyChangedEventArgs DetectWidePagesArgs =
      NotifyPropertyBase.CreateChangedArgs2<ProfileEditorBase>(x => x.DetectWidePages);
    private bool detectWidePages;

    public static readonly PropertyChangedEventArgs UsePngTransparencyArgs =
      NotifyPropertyBase.CreateChangedArgs2<ProfileEditorBase>(x => x.UsePngTransparency);
    private bool usePngTransparency;

    public static readonly PropertyChangedEventArgs UsePngFileSizeArgs =
      NotifyPropertyBase.CreateChangedArgs2<ProfileEditorBase>(x => x.UsePngFileSize);
    private bool usePngFileSize;

    public static readonly PropertyChangedEventArgs OptiPngArgs =
      NotifyPropertyBase.CreateChangedArgs2<ProfileEditorBase>(x => x.OptiPNG);
    private bool optiPng;

    public static readonly PropertyChangedEventArgs SelectedImageFormatArgs =
      NotifyPropertyBase.CreateChangedArgs2<ProfileEditorBase>(x => x.SelectedImageFormat);
    private PageImageFormat selectedImageFormat;

    public static readonly PropertyChangedEventArgs SelectedMobileImageFormatArgs =
      NotifyPropertyBase.CreateChangedArgs2<ProfileEditorBase>(x => x.SelectedMobileImageFormat);
    private MobilePageImageFormat selectedMobileImageFormat;

    /// <summary>
    /// Private, unlike the args above, but still raised by the public UseInterlacing setter.
    /// </summary>
    private static readonly PropertyChangedEventArgs UseInterlacingArgs =
      NotifyPropertyBase.CreateChangedArgs2<ProfileEditorBase>(x => x.UseInterlacing);
    private bool useInterlacing;

    private static readonly PropertyChangedEventArgs RasterizeTextForMobileArgs =
      NotifyPropertyBase.CreateChangedArgs2<ProfileEditorBase>(x => x.RasterizeTextForMobile);
    private bool rasterizeTextForMobile;

    private static readonly PropertyChangedEventArgs PageSubstrateGroupBoxHeaderArgs =
      NotifyPropertyBase.CreateChangedArgs2<ProfileEditorBase>(x => x.PageSubstrateGroupBoxHeader);

    /// <summary>
    /// Both commands are assigned once in the constructor through private setters, so they keep the
    /// instances that AddCommandBindings binds.
    /// </summary>
    private ICommand exportProfileCommand;
    private ICommand okCommand;

    /// <summary>
    /// These seven models start null and are assigned only through their public setters.
    /// </summary>
    private PageQualityModel mobileZoomQuality;
    private PageQualityModel mobileNormalQuality;
    private PageQualityModel flashThumbnailQuality;
    private PageQualityModel flashZoomQuality;
    private PageQualityModel flashNormalQuality;
    private PageQualityModel substrateQuality;
    private PageQualityModel htmlThumbnailQuality;

    public ICommand ExportProfileCommand
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return exportProfileCommand; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      private set { exportProfileCommand = value; }
    }

    public ICommand OkCommand
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return okCommand; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      private set { okCommand = value; }
    }

    /// <summary>
    /// Returns the instance given to the constructor; there is no setter, so the edited profile
    /// cannot be swapped.
    /// </summary>
    public ImportProfileBase Profile
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return profile; }
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="profile">Exporter model</param>
    /// <param name="projectType">Project type</param>
    /// <param name="vPaper">Publication source</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected ProfileEditorBase(
      ImportProfileBase profile,
      ProjectType projectType,
      PublicationSourceBase vPaper = null)
    {
      Refresh();
      // Routed commands match bindings by instance, so these exact objects are the ones the
      // handlers in AddCommandBindings respond to.
      ExportProfileCommand = new RoutedCommand();
      OkCommand = new RoutedCommand();
      options = vPaper;
      this.profile = profile;
      // projectType and options are assigned before the hooks below so that overrides can read
      // them.
      this.projectType = projectType;
      // Abstract call from the base constructor. The override runs after the derived class's field
      // initializers but before its constructor body, so it sees only fields assigned above. The
      // returned model is kept as the quality.
      quality = GetDefaultQuality();
      // Runs last, after quality is set, so an override can read every field assigned above.
      OnProfileLoaded(profile);
    }

    /// <summary>
    /// Called once, from the base constructor; an implementation must not rely on state set in the
    /// derived constructor body, which has not run yet.
    /// </summary>
    protected abstract PageQualityModel GetDefaultQuality();

    /// <summary>
    /// The setter stores the new model without raising a change notification, as do the other
    /// quality setters below.
    /// </summary>
    public PageQualityModel Quality
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return quality; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { quality = value; }
    }

    public PageQualityModel MobileZoomQuality
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return mobileZoomQuality; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { mobileZoomQuality = value; }
    }

    public PageQualityModel MobileNormalQuality
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return mobileNormalQuality; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { mobileNormalQuality = value; }
    }

    public PageQualityModel FlashThumbnailQuality
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return flashThumbnailQuality; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { flashThumbnailQuality = value; }
    }

    public PageQualityModel FlashZoomQuality
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return flashZoomQuality; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { flashZoomQuality = value; }
    }

    public PageQualityModel FlashNormalQuality
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return flashNormalQuality; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { flashNormalQuality = value; }
    }

    public PageQualityModel SubstrateQuality
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return substrateQuality; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { substrateQuality = value; }
    }

    public PageQualityModel HtmlThumbnailQuality
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return htmlThumbnailQuality; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { htmlThumbnailQuality = value; }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Refresh()
    {
    }

    /// <summary>
    /// Receives the same profile that the constructor stored in the profile field.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnProfileLoaded(ImportProfileBase profile)
    {
      
    }

    /// <summary>
    /// Hook for derived editors; the base body does nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnProfileSaved(ImportProfileBase profile)
    {
      
    }

    #region Validation

    /// <summary>
    /// The OK binding gets a CanExecute handler; the export binding is given only an Executed
    /// handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void AddCommandBindings(CommandBindingCollection cmdBindings)
    {
      cmdBindings.Add(new CommandBinding(ExportProfileCommand, OnExportProfileExecuted));
      cmdBindings.Add(new CommandBinding(OkCommand, OnOkExecuted, OnOkCanExecute));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnExportProfileExecuted(object s, ExecutedRoutedEventArgs e)
    {
      
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnOkExecuted(object s, ExecutedRoutedEventArgs e)
    {
      
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnOkCanExecute(object s, CanExecuteRoutedEventArgs e)
    {
      // Setting true unconditionally means this binding never disables the OK command.
      e.CanExecute = true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override bool validatePropertyNow(string propertyName, out string errorMessage)
    {
      // A null message together with true means every property passes immediate validation.
      errorMessage = null;
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override bool validatePropertyOnDemand(PropertyChangedEventArgs eventArgs, IList<string> errorMessages)
    {
      // Adds nothing to errorMessages and reports success, so on-demand validation never fails
      // here.
      return true;
    }
    #endregion
    #region Properties

    /// <summary>
    /// A get-only auto-property can be assigned only in this class's constructor, which does not
    /// set it, so it reads false; the same holds for IsReconvert, IsProjectTypeSupportWidePages,
    /// IsHtmlTabVisible and IsFlashTabVisible.
    /// </summary>
    public bool IsMobileAndSEOEnabled
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
    }

    public bool IsReconvert
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
    }

    /// <summary>
    /// The setter raises the notification on every assignment, even when the new value equals the
    /// old one; the other notifying setters below behave the same way.
    /// </summary>
    public string ProfileName
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return profileName; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { profileName = value; OnPropertyChanged(ProfileNameArgs); }
    }

    public string Description
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return description; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { description = value; OnPropertyChanged(DescriptionArgs); }
    }

    /// <summary>
    /// Stored and announced only; nothing in this class reads it to change other settings.
    /// </summary>
    public bool CreateMobileAndSEO
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return createMobileAndSeo; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { createMobileAndSeo = value; OnPropertyChanged(CreateMobileAndSeoArgs); }
    }

    public bool DetectWidePages
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return detectWidePages; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { detectWidePages = value; OnPropertyChanged(DetectWidePagesArgs); }
    }

    public bool IsProjectTypeSupportWidePages
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
    }

    public bool UsePngTransparency
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return usePngTransparency; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { usePngTransparency = value; OnPropertyChanged(UsePngTransparencyArgs); }
    }

    public bool UsePngFileSize
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return usePngFileSize; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { usePngFileSize = value; OnPropertyChanged(UsePngFileSizeArgs); }
    }
    public bool OptiPNG
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return optiPng; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { optiPng = value; OnPropertyChanged(OptiPngArgs); }
    }

    public bool IsHtmlTabVisible
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
    }

    public bool IsFlashTabVisible
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get;
    }

    /// <summary>
    /// Holds one PageImageFormat value and notifies through SelectedImageFormatArgs; the mobile
    /// format below is a separate MobilePageImageFormat with its own args.
    /// </summary>
    public PageImageFormat SelectedImageFormat
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return selectedImageFormat; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { selectedImageFormat = value; OnPropertyChanged(SelectedImageFormatArgs); }
    }

    public MobilePageImageFormat SelectedMobileImageFormat
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return selectedMobileImageFormat; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { selectedMobileImageFormat = value; OnPropertyChanged(SelectedMobileImageFormatArgs); }
    }

    public bool UseInterlacing
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return useInterlacing; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { useInterlacing = value; OnPropertyChanged(UseInterlacingArgs); }
    }

    public bool RasterizeTextForMobile
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return rasterizeTextForMobile; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { rasterizeTextForMobile = value; OnPropertyChanged(RasterizeTextForMobileArgs); }
    }

    /// <summary>
    /// Has no backing field; the getter reads the translation resource on every access.
    /// </summary>
    public string PageSubstrateGroupBoxHeader
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // The text comes from the UI translation class, so the header follows whatever that
        // resource returns at the time of reading.
        return Garnevo.Publisher2.Translations.UI.Importing.ImportProfileCommon.PageSubstrate;
      }
    }
    #endregion

  }
}
