namespace Garnevo.Utilities.WebRefs.Publ {
    using System.ComponentModel;

    // Requests, replies, delegates and event data of the portal web reference API2; only the
    // members that are used.

    /// <summary>Base of every portal request.</summary>
    public class ServiceRequest {
    }

    /// <summary>A request made within a signed-in session.</summary>
    public class SecureRequest : ServiceRequest {
        // The members below carry what PublisherServiceClient sends.
        public string AuthToken { get; set; }
    }

    public class GetThumbnailsRequest : SecureRequest {
        public int[] Ids { get; set; }
        public System.Drawing.Size? Size { get; set; }
    }

    public class GetFilesRequest : SecureRequest {
        public int BookId { get; set; }
        public string[] IncludePrefixes { get; set; }
        public string[] ExcludePrefixes { get; set; }
    }

    public class ItemSetRequest : SecureRequest {
        public int[] Ids { get; set; }
        public DataParts Parts { get; set; }
        public ObjectScope? Scope { get; set; }
        public int? ParentId { get; set; }
    }

    public class UpdateBookRequest : SecureRequest {
        public Book2 Book { get; set; }
        public string FileName { get; set; }
        public bool Create { get; set; }
    }

    public class DeleteRequest : SecureRequest {
        public int[] Ids { get; set; }
        public DeleteAction Action { get; set; }
        public ActionSpecificData Data { get; set; }
        public int? SeriesId { get; set; }
    }

    public class UpdateSeriesRequest : SecureRequest {
        public int[] EditorIds { get; set; }
        // A series without Id is made; its publications are added (the publication manager's collections).
        public int? Id { get; set; }
        public string Name { get; set; }
        public string UrlName { get; set; }
        public int[] BookIds { get; set; }
    }

    public class BooksToSeriesRequest : SecureRequest {
    }

    public class UpdateBookSeriesRequest : SecureRequest {
    }

    public class LoginRequest : ServiceRequest {
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsInteractive { get; set; }
    }

    public class AccountInfoRequest : SecureRequest {
    }

    public class UpdateUserRequest : SecureRequest {
        public string Name { get; set; }
    }

    public class UpdatePermissionsRequest : SecureRequest {
        public int[] Ids { get; set; }
        public bool? Published { get; set; }
        public int? OwnerId { get; set; }
        public int[] Editors { get; set; }
        public PermissionChange[] Changes { get; set; }
    }

    public class UpdateReadersRequest : SecureRequest {
        public int Id { get; set; }
        public ReaderInfo[] Added { get; set; }
        public ReaderInfo[] Removed { get; set; }
    }

    public class SendInvitationsRequest : SecureRequest {
        public int[] BookIds { get; set; }
        public int[] SeriesIds { get; set; }
        public ReaderInfo[] Readers { get; set; }
        public string Text { get; set; }
        public string Subject { get; set; }
        public string SenderName { get; set; }
        public EmailType EmailType { get; set; }
        public string Locale { get; set; }
    }

    public class UpdateReaderGroupRequest : SecureRequest {
    }

    public class TrafficStatisticsRequest : SecureRequest {
    }

    /// <summary>Base of every portal reply; Error is set when the call failed.</summary>
    public class ServiceResponse {
        public ErrorInfo Error { get; set; }
    }

    public class GetThumbnailsResponse : ServiceResponse {
    }

    public class DownloadLinkResponse : ServiceResponse {
        // Where the files asked for are read, and a publication's files are uploaded (PublicationClient).
        public string Url { get; set; }
    }

    public class BookSetResponse : ServiceResponse {
        public BookInfo[] Books { get; set; }
    }

    public class UpdateResponse : ServiceResponse {
        // The id of the publication or series made or changed.
        public int Id { get; set; }
    }

    public class MultiUpdateResponse : ServiceResponse {
    }

    public class SeriesSetResponse : ServiceResponse {
        public SeriesInfo[] Series { get; set; }
    }

    public class SessionTokenResponse : ServiceResponse {
    }

    public class LoginResponse : ServiceResponse {
        public string AuthToken { get; set; }
    }

    public class CreateTrialUserResponse : ServiceResponse {
        // Read by PublisherServiceClient.GetBookTitle.
        public string Email { get; set; }
        public string Password { get; set; }
    }

