/*
 * Stores two per-user switches, live preview and eyedrop, that each default to true and are read
 * and written through the string-keyed indexer of ApplicationSettingsBase. One synchronized
 * instance is created when the type is first used and is shared through Default. Assigning a
 * property changes only the in-memory value; ApplicationSettingsBase writes user-scoped values to
 * storage only when Save is called.
 */
using Garnevo.Publisher2.UI.CustomControls.PropertyBrowser.Themes.TypeEditors;
using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Garnevo.Publisher2.UI.CustomControls.PropertyBrowser.Themes.TypeEditors {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class ColorEditorSettings : global::System.Configuration.ApplicationSettingsBase {
        /// <summary>
        /// Synchronized wraps the instance so that calls to its indexer from several threads are
        /// serialized.
        /// </summary>
        static ColorEditorSettings defaultInstance = ((ColorEditorSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ColorEditorSettings())));
        
        public static ColorEditorSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LivePreviewOn {
            get {
                // The indexer key must match the property name exactly, because
                // ApplicationSettingsBase looks up settings by property name.
                return ((bool)(this["LivePreviewOn"]));
            }
            set {
                this["LivePreviewOn"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EyedropOn {
            get {
                return ((bool)(this["EyedropOn"]));
            }
            set {
                this["EyedropOn"] = value;
            }
        }
    }
}
