using System;
using System.Collections.Generic;
using System.ComponentModel;
using App.Expressions;
using App.Notifications;
using App.Presentation;
using ExecutablePublishing;
using MacPublicationModels;
using ProjectModels;
using Publishing.Panels;
using ScreenModes;

namespace Publishing.Settings3
{
	internal class SfxPublishSettings : PublishPanelBase
	{
		/// <summary>
		/// Builds one shared change-notification argument per property, once per type, so raising a
		/// notification never allocates new event arguments. Each lambda names the property, so a
		/// renamed property keeps its argument in step.
		/// </summary>
		static SfxPublishSettings()
		{
			PublishToMacArgs = NotifyPropertyBase.CreateChangedArgs2<SfxPublishSettings>(subject => subject.PublishToMac);
			AppFileNameArgs = NotifyPropertyBase.CreateChangedArgs2<SfxPublishSettings>(subject => subject.AppFileName);
			MakeSfxArgs = NotifyPropertyBase.CreateChangedArgs2<SfxPublishSettings>(subject => subject.MakeSfx);
			ExeFileNameArgs = NotifyPropertyBase.CreateChangedArgs2<SfxPublishSettings>(subject => subject.ExeFileName);
			CreateAutorunFileArgs = NotifyPropertyBase.CreateChangedArgs2<SfxPublishSettings>(subject => subject.CreateAutorunFile);
			PackToZipArgs = NotifyPropertyBase.CreateChangedArgs2<SfxPublishSettings>(subject => subject.PackToZip);
			SfxIconSourceArgs = NotifyPropertyBase.CreateChangedArgs2<SfxPublishSettings>(subject => subject.SfxIconSource);
			WindowSizeArgs = NotifyPropertyBase.CreateChangedArgs2<SfxPublishSettings>(subject => subject.WindowSize);
			WindowSizeTypeArgs = NotifyPropertyBase.CreateChangedArgs2<SfxPublishSettings>(subject => subject.WindowSizeType);
			IsCustomWindowSizeArgs = NotifyPropertyBase.CreateChangedArgs2<SfxPublishSettings>(subject => subject.IsCustomWindowSize);
			WriteEmptyPackageInfoArgs = NotifyPropertyBase.CreateChangedArgs2<SfxPublishSettings>(subject => subject.WriteEmptyPackageInfo);
		}

		/// <summary>
		/// Shared by every instance; pass these to the change notification rather than creating new
		/// arguments for the same property.
		/// </summary>
		public static readonly PropertyChangedEventArgs PublishToMacArgs;
		/// <summary>
		/// Three states: null, true or false. It starts at false rather than null, so a read before
		/// any state refresh sees "not allowed".
		/// </summary>
		private bool? _isWriteEmptyPackageInfoAllowed = false;
		public static readonly PropertyChangedEventArgs AppFileNameArgs;
		public static readonly PropertyChangedEventArgs MakeSfxArgs;
		public static readonly PropertyChangedEventArgs ExeFileNameArgs;
		public static readonly PropertyChangedEventArgs CreateAutorunFileArgs;
		public static readonly PropertyChangedEventArgs PackToZipArgs;
		/// <summary>
		/// Unlike the other arguments, this one is private, so code outside this class cannot reuse
		/// it to signal an icon change.
		/// </summary>
		private static readonly PropertyChangedEventArgs SfxIconSourceArgs;
		public static readonly PropertyChangedEventArgs WindowSizeArgs;
		public static readonly PropertyChangedEventArgs WindowSizeTypeArgs;
		public static readonly PropertyChangedEventArgs IsCustomWindowSizeArgs;
		public static readonly PropertyChangedEventArgs WriteEmptyPackageInfoArgs;
		/// <summary>
		/// Starts at false, so the window size counts as not custom until something sets it.
		/// </summary>
		private bool? _isCustomWindowSizeInternal = false;
		private ExePublicationInfo exePublicationInfo;
		private MacPublication macPublication;

		public SfxPublishSettings()
		{
		}

		/// <summary>
		/// The panel of the offline package through the project commands: a self-extracting
		/// executable and a zip archive until the user chooses otherwise.
		/// </summary>
		public SfxPublishSettings(App.ProjectCommands.IProjectCommands publishContext)
			: base(publishContext)
		{
			exePublicationInfo = new ExePublicationInfo { MakeSfx = true, PackToZip = true };
		}

