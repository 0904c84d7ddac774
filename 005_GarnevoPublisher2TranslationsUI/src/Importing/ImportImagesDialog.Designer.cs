namespace Garnevo.Publisher2.Translations.UI.Importing {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder.
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ImportImagesDialog {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ImportImagesDialog() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Garnevo.Publisher2.Translations.UI.Importing.ImportImagesDialog" +
                            "", typeof(ImportImagesDialog).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Ajouter messages communs.
        /// </summary>
        public static string AddCommon {
            get {
                return ResourceManager.GetString("AddCommon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter des fichiers....
        /// </summary>
        public static string AddFiles {
            get {
                return ResourceManager.GetString("AddFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter un dossier....
        /// </summary>
        public static string AddFolder {
            get {
                return ResourceManager.GetString("AddFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} {2}dans la fenêtre {1}..
        /// </summary>
        public static string ImageSizeTooltipPart {
            get {
                return ResourceManager.GetString("ImageSizeTooltipPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La publication contient {1} pages qui utilisent le format SWF.
        ///Les pages SWF ne pourront pas s&apos;afficher dans la version HTML de votre publication et apparaîtront comme une page vide..
        /// </summary>
        public static string ImportSwfIsNotSupportedInBasicMessageTemplate {
            get {
                return ResourceManager.GetString("ImportSwfIsNotSupportedInBasicMessageTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention, Flash ne sera pas intégré dans la version HTML de votre publication..
        /// </summary>
        public static string ImportSwfIsNotSupportedInBasicWindowTitle {
            get {
                return ResourceManager.GetString("ImportSwfIsNotSupportedInBasicWindowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La publication contient {1} pages qui utilisent le format SWF et ne peuvent être converties dans l’outil Basic 2.0 :
        ///
        ///{0}
        ///
        ///Ces pages s’afficheront comme des pages vides dans la version HTML de votre publication..
        /// </summary>
        public static string ImportSwfIsNotSupportedMessageTemplate {
            get {
                return ResourceManager.GetString("ImportSwfIsNotSupportedMessageTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention, Flash ne sera pas intégré dans la version HTML de votre publication..
        /// </summary>
        public static string ImportSwfIsNotSupportedWindowTitle {
            get {
                return ResourceManager.GetString("ImportSwfIsNotSupportedWindowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à . La version Flash originale est {0}..
        /// </summary>
        public static string OldSwfDetails {
            get {
                return ResourceManager.GetString("OldSwfDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce fichier SWF est en version {0}..
        /// </summary>
        public static string OldSWFVersion {
            get {
                return ResourceManager.GetString("OldSWFVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer des fichiers..
        /// </summary>
        public static string RemoveFiles {
            get {
                return ResourceManager.GetString("RemoveFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichiers sources.
        /// </summary>
        public static string SourceFiles {
            get {
                return ResourceManager.GetString("SourceFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des images.
        /// </summary>
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
    }
}
