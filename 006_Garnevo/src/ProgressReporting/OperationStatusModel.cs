using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using App.Expressions;
using LoadStates;
using Garnevo.Publisher2.Framework;

namespace ProgressReporting {
	/// <summary>
	/// The view model for displaying the state of an operation's progress.
	/// </summary>
	internal class OperationStatusModel : CommandBindingHostBase {
		public static readonly PropertyChangedEventArgs StateChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<OperationStatusModel>(x => x.State);
		public static readonly PropertyChangedEventArgs StatusChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<OperationStatusModel>(x => x.Status);
		public static readonly PropertyChangedEventArgs ProgressChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<OperationStatusModel>(x => x.Progress);
		public static readonly PropertyChangedEventArgs ProgressValueStringChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<OperationStatusModel>(x => x.ProgressValueString);
		public static readonly PropertyChangedEventArgs IsInProgressChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<OperationStatusModel>(x => x.IsInProgress);
		public static readonly PropertyChangedEventArgs ErrorMessageChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<OperationStatusModel>(x => x.ErrorMessage);

		private LoadState state;

		/// <summary>
		/// Initializes a new instance with the given state.
		/// </summary>
		/// <param name="state">The initial state.</param>
		public OperationStatusModel(LoadState state = LoadState.Normal) {
			this.state = state;
		}

		/// <summary>
		/// Gets or set the state of the operation.
		/// </summary>
		public LoadState State {
			get { return this.state; }
			// IsInProgress is computed from State, so its change is raised together with State or
			// bindings to it would go stale.
			set { SetProperty(ref this.state, value, StateChangedArgs, IsInProgressChangedArgs); }
		}

		/// <summary>
		/// Gets a value indicating whether this operation is in progress.
		/// </summary>
		public bool IsInProgress => State == LoadState.Uploading || State == LoadState.StartUploading || State == LoadState.PostProcessing;

		private string status;

		/// <summary>
		/// Gets or sets the string describing the operation being performed.
		/// </summary>
		public string Status {
			get { return this.status; }
			set { SetProperty(ref this.status, value, StatusChangedArgs); }
		}

		private double progress;

		/// <summary>
		/// Gets the progress value of the current unit.
		/// </summary>
		public double Progress {
			get { return this.progress; }
			// ProgressValueString is computed from the progress field, so it is notified on every
			// progress change.
			private set { SetProperty(ref this.progress, value, ProgressChangedArgs, ProgressValueStringChangedArgs); }
		}

		/// <summary>
		/// Gets the string denoting the progress value.
		/// </summary>
		public string ProgressValueString => (100.0*this.progress).ToString("0.0");

		private FlowDocument errorMessage;

		/// <summary>
		/// Gets a multi-line formatted error message.
		/// </summary>
		public FlowDocument ErrorMessage {
			get { return this.errorMessage; }
			private set { SetProperty(ref this.errorMessage, value, ErrorMessageChangedArgs); }
		}

		/// <summary>
		/// Updates the state values to reflect an update.
		/// </summary>
		/// <param name="state">The state of the operation.</param>
		/// <param name="status">The string describing the status (unit currently being processed, for example) or null if unknown.</param>
		/// <param name="progress">A number from [0,1] indicating progress for the current unit, or 0 if unknown.</param>
		public void ReportStatus(LoadState state, string status = null, double progress = 0) {
			this.State = state;
			// A null status is stored as given and clears any previous status text.
			this.Status = status;
			// Progress is kept only while the state is Uploading; every other state resets it to
			// 0, so a progress value passed with StartUploading or PostProcessing is dropped.
			this.Progress = State == LoadState.Uploading ? progress : 0;
		}

		/// <summary>
		/// Sets the error message.
		/// </summary>
		/// <param name="exception">The exception the error message is based on.</param>
		public void HandleError(Exception exception) {
			// Each call replaces the previous error message; nothing here clears it when a new
			// upload starts.
			this.ErrorMessage = ConvertErrorMessageToFlowDocument(Garnevo.Publisher2.UITools.MessageBoxes.Message.FromException(exception));
		}

		/// <summary>
		/// Sets the error message.
		/// </summary>
		public void SetError() {
			var msg = Garnevo.Publisher2.UITools.MessageBoxes.Message.FromAction(Translations.Strings.MessageBoxes_PublicationUploadingError_Content);
			// The link carries the command name "ClearLocalCache" that the message conversion
			// attaches to the hyperlink.
			msg.AddLink(Translations.Strings.MessageBoxes_PublicationUploadingError_Link_ClearCache, "ClearLocalCache", true);
			this.ErrorMessage = ConvertErrorMessageToFlowDocument(msg);
		}

		/// <summary>
		/// Updates the progress value and string describing the progress.
		/// </summary>
		public void UpdateProgress(string upload, double currentProgress) {
			// The status is rebuilt from a format string each time; State is not changed here, so
			// this progress survives only until the next ReportStatus with a state other than
			// Uploading.
			this.Status = String.Format(Translations.Strings.SyncingSynchronizationProgressWindow_Uploading, upload);
			this.Progress = currentProgress;
		}

		/// <summary>
		/// Converts a user friendly <paramref name="message"/> into a <see cref="FlowDocument"/>.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <returns>
		/// A <see cref="FlowDocument"/> containing a formatted version of <paramref name="message"/>.
		/// </returns>
		private static FlowDocument ConvertErrorMessageToFlowDocument(Garnevo.Publisher2.UITools.MessageBoxes.Message message) {
			var doc = new FlowDocument();
			message.Convert(doc, delegate {
				// The hyperlink style is copied from the application resources into the document's
				// own resources so that links in the message are styled.
				doc.Resources["hyperlinkStyle"] = Application.Current.Resources["hyperlinkStyle"];
			});
			return doc;
		}
	}
}