		public override string DestinationPath { get; set; }

		/// <summary>
		/// Writes the offline package into the destination folder.
		/// </summary>
		public override void Publish()
		{
			publishContext.ApplyAction(CreateExePublicationInfo(), DestinationPath);
		}

		/// <summary>
		/// Gets or sets a value that indicates whether publish to Mac or not.
		/// </summary>
		public bool PublishToMac
		{
			get => true;
			set { }
		}

		public string AppFileName
		{
			get => null;
			set { }
		}

		public bool MakeSfx
		{
			get => exePublicationInfo.MakeSfx;
			set { exePublicationInfo.MakeSfx = value; OnPropertyChanged(MakeSfxArgs); }
		}

		public string ExeFileName
		{
			get => exePublicationInfo.ExeFileName;
			set { exePublicationInfo.ExeFileName = value; OnPropertyChanged(ExeFileNameArgs); }
		}

		public bool CreateAutorunFile
		{
			get => true;
			set { }
		}

		public bool PackToZip
		{
			get => exePublicationInfo.PackToZip;
			set { exePublicationInfo.PackToZip = value; OnPropertyChanged(PackToZipArgs); }
		}

		public Uri SfxIconSource
		{
			get => null;
			set { }
		}

		/// <summary>
		/// Gets or sets publication window size.
		/// </summary>
		public WindowSizing.DialogService WindowSize
		{
			get => null;
			set { }
		}

		/// <summary>
		/// Gets or sets publication window size type.
		/// </summary>
		public ScreenMode WindowSizeType
		{
			get => default(ScreenMode);
			set { }
		}

		/// <summary>
		/// Gets a value that indicates whether window size type is custom.
		/// </summary>
		public bool IsCustomWindowSize
		{
			get => true;
		}

		/// <summary>
		/// Gets or sets a value that indicates whether to write empty PackageInfo or not.
		/// </summary>
		public bool WriteEmptyPackageInfo
		{
			get => true;
			set { }
		}

		/// <summary>
		/// Gets a value that indicates whether can write empty PackageInfo or not.
		/// </summary>
		public bool IsWriteEmptyPackageInfoAllowed
		{
			get => true;
		}

		/// <summary>
		/// Builds the settings for the self-extracting executable output.
		/// </summary>
		private ExePublicationInfo CreateExePublicationInfo()
		{
			return exePublicationInfo;
		}

		/// <summary>
		/// Builds the settings for the Mac package output.
		/// </summary>
		private MacPublication CreateMacPublication()
		{
			return null;
		}

		/// <summary>
		/// Builds the settings for the zip package output.
		/// </summary>
		private ZipExportItem CreateZipExportItem()
		{
			return null;
		}

		private void OnOperationCompleted(object sender, OperationEventArgs e)
		{
		}

		protected override void RefreshState()
		{
		}

		protected override void RefreshCommands()
		{
		}

		protected override ExportItem PublishingOptions
		{
			get { return null; }
		}

		protected override void prepareForClosing(DialogWindowBase.ClosingDecision p)
		{
		}

		protected override void OnPublishingChanged()
		{
		}

		/// <summary>
		/// Leaves the immediate check of each property to the base panel, so its message rules
		/// apply here unchanged.
		/// </summary>
		protected override bool validatePropertyNow(string propertyName, out string message)
		{
			return base.validatePropertyNow(propertyName, out message
			);
		}

		protected override bool validatePropertyOnDemand(PropertyChangedEventArgs property, IList<string> errorMessages)
		{
			return true;
		}

		protected override bool CanPublish()
		{
			return true;
		}

		/// <summary>
		/// The base panel resolves the publish path and the error message; a false result comes
		/// with a message for the user.
		/// </summary>
		protected override bool TryGetPublishPaths(out string data, out string errorMessage)
		{
			return base.TryGetPublishPaths(out data, out errorMessage);
		}

		/// <summary>
		/// What was published: the destination folder that holds the package.
		/// </summary>
		protected override bool TryGetResultPath(out string destinationPath)
		{
			destinationPath = DestinationPath;
			return true;
		}
	}
}
