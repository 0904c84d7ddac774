namespace Garnevo.Utilities.WebRefs.Licensing {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LicenseTextInfo : ServiceResponse {
        
        private string textField;
        
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DownloadResponse : ServiceResponse {
        
        private string urlField;
        
        private System.DateTime validTillField;
        
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        public System.DateTime ValidTill {
            get {
                return this.validTillField;
            }
            set {
                this.validTillField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetErrorReportsResponse : ServiceResponse {
        
        private ErrorReport[] reportsField;
        
        private int totalReportsField;
        
        private int offsetField;
        
        private int countField;
        
        public ErrorReport[] Reports {
            get {
                return this.reportsField;
            }
            set {
                this.reportsField = value;
            }
        }
        
        public int TotalReports {
            get {
                return this.totalReportsField;
            }
            set {
                this.totalReportsField = value;
            }
        }
        
        public int Offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
            }
        }
        
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RegisterInstallationResponse : ServiceResponse {
        
        private int installationIdField;
        
        public int InstallationId {
            get {
                return this.installationIdField;
            }
            set {
                this.installationIdField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LoginResponse : ServiceResponse {
        
        private BaseLicenseInfo[] licensesField;
        
        private string superuserField;
        
        public BaseLicenseInfo[] Licenses {
            get {
                return this.licensesField;
            }
            set {
                this.licensesField = value;
            }
        }
        
        public string Superuser {
            get {
                return this.superuserField;
            }
            set {
                this.superuserField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class InstallationsResponse : ServiceResponse {
        
        private InstallationInfo[] installationsField;
        
        public InstallationInfo[] Installations {
            get {
                return this.installationsField;
            }
            set {
                this.installationsField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ChangelogResponse : ServiceResponse {
        
        private string productNameField;
        
        private string productEditionNameField;
        
        private ProductVersion[] versionsField;
        
        public string ProductName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        public string ProductEditionName {
            get {
                return this.productEditionNameField;
            }
            set {
                this.productEditionNameField = value;
            }
        }
        
        public ProductVersion[] Versions {
            get {
                return this.versionsField;
            }
            set {
                this.versionsField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DeobfuscateResponse : ServiceResponse {
        
        private string textField;
        
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetLicensesResponse : ServiceResponse {
        
        private LicenseInfo[] licensesField;
        
        public LicenseInfo[] Licenses {
            get {
                return this.licensesField;
            }
            set {
                this.licensesField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SupportTimeInfo : ServiceResponse {
        
        private WorkDay[] workDaysField;
        
        public WorkDay[] WorkDays {
            get {
                return this.workDaysField;
            }
            set {
                this.workDaysField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/SSO")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AccessToken {
        
        private string valueField;
        
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(InstallationsRequest))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseTextRequest))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(DownloadRequest))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteErrorReportRequest))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(GetErrorReportsRequest))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(ProductServiceRequest))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(ClientLoginRequest))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(GetChangelogRequest))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(DeobfuscateRequest))]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AuthorizedServiceRequest : ServiceRequest {
        
        private AccessToken tokenField;
        
        public AccessToken Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LicenseTextRequest : AuthorizedServiceRequest {
        
        private string localeField;
        
        private LicenseTextOutputType typeField;
        
        public string Locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
        
        public LicenseTextOutputType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DownloadRequest : AuthorizedServiceRequest {
        
        private string productField;
        
        private string editionField;
        
        private Version versionField;
        
        private bool fullField;
        
        public string Product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        public string Edition {
            get {
                return this.editionField;
            }
            set {
                this.editionField = value;
            }
        }
        
        public Version Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        public bool Full {
            get {
                return this.fullField;
            }
            set {
                this.fullField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DeleteErrorReportRequest : AuthorizedServiceRequest {
        
        private int[] idsField;
        
        public int[] Ids {
            get {
                return this.idsField;
            }
            set {
                this.idsField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetErrorReportsRequest : AuthorizedServiceRequest {
        
        private System.Nullable<System.DateTime> startField;
        
        private System.Nullable<System.DateTime> endField;
        
        private string[] usernameField;
        
        private int[] idField;
        
        private bool includeContentField;
        
        private System.Nullable<int> offsetField;
        
        private System.Nullable<int> countField;
        
        private long[] userIdField;
        
        private string sourceField;
        
        private System.Nullable<int> flagsField;
        
        private Version minVersionField;
        
        private Version maxVersionField;
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> End {
            get {
                return this.endField;
            }
            set {
                this.endField = value;
            }
        }
        
        public string[] Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        public int[] Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public bool IncludeContent {
            get {
                return this.includeContentField;
            }
            set {
                this.includeContentField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        public long[] UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        public string Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
        
        public Version MinVersion {
            get {
                return this.minVersionField;
            }
            set {
                this.minVersionField = value;
            }
        }
        
        public Version MaxVersion {
            get {
                return this.maxVersionField;
            }
            set {
                this.maxVersionField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(ClientLoginRequest))]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ProductServiceRequest : AuthorizedServiceRequest {
        
        private System.Nullable<int> installationIdField;
        
        private string machineIdField;
        
        private string productField;
        
        private string editionField;
        
        private string computerNameField;
        
        private Version versionField;
        
        private byte[] versionSignatureField;
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> InstallationId {
            get {
                return this.installationIdField;
            }
            set {
                this.installationIdField = value;
            }
        }
        
        public string MachineId {
            get {
                return this.machineIdField;
            }
            set {
                this.machineIdField = value;
            }
        }
        
        public string Product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        public string Edition {
            get {
                return this.editionField;
            }
            set {
                this.editionField = value;
            }
        }
        
        public string ComputerName {
            get {
                return this.computerNameField;
            }
            set {
                this.computerNameField = value;
            }
        }
        
        public Version Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] VersionSignature {
            get {
                return this.versionSignatureField;
            }
            set {
                this.versionSignatureField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ClientLoginRequest : ProductServiceRequest {
        
        private LicenseTextOutputType typeField;
        
        private string localeField;
        
        public LicenseTextOutputType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string Locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class InstallationsRequest : AuthorizedServiceRequest {
        
        private int licenseIdField;
        
        public int LicenseId {
            get {
                return this.licenseIdField;
            }
            set {
                this.licenseIdField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetChangelogRequest : AuthorizedServiceRequest {
        
        private string productField;
        
        private string editionField;
        
        private Version minVersionField;
        
        private Version maxVersionField;
        
        private System.Nullable<int> maxRecordsField;
        
        private string localeField;
        
        public string Product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        public string Edition {
            get {
                return this.editionField;
            }
            set {
                this.editionField = value;
            }
        }
        
        public Version MinVersion {
            get {
                return this.minVersionField;
            }
            set {
                this.minVersionField = value;
            }
        }
        
        public Version MaxVersion {
            get {
                return this.maxVersionField;
            }
            set {
                this.maxVersionField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MaxRecords {
            get {
                return this.maxRecordsField;
            }
            set {
                this.maxRecordsField = value;
            }
        }
        
        public string Locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor-licensing.example/Core/Licensing")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DeobfuscateRequest : AuthorizedServiceRequest {
        
        private string timeStampField;
        
        private int reportIdField;
        
        private System.Nullable<int> exceptionIdField;
        
        public string TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        public int ReportId {
            get {
                return this.reportIdField;
            }
            set {
                this.reportIdField = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ExceptionId {
            get {
                return this.exceptionIdField;
            }
            set {
                this.exceptionIdField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetSupportTimeCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSupportTimeCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public SupportTimeInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SupportTimeInfo)(this.results[0]));
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IsSupportTimeCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal IsSupportTimeCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetLicensesCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetLicensesCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetLicensesResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetLicensesResponse)(this.results[0]));
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DeobfuscateCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DeobfuscateCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public DeobfuscateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DeobfuscateResponse)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetChangelogCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetChangelogCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ChangelogResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ChangelogResponse)(this.results[0]));
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetChangelogWithBetasCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetChangelogWithBetasCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ChangelogResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ChangelogResponse)(this.results[0]));
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetInstallationsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetInstallationsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public InstallationsResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((InstallationsResponse)(this.results[0]));
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ClientLoginCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ClientLoginCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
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

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RegisterInstallationCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RegisterInstallationCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RegisterInstallationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RegisterInstallationResponse)(this.results[0]));
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UnregisterInstallationCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UnregisterInstallationCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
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

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetErrorReportsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetErrorReportsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetErrorReportsResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetErrorReportsResponse)(this.results[0]));
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DeleteErrorReportCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DeleteErrorReportCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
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

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SetErrorReportFlagsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetErrorReportFlagsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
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

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AcceptLicenseAgreementCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AcceptLicenseAgreementCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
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

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetDownloadLinkCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDownloadLinkCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public DownloadResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DownloadResponse)(this.results[0]));
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetLicenseTextCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetLicenseTextCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LicenseTextInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((LicenseTextInfo)(this.results[0]));
            }
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.18408")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetBetasCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetBetasCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public BetasResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((BetasResponse)(this.results[0]));
            }
        }
    }
}
