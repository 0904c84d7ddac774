namespace Garnevo.Utilities.WebRefs.Licensing {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LicensingSoap", Namespace="http://schemas.licensing-vendor.example/Core/Licensing")]
    public class Licensing : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetSupportTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsSupportTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLicensesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeobfuscateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChangelogOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChangelogWithBetasOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInstallationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterInstallationOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnregisterInstallationOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReportErrorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetErrorReportsOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteErrorReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetErrorReportFlagsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AcceptLicenseAgreementOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDownloadLinkOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLicenseTextOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBetasOperationCompleted;

        private System.Threading.SendOrPostCallback NotifyTrialActiveOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public Licensing() {
            this.Url = "http://publisher.licensing-vendor.example/Licensing.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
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
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public event GetSupportTimeCompletedEventHandler GetSupportTimeCompleted;

        public event IsSupportTimeCompletedEventHandler IsSupportTimeCompleted;
        
        public event GetLicensesCompletedEventHandler GetLicensesCompleted;
        
        public event DeobfuscateCompletedEventHandler DeobfuscateCompleted;
        
        public event GetChangelogCompletedEventHandler GetChangelogCompleted;
        
        public event GetChangelogWithBetasCompletedEventHandler GetChangelogWithBetasCompleted;
        
        public event GetInstallationsCompletedEventHandler GetInstallationsCompleted;
        
        public event ClientLoginCompletedEventHandler ClientLoginCompleted;
        
        public event RegisterInstallationCompletedEventHandler RegisterInstallationCompleted;
        
        public event UnregisterInstallationCompletedEventHandler UnregisterInstallationCompleted;
        
        public event ReportErrorCompletedEventHandler ReportErrorCompleted;
        
        public event GetErrorReportsCompletedEventHandler GetErrorReportsCompleted;
        
        public event DeleteErrorReportCompletedEventHandler DeleteErrorReportCompleted;
        
        public event SetErrorReportFlagsCompletedEventHandler SetErrorReportFlagsCompleted;
        
        public event AcceptLicenseAgreementCompletedEventHandler AcceptLicenseAgreementCompleted;
        
        public event GetDownloadLinkCompletedEventHandler GetDownloadLinkCompleted;
        
        public event GetLicenseTextCompletedEventHandler GetLicenseTextCompleted;
        
        public event GetBetasCompletedEventHandler GetBetasCompleted;

        public event NotifyTrialActiveCompletedEventHandler NotifyTrialActiveCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/GetSupportTime", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SupportTimeInfo GetSupportTime(ServiceRequest request) {
            object[] results = this.Invoke("GetSupportTime", new object[] {
                        request});
            return ((SupportTimeInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetSupportTimeAsync(ServiceRequest request) {
            this.GetSupportTimeAsync(request, null);
        }
        
        /// <remarks/>
        public void GetSupportTimeAsync(ServiceRequest request, object userState) {
            if ((this.GetSupportTimeOperationCompleted == null)) {
                this.GetSupportTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSupportTimeOperationCompleted);
            }
            this.InvokeAsync("GetSupportTime", new object[] {
                        request}, this.GetSupportTimeOperationCompleted, userState);
        }
        
        private void OnGetSupportTimeOperationCompleted(object arg) {
            if ((this.GetSupportTimeCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetSupportTimeCompleted(this, new GetSupportTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/IsSupportTime", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsSupportTime(ServiceRequest request) {
            object[] results = this.Invoke("IsSupportTime", new object[] {
                        request});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsSupportTimeAsync(ServiceRequest request) {
            this.IsSupportTimeAsync(request, null);
        }
        
        /// <remarks/>
        public void IsSupportTimeAsync(ServiceRequest request, object userState) {
            if ((this.IsSupportTimeOperationCompleted == null)) {
                this.IsSupportTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsSupportTimeOperationCompleted);
            }
            this.InvokeAsync("IsSupportTime", new object[] {
                        request}, this.IsSupportTimeOperationCompleted, userState);
        }
        
        private void OnIsSupportTimeOperationCompleted(object arg) {
            if ((this.IsSupportTimeCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.IsSupportTimeCompleted(this, new IsSupportTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/GetLicenses", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetLicensesResponse GetLicenses(AccessToken accessToken) {
            object[] results = this.Invoke("GetLicenses", new object[] {
                        accessToken});
            return ((GetLicensesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetLicensesAsync(AccessToken accessToken) {
            this.GetLicensesAsync(accessToken, null);
        }
        
        /// <remarks/>
        public void GetLicensesAsync(AccessToken accessToken, object userState) {
            if ((this.GetLicensesOperationCompleted == null)) {
                this.GetLicensesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLicensesOperationCompleted);
            }
            this.InvokeAsync("GetLicenses", new object[] {
                        accessToken}, this.GetLicensesOperationCompleted, userState);
        }
        
        private void OnGetLicensesOperationCompleted(object arg) {
            if ((this.GetLicensesCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetLicensesCompleted(this, new GetLicensesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/Deobfuscate", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeobfuscateResponse Deobfuscate(DeobfuscateRequest request) {
            object[] results = this.Invoke("Deobfuscate", new object[] {
                        request});
            return ((DeobfuscateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void DeobfuscateAsync(DeobfuscateRequest request) {
            this.DeobfuscateAsync(request, null);
        }
        
        /// <remarks/>
        public void DeobfuscateAsync(DeobfuscateRequest request, object userState) {
            if ((this.DeobfuscateOperationCompleted == null)) {
                this.DeobfuscateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeobfuscateOperationCompleted);
            }
            this.InvokeAsync("Deobfuscate", new object[] {
                        request}, this.DeobfuscateOperationCompleted, userState);
        }
        
        private void OnDeobfuscateOperationCompleted(object arg) {
            if ((this.DeobfuscateCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.DeobfuscateCompleted(this, new DeobfuscateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/GetChangelog", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ChangelogResponse GetChangelog(GetChangelogRequest request) {
            object[] results = this.Invoke("GetChangelog", new object[] {
                        request});
            return ((ChangelogResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetChangelogAsync(GetChangelogRequest request) {
            this.GetChangelogAsync(request, null);
        }
        
        /// <remarks/>
        public void GetChangelogAsync(GetChangelogRequest request, object userState) {
            if ((this.GetChangelogOperationCompleted == null)) {
                this.GetChangelogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChangelogOperationCompleted);
            }
            this.InvokeAsync("GetChangelog", new object[] {
                        request}, this.GetChangelogOperationCompleted, userState);
        }
        
        private void OnGetChangelogOperationCompleted(object arg) {
            if ((this.GetChangelogCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetChangelogCompleted(this, new GetChangelogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/GetChangelogWithBetas", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ChangelogResponse GetChangelogWithBetas(GetChangelogRequest request) {
            object[] results = this.Invoke("GetChangelogWithBetas", new object[] {
                        request});
            return ((ChangelogResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetChangelogWithBetasAsync(GetChangelogRequest request) {
            this.GetChangelogWithBetasAsync(request, null);
        }
        
        /// <remarks/>
        public void GetChangelogWithBetasAsync(GetChangelogRequest request, object userState) {
            if ((this.GetChangelogWithBetasOperationCompleted == null)) {
                this.GetChangelogWithBetasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChangelogWithBetasOperationCompleted);
            }
            this.InvokeAsync("GetChangelogWithBetas", new object[] {
                        request}, this.GetChangelogWithBetasOperationCompleted, userState);
        }
        
        private void OnGetChangelogWithBetasOperationCompleted(object arg) {
            if ((this.GetChangelogWithBetasCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetChangelogWithBetasCompleted(this, new GetChangelogWithBetasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/GetInstallations", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InstallationsResponse GetInstallations(InstallationsRequest request) {
            object[] results = this.Invoke("GetInstallations", new object[] {
                        request});
            return ((InstallationsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetInstallationsAsync(InstallationsRequest request) {
            this.GetInstallationsAsync(request, null);
        }
        
        /// <remarks/>
        public void GetInstallationsAsync(InstallationsRequest request, object userState) {
            if ((this.GetInstallationsOperationCompleted == null)) {
                this.GetInstallationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInstallationsOperationCompleted);
            }
            this.InvokeAsync("GetInstallations", new object[] {
                        request}, this.GetInstallationsOperationCompleted, userState);
        }
        
        private void OnGetInstallationsOperationCompleted(object arg) {
            if ((this.GetInstallationsCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetInstallationsCompleted(this, new GetInstallationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/ClientLogin", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LoginResponse ClientLogin(ClientLoginRequest request) {
            object[] results = this.Invoke("ClientLogin", new object[] {
                        request});
            return ((LoginResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ClientLoginAsync(ClientLoginRequest request) {
            this.ClientLoginAsync(request, null);
        }
        
        /// <remarks/>
        public void ClientLoginAsync(ClientLoginRequest request, object userState) {
            if ((this.ClientLoginOperationCompleted == null)) {
                this.ClientLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClientLoginOperationCompleted);
            }
            this.InvokeAsync("ClientLogin", new object[] {
                        request}, this.ClientLoginOperationCompleted, userState);
        }
        
        private void OnClientLoginOperationCompleted(object arg) {
            if ((this.ClientLoginCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.ClientLoginCompleted(this, new ClientLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/RegisterInstallation", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RegisterInstallationResponse RegisterInstallation(ProductServiceRequest request) {
            object[] results = this.Invoke("RegisterInstallation", new object[] {
                        request});
            return ((RegisterInstallationResponse)(results[0]));
        }
        
        /// <remarks/>
        public void RegisterInstallationAsync(ProductServiceRequest request) {
            this.RegisterInstallationAsync(request, null);
        }
        
        /// <remarks/>
        public void RegisterInstallationAsync(ProductServiceRequest request, object userState) {
            if ((this.RegisterInstallationOperationCompleted == null)) {
                this.RegisterInstallationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterInstallationOperationCompleted);
            }
            this.InvokeAsync("RegisterInstallation", new object[] {
                        request}, this.RegisterInstallationOperationCompleted, userState);
        }
        
        private void OnRegisterInstallationOperationCompleted(object arg) {
            if ((this.RegisterInstallationCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.RegisterInstallationCompleted(this, new RegisterInstallationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/UnregisterInstallation", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResponse UnregisterInstallation(ProductServiceRequest request) {
            object[] results = this.Invoke("UnregisterInstallation", new object[] {
                        request});
            return ((ServiceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void UnregisterInstallationAsync(ProductServiceRequest request) {
            this.UnregisterInstallationAsync(request, null);
        }
        
        /// <remarks/>
        public void UnregisterInstallationAsync(ProductServiceRequest request, object userState) {
            if ((this.UnregisterInstallationOperationCompleted == null)) {
                this.UnregisterInstallationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUnregisterInstallationOperationCompleted);
            }
            this.InvokeAsync("UnregisterInstallation", new object[] {
                        request}, this.UnregisterInstallationOperationCompleted, userState);
        }
        
        private void OnUnregisterInstallationOperationCompleted(object arg) {
            if ((this.UnregisterInstallationCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.UnregisterInstallationCompleted(this, new UnregisterInstallationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/ReportError", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReportError(ErrorReport report) {
            this.Invoke("ReportError", new object[] {
                        report});
        }
        
        /// <remarks/>
        public void ReportErrorAsync(ErrorReport report) {
            this.ReportErrorAsync(report, null);
        }
        
        /// <remarks/>
        public void ReportErrorAsync(ErrorReport report, object userState) {
            if ((this.ReportErrorOperationCompleted == null)) {
                this.ReportErrorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReportErrorOperationCompleted);
            }
            this.InvokeAsync("ReportError", new object[] {
                        report}, this.ReportErrorOperationCompleted, userState);
        }
        
        private void OnReportErrorOperationCompleted(object arg) {
            if ((this.ReportErrorCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.ReportErrorCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/GetErrorReports", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetErrorReportsResponse GetErrorReports(GetErrorReportsRequest request) {
            object[] results = this.Invoke("GetErrorReports", new object[] {
                        request});
            return ((GetErrorReportsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetErrorReportsAsync(GetErrorReportsRequest request) {
            this.GetErrorReportsAsync(request, null);
        }
        
        /// <remarks/>
        public void GetErrorReportsAsync(GetErrorReportsRequest request, object userState) {
            if ((this.GetErrorReportsOperationCompleted == null)) {
                this.GetErrorReportsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetErrorReportsOperationCompleted);
            }
            this.InvokeAsync("GetErrorReports", new object[] {
                        request}, this.GetErrorReportsOperationCompleted, userState);
        }
        
        private void OnGetErrorReportsOperationCompleted(object arg) {
            if ((this.GetErrorReportsCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetErrorReportsCompleted(this, new GetErrorReportsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/DeleteErrorReport", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResponse DeleteErrorReport(DeleteErrorReportRequest request) {
            object[] results = this.Invoke("DeleteErrorReport", new object[] {
                        request});
            return ((ServiceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteErrorReportAsync(DeleteErrorReportRequest request) {
            this.DeleteErrorReportAsync(request, null);
        }
        
        /// <remarks/>
        public void DeleteErrorReportAsync(DeleteErrorReportRequest request, object userState) {
            if ((this.DeleteErrorReportOperationCompleted == null)) {
                this.DeleteErrorReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteErrorReportOperationCompleted);
            }
            this.InvokeAsync("DeleteErrorReport", new object[] {
                        request}, this.DeleteErrorReportOperationCompleted, userState);
        }
        
        private void OnDeleteErrorReportOperationCompleted(object arg) {
            if ((this.DeleteErrorReportCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.DeleteErrorReportCompleted(this, new DeleteErrorReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/SetErrorReportFlags", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResponse SetErrorReportFlags(AccessToken token, int reportId, int newFlags) {
            object[] results = this.Invoke("SetErrorReportFlags", new object[] {
                        token,
                        reportId,
                        newFlags});
            return ((ServiceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SetErrorReportFlagsAsync(AccessToken token, int reportId, int newFlags) {
            this.SetErrorReportFlagsAsync(token, reportId, newFlags, null);
        }
        
        /// <remarks/>
        public void SetErrorReportFlagsAsync(AccessToken token, int reportId, int newFlags, object userState) {
            if ((this.SetErrorReportFlagsOperationCompleted == null)) {
                this.SetErrorReportFlagsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetErrorReportFlagsOperationCompleted);
            }
            this.InvokeAsync("SetErrorReportFlags", new object[] {
                        token,
                        reportId,
                        newFlags}, this.SetErrorReportFlagsOperationCompleted, userState);
        }
        
        private void OnSetErrorReportFlagsOperationCompleted(object arg) {
            if ((this.SetErrorReportFlagsCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.SetErrorReportFlagsCompleted(this, new SetErrorReportFlagsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/AcceptLicenseAgreement", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServiceResponse AcceptLicenseAgreement(ProductServiceRequest request) {
            object[] results = this.Invoke("AcceptLicenseAgreement", new object[] {
                        request});
            return ((ServiceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void AcceptLicenseAgreementAsync(ProductServiceRequest request) {
            this.AcceptLicenseAgreementAsync(request, null);
        }
        
        /// <remarks/>
        public void AcceptLicenseAgreementAsync(ProductServiceRequest request, object userState) {
            if ((this.AcceptLicenseAgreementOperationCompleted == null)) {
                this.AcceptLicenseAgreementOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAcceptLicenseAgreementOperationCompleted);
            }
            this.InvokeAsync("AcceptLicenseAgreement", new object[] {
                        request}, this.AcceptLicenseAgreementOperationCompleted, userState);
        }
        
        private void OnAcceptLicenseAgreementOperationCompleted(object arg) {
            if ((this.AcceptLicenseAgreementCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.AcceptLicenseAgreementCompleted(this, new AcceptLicenseAgreementCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/GetDownloadLink", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DownloadResponse GetDownloadLink(DownloadRequest request) {
            object[] results = this.Invoke("GetDownloadLink", new object[] {
                        request});
            return ((DownloadResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetDownloadLinkAsync(DownloadRequest request) {
            this.GetDownloadLinkAsync(request, null);
        }
        
        /// <remarks/>
        public void GetDownloadLinkAsync(DownloadRequest request, object userState) {
            if ((this.GetDownloadLinkOperationCompleted == null)) {
                this.GetDownloadLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDownloadLinkOperationCompleted);
            }
            this.InvokeAsync("GetDownloadLink", new object[] {
                        request}, this.GetDownloadLinkOperationCompleted, userState);
        }
        
        private void OnGetDownloadLinkOperationCompleted(object arg) {
            if ((this.GetDownloadLinkCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetDownloadLinkCompleted(this, new GetDownloadLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/GetLicenseText", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LicenseTextInfo GetLicenseText(LicenseTextRequest request) {
            object[] results = this.Invoke("GetLicenseText", new object[] {
                        request});
            return ((LicenseTextInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetLicenseTextAsync(LicenseTextRequest request) {
            this.GetLicenseTextAsync(request, null);
        }
        
        /// <remarks/>
        public void GetLicenseTextAsync(LicenseTextRequest request, object userState) {
            if ((this.GetLicenseTextOperationCompleted == null)) {
                this.GetLicenseTextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLicenseTextOperationCompleted);
            }
            this.InvokeAsync("GetLicenseText", new object[] {
                        request}, this.GetLicenseTextOperationCompleted, userState);
        }
        
        private void OnGetLicenseTextOperationCompleted(object arg) {
            if ((this.GetLicenseTextCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetLicenseTextCompleted(this, new GetLicenseTextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/GetBetas", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BetasResponse GetBetas(AuthorizedServiceRequest request) {
            object[] results = this.Invoke("GetBetas", new object[] {
                        request});
            return ((BetasResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetBetasAsync(AuthorizedServiceRequest request) {
            this.GetBetasAsync(request, null);
        }
        
        /// <remarks/>
        public void GetBetasAsync(AuthorizedServiceRequest request, object userState) {
            if ((this.GetBetasOperationCompleted == null)) {
                this.GetBetasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBetasOperationCompleted);
            }
            this.InvokeAsync("GetBetas", new object[] {
                        request}, this.GetBetasOperationCompleted, userState);
        }
        
        private void OnGetBetasOperationCompleted(object arg) {
            if ((this.GetBetasCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetBetasCompleted(this, new GetBetasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.licensing-vendor.example/Core/Licensing/NotifyTrialActive", RequestNamespace="http://schemas.licensing-vendor.example/Core/Licensing", ResponseNamespace="http://schemas.licensing-vendor.example/Core/Licensing", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void NotifyTrialActive(long userId) {
            this.Invoke("NotifyTrialActive", new object[] {
                        userId});
        }
        
        /// <remarks/>
        public void NotifyTrialActiveAsync(long userId) {
            this.NotifyTrialActiveAsync(userId, null);
        }
        
        /// <remarks/>
        public void NotifyTrialActiveAsync(long userId, object userState) {
            if ((this.NotifyTrialActiveOperationCompleted == null)) {
                this.NotifyTrialActiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNotifyTrialActiveOperationCompleted);
            }
            this.InvokeAsync("NotifyTrialActive", new object[] {
                        userId}, this.NotifyTrialActiveOperationCompleted, userState);
        }
        
        private void OnNotifyTrialActiveOperationCompleted(object arg) {
            if ((this.NotifyTrialActiveCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.NotifyTrialActiveCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
