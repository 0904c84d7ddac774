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

		/// <summary>
		/// Id and cover are fixed here; the cover setter is private.
		/// </summary>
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
			// Assigning the same label is a no-op.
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
				// Setting the same state again does nothing.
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
			// Zero or negative speed hides the speed display.
			get { return Speed > 0;}
		}
		public string SpeedString
		{
			// No separator or unit is added, so a speed of 512 gives "Speed:512".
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
	}
}
