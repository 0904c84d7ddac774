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
    public class PropertiesPopup {
        
        /// <summary>
        /// Built on first access and reused after that.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null until Culture is set. While it is null, each lookup follows the calling
        /// thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is never called, because every member is static.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PropertiesPopup() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // This class shares a namespace with ContentEditor but reads a separate
                    // resource file ending in PropertiesPopup. Its keys, such as Title_Image, are
                    // therefore independent of ContentEditor's PropertiesImage even when the texts
                    // are the same.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Garnevo.Publisher2.Translations.UI.ContentEditor.PropertiesPopup", typeof(PropertiesPopup).Assembly);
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
                // This setting applies only to this class. ContentEditor.Culture has to be set
                // separately for the two to show the same language.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Original.
        /// </summary>
        public static string Image_AspectRatio_Original {
            get {
                // Returns null, not an exception, when the key is missing from the chosen culture,
                // its parent cultures and the neutral resources.
                return ResourceManager.GetString("Image_AspectRatio_Original", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Image file.
        /// </summary>
        public static string Image_ImageFile {
            get {
                return ResourceManager.GetString("Image_ImageFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Show preview on page.
        /// </summary>
        public static string Image_ShowPreviewOnPage {
            get {
                return ResourceManager.GetString("Image_ShowPreviewOnPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Highligh links on page.
        /// </summary>
        public static string Link_Highlight {
            get {
                return ResourceManager.GetString("Link_Highlight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Higlight color.
        /// </summary>
        public static string Link_HiglightColor {
            get {
                // The key is spelled Link_HiglightColor, and that spelling must match the resx
                // entry exactly. Correcting it here alone makes the lookup return null.
                return ResourceManager.GetString("Link_HiglightColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Incorrect URL.
        /// </summary>
        public static string Link_Incorrect_Url {
            get {
                return ResourceManager.GetString("Link_Incorrect_Url", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Navigates to.
        /// </summary>
        public static string Link_NavigatesTo {
            get {
                return ResourceManager.GetString("Link_NavigatesTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Email.
        /// </summary>
        public static string Link_NavigatesTo_Email {
            get {
                return ResourceManager.GetString("Link_NavigatesTo_Email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Geolocation.
        /// </summary>
        public static string Link_NavigatesTo_GeoLocation {
            get {
                return ResourceManager.GetString("Link_NavigatesTo_GeoLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Another page.
        /// </summary>
        public static string Link_NavigatesTo_Page {
            get {
                return ResourceManager.GetString("Link_NavigatesTo_Page", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Phone number.
        /// </summary>
        public static string Link_NavigatesTo_PhoneNumber {
            get {
                return ResourceManager.GetString("Link_NavigatesTo_PhoneNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на URL.
        /// </summary>
        public static string Link_NavigatesTo_URL {
            get {
                return ResourceManager.GetString("Link_NavigatesTo_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Opacity.
        /// </summary>
        public static string Link_Opacity {
            get {
                return ResourceManager.GetString("Link_Opacity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Target.
        /// </summary>
        public static string Link_Target {
            get {
                return ResourceManager.GetString("Link_Target", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на new window (_blank).
        /// </summary>
        public static string Link_Target_Blank {
            get {
                // The word in parentheses is the standard HTML link target keyword. It is a
                // literal value, so translations should keep it unchanged. The same applies to the
                // other Link_Target texts.
                return ResourceManager.GetString("Link_Target_Blank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на parent window (_parent).
        /// </summary>
        public static string Link_Target_Parent {
            get {
                return ResourceManager.GetString("Link_Target_Parent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на same window (_self).
        /// </summary>
        public static string Link_Target_Self {
            get {
                return ResourceManager.GetString("Link_Target_Self", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на outer window (_top).
        /// </summary>
        public static string Link_Target_Top {
            get {
                return ResourceManager.GetString("Link_Target_Top", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Title.
        /// </summary>
        public static string Link_Title {
            get {
                return ResourceManager.GetString("Link_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Link title.
        /// </summary>
        public static string Link_TitlePlaceholder {
            get {
                return ResourceManager.GetString("Link_TitlePlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Email address for link to point.
        /// </summary>
        public static string Link_UrlHint_Email {
            get {
                return ResourceManager.GetString("Link_UrlHint_Email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Emailto:user@domain.com?subject=Subject&amp;body=Body.
        /// </summary>
        public static string Link_UrlHint_Email_Text {
            get {
                // The summary shows &amp; only because XML doc comments escape '&'. The string
                // itself contains a plain '&' separating the subject and body parameters of a
                // mailto query.
                return ResourceManager.GetString("Link_UrlHint_Email_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Geolocation for link to point.
        /// </summary>
        public static string Link_UrlHint_Geolocation {
            get {
                return ResourceManager.GetString("Link_UrlHint_Geolocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на geo:0,0?q=Paris maps.
        /// </summary>
        public static string Link_UrlHint_Geolocation_Text {
            get {
                // A geo: URI lists latitude before longitude, so 0,0 is the point where the
                // equator meets the prime meridian.
                return ResourceManager.GetString("Link_UrlHint_Geolocation_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Phone number for link to point.
        /// </summary>
        public static string Link_UrlHint_PhoneNumber {
            get {
                return ResourceManager.GetString("Link_UrlHint_PhoneNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на пример ссылки вида tel:.
        /// </summary>
        public static string Link_UrlHint_PhoneNumber_Text {
            get {
                return ResourceManager.GetString("Link_UrlHint_PhoneNumber_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на SMS subscription on link.
        /// </summary>
        public static string Link_UrlHint_Sms {
            get {
                return ResourceManager.GetString("Link_UrlHint_Sms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Absolute URL for link to point.
        /// </summary>
        public static string Link_UrlHint_Url {
            get {
                return ResourceManager.GetString("Link_UrlHint_Url", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на http://google.com/.
        /// </summary>
        public static string Link_UrlHint_Url_Text {
            get {
                return ResourceManager.GetString("Link_UrlHint_Url_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Relative URL for link to point.
        /// </summary>
        public static string Link_UrlHint_UrlRelative {
            get {
                return ResourceManager.GetString("Link_UrlHint_UrlRelative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на /search/random.
        /// </summary>
        public static string Link_UrlHint_UrlRelative_Text {
            get {
                // The example starts with '/', so by standard URL resolution it is taken from the
                // root of the host. It is not resolved against the folder of the current page.
                return ResourceManager.GetString("Link_UrlHint_UrlRelative_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на You can use next link types:.
        /// </summary>
        public static string Link_UrlHintHeader {
            get {
                return ResourceManager.GetString("Link_UrlHintHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на URL.
        /// </summary>
        public static string Link_UrlInfo {
            get {
                return ResourceManager.GetString("Link_UrlInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Use custom.
        /// </summary>
        public static string Link_UseCustom {
            get {
                return ResourceManager.GetString("Link_UseCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Height:.
        /// </summary>
        public static string Position_Height {
            get {
                // The default label texts end with a colon, so code that shows a value after them
                // should not add another one. The same holds for Width, X and Y.
                return ResourceManager.GetString("Position_Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Width:.
        /// </summary>
        public static string Position_Width {
            get {
                return ResourceManager.GetString("Position_Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на X:.
        /// </summary>
        public static string Position_X {
            get {
                return ResourceManager.GetString("Position_X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Y:.
        /// </summary>
        public static string Position_Y {
            get {
                return ResourceManager.GetString("Position_Y", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Action type.
        /// </summary>
        public static string Product_ActionType {
            get {
                return ResourceManager.GetString("Product_ActionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Open product page in same window.
        /// </summary>
        public static string Product_ActionType_OpenLink {
            get {
                return ResourceManager.GetString("Product_ActionType_OpenLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Open product page in popup window.
        /// </summary>
        public static string Product_ActionType_OpenWindow {
            get {
                return ResourceManager.GetString("Product_ActionType_OpenWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Price tag position.
        /// </summary>
        public static string Product_CartPosition {
            get {
                return ResourceManager.GetString("Product_CartPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Color.
        /// </summary>
        public static string Product_Color {
            get {
                return ResourceManager.GetString("Product_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Edit product properties.
        /// </summary>
        public static string Product_EditTooltip {
            get {
                return ResourceManager.GetString("Product_EditTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Name.
        /// </summary>
        public static string Product_Name {
            get {
                return ResourceManager.GetString("Product_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Opacity.
        /// </summary>
        public static string Product_Opacity {
            get {
                return ResourceManager.GetString("Product_Opacity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Price.
        /// </summary>
        public static string Product_Price {
            get {
                return ResourceManager.GetString("Product_Price", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Price tag size.
        /// </summary>
        public static string Product_PriceTagSize {
            get {
                return ResourceManager.GetString("Product_PriceTagSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Show product&apos;s price mark.
        /// </summary>
        public static string Product_ShowPriceTag {
            get {
                // &apos; in the summary is the XML doc escape for an apostrophe. The runtime
                // string holds a plain ' character.
                return ResourceManager.GetString("Product_ShowPriceTag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Show name label.
        /// </summary>
        public static string Product_ShowProductName {
            get {
                return ResourceManager.GetString("Product_ShowProductName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на SKU.
        /// </summary>
        public static string Product_SKU {
            get {
                return ResourceManager.GetString("Product_SKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Use custom.
        /// </summary>
        public static string Product_UseCustom {
            get {
                return ResourceManager.GetString("Product_UseCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Generic properties.
        /// </summary>
        public static string Title_Generic {
            get {
                return ResourceManager.GetString("Title_Generic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Image properties.
        /// </summary>
        public static string Title_Image {
            get {
                return ResourceManager.GetString("Title_Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Link properties.
        /// </summary>
        public static string TItle_Link {
            get {
                // The key is spelled TItle_Link with a capital I, unlike Title_Image and
                // Title_Video. The lookup is case-sensitive, so it must stay as the resx entry is
                // written.
                return ResourceManager.GetString("TItle_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Product properties.
        /// </summary>
        public static string Title_Product_Multi {
            get {
                // Title_Product_Multi and Title_Product_Single have the same default text but are
                // separate keys. A translation may word them differently, so callers should not
                // treat them as one.
                return ResourceManager.GetString("Title_Product_Multi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Product properties.
        /// </summary>
        public static string Title_Product_Single {
            get {
                return ResourceManager.GetString("Title_Product_Single", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Video properties.
        /// </summary>
        public static string Title_Video {
            get {
                return ResourceManager.GetString("Title_Video", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Aspect ratio.
        /// </summary>
        public static string Video_AspectRatio {
            get {
                return ResourceManager.GetString("Video_AspectRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Custom.
        /// </summary>
        public static string Video_AspectRatio_Custom {
            get {
                return ResourceManager.GetString("Video_AspectRatio_Custom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 4:3.
        /// </summary>
        public static string Video_AspectRatio_Normal {
            get {
                return ResourceManager.GetString("Video_AspectRatio_Normal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 16:9.
        /// </summary>
        public static string Video_AspectRatio_Wide {
            get {
                // Wide is 16:9 and Normal is 4:3. For a width of 640, 16:9 gives a height of 640 *
                // 9 / 16 = 360, while 4:3 gives 640 * 3 / 4 = 480.
                return ResourceManager.GetString("Video_AspectRatio_Wide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Start video automatically.
        /// </summary>
        public static string Video_Autostart {
            get {
                return ResourceManager.GetString("Video_Autostart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Incorrect video url: {0}.
        /// </summary>
        public static string Video_IncorrectUrl {
            get {
                // The text holds one composite-format slot, {0}, so it must be passed to
                // string.Format with one argument. Translations must keep {0} and must not add
                // higher indexes, or string.Format throws FormatException.
                return ResourceManager.GetString("Video_IncorrectUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Preview.
        /// </summary>
        public static string Video_Preview {
            get {
                return ResourceManager.GetString("Video_Preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на None.
        /// </summary>
        public static string Video_Preview_None {
            get {
                return ResourceManager.GetString("Video_Preview_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Thumbnail.
        /// </summary>
        public static string Video_Preview_Thumbnail {
            get {
                return ResourceManager.GetString("Video_Preview_Thumbnail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Start from.
        /// </summary>
        public static string Video_StartFrom {
            get {
                return ResourceManager.GetString("Video_StartFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Url.
        /// </summary>
        public static string Video_URL {
            get {
                return ResourceManager.GetString("Video_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Target URL cannot be accessed:.
        /// </summary>
        public static string Video_UrlNotAccessible {
            get {
                return ResourceManager.GetString("Video_UrlNotAccessible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Value must be set in `hh:mm:ss` format.
        /// </summary>
        public static string Video_ValidateStartFrom {
            get {
                // The message names the hh:mm:ss format. For example, 00:01:30 means 0 * 3600 + 1
                // * 60 + 30 = 90 seconds into the video.
                return ResourceManager.GetString("Video_ValidateStartFrom", resourceCulture);
            }
        }
    }
}
