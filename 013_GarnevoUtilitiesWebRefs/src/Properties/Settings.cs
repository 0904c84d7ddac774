namespace Garnevo.Utilities.WebRefs.Properties {
    /// <summary>
    /// Addresses of the web references; the default points at this machine, and a caller or the
    /// configuration file sets the real one.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost/Publ/API2.asmx")]
        public string Garnevo_Utilities_WebRefs_Publ_API2 {
            get {
                return ((string)(this["Garnevo_Utilities_WebRefs_Publ_API2"]));
            }
        }
    }
}
