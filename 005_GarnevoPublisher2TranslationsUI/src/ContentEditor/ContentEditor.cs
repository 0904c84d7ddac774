namespace Garnevo.Publisher2.Translations.UI.ContentEditor {
    using System;
    
    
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
    public class ContentEditor {
        
        /// <summary>
        /// Created on the first read of ResourceManager and then reused for the life of the
        /// process. Every string property below goes through this one instance.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null until Culture is set. While it is null, each GetString call uses the calling
        /// thread's CurrentUICulture, so two threads with different UI cultures can get different
        /// languages from the same property.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is internal and never called, because every member is static. The class
        /// only serves as a typed front for the resource file.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ContentEditor() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the namespace-qualified name of the embedded
                    // .resources file, here ending in ContentEditor.ContentEditor. If the resx is
                    // moved or its namespace renamed without updating this string, the build still
                    // succeeds, but the first GetString call throws
                    // MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Garnevo.Publisher2.Translations.UI.ContentEditor.ContentEditor", typeof(ContentEditor).Assembly);
                    // If two threads get here together, each builds an equivalent manager and the
                    // last write is kept. Lookups return the same strings either way.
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
                // Returns only the value set through this property. Null here does not mean the
                // thread's UI culture was read and cached.
                return resourceCulture;
            }
            set {
                // The culture is static and shared by every thread and every caller of this class.
                // It applies to this class only: PropertiesPopup and the page-browser classes keep
                // their own culture field and are not affected. Setting null makes lookups follow
                // each thread's CurrentUICulture again.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изменения будут сохранены на сервере при сохранении страницы.
        /// </summary>
        public static string ChangesWillBeSavedLater {
            get {
                // The lookup tries the given culture, then its parent cultures, then the neutral
                // resources. If the key is in none of them, the result is null and no exception is
                // thrown, so callers must cope with a null label.
                return ResourceManager.GetString("ChangesWillBeSavedLater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Edit....
        /// </summary>
        public static string ContextMenuEditItem {
            get {
                // The key must match the resx entry name exactly, including case. Renaming this
                // property does not rename the key, and renaming the key without the property
                // makes the lookup return null.
                return ResourceManager.GetString("ContextMenuEditItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ordering.
        /// </summary>
        public static string ContextMenuOrdering {
            get {
                return ResourceManager.GetString("ContextMenuOrdering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Convert to product..
        /// </summary>
        public static string ConvertToProductLink {
            get {
                return ResourceManager.GetString("ConvertToProductLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Copy.
        /// </summary>
        public static string Copy {
            get {
                return ResourceManager.GetString("Copy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Cut.
        /// </summary>
        public static string Cut {
            get {
                return ResourceManager.GetString("Cut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Delete.
        /// </summary>
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Edit String.
        /// </summary>
        public static string EditString {
            get {
                return ResourceManager.GetString("EditString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Navigate to page.
        /// </summary>
        public static string LinkAction_NavigateToPage {
            get {
                return ResourceManager.GetString("LinkAction_NavigateToPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на No action.
        /// </summary>
        public static string LinkAction_None {
            get {
                return ResourceManager.GetString("LinkAction_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на New Product.
        /// </summary>
        public static string NewProduct {
            get {
                return ResourceManager.GetString("NewProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Paste.
        /// </summary>
        public static string Paste {
            get {
                return ResourceManager.GetString("Paste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Image properties.
        /// </summary>
        public static string PropertiesImage {
            get {
                return ResourceManager.GetString("PropertiesImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Items properties.
        /// </summary>
        public static string PropertiesItems {
            get {
                return ResourceManager.GetString("PropertiesItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Link properties.
        /// </summary>
        public static string PropertiesLink {
            get {
                return ResourceManager.GetString("PropertiesLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Video properties.
        /// </summary>
        public static string PropertiesVideo {
            get {
                return ResourceManager.GetString("PropertiesVideo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Link action.
        /// </summary>
        public static string PropertyLinkAction {
            get {
                return ResourceManager.GetString("PropertyLinkAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Link description.
        /// </summary>
        public static string PropertyLinkDescription {
            get {
                return ResourceManager.GetString("PropertyLinkDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вы хотите сохранить изменения, внесенные в текущую страницу.
        /// </summary>
        public static string SaveChangesMessageText {
            get {
                return ResourceManager.GetString("SaveChangesMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Несохраненные изменения.
        /// </summary>
        public static string SaveChangesMessageTitle {
            get {
                // The title and the message text are separate keys, so a translation can change
                // either one without touching the other.
                return ResourceManager.GetString("SaveChangesMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Scale to fill.
        /// </summary>
        public static string ScaleToFill {
            get {
                return ResourceManager.GetString("ScaleToFill", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Scale to fit.
        /// </summary>
        public static string ScaleToFit {
            get {
                return ResourceManager.GetString("ScaleToFit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Content editor.
        /// </summary>
        public static string Title {
            get {
                // This Title key lives in the ContentEditor resource file.
                // AdvancedNumerationWindow has its own Title key in a separate file, so the two
                // never clash.
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Insert image.
        /// </summary>
        public static string ToolbarInsertImage {
            get {
                return ResourceManager.GetString("ToolbarInsertImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Insert link.
        /// </summary>
        public static string ToolbarInsertLink {
            get {
                return ResourceManager.GetString("ToolbarInsertLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Insert video.
        /// </summary>
        public static string ToolbarInsertVideo {
            get {
                return ResourceManager.GetString("ToolbarInsertVideo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Redo.
        /// </summary>
        public static string ToolBarRedo {
            get {
                // The key is spelled ToolBar with a capital B, unlike the Toolbar keys around it.
                // It must stay exactly as the resx entry is written.
                return ResourceManager.GetString("ToolBarRedo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Save page.
        /// </summary>
        public static string ToolbarSavePage {
            get {
                return ResourceManager.GetString("ToolbarSavePage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Undo.
        /// </summary>
        public static string ToolBarUndo {
            get {
                return ResourceManager.GetString("ToolBarUndo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Controls.
        /// </summary>
        public static string ToolBoxControls {
            get {
                return ResourceManager.GetString("ToolBoxControls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на E-commerce.
        /// </summary>
        public static string ToolBoxECommerce {
            get {
                return ResourceManager.GetString("ToolBoxECommerce", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Header.
        /// </summary>
        public static string ToolBoxHeader {
            get {
                return ResourceManager.GetString("ToolBoxHeader", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на none.
        /// </summary>
        public static string Video_ShowImage_None {
            get {
                return ResourceManager.GetString("Video_ShowImage_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на YouTube default.
        /// </summary>
        public static string Video_ShowImage_YouTubeDefault {
            get {
                return ResourceManager.GetString("Video_ShowImage_YouTubeDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на No source selected.
        /// </summary>
        public static string VideoProperty_NotSet {
            get {
                return ResourceManager.GetString("VideoProperty_NotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Vimeo: {0}.
        /// </summary>
        public static string VideoProperty_SetVimeo {
            get {
                // The text holds one composite-format slot, {0}. With the default text,
                // string.Format(text, "abc") gives "Vimeo: abc". Using it as a format string with
                // no argument throws FormatException.
                return ResourceManager.GetString("VideoProperty_SetVimeo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на YouTube: {0}.
        /// </summary>
        public static string VideoProperty_SetYouTube {
            get {
                // This uses the same one-slot format as the Vimeo text. Every translation must
                // keep {0}: a translation that adds {1} makes string.Format throw, and one that
                // drops {0} silently discards the argument.
                return ResourceManager.GetString("VideoProperty_SetYouTube", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Video.
        /// </summary>
        public static string VideoPropertyItem {
            get {
                return ResourceManager.GetString("VideoPropertyItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Source of video.
        /// </summary>
        public static string VideoPropertyItemDescription {
            get {
                return ResourceManager.GetString("VideoPropertyItemDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Bring Forward.
        /// </summary>
        public static string ZIndex_BringForward {
            get {
                return ResourceManager.GetString("ZIndex_BringForward", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Bring to Front.
        /// </summary>
        public static string ZIndex_BringToFront {
            get {
                return ResourceManager.GetString("ZIndex_BringToFront", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Send Backward.
        /// </summary>
        public static string ZIndex_SendBackward {
            get {
                return ResourceManager.GetString("ZIndex_SendBackward", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Send to Back.
        /// </summary>
        public static string ZIndex_SendToBack {
            get {
                return ResourceManager.GetString("ZIndex_SendToBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Zoom in.
        /// </summary>
        public static string ZoomIn {
            get {
                return ResourceManager.GetString("ZoomIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Zoom out.
        /// </summary>
        public static string ZoomOut {
            get {
                return ResourceManager.GetString("ZoomOut", resourceCulture);
            }
        }
    }
}
