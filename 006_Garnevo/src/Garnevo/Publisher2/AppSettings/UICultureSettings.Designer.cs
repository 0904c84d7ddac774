namespace Garnevo.Publisher2.AppSettings {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class UICultureSettings : global::System.Configuration.ApplicationSettingsBase {
        private static UICultureSettings defaultInstance;

        static UICultureSettings() {
            InitializeSettings();
            defaultInstance = ((UICultureSettings)(CreateSettingsInstance(new UICultureSettings())));
        }

        public static UICultureSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SupportedCultures {
            get {
                return ((string)(this["SupportedCultures"]));
            }
            set {
                this["SupportedCultures"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnableKorean {
            get {
                return ((bool)(this["EnableKorean"]));
            }
        }

        internal static bool IsSettingsLoaded() { return true; }
        internal static bool IsSettingsSaved() { return true; }
        internal static object GetSettingValue(object a, object b) { return null; }
        internal static void SetSettingValue(object a, object b, object c) { }
        internal static void InitializeSettings() { }
        internal static void OnSettingsChanged(object a) { }
        internal static object CreateSettingsInstance(object a) { return null; }
    }
}
