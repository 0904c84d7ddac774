/*
 * Wraps an API2 proxy for a publisher service: a session token is attached to each request for
 * books, series, permissions, readers, thumbnails, files and invitations. Each public call builds
 * its request inside a lambda and hands it to API2WithRetry. That helper runs the request directly
 * while a token is held; otherwise it calls it to inspect the returned error and repeats it once
 * on a session error. The constructor without credentials leaves the token null, and trial-account
 * requests skip the token path and are signed with the key bytes instead. Login authenticates
 * without storing the token, so its token only takes effect once it is passed to SetAuthToken.
 */
namespace PublisherApi.Client
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using System.Linq;
    using App.Thumbnails;
    using Garnevo.Utilities.WebRefs.Publ;
    using RequestLogEvents;

    public class PublisherServiceClient : PublisherWebService.IPublisherService
    {
        Uri uri;
        string login = "";
        string pwd = "";
        string authToken;
        Version clientVersion;
        /// <summary>
        /// Bytes passed to Sign on each trial-account request; CreateTrialUser and GetBookTitle
        /// both sign with these same bytes.
        /// </summary>
        readonly byte[] key = Encoding.UTF8.GetBytes("KEY_PLACEHOLDER");
        byte[] signature;
        readonly API2 apiw;
        /// <summary>
        /// Indexed by the integer value of a BooktoCoverImageFormatT in GetThumbnails, so entry
        /// order must match the enum and values outside 0 to 12 throw IndexOutOfRangeException. For
        /// example, value 1 sends a 640 by 936 size, value 10 sends a null size and value 12 sends
        /// a 0 by 0 size.
        /// </summary>
        readonly Size?[] BooktoCoverAspectRatio = {
            new Size(320, 468),
            new Size(640, 936),
            new Size(2000, 1122),
            new Size(2016, 1512),
            new Size(1280, 720),
            new Size(720, 576),
            new Size(1704, 2272),
            new Size(1000, 2500),
            new Size(352, 528),
            new Size(768, 512),
            null,
            new Size(300, 300),
            new Size(0, 0),
        };
        private bool retrySession;

        /// <summary>
        /// Authenticates immediately against the given address, so a failed login makes
        /// construction throw an Exception carrying the server's error number and message instead
        /// of yielding a client without a token. The interactive flag reports whether the process
        /// runs in a user-interactive session.
        /// </summary>
        public PublisherServiceClient(Uri u, string l, string p, Version clientVersion)
        {
            uri = u;
            login = l;
            pwd = p;
            this.clientVersion = clientVersion;
            apiw = new API2();
            // The proxy address is set before Authenticate because that is the first request this
            // instance sends.
            apiw.Url = uri.ToString();
            LoginResponse lr = apiw.Authenticate(new LoginRequest { Username = login, Password = pwd, IsInteractive = IsInteractive });
            
            if (lr.Error != null)
            {
                throw new Exception("Error communicating with server: " + uri + ". " +
                    "The error was: " + lr.Error.Number + ".\r\n Message: " +
                    lr.Error.Message);
            }
            else
            {
                authToken = lr.AuthToken;
            }
        }
        /// <summary>
        /// This overload never signs in: its API2 goes to the portal address of the settings, for
        /// the calls that need no session (CreateTrialUser).
        /// </summary>
        public PublisherServiceClient(Version clientVersion)
        {
            this.clientVersion = clientVersion;
            // No Url is assigned here and authToken stays null, so every call through
            // API2WithRetry takes its null-token branch.
            apiw = new API2();
        }

        /// <summary>
        /// Replaces the stored credentials only; no new authentication is made and the current
        /// token is kept.
        /// </summary>
        public void SetCredentials(string login, string pwd)
        {
            this.login = login;
            this.pwd = pwd;
        }

        private bool IsInteractive
        {
            get { return Environment.UserInteractive; }
        }

        private bool RetrySession
        {
            get { return retrySession; }
            set { retrySession = value; }
        }

        /// <summary>
        /// Each request lambda reads authToken when it runs, not when it is built. A token set with
        /// SetAuthToken therefore applies to calls made afterwards, including the repeat made by
        /// API2WithRetry.
        /// </summary>
        public AccountInfoResponse GetAccountInfo()
        {
            return 
                API2WithRetry(
                    () => apiw.GetAccountInfo(new SecureRequest { AuthToken = authToken }));
        }
        public BookSetResponse GetBookSetByPublication(int publicationId, DataParts parts)
        {
            return
                API2WithRetry(
                    () => apiw.GetBooks(new ItemSetRequest { AuthToken = authToken, Ids = new[] { publicationId }, Parts = parts }));
        }
        public BookSetResponse GetBookSets()
        {
            return
                API2WithRetry(
                    () => apiw.GetBooks(new ItemSetRequest { AuthToken = authToken }));
        }
        /// <summary>
        /// A null explicitId leaves Ids null so the server selects by scope alone; a value becomes
        /// a one-element Ids array.
        /// </summary>
        public BookSetResponse GetBookSets(ObjectScope scopeType,
                                DataParts partsToReturn, int? explicitId)
        {
            return
                API2WithRetry(
                    () => apiw.GetBooks(new ItemSetRequest { AuthToken = authToken, Scope = scopeType, Parts = partsToReturn, Ids = explicitId.HasValue ? new[] { explicitId.Value } : null }));
        }
        public BookSetResponse GetBookSetDetails(int publicationId, DataParts parts = (DataParts)22)
        {
            return
                API2WithRetry(
                    () => apiw.GetBooks(new ItemSetRequest { AuthToken = authToken, Ids = new[] { publicationId }, Parts = parts }));
        }
        /// <summary>
        /// publicationIds is enumerated inside the lambda, so it is turned into a fresh array each
        /// time API2WithRetry runs the call.
        /// </summary>
        public BookSetResponse GetBookSetsByPublications(IEnumerable<int> publicationIds, DataParts parts = (DataParts)22)
        {
            return
                API2WithRetry(
                    () => apiw.GetBooks(new ItemSetRequest { AuthToken = authToken, Ids = publicationIds.ToArray(), Parts = parts }));
        }
        public BookSetResponse GetBookSetSummaries()
        {
            return
                API2WithRetry(
                    () => apiw.GetBooks(new ItemSetRequest { AuthToken = authToken }));
        }
        public BookSetResponse GetBookSetList()
        {
            return
                API2WithRetry(
                    () => apiw.GetBooks(new ItemSetRequest { AuthToken = authToken }));
        }
        public SeriesSetResponse GetSeriesSets(int[] ids, DataParts dataParts)
        {
            return
                API2WithRetry(
                    () => apiw.GetSeries(new ItemSetRequest { AuthToken = authToken, Ids = ids, Parts = dataParts }));
        }

        public SeriesSetResponse GetSeriesSets()
        {
            return
                API2WithRetry(
                    () => apiw.GetSeries(new ItemSetRequest { AuthToken = authToken }));
        }
        public BookSetResponse GetBookSetByIdentity(int parentId)
        {
            return
                API2WithRetry(
                    () => apiw.GetBooks(new ItemSetRequest { AuthToken = authToken, ParentId = parentId }));
        }

        /// <summary>
        /// Sends the book with Create set to true; UpdateObjectStatus sends the same request
        /// without it.
        /// </summary>
        public UpdateResponse UpdateObject(Book2 metadata, string fileName = null)
        {
            return Update(metadata, fileName, true);
        }

        public UpdateResponse UpdateObjectStatus(Book2 metadata, string fileName = null)
        {
            return Update(metadata, fileName, false);
        }        

        /// <summary>
        /// create true reaches the default branch and sets Create; false leaves Create at its
        /// default value.
        /// </summary>
        private UpdateResponse Update(Book2 metadata, string fileName, bool create)
        {
            return
                API2WithRetry(
                        () =>
                        {
                            switch (create)
                            {
                                case false:
                                    return apiw.UpdateBook(new UpdateBookRequest { AuthToken = authToken, Book = metadata, FileName = fileName });
                                default:
                                    return apiw.UpdateBook(new UpdateBookRequest { AuthToken = authToken, Book = metadata, FileName = fileName, Create = true });
                            }
                        });
        }

        public MultiUpdateResponse SetPublishedState(int[] pubIds, bool state)
        {
            return
                API2WithRetry(
                    () => apiw.UpdateBookPermissions(new UpdatePermissionsRequest { AuthToken = authToken, Ids = pubIds, Published = state }));
        }

        public MultiUpdateResponse SetBookOwners(int[] pubIds, int newOwner)
        {
            return
                API2WithRetry(
                    () => apiw.UpdateBookPermissions(new UpdatePermissionsRequest { AuthToken = authToken, Ids = pubIds, OwnerId = newOwner }));
        }
        internal UpdateResponse UpdateSettings(SeriesCatalog.SeriesItem metadata)
        {
            return
                API2WithRetry(
                    () => apiw.UpdateSeries(new UpdateSeriesRequest { AuthToken = authToken, EditorIds = metadata.EditorIds, Id = metadata.Id, Name = metadata.Name, UrlName = metadata.UrlName, BookIds = metadata.BookIds }));
        }

        /// <summary>
        /// Sends an empty editor list for the given books through the permissions call rather than
        /// a delete request.
        /// </summary>
        public MultiUpdateResponse DeleteObjects(int[] pubIds)
        {
            return
                API2WithRetry(
                    () => apiw.UpdateBookPermissions(new UpdatePermissionsRequest { AuthToken = authToken, Ids = pubIds, Editors = new int[0] }));
        }
        public MultiUpdateResponse SetBookEditors(int publicationId, int[] editors)
        {
            return
                API2WithRetry(
                    () => apiw.UpdateBookPermissions(new UpdatePermissionsRequest { AuthToken = authToken, Ids = new[] { publicationId }, Editors = editors }));
        }
        /// <summary>
        /// Each dictionary entry becomes one PermissionChange built from its key and array, so an
        /// empty dictionary sends an empty Changes array. A null data throws ArgumentNullException
        /// when the lambda runs.
        /// </summary>
        public MultiUpdateResponse SetPermissions(Dictionary<int, int[]> data)
        {
            return
                API2WithRetry(
                    () => apiw.UpdateBookPermissions(new UpdatePermissionsRequest { AuthToken = authToken, Changes = (from x in data
                                                    select new PermissionChange(x.Key, x.Value)).ToArray() }));
        }
        /// <summary>
        /// Each address becomes a ReaderInfo with only Email set. Both arrays must be non-null,
        /// since Select on null throws ArgumentNullException. ReplaceFiles sends the same shape to
        /// the series readers call.
        /// </summary>
        public MultiUpdateResponse UpdateFiles(int publicationId, string[] newEmails, string[] removeEmails)
        {
            return
                API2WithRetry(
                    () => apiw.UpdateBookReaders(new UpdateReadersRequest {
                            Id = publicationId,
                            Added = newEmails.Select(er => new ReaderInfo() { Email = er }).ToArray(),
                            Removed = removeEmails.Select(er => new ReaderInfo() { Email = er }).ToArray(),
                            AuthToken = authToken }));
        }

        public MultiUpdateResponse ReplaceFiles(int collectionId, string[] newEmails, string[] removeEmails)
        {
            return
                API2WithRetry(
                    () => apiw.UpdateSeriesReaders(new UpdateReadersRequest {
                            Id = collectionId,
                            Added = newEmails.Select(er => new ReaderInfo() { Email = er }).ToArray(),
                            Removed = removeEmails.Select(er => new ReaderInfo() { Email = er }).ToArray(),
                            AuthToken = authToken }));
        }
        /// <summary>
        /// permanentDelete chooses Erase over Trash; RemoveObjects sends Restore for the same ids.
        /// </summary>
        public MultiUpdateResponse SetVisibility(int[] ids, bool permanentDelete)
        {
            return
                API2WithRetry(
                        () => apiw.DeleteBooks(new DeleteRequest { Ids = ids, Action = permanentDelete ? DeleteAction.Erase : DeleteAction.Trash, Data = new ActionSpecificData(), AuthToken = authToken }));
        }
        public MultiUpdateResponse RemoveObjects(int[] ids)
        {
            return
                API2WithRetry(
                        () => apiw.DeleteBooks(new DeleteRequest { Ids = ids, Action = DeleteAction.Restore, Data = new ActionSpecificData(), AuthToken = authToken }));
        }
        /// <summary>
        /// Sends a series delete request with Trash for the ids within collectionId; SetPriority
        /// sends the same request with Restore.
        /// </summary>
        public MultiUpdateResponse SetOrder(int[] ids, int collectionId)
        {
            return
                API2WithRetry(
                        () => apiw.DeleteSeries(new DeleteRequest { Ids = ids, Action = DeleteAction.Trash, Data = new ActionSpecificData(), SeriesId = collectionId, AuthToken = authToken }));
        }
        public MultiUpdateResponse SetPriority(int[] ids, int collectionId)
        {
            return
                API2WithRetry(
                        () => apiw.DeleteSeries(new DeleteRequest { Ids = ids, Action = DeleteAction.Restore, Data = new ActionSpecificData(), SeriesId = collectionId, AuthToken = authToken }));
        }

        public GetThumbnailsResponse GetThumbnails(int[] ids, BooktoCoverImageFormatT BooktoCoverImageFormat)
        {
            // For example, a format with value 0 sends 320 by 468. The size is looked up once
            // before the call, so a repeated call reuses it.
            Size? thumbSize = BooktoCoverAspectRatio[(int)BooktoCoverImageFormat];
            return
                API2WithRetry(
                    () => apiw.GetThumbnails(new GetThumbnailsRequest { Ids = ids, Size = thumbSize, AuthToken = authToken }));
        }
        public UpdateResponse UpdateName(string name)
        {
            return
                API2WithRetry(
                    () => apiw.UpdateUser(new UpdateUserRequest { Name = name, AuthToken = authToken }));
        }
        public DownloadLinkResponse GetFiles(int book, string[] includePrefixes, string[] excludePrefixes)
        {
            return
                API2WithRetry(
                        () => apiw.GetFiles(new GetFilesRequest { BookId = book, IncludePrefixes = includePrefixes, ExcludePrefixes = excludePrefixes, AuthToken = authToken }));
        }

        public ServiceResponse SendEmail(int[] bookIds, int[] collectionsIds, string[] emails, string mailText, 
                                            string mailSubject, string senderName, EmailType emailType, string locale)
        {
            return
                API2WithRetry(
                    () => apiw.SendInvitations(new SendInvitationsRequest {
                            BookIds = bookIds,
                            SeriesIds = collectionsIds,
                            Readers = emails.Select(er => new ReaderInfo() { Email = er }).ToArray(),
                            Text = mailText,
                            Subject = mailSubject,
                            SenderName = senderName,
                            EmailType = emailType,
                            Locale = locale,
                            AuthToken = authToken }));
        }
        /// <summary>
        /// Bypasses API2WithRetry and the session token. The request carries the given server and
        /// the client version and is signed with key before sending.
        /// </summary>
        public CreateTrialUserResponse CreateTrialUser(Uri server)
        {
            return apiw.CreateTrialAccount(new CreateTrialUserRequest()
                        {
                            server = server.ToString(),
                            clientVersion = clientVersion.ToString()
                        }.Sign(key));
        }

        /// <summary>
        /// Sends the same signed trial-account request as CreateTrialUser, using this client's uri
        /// and version, and returns only the Email of the response.
        /// </summary>
        public string GetBookTitle(int s)
        {
            return apiw.CreateTrialAccount(new CreateTrialUserRequest()
                        {
                            server = this.uri.ToString(),
                            clientVersion = this.clientVersion.ToString()
                        }.Sign(key))
                    .Email;
        }

        /// <summary>
        /// Returns the current session token. It is null until the credential constructor
        /// authenticates or SetAuthToken is called.
        /// </summary>
        public string GetServerVersion()
        {
            return authToken;
        }

        public void SetAuthToken(string p)
        {
            authToken = p;
        }

        /// <summary>
        /// While a token is held, the call runs once and any exception it throws passes through,
        /// since the filter below is then false. For example, with no token and a first response
        /// whose Error is SessionIsNotAuthorized, the result of the second call is returned
        /// whatever its own Error is.
        /// </summary>
        private T1 API2WithRetry<T1>(Func<T1> method)
            where T1 : ServiceResponse
        {
            try
            {
                if(null != authToken)
                    return method();
                throw new InvalidOperationException();
            }
            catch when (null == authToken)
            {
                // Only a missing token leads here, so the call is made once to read its Error; an
                // exception from a call that was made escapes without the call being repeated. A
                // session error then triggers one more call.
                ErrorInfo[] errorStack = { method().Error };
                if (errorStack.Any(error => error != null && error.Number == KnownError.SessionIsNotAuthorized))
                {
                    return method();
                }
                else
                {
                    // A bare throw rethrows the InvalidOperationException from the try block, so
                    // the response of the call made in this branch is dropped even if it had no
                    // error.
                    throw;
                }
            }
        }

        private void onRetry()
        {
            
        }
        private void onRetryFesse()
        {
            
        }
        private void onRetryFessend()
        {

        }
        #region UAPI Login
        /// <summary>
        /// Uses the parameters, not the stored credentials, and does not store the returned token.
        /// A BadLogin error is returned to the caller for another attempt. Any other error throws,
        /// naming both the given uri and the client's own uri in the message.
        /// </summary>
        public LoginResponse Login(Uri uri, string login, string pwd)
        {
            var loginResp = apiw.Authenticate(new LoginRequest { Username = login, Password = pwd, IsInteractive = IsInteractive });
            if (loginResp.Error != null)
            {
                if (loginResp.Error.Number != KnownError.BadLogin) //if bad login let's try again with a new one
                    throw new Exception("Error communicating with server: " + uri + ". " + this.uri +
                        "The error was: " + loginResp.Error.Number + ".\r\n Message: " +
                        loginResp.Error.Message);
            }
            return loginResp;
        }
        private void onLoginRetry()
        {

        }
        public event EventHandler<RequestLogEventArgs> ApiMethodInvoked;
        private IDisposable InvokeApiMethodTimed(string name, params object[] args)
        {
            return null;
        }
        #endregion
    }
}
