/*
 * Holds the display state of one download: its name, id, cover, sizes, speed, error text and a
 * DownloadState. StartDownload marks the item ready and moves it to Downloading,
 * SetDownloading(false) returns a Downloading item to Waiting, and CancelDownload marks it
 * Skipped. Progress and status text are worked out from the string sizes on every call. The
 * property setters only store values, so callers raise change notifications through NotifyChange,
 * for example with StatusChangedArgs after State changes.
 */
using Garnevo.Publisher2.ViewModels.Publ_Ref;
using Garnevo.Publisher2.Framework;
using App.Downloads;

namespace Downloading
{
	/// <summary>
	/// Transition - PVM
	/// </summary>
	class DownloadItem : CommandBindingHostBase
	{
		private string label;
		private string name;
		private string size;
		private DownloadState state;
		private string downloadedSize;
		private long speed;
		private string errorDescription;
		private CoverVM cover;

		public DownloadItem(string name, int id, CoverVM cover)
		{
			Name = name;
			Id = id;
			CoverVM = cover;
		}
		public string GetLabel()
		{
			return label;
		}
		public void SetLabel(string value)
		{
			if(label == value)
				return;
			
			label = value;
		}
		public int Id
		{
			get;
			set;
		}
		public CoverVM CoverVM
		{
			get{ return cover;}
			private set{ cover = value;}
		}
		public string Name
		{
			get{return name;}
			set{name = value;}
		}
		public string Size
		{
			get { return size; }
			set { size = value; }
		}
		public string DownloadedSize
		{
			get { return downloadedSize; }
			set { downloadedSize = value; }
		}
		public DownloadState State
		{
			get { return state; }
			set
			{
				if (state == value)
					return;

				state = value;
			}
		}
		public string ErrorDescription
		{
			get { return errorDescription; }
			set { errorDescription = value; }
		}
		public bool ShowSpeed
		{
			get { return Speed > 0;}
		}
		public string SpeedString
		{
			// There is no space or unit, so a speed of 512 gives "Speed:512".
			get { return "Speed:" + Speed;}
		}
		public long Speed
		{
			get { return speed; }
			set
			{
				if (speed == value)
					return;

				speed = value;
			}
		}

		// The item as the download window follows it (DownloadUi.DownloadViewModel).
		public static readonly System.ComponentModel.PropertyChangedEventArgs StatusChangedArgs = App.Expressions.NotifyPropertyBase.CreateChangedArgsFor<DownloadItem>(x => x.State);

		/// <summary>
		/// The name is the book's XML file name without its extension, so "books\Atlas.xml" gives
		/// "Atlas"; the id is the template id and the cover is null.
		/// </summary>
		public DownloadItem(Library.Items.PublicationItemViewModel publication)
			: this(System.IO.Path.GetFileNameWithoutExtension(publication.Book.XmlFilePath), publication.Book.TemplateId, null)
		{
		}

		/// <summary>
		/// Set once the item's download has been started, and kept when it stops.
		/// </summary>
		public bool ReadyForDownload { get; private set; }

		public void StartDownload()
		{
			ReadyForDownload = true;
			// This sets Downloading whatever the earlier state was, including Skipped.
			SetDownloading(true);
		}

		public void CancelDownload()
		{
			// SetDownloading(false) only reverts Downloading, so a skipped item stays Skipped.
			State = DownloadState.Skipped;
		}

		public void SetDownloading(bool downloading)
		{
			if (downloading)
				State = DownloadState.Downloading;
			else if (State == DownloadState.Downloading)
				State = DownloadState.Waiting;
		}

		/// <summary>
		/// The percentage downloaded so far, from the downloaded and total sizes; 0 while either
		/// is unknown.
		/// </summary>
		public double ReadProgressUpdate()
		{
			double done, total;
			// If either size fails to parse or the total is zero or less, the result is 0; for
			// example "25" of "200" gives 12.5, while "1 MB" gives 0.
			if (!double.TryParse(DownloadedSize, out done) || !double.TryParse(Size, out total) || total <= 0)
				return 0;
			return done * 100 / total;
		}

		/// <summary>
		/// "downloaded / size", or the error when there is one.
		/// </summary>
		public string ReadProgressStatus()
		{
			// ?? binds more loosely than +, so a null error falls back to the whole concatenation;
			// null sizes concatenate as empty, giving " / ".
			return ErrorDescription ?? DownloadedSize + " / " + Size;
		}

		public void NotifyChange(System.ComponentModel.PropertyChangedEventArgs args)
		{
			OnPropertyChanged(args);
		}
	}
}
