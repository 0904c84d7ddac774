namespace Garnevo.Publisher2.Translations.UI.Importing {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder.
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ImportProfileCommon {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ImportProfileCommon() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Garnevo.Publisher2.Translations.UI.Importing.ImportProfileCommon" +
                            "", typeof(ImportProfileCommon).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Auto Format.
        /// </summary>
        public static string AutoFormat {
            get {
                return ResourceManager.GetString("AutoFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Haute.
        /// </summary>
        public static string ComboHigh {
            get {
                return ResourceManager.GetString("ComboHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Faible.
        /// </summary>
        public static string ComboLow {
            get {
                return ResourceManager.GetString("ComboLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Moyenne.
        /// </summary>
        public static string ComboMedium {
            get {
                return ResourceManager.GetString("ComboMedium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conversion.
        /// </summary>
        public static string ConversionGroup {
            get {
                return ResourceManager.GetString("ConversionGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mobile.
        /// </summary>
        public static string CreateMobile {
            get {
                return ResourceManager.GetString("CreateMobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version Mobile, SEO.
        /// </summary>
        public static string CreateMobileAndSEO {
            get {
                return ResourceManager.GetString("CreateMobileAndSEO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer le profil.
        /// </summary>
        public static string DeleteProfile {
            get {
                return ResourceManager.GetString("DeleteProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détecter les pages horizontales.
        /// </summary>
        public static string DetectWidePages {
            get {
                return ResourceManager.GetString("DetectWidePages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez entrer un nom de profil.
        /// </summary>
        public static string EmptyProfileName {
            get {
                return ResourceManager.GetString("EmptyProfileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exporter le profil.
        /// </summary>
        public static string ExportProfile {
            get {
                return ResourceManager.GetString("ExportProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utiliser la résolution native.
        /// </summary>
        public static string ExtractDPI {
            get {
                return ResourceManager.GetString("ExtractDPI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vidéo Flash.
        /// </summary>
        public static string FlashTab {
            get {
                return ResourceManager.GetString("FlashTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rompre les liens externes.
        /// </summary>
        public static string ForceStrictLinks {
            get {
                return ResourceManager.GetString("ForceStrictLinks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Format de page..
        /// </summary>
        public static string FormatSelector {
            get {
                return ResourceManager.GetString("FormatSelector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Global.
        /// </summary>
        public static string GlobalTab {
            get {
                return ResourceManager.GetString("GlobalTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Desktop.
        /// </summary>
        public static string HtmlDesktopTab {
            get {
                return ResourceManager.GetString("HtmlDesktopTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Page normale (fond).
        /// </summary>
        public static string HtmlNormalSubstratePage {
            get {
                return ResourceManager.GetString("HtmlNormalSubstratePage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Page normale (texte).
        /// </summary>
        public static string HtmlNormalTextPage {
            get {
                return ResourceManager.GetString("HtmlNormalTextPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Page zoomée (fond).
        /// </summary>
        public static string HtmlZoomedSubstratePage {
            get {
                return ResourceManager.GetString("HtmlZoomedSubstratePage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Page zoomée (texte).
        /// </summary>
        public static string HtmlZoomedTextPage {
            get {
                return ResourceManager.GetString("HtmlZoomedTextPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Recherche une chaîne localisée semblable à Nommer les fichiers importés.
        /// </summary>
        public static string ImportFileNames {
            get {
                return ResourceManager.GetString("ImportFileNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charger le profil.
        /// </summary>
        public static string ImportFromFile {
            get {
                return ResourceManager.GetString("ImportFromFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import.
        /// </summary>
        public static string ImportGroup {
            get {
                return ResourceManager.GetString("ImportGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des images.
        /// </summary>
        public static string ImportImagesTitle {
            get {
                return ResourceManager.GetString("ImportImagesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Liens.
        /// </summary>
        public static string ImportLinks {
            get {
                return ResourceManager.GetString("ImportLinks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En-têtes.
        /// </summary>
        public static string ImportPageHeaders {
            get {
                return ResourceManager.GetString("ImportPageHeaders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;html&gt;Les illustrations de portraits sont en inclus en tant qu&apos;images vectorielles.&lt;br&gt;Pour améliorer la qualité des visuels, des images sont créées à partir des portraits,&lt;br&gt;suivant l&apos;un des formats d&apos;image sélectionnés..
        /// </summary>
        public static string ImportPdfTitle {
            get {
                return ResourceManager.GetString("ImportPdfTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sommaire.
        /// </summary>
        public static string ImportTOC {
            get {
                return ResourceManager.GetString("ImportTOC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;importation du PDF sera effectuée en scindant les pages standard en portraits.&lt;br&gt;Pour désactiver cette fonction, merci d&apos;indiquer un nombre valide de pixels.&lt;br&gt;Pour garantir la qualité des images, merci de considérer les dimensions en pixels des fichiers présentés..
        /// </summary>
        public static string IncorrectExtractedDPIMessage {
            get {
                return ResourceManager.GetString("IncorrectExtractedDPIMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La qualité JPEG doit être comprise entre 1 et 99..
        /// </summary>
        public static string IncorrectJpegQualityMessage {
            get {
                return ResourceManager.GetString("IncorrectJpegQualityMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le multiplicateur doit être compris entre 0,1 et 2..
        /// </summary>
        public static string IncorrectMultiplierMessage {
            get {
                return ResourceManager.GetString("IncorrectMultiplierMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à
        ///&lt;html&gt;L&apos;importation du PDF sera effectuée en tenant compte des dimensions indiquées à la page 1.&lt;br&gt;Pour garantir la qualité des images, merci de considérer les dimensions en pixels des fichiers présentés..
        /// </summary>
        public static string IncorrectPageDimensionMessage {
            get {
                return ResourceManager.GetString("IncorrectPageDimensionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le seuil rasterizer doit être compris entre 100 et 8192.
        /// </summary>
        public static string IncorrectRasterizerThresholdMessage {
            get {
                return ResourceManager.GetString("IncorrectRasterizerThresholdMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à JPG.
        /// </summary>
        public static string JPGFormat {
            get {
                return ResourceManager.GetString("JPGFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à volumineux.
        /// </summary>
        public static string largeFile {
            get {
                return ResourceManager.GetString("largeFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Desktop. Mobile &amp; SEO.
        /// </summary>
        public static string MobileAndSEOTab {
            get {
                return ResourceManager.GetString("MobileAndSEOTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune rasterisation.
        /// </summary>
        public static string NoRasterize {
            get {
                return ResourceManager.GetString("NoRasterize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Normale (Fond).
        /// </summary>
        public static string NormalPage {
            get {
                return ResourceManager.GetString("NormalPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Page en défilement.
        /// </summary>
        public static string NormalPage_Mobile {
            get {
                return ResourceManager.GetString("NormalPage_Mobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Optimisation.
        /// </summary>
        public static string OptDesc {
            get {
                return ResourceManager.GetString("OptDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Format OptiPNG.
        /// </summary>
        public static string OptiPNG {
            get {
                return ResourceManager.GetString("OptiPNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Origine des pages.
        /// </summary>
        public static string PageSourceImportProfile {
            get {
                return ResourceManager.GetString("PageSourceImportProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Choisissez le format de vos pages :.
        /// </summary>
        public static string PageSourceImportProfileDescription {
            get {
                return ResourceManager.GetString("PageSourceImportProfileDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avoir une page uniquement composée de fond (fond seul).
        /// </summary>
        public static string PageSubstrate {
            get {
                return ResourceManager.GetString("PageSubstrate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avoir une page uniquement composée de fond (fond seul).
        /// </summary>
        public static string PageSubstrate_SEO {
            get {
                return ResourceManager.GetString("PageSubstrate_SEO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Format PNG.
        /// </summary>
        public static string PNGFormat {
            get {
                return ResourceManager.GetString("PNGFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Description du profil.
        /// </summary>
        public static string ProfileDescription {
            get {
                return ResourceManager.GetString("ProfileDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Profil.
        /// </summary>
        public static string ProfileGroup {
            get {
                return ResourceManager.GetString("ProfileGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du profil.
        /// </summary>
        public static string ProfileName {
            get {
                return ResourceManager.GetString("ProfileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualité des images.
        /// </summary>
        public static string Quality {
            get {
                return ResourceManager.GetString("Quality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rasteriser.
        /// </summary>
        public static string Rasterize {
            get {
                return ResourceManager.GetString("Rasterize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image automatique.
        /// </summary>
        public static string RasterizeAuto {
            get {
                return ResourceManager.GetString("RasterizeAuto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image surdimensionnée.
        /// </summary>
        public static string RasterizeOversize {
            get {
                return ResourceManager.GetString("RasterizeOversize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image de texte (optimisation pour mobile).
        /// </summary>
        public static string RasterizeTextForMobile {
            get {
                return ResourceManager.GetString("RasterizeTextForMobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image vecteur mixte.
        /// </summary>
        public static string RasterizeVector {
            get {
                return ResourceManager.GetString("RasterizeVector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voir plus ...
        /// </summary>
        public static string SelectionComboShowMore {
            get {
                return ResourceManager.GetString("SelectionComboShowMore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à trop volumineux pour l’optimisation mobile.
        /// </summary>
        public static string smallFile {
            get {
                return ResourceManager.GetString("smallFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scinder les pages horizontales.
        /// </summary>
        public static string SplitWidePages {
            get {
                return ResourceManager.GetString("SplitWidePages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Format SWF.
        /// </summary>
        public static string SWFFormat {
            get {
                return ResourceManager.GetString("SWFFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Format SWF.
        /// </summary>
        public static string SWFGroup {
            get {
                return ResourceManager.GetString("SWFGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Page vignette.
        /// </summary>
        public static string ThumbnailPage {
            get {
                return ResourceManager.GetString("ThumbnailPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interlaçage.
        /// </summary>
        public static string UseInterlacing {
            get {
                return ResourceManager.GetString("UseInterlacing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taille PNG.
        /// </summary>
        public static string UsePNGFileSize {
            get {
                return ResourceManager.GetString("UsePNGFileSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transparence.
        /// </summary>
        public static string UsePNGTransparency {
            get {
                return ResourceManager.GetString("UsePNGTransparency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Page zoomée.
        /// </summary>
        public static string ZoomedPage {
            get {
                return ResourceManager.GetString("ZoomedPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Page zoomée.
        /// </summary>
        public static string ZoomedPage_Mobile {
            get {
                return ResourceManager.GetString("ZoomedPage_Mobile", resourceCulture);
            }
        }
    }
}