    public class AccountInfoResponse : ServiceResponse {
    }

    public class ReaderGroupSetResponse : ServiceResponse {
    }

    public class DisplaySettingsSetResponse : ServiceResponse {
    }

    public class TrafficStatisticsResponse : ServiceResponse {
    }

    public delegate void GetThumbnailsCompletedEventHandler(object sender, GetThumbnailsCompletedEventArgs e);
    public delegate void GetFilesCompletedEventHandler(object sender, GetFilesCompletedEventArgs e);
    public delegate void GetBooksCompletedEventHandler(object sender, GetBooksCompletedEventArgs e);
    public delegate void UpdateBookCompletedEventHandler(object sender, UpdateBookCompletedEventArgs e);
    public delegate void DeleteBooksCompletedEventHandler(object sender, DeleteBooksCompletedEventArgs e);
    public delegate void GetSeriesCompletedEventHandler(object sender, GetSeriesCompletedEventArgs e);
    public delegate void UpdateSeriesCompletedEventHandler(object sender, UpdateSeriesCompletedEventArgs e);
    public delegate void DeleteSeriesCompletedEventHandler(object sender, DeleteSeriesCompletedEventArgs e);
    public delegate void AddBooksToSeriesCompletedEventHandler(object sender, AddBooksToSeriesCompletedEventArgs e);
    public delegate void RemoveBooksFromSeriesCompletedEventHandler(object sender, RemoveBooksFromSeriesCompletedEventArgs e);
    public delegate void UpdateBookSeriesCompletedEventHandler(object sender, UpdateBookSeriesCompletedEventArgs e);
    public delegate void IdentificateCompletedEventHandler(object sender, IdentificateCompletedEventArgs e);
    public delegate void AuthenticateCompletedEventHandler(object sender, AuthenticateCompletedEventArgs e);
    public delegate void CreateTrialAccountCompletedEventHandler(object sender, CreateTrialAccountCompletedEventArgs e);
    public delegate void GetAccountInfoCompletedEventHandler(object sender, GetAccountInfoCompletedEventArgs e);
    public delegate void GetAccountInfo2CompletedEventHandler(object sender, GetAccountInfo2CompletedEventArgs e);
    public delegate void UpdateUserCompletedEventHandler(object sender, UpdateUserCompletedEventArgs e);
    public delegate void UpdateBookPermissionsCompletedEventHandler(object sender, UpdateBookPermissionsCompletedEventArgs e);
    public delegate void UpdateSeriesPermissionsCompletedEventHandler(object sender, UpdateSeriesPermissionsCompletedEventArgs e);
    public delegate void UpdateBookReadersCompletedEventHandler(object sender, UpdateBookReadersCompletedEventArgs e);
    public delegate void UpdateSeriesReadersCompletedEventHandler(object sender, UpdateSeriesReadersCompletedEventArgs e);
    public delegate void SendInvitationsCompletedEventHandler(object sender, SendInvitationsCompletedEventArgs e);
    public delegate void GetReaderGroupsCompletedEventHandler(object sender, GetReaderGroupsCompletedEventArgs e);
    public delegate void UpdateReaderGroupCompletedEventHandler(object sender, UpdateReaderGroupCompletedEventArgs e);
    public delegate void DeleteReaderGroupCompletedEventHandler(object sender, DeleteReaderGroupCompletedEventArgs e);
    public delegate void UpdateReaderGroupPermissionsCompletedEventHandler(object sender, UpdateReaderGroupPermissionsCompletedEventArgs e);
    public delegate void GetDisplaySettingsCompletedEventHandler(object sender, GetDisplaySettingsCompletedEventArgs e);
    public delegate void GetTrafficStatisticsCompletedEventHandler(object sender, GetTrafficStatisticsCompletedEventArgs e);
    public delegate void GetTrafficStatisticsSummaryCompletedEventHandler(object sender, GetTrafficStatisticsSummaryCompletedEventArgs e);

