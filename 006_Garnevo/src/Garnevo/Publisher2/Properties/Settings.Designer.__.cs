/*
 * Gives typed access to the application's settings store. One shared instance reads an
 * application-scoped build key and statistics switch, and it reads and writes per-user folder,
 * logging and first-run values. Each property goes through the base indexer by name and casts the
 * stored object. When nothing is stored, the value falls back to the default given in the
 * property's attribute.
 */
namespace Garnevo.Publisher2.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Created once when the type initializes and wrapped by Synchronized, so every thread
        /// shares this one thread-safe instance.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Application-scoped and without a setter, so the program can only read this value. Its
        /// default is the multi-line text in the attribute, which applies when the config holds no
        /// value.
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
                // The cast holds because the setting is typed string, and the name passed to the
                // indexer must match the property name exactly.
                return ((string)(this["SettingsKey"]));
            }
        }

        // Members the program reads and writes: the statistics switch is application scoped (the
        // patcher edits it in Publisher2.exe.config), the rest are per user.
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnableStatsService {
            get {
                return ((bool)(this["EnableStatsService"]));
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WorkFolderPath {
            get {
                return ((string)(this["WorkFolderPath"]));
            }
            // Assigning changes only the in-memory value, which persists once Save is called on
            // the instance.
            set {
                this["WorkFolderPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MigrationWorkFolder {
            get {
                return ((string)(this["MigrationWorkFolder"]));
            }
            set {
                this["MigrationWorkFolder"] = value;
            }
        }

        /// <summary>
        /// Defaults to 0, and the setter accepts any int, so callers decide which range counts as
        /// valid.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LogVerbosityLevel {
            get {
                return ((int)(this["LogVerbosityLevel"]));
            }
            set {
                this["LogVerbosityLevel"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FirstTime {
            get {
                return ((bool)(this["FirstTime"]));
            }
            set {
                this["FirstTime"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DoNotShowPublIntro {
            get {
                return ((bool)(this["DoNotShowPublIntro"]));
            }
            set {
                this["DoNotShowPublIntro"] = value;
            }
        }
    }
}
