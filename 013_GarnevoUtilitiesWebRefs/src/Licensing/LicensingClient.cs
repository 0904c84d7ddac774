namespace Garnevo.Utilities.WebRefs.Licensing {
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ralnevan.com/Core/Licensing")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
	public class WorkDay {
		private string dayField;
		private WorkHour[] workHoursField;
		public string Day {
			get {
				return this.dayField;
			}
			set {
				this.dayField = value;
			}
		}
		public WorkHour[] WorkHours {
			get {
				return this.workHoursField;
			}
			set {
				this.workHoursField = value;
			}
		}
	}
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ralnevan.com/Core/Licensing")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
	public class FieldValidationError {
		private string fieldField;
		private ValidationMessage[] messagesField;
		public string Field {
			get {
				return this.fieldField;
			}
			set {
				this.fieldField = value;
			}
		}
		public ValidationMessage[] Messages {
			get {
				return this.messagesField;
			}
			set {
				this.messagesField = value;
			}
		}
	}
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ValidationError))]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ralnevan.com/Core/Licensing")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
	public class Error {
		private System.Nullable<WellKnownError> wellKnownErrorField;
		private string messageField;
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public System.Nullable<WellKnownError> WellKnownError {
			get {
				return this.wellKnownErrorField;
			}
			set {
				this.wellKnownErrorField = value;
			}
		}
		public string Message {
			get {
				return this.messageField;
			}
			set {
				this.messageField = value;
			}
		}
	}
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ralnevan.com/Core/Licensing")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
	public class ValidationError : Error {
		private FieldValidationError[] fieldErrorsField;
		public FieldValidationError[] FieldErrors {
			get {
				return this.fieldErrorsField;
			}
			set {
				this.fieldErrorsField = value;
			}
		}
	}
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(DownloadResponse))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(BetasResponse))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseTextInfo))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(GetErrorReportsResponse))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(RegisterInstallationResponse))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(LoginResponse))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(InstallationsResponse))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ChangelogResponse))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(DeobfuscateResponse))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(GetLicensesResponse))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SupportTimeInfo))]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ralnevan.com/Core/Licensing")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
	public class ServiceResponse {
		private bool successField;
		private System.DateTime timestampField;
		private Error[] errorsField;
		public bool Success {
			get {
				return this.successField;
			}
			set {
				this.successField = value;
			}
		}
		public System.DateTime Timestamp {
			get {
				return this.timestampField;
			}
			set {
				this.timestampField = value;
			}
		}
		public Error[] Errors {
			get {
				return this.errorsField;
			}
			set {
				this.errorsField = value;
			}
		}
	}
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ralnevan.com/Core/Licensing")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
	public class BetasResponse : ServiceResponse {
		private BetaInfo[] betasField;
		private bool accountActiveField;
		private bool hasPublisherField;
		public BetaInfo[] Betas {
			get {
				return this.betasField;
			}
			set {
				this.betasField = value;
			}
		}
		public bool AccountActive {
			get {
				return this.accountActiveField;
			}
			set {
				this.accountActiveField = value;
			}
		}
		public bool HasPublisher {
			get {
				return this.hasPublisherField;
			}
			set {
				this.hasPublisherField = value;
			}
		}
	}
}
