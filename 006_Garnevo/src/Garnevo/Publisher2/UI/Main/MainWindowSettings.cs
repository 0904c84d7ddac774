namespace Garnevo.Publisher2.UI.Main
{
    using System.CodeDom.Compiler;
    using System.Configuration;
    using System.Diagnostics;
    using System.Windows;
    using System.Runtime.CompilerServices;
    using Configuration3;

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed class MainWindowSettings : ApplicationSettingsBase, IWindowSettings
    {
        /// <summary>
        /// L'instance synchronisée de <see cref="MainWindowSettings"/> par défaut.
        /// </summary>
        private static MainWindowSettings defaultInstance = (MainWindowSettings)Synchronized(new MainWindowSettings());

        /// <summary>
        /// L'instance de la classe <see cref="MainWindowSettings"/> qui permet d'accéder à une instance de <see cref="MainWindowSettings"/> par défaut.
        /// </summary>
        public static MainWindowSettings Default
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de type <see cref="double"/> du paramètre <c>LeftPanelWidth</c>.
        /// </summary>
        [DefaultSettingValue("240")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public double LeftPanelWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)this["LeftPanelWidth"];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this["LeftPanelWidth"] = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de type <see cref="double"/> du paramètre <c>RightPanelWidth</c>.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("240")]
        [DebuggerNonUserCode]
        public double RightPanelWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)this["RightPanelWidth"];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this["RightPanelWidth"] = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de type <see cref="bool"/> pour le paramètre <c>IsLeftPanelExpanded</c>.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        [DebuggerNonUserCode]
        public bool IsLeftPanelExpanded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (bool)this["IsLeftPanelExpanded"];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this["IsLeftPanelExpanded"] = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de type <see cref="double"/> du paramètre <c>Width</c>.
        /// </summary>
        [DefaultSettingValue("800")]
        [UserScopedSetting]
        [DebuggerNonUserCode]
        public double Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)this["Width"];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this["Width"] = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de type <see cref="double"/> du paramètre <c>Height</c>.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("600")]
        [DebuggerNonUserCode]
        public double Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)this["Height"];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this["Height"] = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de type <see cref="double"/> du paramètre <c>Left</c>.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        [DebuggerNonUserCode]
        public double Left
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)this["Left"];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this["Left"] = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de type <see cref="double"/> du paramètre <c>Top</c>.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        [DebuggerNonUserCode]
        public double Top
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)this["Top"];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this["Top"] = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de type <see cref="System.Windows.WindowState"/> pour le paramètre <c>State</c>.
        /// </summary>
        [DefaultSettingValue("Normal")]
        [DebuggerNonUserCode]
        [UserScopedSetting]
        public WindowState State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (WindowState)this["State"];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this["State"] = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de type <see cref="bool"/> pour le paramètre <c>IsRightPanelExpanded</c>.
        /// </summary>
        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("False")]
        public bool IsRightPanelExpanded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((bool)(this["IsRightPanelExpanded"]));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this["IsRightPanelExpanded"] = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de type <see cref="string"/> pour le paramètre <c>LeftPanelTabs</c>.
        /// </summary>
        [DebuggerNonUserCode]
        [DefaultSettingValue("")]
        [UserScopedSetting]
        public string LeftPanelTabs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)this["LeftPanelTabs"];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this["LeftPanelTabs"] = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de type <see cref="string"/> pour le paramètre <c>RightPanelTabs</c>.
        /// </summary>
        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("")]
        public string RightPanelTabs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)this["RightPanelTabs"];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this["RightPanelTabs"] = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de type <see cref="bool"/> pour le paramètre <c>IsFirstLaunch</c>.
        /// </summary>
        [UserScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("True")]
        public bool IsFirstLaunch
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (bool)this["IsFirstLaunch"];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this["IsFirstLaunch"] = value;
            }
        }

        /// <summary>
        /// Obtient la valeur de type <see cref="double"/> du paramètre <c>DefaultWidth</c>.
        /// </summary>
        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("66.6")]
        public double DefaultWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)this["DefaultWidth"];
            }
        }

        /// <summary>
        /// Obtient la valeur de type <see cref="double"/> du paramètre <c>DefaultHeight</c>.
        /// </summary>
        [DefaultSettingValue("75")]
        [DebuggerNonUserCode]
        [ApplicationScopedSetting]
        public double DefaultHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)this["DefaultHeight"];
            }
        }

        /// <summary>
        /// Obtient la valeur de type <see cref="double"/> du paramètre <c>DefaultTop</c>.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("12.5")]
        [DebuggerNonUserCode]
        public double DefaultTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)this["DefaultTop"];
            }
        }

        /// <summary>
        /// Obtient la valeur de type <see cref="double"/> du paramètre <c>DefaultLeft</c>.
        /// </summary>
        [DebuggerNonUserCode]
        [ApplicationScopedSetting]
        [DefaultSettingValue("16.6")]
        public double DefaultLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (double)this["DefaultLeft"];
            }
        }

        /// <summary>
        /// Obtient la valeur de type <see cref="System.Windows.WindowState"/> pour le paramètre <c>DefaultState</c>.
        /// </summary>
        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("Maximized")]
        public WindowState DefaultState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (WindowState)this["DefaultState"];
            }
        }
    }
}