    public class GetThumbnailsCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetThumbnailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetThumbnailsResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetThumbnailsResponse)(this.results[0]));
            }
        }
    }

    public class GetFilesCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetFilesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public DownloadLinkResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DownloadLinkResponse)(this.results[0]));
            }
        }
    }

    public class GetBooksCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetBooksCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public BookSetResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((BookSetResponse)(this.results[0]));
            }
        }
    }

    public class UpdateBookCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateBookCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public UpdateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UpdateResponse)(this.results[0]));
            }
        }
    }

    public class DeleteBooksCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal DeleteBooksCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public MultiUpdateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MultiUpdateResponse)(this.results[0]));
            }
        }
    }

    public class GetSeriesCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetSeriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public SeriesSetResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SeriesSetResponse)(this.results[0]));
            }
        }
    }

    public class UpdateSeriesCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateSeriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public UpdateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UpdateResponse)(this.results[0]));
            }
        }
    }

    public class DeleteSeriesCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal DeleteSeriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public MultiUpdateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MultiUpdateResponse)(this.results[0]));
            }
        }
    }

    public class AddBooksToSeriesCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal AddBooksToSeriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public MultiUpdateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MultiUpdateResponse)(this.results[0]));
            }
        }
    }

    public class RemoveBooksFromSeriesCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal RemoveBooksFromSeriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public MultiUpdateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MultiUpdateResponse)(this.results[0]));
            }
        }
    }

    public class UpdateBookSeriesCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateBookSeriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public MultiUpdateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MultiUpdateResponse)(this.results[0]));
            }
        }
    }

    public class IdentificateCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal IdentificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public SessionTokenResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SessionTokenResponse)(this.results[0]));
            }
        }
    }

    public class AuthenticateCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal AuthenticateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public LoginResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((LoginResponse)(this.results[0]));
            }
        }
    }

    public class CreateTrialAccountCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal CreateTrialAccountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public CreateTrialUserResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CreateTrialUserResponse)(this.results[0]));
            }
        }
    }

    public class GetAccountInfoCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetAccountInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public AccountInfoResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AccountInfoResponse)(this.results[0]));
            }
        }
    }

    public class GetAccountInfo2CompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetAccountInfo2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public AccountInfoResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AccountInfoResponse)(this.results[0]));
            }
        }
    }

    public class UpdateUserCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public UpdateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UpdateResponse)(this.results[0]));
            }
        }
    }

    public class UpdateBookPermissionsCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateBookPermissionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public MultiUpdateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MultiUpdateResponse)(this.results[0]));
            }
        }
    }

    public class UpdateSeriesPermissionsCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateSeriesPermissionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public MultiUpdateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MultiUpdateResponse)(this.results[0]));
            }
        }
    }

    public class UpdateBookReadersCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateBookReadersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public MultiUpdateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MultiUpdateResponse)(this.results[0]));
            }
        }
    }

    public class UpdateSeriesReadersCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateSeriesReadersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public MultiUpdateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MultiUpdateResponse)(this.results[0]));
            }
        }
    }

    public class SendInvitationsCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal SendInvitationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ServiceResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ServiceResponse)(this.results[0]));
            }
        }
    }

    public class GetReaderGroupsCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetReaderGroupsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ReaderGroupSetResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ReaderGroupSetResponse)(this.results[0]));
            }
        }
    }

    public class UpdateReaderGroupCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateReaderGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public UpdateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UpdateResponse)(this.results[0]));
            }
        }
    }

    public class DeleteReaderGroupCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal DeleteReaderGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public MultiUpdateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MultiUpdateResponse)(this.results[0]));
            }
        }
    }

    public class UpdateReaderGroupPermissionsCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateReaderGroupPermissionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public MultiUpdateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MultiUpdateResponse)(this.results[0]));
            }
        }
    }

    public class GetDisplaySettingsCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetDisplaySettingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public DisplaySettingsSetResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DisplaySettingsSetResponse)(this.results[0]));
            }
        }
    }

    public class GetTrafficStatisticsCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetTrafficStatisticsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public TrafficStatisticsResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TrafficStatisticsResponse)(this.results[0]));
            }
        }
    }

    public class GetTrafficStatisticsSummaryCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetTrafficStatisticsSummaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public TrafficStatisticsResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TrafficStatisticsResponse)(this.results[0]));
            }
        }
    }
}
