namespace Garnevo.Publisher2.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that concurrent threads reading Default share one
        /// lock-protected settings object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Application scoped with no setter, so the value is read-only and falls back to the
        /// default below when the config file has no entry.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"
<userSettings>
  <Garnevo.Publisher2.Properties.Settings>Create90$black657$4434342$white657$7575751$clearBlack739$500</Garnevo.Publisher2.Properties.Settings>
</userSettings>
")]
        public string SettingsKey {
            get {
                // The cast expects the stored value to be a string.
                return ((string)(this["SettingsKey"]));
            }
        }
    }
}
