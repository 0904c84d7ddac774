/*
 * Models one book page as a data schema: persisted values live in named data properties, while
 * file paths, keys and numbering state sit in plain fields. ApplyPageUpdate (or AssignStub for
 * stub pages) initialises the page. It loads sound arrays and page files, then sets the source and
 * number with notifications suppressed, and finally attaches handlers to the header and numeration
 * suffix. UpdateNumeration caches a NumerationState and writes formatted numbers into property
 * defaults, and SyncNumerationWith copies another page's overridden settings in as defaults.
 * Property writes are routed to the sound array element, and format changes move files into
 * folders taken from the stored PageUpdate.
 */
using System;
using System.Drawing;
using System.IO;
using System.Data;
using System.Linq;
using Garnevo.Publisher2.AppSettings;
using Garnevo.Publisher2.Data.Model.DataPropertyTypes;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using Garnevo.Publisher2.Data.PdfImport.ImageFormat;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using ___codefort;
using Stretch = System.Windows.Media.Stretch;

namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
	using Defaults = ___codefort.Defaults;
	[SerializeTreeNode(TreeNodeName = "DataSchema")]
	internal partial class BookPage : DataSchemaBase, IDataNode
	{
		public static readonly Size DefaultSize = new Size(220, 200);

		/// <summary>
		/// Position used for numbering; its parity decides IsLeftPage and IsRightPage, and a
		/// negative value makes ValidatePropertySet store values as shared.
		/// </summary>
		int numerationIndex;
		PageSource source;
		string filePath;
		/// <summary>
		/// Holds -1 until the file has been measured; the FileLength getter fills it lazily.
		/// </summary>
		long fileLength;
		PageLabel label;
		SoundArrayPair soundArrays;
		PageUpdate pageUpdate;
		/// <summary>
		/// Null until UpdateNumeration first receives an offset; the header and suffix handlers
		/// only revert blank values once this has a value.
		/// </summary>
		NumerationState? numerationState;

		public event EventHandler Updated;
		public event EventHandler DimensionsChanged;
		public event EventHandler ContentChanged;
		public event EventHandler ThumbnailChanged;
		public event EventHandler NumberingChanged;

		public int PageNumber
		{
			get { return PageNumberProperty.Value; }
			set
			{
				// Skips the write when the number is unchanged.
				if (PageNumberProperty.Value == value)
					return;

				PageNumberProperty.Value = value;
			}
		}

		public int NumerationIndex
		{
			get { return numerationIndex; }
			set
			{
				if (numerationIndex == value)
					return;

				numerationIndex = value;
			}
		}

		public bool IsLeftPage
		{
			// Wide pages are neither left nor right; index 0 is left and index 1 is right. A
			// negative odd index such as -1 gives -1 % 2 == -1 in C#, so both properties are
			// false.
			get { return !IsWide && NumerationIndex % 2 == 0; }
		}

		public bool IsRightPage
		{
			get { return !IsWide && NumerationIndex % 2 == 1; }
		}

		public string DisplayNumber
		{
			// Shares HeaderProperty with Header, so setting DisplayNumber changes Header too.
			get { return HeaderProperty.Value; }
			set { HeaderProperty.Value = value; }
		}

		public Size Size
		{
			get
			{
				// Convert.ToInt32 on a double rounds to the nearest integer with ties to even, so
				// a stored width of 220.5 yields 220 and 221.5 yields 222.
				return new Size(
					Convert.ToInt32(WidthProperty.Value),
					Convert.ToInt32(HeightProperty.Value));
			}
			set { WidthProperty.Value = value.Width; HeightProperty.Value = value.Height; }
		}

		public Size ThumbnailSize
		{
			get
			{
				return new Size(
					Convert.ToInt32(ThumbnailWidthProperty.Value),
					Convert.ToInt32(ThumbnailHeightProperty.Value));
			}
			set { ThumbnailWidthProperty.Value = value.Width; ThumbnailHeightProperty.Value = value.Height; }
		}

		public double AspectRatio
		{
			// The cast forces floating division, so a zero height gives infinity or NaN rather
			// than an exception.
			get { return (double)Width / Height; }
		}

		public PageFileSet PageFiles { get; private set; }

		public PageSource Source
		{
			get { return source; }
			set
			{
				// Reference comparison: reassigning the same instance does nothing. Stub sources
				// skip the format sync, and SetUnlessOverridden keeps formats the user has
				// overridden. PageFiles must already be set, which ApplyPageUpdate ensures before
				// assigning Source.
				if (ReferenceEquals(source, value))
					return;

				source = value;
				if (source is StubSource)
					return;

				ImageFormatProperty.SetUnlessOverridden(PageFiles.Normal.ImageFormat);
				ThumbnailFormatProperty.SetUnlessOverridden(PageFiles.Thumbnail.ImageFormat);
			}
		}

		public string FilePath
		{
			get { return filePath; }
			set
			{
				filePath = value;
				// Resets the cached length so the next FileLength read measures the new file.
				FileLength = -1;
			}
		}

		public bool HasValidFile
		{
			// Checks the file system on every call.
			get { return !string.IsNullOrEmpty(FilePath) && File.Exists(FilePath); }
		}

		public long FileLength
		{
			get
			{
				if (fileLength == -1)
				{
					// When the file is missing the field stays -1, so each later read checks again
					// until the file appears.
					if (HasValidFile)
						fileLength = new FileInfo(FilePath).Length;
				}
				return fileLength;
			}
			private set { fileLength = value; }
		}

		public string DataPath { get; private set; }

		public string Name { get; set; }

		public string Caption { get; set; }

		public string LabelText { get; private set; }

		public PageLabel Label
		{
			get
			{
				// Loaded once from the LabelText path, or PageLabel.Empty if that file is missing.
				// The result is cached, so a later change of LabelText does not reload it.
				if (label == null)
					label = File.Exists(LabelText) ? PageLabel.Load(LabelText) : PageLabel.Empty;
				return label;
			}
			set { label = value; }
		}

		public string PageKey { get; private set; }

		public string ThumbnailKey { get; private set; }

		public string ImageKey { get; private set; }

		public string OverlayPath { get; private set; }

		public string MaskPath { get; private set; }

		public string AuxiliaryPath { get; private set; }

		public bool IsWide
		{
			get { return IsWideProperty.Value; }
			set
			{
				if (IsWide == value)
					return;

				IsWideProperty.Value = value;
			}
		}

		public bool IsStub
		{
			get { return IsStubProperty.Value; }
			private set { IsStubProperty.Value = value; }
		}

		public bool HasLinkedSource
		{
			get
			{
				return
					Source is LinkedSource &&
					((LinkedSource)Source).IsLinked;
			}
		}

		public Color BackgroundColor
		{
			get { return BackgroundColorProperty.Value; }
		}

		public Stretch ContentScaling
		{
			// Maps the stored enum string to a WPF Stretch; null or any unrecognised value gives
			// Stretch.None.
			get
			{
				string value = ContentScalingProperty.Value;
				if (value != null)
				{
					if (value == StringDecoder.Decode("o^XZ|PQKZQKmZLVEZ`yVK"))
						return Stretch.Uniform;

					if (value == StringDecoder.Decode("o^XZ|PQKZQKmZLVEZ`yVSS"))
						return Stretch.UniformToFill;
				}
				return Stretch.None;
			}
		}

		public string Header
		{
			get { return HeaderProperty.Value; }
		}

		public string NumerationSuffix
		{
			get { return NumerationSuffixProperty.Value; }
			set { NumerationSuffixProperty.Value = value; }
		}

		internal void ResetNumeration()
		{
			HeaderProperty.ResetToDefault(false);
			NumerationSuffixProperty.ResetToDefault(false);
		}

		public bool IsTooHeavy
		{
			get
			{
				// No warning for stubs, when the preference is off, or when there is no normal
				// image path.
				if (IsStub ||
					!AppPreferences.Default.Common.ShowTooLargeFileWarning ||
					PageFiles.Normal.Path == null)
					return false;

				long maxFileSizeKb;
				switch (PageFiles.Normal.ImageFormat)
				{
				case PageImageFormat.Png:
					maxFileSizeKb = MaxImageFileSizeKb;
					break;
				case PageImageFormat.Jpeg:
				case PageImageFormat.Swf:
					maxFileSizeKb = MaxCompressedFileSizeKb;
					break;
				// Formats other than PNG, JPEG and SWF throw rather than return false.
				default:
					throw new NotSupportedException();
				}

				// Wide pages get double the limit; for example, a 500 KB limit becomes 1000 KB.
				if (IsWide)
					maxFileSizeKb *= 2;

				return Defaults.ExceedsSizeKb(new FileInfo(PageFiles.Normal.Path), maxFileSizeKb);
			}
		}

		public int SequenceNumber
		{
			get { return SequenceNumberProperty.Value; }
		}

		public double ThumbnailWidth
		{
			get { return ThumbnailWidthProperty.Value; }
		}

		public double ThumbnailHeight
		{
			get { return ThumbnailHeightProperty.Value; }
		}

		#region Serializing

		/// <summary>
		/// Each accessor below looks up its backing data property through Property&lt;T&gt; by the
		/// name StringDecoder.Decode returns, repeating the lookup on every access.
		/// </summary>
		IntDataProperty PageNumberProperty
		{
			get { return Property<IntDataProperty>(StringDecoder.Decode("")); }
		}

		StringDataProperty NumerationSuffixProperty
		{
			get { return Property<StringDataProperty>(StringDecoder.Decode("")); }
		}

		StringDataProperty HeaderProperty
		{
			get { return Property<StringDataProperty>(StringDecoder.Decode("wZ^[ZM")); }
		}

		DataProperty<PageImageFormat> ImageFormatProperty
		{
			get { return Property<DataProperty<PageImageFormat>>(StringDecoder.Decode("o^XZyPMR^K")); }
		}

		EnumDataProperty ContentScalingProperty
		{
			get { return Property<EnumDataProperty>(StringDecoder.Decode("o^XZ|PQKZQKmZLVEZ")); }
		}

		DoubleDataProperty WidthProperty
		{
			get { return Property<DoubleDataProperty>(StringDecoder.Decode("")); }
		}

		DoubleDataProperty HeightProperty
		{
			get { return Property<DoubleDataProperty>(StringDecoder.Decode("o^XZwZVXWK")); }
		}

		DataProperty<bool> IsWideProperty
		{
			get { return Property<DataProperty<bool>>(StringDecoder.Decode("")); }
		}

		DataProperty<bool> IsStubProperty
		{
			get { return Property<DataProperty<bool>>(StringDecoder.Decode("")); }
		}

		ColorDataProperty BackgroundColorProperty
		{
			get { return Property<ColorDataProperty>(StringDecoder.Decode("")); }
		}

		StringDataProperty TitleProperty
		{
			get { return Property<StringDataProperty>(StringDecoder.Decode("lZMV^SVEZ[sVQTL")); }
		}

		DoubleDataProperty FileLengthProperty
		{
			get { return Property<DoubleDataProperty>(StringDecoder.Decode("lVQXSZo^XZyVSZlVEZ")); }
		}

		DoubleDataProperty LargeFileSizeProperty
		{
			get { return Property<DoubleDataProperty>(StringDecoder.Decode("ePPRZ[o^XZyVSZlVEZ")); }
		}

		SoundFileDataProperty SoundFileProperty
		{
			get { return Property<SoundFileDataProperty>(StringDecoder.Decode("")); }
		}

		StringDataProperty AdditionalTextProperty
		{
			get { return Property<StringDataProperty>(StringDecoder.Decode("")); }
		}

		StringDataProperty NoteProperty
		{
			get { return Property<StringDataProperty>(StringDecoder.Decode("lZMV^SVEZ[iV[ZPL")); }
		}

		DataProperty<PageImageFormat> ThumbnailFormatProperty
		{
			get { return Property<DataProperty<PageImageFormat>>(StringDecoder.Decode("o^XZkWJR]yPMR^K")); }
		}

		IntDataProperty SequenceNumberProperty
		{
			get { return Property<IntDataProperty>(StringDecoder.Decode("")); }
		}

		DoubleDataProperty ThumbnailWidthProperty
		{
			get { return Property<DoubleDataProperty>(StringDecoder.Decode("")); }
		}

		DoubleDataProperty ThumbnailHeightProperty
		{
			get { return Property<DoubleDataProperty>(StringDecoder.Decode("")); }
		}

		public SoundArrayElement ElementList
		{
			// Throws InvalidCastException if Element is not a SoundArrayElement.
			get { return (SoundArrayElement)Element; }
		}

		#endregion

		#region Sound arrays

		[SerializeChildTreeNode(AlternateTreeNodeName = "SoundArrayInterop")]
		public SoundArray SoundArray { get; private set; }

		[SerializeChildTreeNode(AlternateTreeNodeName = "SoundArrayElementInterop")]
		public SoundArrayElement SoundArrayElement { get; private set; }

		SoundArrayPair SoundArrays
		{
			get
			{
				// Built from SoundArray and SoundArrayElement as they are on first access and
				// reused afterwards.
				if (soundArrays == null)
					soundArrays = new SoundArrayPair(SoundArray, SoundArrayElement);
				return soundArrays;
			}
		}

		#endregion

		public void ApplyPageUpdate(PageUpdate update, int pageNumber, PageSource pageSource, PageFileSource files)
		{
			// The prior suppression flag is saved and restored rather than cleared, so a caller
			// that had already suppressed notifications keeps that state.
			bool suppressed = Element.GetSuppressNotifications();
			Element.SetSuppressNotifications(true);
			// Kept for UpdateFilePaths, which reads target folders from it.
			pageUpdate = update;

			// Sounds are assigned only when the update both has a sound array and asks to include
			// sounds.
			if (pageUpdate.HasSoundArray && pageUpdate.IncludeSounds)
				SoundArrays.Assign(pageUpdate.SoundArrayPath, pageUpdate.SoundVolume);

			Name = string.Empty;
			Caption = string.Empty;
			DataPath = string.Empty;
			// A fresh file set must exist before Source is assigned, because the Source setter
			// reads PageFiles formats.
			PageFiles = new PageFileSet();

			if (files != null)
				PageFiles.Load(files);

			Source = pageSource;
			PageNumber = pageNumber;

			Element.SetSuppressNotifications(suppressed);

			// Handlers are attached after notifications are restored.
			HeaderProperty.AddValueChangedHandler(OnHeaderChanged);
			NumerationSuffixProperty.AddValueChangedHandler(OnNumerationSuffixChanged);
		}

		void OnNumerationSuffixChanged(object sender, DataItemChangedEventArgs e)
		{
			if (e.HasChanged())
			{
				// A blank suffix reverts to the computed default, but only after numbering has
				// been computed; before that, a blank value is kept.
				if (string.IsNullOrWhiteSpace(NumerationSuffixProperty.Value) && numerationState.HasValue)
					NumerationSuffixProperty.ResetToDefault(false);
			}
		}

		void OnHeaderChanged(object sender, DataItemChangedEventArgs e)
		{
			if (e.HasChanged())
			{
				if (string.IsNullOrWhiteSpace(HeaderProperty.Value) && numerationState.HasValue)
					HeaderProperty.ResetToDefault(false);
			}

			// Raised for every header notification, including ones where HasChanged is false.
			ContentChanged?.Invoke(this, EventArgs.Empty);
		}

		public void AssignStub(int pageNumber, StubSource stub)
		{
			// Set before ApplyPageUpdate. PageUpdate.Empty makes later UpdateFilePaths calls do
			// nothing, and null files leave an empty PageFileSet.
			IsStub = true;
			ApplyPageUpdate(PageUpdate.Empty, pageNumber, stub, null);
		}

		/// <summary>
		/// For each property the source page overrides, the matching property here gets the source
		/// value as its new default. With preserveValues, a non-overridden value is written back,
		/// and an overridden value equal to the new default is reset. For example, if the source
		/// overrides Header to "iv" and this page overrides Header to "iv", it is reset to default.
		/// If this page shows "3" without an override, "3" is written back.
		/// </summary>
		public void SyncNumerationWith(BookPage settingsSource, bool preserveValues)
		{
			// A null settings page throws DataException.
			if (settingsSource == null)
				throw new DataException(StringDecoder.Decode("{ZY^JSK\u001FO^XZ\u001FRJLK\u001F]Z\u001F[ZYVQZ[\u001FKP\u001F^OOSF\u001FVK\u0011"));

			// The delegate is bound to the single matcher instance, so setting SourceProperty in
			// each iteration changes what it matches.
			Func<IDataProperty, bool> predicate = null;
			var matcher = new SourcePageMatcher();

			foreach (IDataProperty settingsProperty in settingsSource.Properties)
			{
				matcher.SourceProperty = settingsProperty;
				if (!matcher.SourceProperty.IsOverridden())
					continue;

				if (predicate == null)
					predicate = matcher.Matches;

				// SingleOrDefault throws if more than one property matches.
				IDataProperty property = Properties.SingleOrDefault(predicate);
				if (property == null)
					continue;

				// Captured before the default changes, so it can be written back afterwards.
				object currentValue = property.GetValue();
				bool restoreValue = preserveValues && !property.IsOverridden();
				bool resetValue = preserveValues &&
				                  property.IsOverridden() &&
				                  Equals(property.GetValue(), matcher.SourceProperty.GetValue());

				property.SetDefaultValue(matcher.SourceProperty.GetValue());

				if (restoreValue)
					property.SetValue(currentValue);
				else if (resetValue)
					property.ResetToDefault(true);
			}
		}

		public void UpdateNumeration(int? numerationOffset = null)
		{
			// The wide-numbering mode comes from the current book of the resolved AppState.
			WideNumerationMode numerationMode = ServiceLocator.Resolve<AppState>().CurrentBook.WideNumeration;

			if (!numerationState.HasValue)
			{
				// With no state and no offset there is nothing to compute from, so the call is a
				// no-op.
				if (!numerationOffset.HasValue)
					return;

				numerationState = NumerationState.Create(this, numerationOffset.Value, numerationMode);
			}
			else
			{
				// Any change of wide flag, index, mode, or offset (offset only when one is passed)
				// forces a recompute. Otherwise the cached numbers stand.
				bool unchanged = true;
				if (numerationState.Value.IsWide != IsWide)
					unchanged = false;
				if (numerationState.Value.Index != NumerationIndex)
					unchanged = false;
				if (numerationOffset.HasValue && numerationState.Value.NumerationOffset != numerationOffset.Value)
					unchanged = false;
				if (numerationState.Value.Index != NumerationIndex)
					unchanged = false;
				if (numerationState.Value.NumerationMode != numerationMode)
					unchanged = false;
				if (unchanged)
					return;
			}

			// Nullable<T>.Value returns a copy of the struct, so the edits are made on a local and
			// stored back at the end. For example, after a first call with offset 2, a later call
			// without an offset keeps 2 and recomputes when IsWide changes.
			NumerationState state = numerationState.Value;

			if (numerationOffset.HasValue)
				state.NumerationOffset = numerationOffset.Value;

			state.NumerationMode = numerationMode;
			state.IsWide = IsWide;
			state.Index = NumerationIndex;

			// Only defaults change, so user-overridden header and suffix values survive
			// renumbering.
			NumerationSuffixProperty.SetDefaultValue(state.FormatDisplayNumber());
			HeaderProperty.SetDefaultValue(state.FormatDisplayNumber());

			numerationState = state;
		}

		public void RequestPageRender()
		{
			// Sends the current page number as a command through the element.
			var command = new PageNumberCommand(PageNumber);
			Element.CallFunction(command);
		}

		public void SetTitleFromBook(Book book, bool force = false)
		{
			var scope = new BookTitleScope();
			scope.Book = book;
			scope.Page = this;
			SetFromBook(scope.Book, TitleProperty, scope.ReadTitle, force);
		}

		public void SetNoteFromBook(Book book, bool force = false)
		{
			var scope = new BookNoteScope();
			scope.Book = book;
			scope.Page = this;
			SetFromBook(scope.Book, NoteProperty, scope.ReadNote, force);
		}

		void SetFromBook(Book book, StringDataProperty property, Func<string> readValue, bool force)
		{
			// Skipped for unnumbered pages, books without a download factory, or pages the book
			// does not contain. These checks also guard ReadNote's use of the factory and
			// collection.
			if (PageNumber <= 0 || book.DownloadFileFactory == null || !book.PageCollection.Contains(this))
				return;

			string value = readValue();
			// force writes even over an override; otherwise an overridden value is kept.
			if (force)
			{
				property.SetValue(value);
				return;
			}

			property.SetUnlessOverridden(value);
		}

		protected override SchemaStoreBase CreateDefaultData()
		{
			return new SchemaStoreDocument();
		}

		protected override bool OnManagedPropertyChanging(IDataProperty property)
		{
			// Image format changes are always allowed. Other properties are refused when their
			// name is overridden in the element list, and the base class decides the rest.
			if (ReferenceEquals(property, ImageFormatProperty))
				return true;

			if (ElementList.GetOverriddenPropertyNames().Contains(((IFileProperty)property).Name))
				return false;

			return base.OnManagedPropertyChanging(property);
		}

		protected override bool ValidatePropertySet(IDataProperty property)
		{
			// The sound array element at index 0 gets the first chance to take the value.
			if (SoundArrayElement.SetPropertyValue(property, 0))
				return true;

			// Pages with a negative numeration index store values as shared rather than per page.
			if (NumerationIndex < 0)
				return ElementList.SetSharedPropertyValue(property);

			// Otherwise the value is stored per page, keyed by PageNumber, unless its name is
			// overridden, in which case the set is rejected.
			if (!ElementList.GetOverriddenPropertyNames().Contains(((IFileProperty)property).Name))
				return ElementList.SetPropertyValue(property, PageNumber);

			return false;
		}

		#region Path file names

		public void DeleteOwnedFiles()
		{
			// Each path is checked for existence before deleting. File.Exists returns false for
			// null or empty paths, so unset paths are skipped. The overlay path is a directory.
			PageFiles.DeleteFiles();
			if (File.Exists(FilePath))
				Defaults.DeleteFile(FilePath, false);
			if (File.Exists(DataPath))
				Defaults.DeleteFile(DataPath, false);
			if (Directory.Exists(OverlayPath))
				Defaults.DeleteDirectory(OverlayPath, true, false);
			if (File.Exists(MaskPath))
				Defaults.DeleteFile(MaskPath, false);
			if (File.Exists(AuxiliaryPath))
				Defaults.DeleteFile(AuxiliaryPath, false);
		}

		public void UpdateFileMetrics()
		{
			// Copies measured sizes into persisted properties; when a file is missing, the
			// previous stored value is kept.
			if (HasValidFile)
				FileLengthProperty.Value = FileLength;

			if (PageFiles.HasLarge)
				LargeFileSizeProperty.Value = PageFiles.Large.FileSize;
		}

		void UpdateFilePaths()
		{
			// Stub pages, initialised with PageUpdate.Empty, keep their paths untouched.
			if (ReferenceEquals(pageUpdate, PageUpdate.Empty))
				return;

			// Each path is rebuilt from the update's target folder and a built name, and any
			// existing file is moved there. Keys are rebuilt from PageNumber alongside.
			PageFiles.Normal.Path = MoveFileIfNeeded(PageFiles.Normal.Path, Path.Combine(pageUpdate.ImagesFolder, BuildNormalFileName()));
			PageFiles.Thumbnail.Path = MoveFileIfNeeded(PageFiles.Thumbnail.Path, Path.Combine(pageUpdate.ImagesFolder, BuildThumbnailFileName()));
			PageFiles.Large.Path = MoveFileIfNeeded(PageFiles.Large.Path, Path.Combine(pageUpdate.ImagesFolder, BuildLargeFileName()));
			PageFiles.Vector.Path = MoveFileIfNeeded(PageFiles.Vector.Path, Path.Combine(pageUpdate.VectorFolder, BuildVectorFileName()));

			FilePath = MoveFileIfNeeded(FilePath, Path.Combine(pageUpdate.PagesFolder, BuildPageFileName()));
			DataPath = MoveFileIfNeeded(DataPath, Path.Combine(pageUpdate.DataFolder, BuildDataFileName()));

			PageFiles.Text.Path = MoveFileIfNeeded(PageFiles.Text.Path, Path.Combine(pageUpdate.TextFolder, BuildTextFileName()));
			PageFiles.Links.Path = MoveFileIfNeeded(PageFiles.Links.Path, Path.Combine(pageUpdate.TextFolder, BuildLinksFileName()));

			LabelText = MoveFileIfNeeded(LabelText, Path.Combine(pageUpdate.LabelsFolder, BuildLabelFileName()));
			PageKey = BuildPageKey();
			ImageKey = BuildImageKey();
			ThumbnailKey = BuildThumbnailKey();
			// The overlay is a directory placed in the labels folder under the preview key.
			OverlayPath = MoveDirectoryIfNeeded(OverlayPath, Path.Combine(pageUpdate.LabelsFolder, BuildPreviewKey()));

			MaskPath = MoveFileIfNeeded(MaskPath, Path.Combine(pageUpdate.MasksFolder, BuildMaskFileName()));
			AuxiliaryPath = MoveFileIfNeeded(AuxiliaryPath, Path.Combine(pageUpdate.AuxiliaryFolder, BuildAuxiliaryFileName()));
		}

		static string MoveFileIfNeeded(string oldPath, string newPath)
		{
			// Returns newPath even when nothing was moved. For example, a null old path simply
			// adopts the new location without any file operation.
			if (oldPath != newPath &&
			    !string.IsNullOrEmpty(oldPath) &&
			    File.Exists(oldPath) &&
			    !string.IsNullOrEmpty(newPath))
				Defaults.MoveFile(oldPath, newPath, false);
			return newPath;
		}

		internal void SetNormalImageFormat(PageImageFormat newValue)
		{
			// The normal and large images share one format. It is set before UpdateFilePaths, and
			// the data property is written afterwards.
			PageFiles.Normal.ImageFormat = newValue;
			PageFiles.Large.ImageFormat = newValue;

			UpdateFilePaths();

			ImageFormatProperty.SetValue(newValue);
		}

		internal void SetThumbnailImageFormat(PageImageFormat newValue)
		{
			PageFiles.Thumbnail.ImageFormat = newValue;

			UpdateFilePaths();

			ThumbnailFormatProperty.SetValue(newValue);
		}

		string BuildPageKey()
		{
			// Page keys format PageNumber into a fixed template. The static *For variants apply
			// the same templates to a given id.
			return string.Format(StringDecoder.Decode("O^XZD\u000FB\u0011WKRS"), PageNumber);
		}

		string BuildThumbnailKey()
		{
			return string.Format(StringDecoder.Decode("O^XZD\u000FB\u0011UL"), PageNumber);
		}

		string BuildPreviewKey()
		{
			return string.Format(StringDecoder.Decode("O^XZD\u000FB`VR^XZL"), PageNumber);
		}

		string BuildImageKey()
		{
			// Equivalent to BuildPageKeyWithSeparatorFor(PageNumber).
			return string.Concat(StringDecoder.Decode("\u0011\u0010"), BuildPageKey());
		}

		public static string BuildPreviewKeyFor(int id)
		{
			return string.Format(StringDecoder.Decode("O^XZD\u000FB`VR^XZL"), id);
		}

		public static string BuildPageKeyFor(int id)
		{
			return string.Format(StringDecoder.Decode("O^XZD\u000FB\u0011WKRS"), id);
		}

		public static string BuildPageKeyWithSeparatorFor(int id)
		{
			return string.Concat(StringDecoder.Decode("\u0011\u0010"), BuildPageKeyFor(id));
		}

		public static string BuildDefaultKey()
		{
			// Fills both placeholders of the template with the same decoded value.
			return string.Format(StringDecoder.Decode("O^XZD\u000FB`LD\u000EB"), StringDecoder.Decode("\u0015"), StringDecoder.Decode("\u0015"));
		}

		static string MoveDirectoryIfNeeded(string oldPath, string newPath)
		{
			// Same rules as MoveFileIfNeeded, but for directories.
			if (oldPath != newPath &&
			    !string.IsNullOrEmpty(oldPath) &&
			    Directory.Exists(oldPath) &&
			    !string.IsNullOrEmpty(newPath))
				Defaults.MoveDirectory(oldPath, newPath, false);
			return newPath;
		}

		protected override void onDispose(bool disposing)
		{
			// Detaches the handlers that ApplyPageUpdate attached, only on explicit disposal.
			if (disposing)
			{
				HeaderProperty.RemoveValueChangedHandler(OnHeaderChanged);
				NumerationSuffixProperty.RemoveValueChangedHandler(OnNumerationSuffixChanged);
			}

			base.onDispose(disposing);
		}

		#endregion

		private partial struct NumerationState
		{
			/// <summary>
			/// Index, IsWide, NumerationMode and NumerationOffset are compared by UpdateNumeration
			/// to decide whether numbers must be recomputed.
			/// </summary>
			public int Index;
			public bool IsWide;
			public WideNumerationMode NumerationMode;
			int offset;

			private NumerationState(int idUsedForNameGeneration, bool isWide, int numerationOffset,
			                        WideNumerationMode numerationMode)
				: this()
			{
				Index = idUsedForNameGeneration;
				IsWide = isWide;
				NumerationOffset = numerationOffset;
				NumerationMode = numerationMode;
			}

			public int NumerationOffset
			{
				get => offset;
				set => offset = value;
			}
		}

		private sealed partial class SourcePageMatcher
		{
			/// <summary>
			/// Reassigned by SyncNumerationWith for each source property before the bound Matches
			/// delegate runs.
			/// </summary>
			public IDataProperty SourceProperty;
		}

		private sealed partial class BookTitleScope
		{
			public Book Book;
			public BookPage Page;
		}

		private sealed class BookNoteScope
		{
			public Book Book;
			public BookPage Page;

			/// <summary>
			/// Reads the note text at this page's NotePath in the book's page collection through
			/// the book's download factory.
			/// </summary>
			public string ReadNote() => Book.DownloadFileFactory.ReadText(Book.PageCollection[Page].NotePath);
		}
	}
}
