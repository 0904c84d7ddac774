#pragma warning disable 1591

namespace Garnevo.Utilities.WebRefs.Publ {
    using System;
    using System.CodeDom.Compiler;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="API2Soap", Namespace="http://schemas.ralnevan.com/Publ/API2")]
    [XmlIncludeAttribute(typeof(ServiceRequest))]
    public class API2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetThumbnailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFilesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBooksOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateBookOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteBooksOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSeriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSeriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSeriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddBooksToSeriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveBooksFromSeriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateBookSeriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback IdentificateOperationCompleted;
        
        private System.Threading.SendOrPostCallback AuthenticateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateTrialAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAccountInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAccountInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateBookPermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSeriesPermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateBookReadersOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSeriesReadersOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendInvitationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReaderGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateReaderGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteReaderGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateReaderGroupPermissionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDisplaySettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTrafficStatisticsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTrafficStatisticsSummaryOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public API2() {
            this.Url = global::Garnevo.Utilities.WebRefs.Properties.Settings.Default.Garnevo_Utilities_WebRefs_Publ_API2;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetThumbnailsCompletedEventHandler GetThumbnailsCompleted;
        
        /// <remarks/>
        public event GetFilesCompletedEventHandler GetFilesCompleted;
        
        /// <remarks/>
        public event GetBooksCompletedEventHandler GetBooksCompleted;
        
        /// <remarks/>
        public event UpdateBookCompletedEventHandler UpdateBookCompleted;
        
        /// <remarks/>
        public event DeleteBooksCompletedEventHandler DeleteBooksCompleted;
        
        /// <remarks/>
        public event GetSeriesCompletedEventHandler GetSeriesCompleted;
        
        /// <remarks/>
        public event UpdateSeriesCompletedEventHandler UpdateSeriesCompleted;
        
        /// <remarks/>
        public event DeleteSeriesCompletedEventHandler DeleteSeriesCompleted;
        
        /// <remarks/>
        public event AddBooksToSeriesCompletedEventHandler AddBooksToSeriesCompleted;
        
        /// <remarks/>
        public event RemoveBooksFromSeriesCompletedEventHandler RemoveBooksFromSeriesCompleted;
        
        /// <remarks/>
        public event UpdateBookSeriesCompletedEventHandler UpdateBookSeriesCompleted;
        
        /// <remarks/>
        public event IdentificateCompletedEventHandler IdentificateCompleted;
        
        /// <remarks/>
        public event AuthenticateCompletedEventHandler AuthenticateCompleted;
        
        /// <remarks/>
        public event CreateTrialAccountCompletedEventHandler CreateTrialAccountCompleted;
        
        /// <remarks/>
        public event GetAccountInfoCompletedEventHandler GetAccountInfoCompleted;
        
        /// <remarks/>
        public event GetAccountInfo2CompletedEventHandler GetAccountInfo2Completed;
        
        /// <remarks/>
        public event UpdateUserCompletedEventHandler UpdateUserCompleted;
        
        /// <remarks/>
        public event UpdateBookPermissionsCompletedEventHandler UpdateBookPermissionsCompleted;
        
        /// <remarks/>
        public event UpdateSeriesPermissionsCompletedEventHandler UpdateSeriesPermissionsCompleted;
        
        /// <remarks/>
        public event UpdateBookReadersCompletedEventHandler UpdateBookReadersCompleted;
        
        /// <remarks/>
        public event UpdateSeriesReadersCompletedEventHandler UpdateSeriesReadersCompleted;
        
        /// <remarks/>
        public event SendInvitationsCompletedEventHandler SendInvitationsCompleted;
        
        /// <remarks/>
        public event GetReaderGroupsCompletedEventHandler GetReaderGroupsCompleted;
        
        /// <remarks/>
        public event UpdateReaderGroupCompletedEventHandler UpdateReaderGroupCompleted;
        
        /// <remarks/>
        public event DeleteReaderGroupCompletedEventHandler DeleteReaderGroupCompleted;
        
        /// <remarks/>
        public event UpdateReaderGroupPermissionsCompletedEventHandler UpdateReaderGroupPermissionsCompleted;
        
        /// <remarks/>
        public event GetDisplaySettingsCompletedEventHandler GetDisplaySettingsCompleted;
        
        /// <remarks/>
        public event GetTrafficStatisticsCompletedEventHandler GetTrafficStatisticsCompleted;
        
        /// <remarks/>
        public event GetTrafficStatisticsSummaryCompletedEventHandler GetTrafficStatisticsSummaryCompleted;
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/GetThumbnails", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public GetThumbnailsResponse GetThumbnails(GetThumbnailsRequest Request) {
            object[] results = this.Invoke("GetThumbnails", new object[] {
                        Request});
            return ((GetThumbnailsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetThumbnailsAsync(GetThumbnailsRequest Request) {
            this.GetThumbnailsAsync(Request, null);
        }
        
        /// <remarks/>
        public void GetThumbnailsAsync(GetThumbnailsRequest Request, object userState) {
            if ((this.GetThumbnailsOperationCompleted == null)) {
                this.GetThumbnailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetThumbnailsOperationCompleted);
            }
            this.InvokeAsync("GetThumbnails", new object[] {
                        Request}, this.GetThumbnailsOperationCompleted, userState);
        }
        
        private void OnGetThumbnailsOperationCompleted(object arg) {
            if ((this.GetThumbnailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetThumbnailsCompleted(this, new GetThumbnailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/GetFiles", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DownloadLinkResponse GetFiles(GetFilesRequest Request) {
            object[] results = this.Invoke("GetFiles", new object[] {
                        Request});
            return ((DownloadLinkResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetFilesAsync(GetFilesRequest Request) {
            this.GetFilesAsync(Request, null);
        }
        
        /// <remarks/>
        public void GetFilesAsync(GetFilesRequest Request, object userState) {
            if ((this.GetFilesOperationCompleted == null)) {
                this.GetFilesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFilesOperationCompleted);
            }
            this.InvokeAsync("GetFiles", new object[] {
                        Request}, this.GetFilesOperationCompleted, userState);
        }
        
        private void OnGetFilesOperationCompleted(object arg) {
            if ((this.GetFilesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFilesCompleted(this, new GetFilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/GetBooks", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public BookSetResponse GetBooks(ItemSetRequest Request) {
            object[] results = this.Invoke("GetBooks", new object[] {
                        Request});
            return ((BookSetResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetBooksAsync(ItemSetRequest Request) {
            this.GetBooksAsync(Request, null);
        }
        
        /// <remarks/>
        public void GetBooksAsync(ItemSetRequest Request, object userState) {
            if ((this.GetBooksOperationCompleted == null)) {
                this.GetBooksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBooksOperationCompleted);
            }
            this.InvokeAsync("GetBooks", new object[] {
                        Request}, this.GetBooksOperationCompleted, userState);
        }
        
        private void OnGetBooksOperationCompleted(object arg) {
            if ((this.GetBooksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBooksCompleted(this, new GetBooksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/UpdateBook", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public UpdateResponse UpdateBook(UpdateBookRequest Request) {
            object[] results = this.Invoke("UpdateBook", new object[] {
                        Request});
            return ((UpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateBookAsync(UpdateBookRequest Request) {
            this.UpdateBookAsync(Request, null);
        }
        
        /// <remarks/>
        public void UpdateBookAsync(UpdateBookRequest Request, object userState) {
            if ((this.UpdateBookOperationCompleted == null)) {
                this.UpdateBookOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateBookOperationCompleted);
            }
            this.InvokeAsync("UpdateBook", new object[] {
                        Request}, this.UpdateBookOperationCompleted, userState);
        }
        
        private void OnUpdateBookOperationCompleted(object arg) {
            if ((this.UpdateBookCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateBookCompleted(this, new UpdateBookCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/DeleteBooks", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public MultiUpdateResponse DeleteBooks(DeleteRequest Request) {
            object[] results = this.Invoke("DeleteBooks", new object[] {
                        Request});
            return ((MultiUpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteBooksAsync(DeleteRequest Request) {
            this.DeleteBooksAsync(Request, null);
        }
        
        /// <remarks/>
        public void DeleteBooksAsync(DeleteRequest Request, object userState) {
            if ((this.DeleteBooksOperationCompleted == null)) {
                this.DeleteBooksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteBooksOperationCompleted);
            }
            this.InvokeAsync("DeleteBooks", new object[] {
                        Request}, this.DeleteBooksOperationCompleted, userState);
        }
        
        private void OnDeleteBooksOperationCompleted(object arg) {
            if ((this.DeleteBooksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteBooksCompleted(this, new DeleteBooksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/GetSeries", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SeriesSetResponse GetSeries(ItemSetRequest Request) {
            object[] results = this.Invoke("GetSeries", new object[] {
                        Request});
            return ((SeriesSetResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetSeriesAsync(ItemSetRequest Request) {
            this.GetSeriesAsync(Request, null);
        }
        
        /// <remarks/>
        public void GetSeriesAsync(ItemSetRequest Request, object userState) {
            if ((this.GetSeriesOperationCompleted == null)) {
                this.GetSeriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSeriesOperationCompleted);
            }
            this.InvokeAsync("GetSeries", new object[] {
                        Request}, this.GetSeriesOperationCompleted, userState);
        }
        
        private void OnGetSeriesOperationCompleted(object arg) {
            if ((this.GetSeriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSeriesCompleted(this, new GetSeriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/UpdateSeries", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public UpdateResponse UpdateSeries(UpdateSeriesRequest Request) {
            object[] results = this.Invoke("UpdateSeries", new object[] {
                        Request});
            return ((UpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateSeriesAsync(UpdateSeriesRequest Request) {
            this.UpdateSeriesAsync(Request, null);
        }
        
        /// <remarks/>
        public void UpdateSeriesAsync(UpdateSeriesRequest Request, object userState) {
            if ((this.UpdateSeriesOperationCompleted == null)) {
                this.UpdateSeriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateSeriesOperationCompleted);
            }
            this.InvokeAsync("UpdateSeries", new object[] {
                        Request}, this.UpdateSeriesOperationCompleted, userState);
        }
        
        private void OnUpdateSeriesOperationCompleted(object arg) {
            if ((this.UpdateSeriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateSeriesCompleted(this, new UpdateSeriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/DeleteSeries", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public MultiUpdateResponse DeleteSeries(DeleteRequest Request) {
            object[] results = this.Invoke("DeleteSeries", new object[] {
                        Request});
            return ((MultiUpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteSeriesAsync(DeleteRequest Request) {
            this.DeleteSeriesAsync(Request, null);
        }
        
        /// <remarks/>
        public void DeleteSeriesAsync(DeleteRequest Request, object userState) {
            if ((this.DeleteSeriesOperationCompleted == null)) {
                this.DeleteSeriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSeriesOperationCompleted);
            }
            this.InvokeAsync("DeleteSeries", new object[] {
                        Request}, this.DeleteSeriesOperationCompleted, userState);
        }
        
        private void OnDeleteSeriesOperationCompleted(object arg) {
            if ((this.DeleteSeriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteSeriesCompleted(this, new DeleteSeriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/AddBooksToSeries", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public MultiUpdateResponse AddBooksToSeries(BooksToSeriesRequest Request) {
            object[] results = this.Invoke("AddBooksToSeries", new object[] {
                        Request});
            return ((MultiUpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void AddBooksToSeriesAsync(BooksToSeriesRequest Request) {
            this.AddBooksToSeriesAsync(Request, null);
        }
        
        /// <remarks/>
        public void AddBooksToSeriesAsync(BooksToSeriesRequest Request, object userState) {
            if ((this.AddBooksToSeriesOperationCompleted == null)) {
                this.AddBooksToSeriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddBooksToSeriesOperationCompleted);
            }
            this.InvokeAsync("AddBooksToSeries", new object[] {
                        Request}, this.AddBooksToSeriesOperationCompleted, userState);
        }
        
        private void OnAddBooksToSeriesOperationCompleted(object arg) {
            if ((this.AddBooksToSeriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddBooksToSeriesCompleted(this, new AddBooksToSeriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/RemoveBooksFromSeries", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public MultiUpdateResponse RemoveBooksFromSeries(BooksToSeriesRequest Request) {
            object[] results = this.Invoke("RemoveBooksFromSeries", new object[] {
                        Request});
            return ((MultiUpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveBooksFromSeriesAsync(BooksToSeriesRequest Request) {
            this.RemoveBooksFromSeriesAsync(Request, null);
        }
        
        /// <remarks/>
        public void RemoveBooksFromSeriesAsync(BooksToSeriesRequest Request, object userState) {
            if ((this.RemoveBooksFromSeriesOperationCompleted == null)) {
                this.RemoveBooksFromSeriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveBooksFromSeriesOperationCompleted);
            }
            this.InvokeAsync("RemoveBooksFromSeries", new object[] {
                        Request}, this.RemoveBooksFromSeriesOperationCompleted, userState);
        }
        
        private void OnRemoveBooksFromSeriesOperationCompleted(object arg) {
            if ((this.RemoveBooksFromSeriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveBooksFromSeriesCompleted(this, new RemoveBooksFromSeriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/UpdateBookSeries", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public MultiUpdateResponse UpdateBookSeries(UpdateBookSeriesRequest Request) {
            object[] results = this.Invoke("UpdateBookSeries", new object[] {
                        Request});
            return ((MultiUpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateBookSeriesAsync(UpdateBookSeriesRequest Request) {
            this.UpdateBookSeriesAsync(Request, null);
        }
        
        /// <remarks/>
        public void UpdateBookSeriesAsync(UpdateBookSeriesRequest Request, object userState) {
            if ((this.UpdateBookSeriesOperationCompleted == null)) {
                this.UpdateBookSeriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateBookSeriesOperationCompleted);
            }
            this.InvokeAsync("UpdateBookSeries", new object[] {
                        Request}, this.UpdateBookSeriesOperationCompleted, userState);
        }
        
        private void OnUpdateBookSeriesOperationCompleted(object arg) {
            if ((this.UpdateBookSeriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateBookSeriesCompleted(this, new UpdateBookSeriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/Identificate", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SessionTokenResponse Identificate(string Username) {
            object[] results = this.Invoke("Identificate", new object[] {
                        Username});
            return ((SessionTokenResponse)(results[0]));
        }
        
        /// <remarks/>
        public void IdentificateAsync(string Username) {
            this.IdentificateAsync(Username, null);
        }
        
        /// <remarks/>
        public void IdentificateAsync(string Username, object userState) {
            if ((this.IdentificateOperationCompleted == null)) {
                this.IdentificateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIdentificateOperationCompleted);
            }
            this.InvokeAsync("Identificate", new object[] {
                        Username}, this.IdentificateOperationCompleted, userState);
        }
        
        private void OnIdentificateOperationCompleted(object arg) {
            if ((this.IdentificateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IdentificateCompleted(this, new IdentificateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/Authenticate", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public LoginResponse Authenticate(LoginRequest Request) {
            object[] results = this.Invoke("Authenticate", new object[] {
                        Request});
            return ((LoginResponse)(results[0]));
        }
        
        /// <remarks/>
        public void AuthenticateAsync(LoginRequest Request) {
            this.AuthenticateAsync(Request, null);
        }
        
        /// <remarks/>
        public void AuthenticateAsync(LoginRequest Request, object userState) {
            if ((this.AuthenticateOperationCompleted == null)) {
                this.AuthenticateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuthenticateOperationCompleted);
            }
            this.InvokeAsync("Authenticate", new object[] {
                        Request}, this.AuthenticateOperationCompleted, userState);
        }
        
        private void OnAuthenticateOperationCompleted(object arg) {
            if ((this.AuthenticateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AuthenticateCompleted(this, new AuthenticateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/CreateTrialAccount", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public CreateTrialUserResponse CreateTrialAccount(string Signature) {
            object[] results = this.Invoke("CreateTrialAccount", new object[] {
                        Signature});
            return ((CreateTrialUserResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CreateTrialAccountAsync(string Signature) {
            this.CreateTrialAccountAsync(Signature, null);
        }
        
        /// <remarks/>
        public void CreateTrialAccountAsync(string Signature, object userState) {
            if ((this.CreateTrialAccountOperationCompleted == null)) {
                this.CreateTrialAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateTrialAccountOperationCompleted);
            }
            this.InvokeAsync("CreateTrialAccount", new object[] {
                        Signature}, this.CreateTrialAccountOperationCompleted, userState);
        }
        
        private void OnCreateTrialAccountOperationCompleted(object arg) {
            if ((this.CreateTrialAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateTrialAccountCompleted(this, new CreateTrialAccountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/GetAccountInfo", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public AccountInfoResponse GetAccountInfo(SecureRequest Request) {
            object[] results = this.Invoke("GetAccountInfo", new object[] {
                        Request});
            return ((AccountInfoResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetAccountInfoAsync(SecureRequest Request) {
            this.GetAccountInfoAsync(Request, null);
        }
        
        /// <remarks/>
        public void GetAccountInfoAsync(SecureRequest Request, object userState) {
            if ((this.GetAccountInfoOperationCompleted == null)) {
                this.GetAccountInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountInfoOperationCompleted);
            }
            this.InvokeAsync("GetAccountInfo", new object[] {
                        Request}, this.GetAccountInfoOperationCompleted, userState);
        }
        
        private void OnGetAccountInfoOperationCompleted(object arg) {
            if ((this.GetAccountInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccountInfoCompleted(this, new GetAccountInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/GetAccountInfo2", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public AccountInfoResponse GetAccountInfo2(AccountInfoRequest Request) {
            object[] results = this.Invoke("GetAccountInfo2", new object[] {
                        Request});
            return ((AccountInfoResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetAccountInfo2Async(AccountInfoRequest Request) {
            this.GetAccountInfo2Async(Request, null);
        }
        
        /// <remarks/>
        public void GetAccountInfo2Async(AccountInfoRequest Request, object userState) {
            if ((this.GetAccountInfo2OperationCompleted == null)) {
                this.GetAccountInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountInfo2OperationCompleted);
            }
            this.InvokeAsync("GetAccountInfo2", new object[] {
                        Request}, this.GetAccountInfo2OperationCompleted, userState);
        }
        
        private void OnGetAccountInfo2OperationCompleted(object arg) {
            if ((this.GetAccountInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccountInfo2Completed(this, new GetAccountInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/UpdateUser", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public UpdateResponse UpdateUser(UpdateUserRequest Request) {
            object[] results = this.Invoke("UpdateUser", new object[] {
                        Request});
            return ((UpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateUserAsync(UpdateUserRequest Request) {
            this.UpdateUserAsync(Request, null);
        }
        
        /// <remarks/>
        public void UpdateUserAsync(UpdateUserRequest Request, object userState) {
            if ((this.UpdateUserOperationCompleted == null)) {
                this.UpdateUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateUserOperationCompleted);
            }
            this.InvokeAsync("UpdateUser", new object[] {
                        Request}, this.UpdateUserOperationCompleted, userState);
        }
        
        private void OnUpdateUserOperationCompleted(object arg) {
            if ((this.UpdateUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateUserCompleted(this, new UpdateUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/UpdateBookPermissions", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public MultiUpdateResponse UpdateBookPermissions(UpdatePermissionsRequest Request) {
            object[] results = this.Invoke("UpdateBookPermissions", new object[] {
                        Request});
            return ((MultiUpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateBookPermissionsAsync(UpdatePermissionsRequest Request) {
            this.UpdateBookPermissionsAsync(Request, null);
        }
        
        /// <remarks/>
        public void UpdateBookPermissionsAsync(UpdatePermissionsRequest Request, object userState) {
            if ((this.UpdateBookPermissionsOperationCompleted == null)) {
                this.UpdateBookPermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateBookPermissionsOperationCompleted);
            }
            this.InvokeAsync("UpdateBookPermissions", new object[] {
                        Request}, this.UpdateBookPermissionsOperationCompleted, userState);
        }
        
        private void OnUpdateBookPermissionsOperationCompleted(object arg) {
            if ((this.UpdateBookPermissionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateBookPermissionsCompleted(this, new UpdateBookPermissionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/UpdateSeriesPermissions", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public MultiUpdateResponse UpdateSeriesPermissions(UpdatePermissionsRequest Request) {
            object[] results = this.Invoke("UpdateSeriesPermissions", new object[] {
                        Request});
            return ((MultiUpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateSeriesPermissionsAsync(UpdatePermissionsRequest Request) {
            this.UpdateSeriesPermissionsAsync(Request, null);
        }
        
        /// <remarks/>
        public void UpdateSeriesPermissionsAsync(UpdatePermissionsRequest Request, object userState) {
            if ((this.UpdateSeriesPermissionsOperationCompleted == null)) {
                this.UpdateSeriesPermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateSeriesPermissionsOperationCompleted);
            }
            this.InvokeAsync("UpdateSeriesPermissions", new object[] {
                        Request}, this.UpdateSeriesPermissionsOperationCompleted, userState);
        }
        
        private void OnUpdateSeriesPermissionsOperationCompleted(object arg) {
            if ((this.UpdateSeriesPermissionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateSeriesPermissionsCompleted(this, new UpdateSeriesPermissionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/UpdateBookReaders", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public MultiUpdateResponse UpdateBookReaders(UpdateReadersRequest Request) {
            object[] results = this.Invoke("UpdateBookReaders", new object[] {
                        Request});
            return ((MultiUpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateBookReadersAsync(UpdateReadersRequest Request) {
            this.UpdateBookReadersAsync(Request, null);
        }
        
        /// <remarks/>
        public void UpdateBookReadersAsync(UpdateReadersRequest Request, object userState) {
            if ((this.UpdateBookReadersOperationCompleted == null)) {
                this.UpdateBookReadersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateBookReadersOperationCompleted);
            }
            this.InvokeAsync("UpdateBookReaders", new object[] {
                        Request}, this.UpdateBookReadersOperationCompleted, userState);
        }
        
        private void OnUpdateBookReadersOperationCompleted(object arg) {
            if ((this.UpdateBookReadersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateBookReadersCompleted(this, new UpdateBookReadersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/UpdateSeriesReaders", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public MultiUpdateResponse UpdateSeriesReaders(UpdateReadersRequest Request) {
            object[] results = this.Invoke("UpdateSeriesReaders", new object[] {
                        Request});
            return ((MultiUpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateSeriesReadersAsync(UpdateReadersRequest Request) {
            this.UpdateSeriesReadersAsync(Request, null);
        }
        
        /// <remarks/>
        public void UpdateSeriesReadersAsync(UpdateReadersRequest Request, object userState) {
            if ((this.UpdateSeriesReadersOperationCompleted == null)) {
                this.UpdateSeriesReadersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateSeriesReadersOperationCompleted);
            }
            this.InvokeAsync("UpdateSeriesReaders", new object[] {
                        Request}, this.UpdateSeriesReadersOperationCompleted, userState);
        }
        
        private void OnUpdateSeriesReadersOperationCompleted(object arg) {
            if ((this.UpdateSeriesReadersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateSeriesReadersCompleted(this, new UpdateSeriesReadersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/SendInvitations", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public ServiceResponse SendInvitations(SendInvitationsRequest Request) {
            object[] results = this.Invoke("SendInvitations", new object[] {
                        Request});
            return ((ServiceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SendInvitationsAsync(SendInvitationsRequest Request) {
            this.SendInvitationsAsync(Request, null);
        }
        
        /// <remarks/>
        public void SendInvitationsAsync(SendInvitationsRequest Request, object userState) {
            if ((this.SendInvitationsOperationCompleted == null)) {
                this.SendInvitationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendInvitationsOperationCompleted);
            }
            this.InvokeAsync("SendInvitations", new object[] {
                        Request}, this.SendInvitationsOperationCompleted, userState);
        }
        
        private void OnSendInvitationsOperationCompleted(object arg) {
            if ((this.SendInvitationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendInvitationsCompleted(this, new SendInvitationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/GetReaderGroups", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public ReaderGroupSetResponse GetReaderGroups(ItemSetRequest Request) {
            object[] results = this.Invoke("GetReaderGroups", new object[] {
                        Request});
            return ((ReaderGroupSetResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetReaderGroupsAsync(ItemSetRequest Request) {
            this.GetReaderGroupsAsync(Request, null);
        }
        
        /// <remarks/>
        public void GetReaderGroupsAsync(ItemSetRequest Request, object userState) {
            if ((this.GetReaderGroupsOperationCompleted == null)) {
                this.GetReaderGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReaderGroupsOperationCompleted);
            }
            this.InvokeAsync("GetReaderGroups", new object[] {
                        Request}, this.GetReaderGroupsOperationCompleted, userState);
        }
        
        private void OnGetReaderGroupsOperationCompleted(object arg) {
            if ((this.GetReaderGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReaderGroupsCompleted(this, new GetReaderGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/UpdateReaderGroup", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public UpdateResponse UpdateReaderGroup(UpdateReaderGroupRequest Request) {
            object[] results = this.Invoke("UpdateReaderGroup", new object[] {
                        Request});
            return ((UpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateReaderGroupAsync(UpdateReaderGroupRequest Request) {
            this.UpdateReaderGroupAsync(Request, null);
        }
        
        /// <remarks/>
        public void UpdateReaderGroupAsync(UpdateReaderGroupRequest Request, object userState) {
            if ((this.UpdateReaderGroupOperationCompleted == null)) {
                this.UpdateReaderGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReaderGroupOperationCompleted);
            }
            this.InvokeAsync("UpdateReaderGroup", new object[] {
                        Request}, this.UpdateReaderGroupOperationCompleted, userState);
        }
        
        private void OnUpdateReaderGroupOperationCompleted(object arg) {
            if ((this.UpdateReaderGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateReaderGroupCompleted(this, new UpdateReaderGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/DeleteReaderGroup", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public MultiUpdateResponse DeleteReaderGroup(DeleteRequest Request) {
            object[] results = this.Invoke("DeleteReaderGroup", new object[] {
                        Request});
            return ((MultiUpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteReaderGroupAsync(DeleteRequest Request) {
            this.DeleteReaderGroupAsync(Request, null);
        }
        
        /// <remarks/>
        public void DeleteReaderGroupAsync(DeleteRequest Request, object userState) {
            if ((this.DeleteReaderGroupOperationCompleted == null)) {
                this.DeleteReaderGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteReaderGroupOperationCompleted);
            }
            this.InvokeAsync("DeleteReaderGroup", new object[] {
                        Request}, this.DeleteReaderGroupOperationCompleted, userState);
        }
        
        private void OnDeleteReaderGroupOperationCompleted(object arg) {
            if ((this.DeleteReaderGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteReaderGroupCompleted(this, new DeleteReaderGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/UpdateReaderGroupPermissions", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public MultiUpdateResponse UpdateReaderGroupPermissions(UpdatePermissionsRequest Request) {
            object[] results = this.Invoke("UpdateReaderGroupPermissions", new object[] {
                        Request});
            return ((MultiUpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateReaderGroupPermissionsAsync(UpdatePermissionsRequest Request) {
            this.UpdateReaderGroupPermissionsAsync(Request, null);
        }
        
        /// <remarks/>
        public void UpdateReaderGroupPermissionsAsync(UpdatePermissionsRequest Request, object userState) {
            if ((this.UpdateReaderGroupPermissionsOperationCompleted == null)) {
                this.UpdateReaderGroupPermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateReaderGroupPermissionsOperationCompleted);
            }
            this.InvokeAsync("UpdateReaderGroupPermissions", new object[] {
                        Request}, this.UpdateReaderGroupPermissionsOperationCompleted, userState);
        }
        
        private void OnUpdateReaderGroupPermissionsOperationCompleted(object arg) {
            if ((this.UpdateReaderGroupPermissionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateReaderGroupPermissionsCompleted(this, new UpdateReaderGroupPermissionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/GetDisplaySettings", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public DisplaySettingsSetResponse GetDisplaySettings(SecureRequest request) {
            object[] results = this.Invoke("GetDisplaySettings", new object[] {
                        request});
            return ((DisplaySettingsSetResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetDisplaySettingsAsync(SecureRequest request) {
            this.GetDisplaySettingsAsync(request, null);
        }
        
        /// <remarks/>
        public void GetDisplaySettingsAsync(SecureRequest request, object userState) {
            if ((this.GetDisplaySettingsOperationCompleted == null)) {
                this.GetDisplaySettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDisplaySettingsOperationCompleted);
            }
            this.InvokeAsync("GetDisplaySettings", new object[] {
                        request}, this.GetDisplaySettingsOperationCompleted, userState);
        }
        
        private void OnGetDisplaySettingsOperationCompleted(object arg) {
            if ((this.GetDisplaySettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDisplaySettingsCompleted(this, new GetDisplaySettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/GetTrafficStatistics", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public TrafficStatisticsResponse GetTrafficStatistics(TrafficStatisticsRequest Request) {
            object[] results = this.Invoke("GetTrafficStatistics", new object[] {
                        Request});
            return ((TrafficStatisticsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetTrafficStatisticsAsync(TrafficStatisticsRequest Request) {
            this.GetTrafficStatisticsAsync(Request, null);
        }
        
        /// <remarks/>
        public void GetTrafficStatisticsAsync(TrafficStatisticsRequest Request, object userState) {
            if ((this.GetTrafficStatisticsOperationCompleted == null)) {
                this.GetTrafficStatisticsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTrafficStatisticsOperationCompleted);
            }
            this.InvokeAsync("GetTrafficStatistics", new object[] {
                        Request}, this.GetTrafficStatisticsOperationCompleted, userState);
        }
        
        private void OnGetTrafficStatisticsOperationCompleted(object arg) {
            if ((this.GetTrafficStatisticsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTrafficStatisticsCompleted(this, new GetTrafficStatisticsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://schemas.ralnevan.com/Publ/API2/GetTrafficStatisticsSummary", RequestNamespace="http://schemas.ralnevan.com/Publ/API2", ResponseNamespace="http://schemas.ralnevan.com/Publ/API2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public TrafficStatisticsResponse GetTrafficStatisticsSummary(TrafficStatisticsRequest Request) {
            object[] results = this.Invoke("GetTrafficStatisticsSummary", new object[] {
                        Request});
            return ((TrafficStatisticsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetTrafficStatisticsSummaryAsync(TrafficStatisticsRequest Request) {
            this.GetTrafficStatisticsSummaryAsync(Request, null);
        }
        
        /// <remarks/>
        public void GetTrafficStatisticsSummaryAsync(TrafficStatisticsRequest Request, object userState) {
            if ((this.GetTrafficStatisticsSummaryOperationCompleted == null)) {
                this.GetTrafficStatisticsSummaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTrafficStatisticsSummaryOperationCompleted);
            }
            this.InvokeAsync("GetTrafficStatisticsSummary", new object[] {
                        Request}, this.GetTrafficStatisticsSummaryOperationCompleted, userState);
        }
        
        private void OnGetTrafficStatisticsSummaryOperationCompleted(object arg) {
            if ((this.GetTrafficStatisticsSummaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTrafficStatisticsSummaryCompleted(this, new GetTrafficStatisticsSummaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
