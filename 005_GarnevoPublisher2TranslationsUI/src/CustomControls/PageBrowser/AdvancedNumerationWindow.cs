namespace Garnevo.Publisher2.Translations.UI.CustomControls.PageBrowser {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически с помощью такого средства, как ResGen
    // или Visual Studio.
    // Чтобы добавить или удалить член, измените свой файл ResX, а затем перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AdvancedNumerationWindow {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AdvancedNumerationWindow() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The '+' joins two literals at compile time. The base name is one unbroken
                    // string ending in PageBrowser.AdvancedNumerationWindow, and it must match the
                    // embedded resource name exactly.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Garnevo.Publisher2.Translations.UI.CustomControls.PageBrowser.AdvancedNu" +
                            "merationWindow", typeof(AdvancedNumerationWindow).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // This culture is separate from the culture of every other resource class.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на For {num} page it will be selected number - {negativeOffset}.
        /// </summary>
        public static string NegativeNumerationOffsetDescriptionTemplate {
            get {
                // {num} and {negativeOffset} are named tokens, not composite-format indexes, so
                // string.Format throws FormatException on this text. Replace them by name instead:
                // with num 5 and negativeOffset 3, the default text becomes "For 5 page it will be
                // selected number - 3".
                return ResourceManager.GetString("NegativeNumerationOffsetDescriptionTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Note: Changes these settings will access after press &quot;Apply&quot; button..
        /// </summary>
        public static string Note {
            get {
                // &quot; in the summary is the XML doc escape for a double quote. The runtime
                // string contains plain quote marks.
                return ResourceManager.GetString("Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Numeration offset.
        /// </summary>
        public static string NumerationOffset {
            get {
                return ResourceManager.GetString("NumerationOffset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на For {num} page it will be selected number - {posOffset}.
        /// </summary>
        public static string NumerationOffsetDescriptionTemplate {
            get {
                // This template uses the token {posOffset}, not {negativeOffset}. Replacement code
                // written for one template leaves the other template's token in place.
                return ResourceManager.GetString("NumerationOffsetDescriptionTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Page numbering.
        /// </summary>
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Numbering of page spreads.
        /// </summary>
        public static string WidePagesNumerate {
            get {
                return ResourceManager.GetString("WidePagesNumerate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Count the same number of times.
        /// </summary>
        public static string WidePagesOne {
            get {
                return ResourceManager.GetString("WidePagesOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Count twice (as two ordinary pages).
        /// </summary>
        public static string WidePagesTwo {
            get {
                return ResourceManager.GetString("WidePagesTwo", resourceCulture);
            }
        }
    }
}
