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
    public class PublicationTypeSelector {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PublicationTypeSelector() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Garnevo.Publisher2.Translations.UI.Importing.PublicationTypeSelector", typeof(PublicationTypeSelector).Assembly);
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
        ///   Recherche une chaîne localisée contenant l'adresse de la démo du livre.
        /// </summary>
        public static string BookDemoUri {
            get {
                return ResourceManager.GetString("BookDemoUri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à un livre basé sur la navigation par chapitre, telle que « dernier feuilleté » ou « chapitre suivant ».
        /// </summary>
        public static string BookLongDescription {
            get {
                return ResourceManager.GetString("BookLongDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Livre.
        /// </summary>
        public static string BookLongTitle {
            get {
                return ResourceManager.GetString("BookLongTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Format de lecture révolutionnaire par chapitre!.
        /// </summary>
        public static string BookShortDescription {
            get {
                return ResourceManager.GetString("BookShortDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Book.
        /// </summary>
        public static string BookType {
            get {
                return ResourceManager.GetString("BookType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée contenant l'adresse de la démo du catalogue.
        /// </summary>
        public static string CatalogDemoUri {
            get {
                return ResourceManager.GetString("CatalogDemoUri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à un document dont la navigation est basée sur un menu radial donnant un accès direct et rapide aux pages.
        /// </summary>
        public static string CatalogLongDescription {
            get {
                return ResourceManager.GetString("CatalogLongDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catalogue.
        /// </summary>
        public static string CatalogLongTitle {
            get {
                return ResourceManager.GetString("CatalogLongTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accès rapide de toutes les pages d&apos;un seul coup d&apos;oeil.
        /// </summary>
        public static string CatalogShortDescription {
            get {
                return ResourceManager.GetString("CatalogShortDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catalog.
        /// </summary>
        public static string CatalogType {
            get {
                return ResourceManager.GetString("CatalogType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée contenant l'adresse de la démo du document.
        /// </summary>
        public static string DocumentDemoUri {
            get {
                return ResourceManager.GetString("DocumentDemoUri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à idéal pour les publications au format portrait où la navigation est basée sur les boutons « précédent » et « suivant ».
        /// </summary>
        public static string DocumentLongDescription {
            get {
                return ResourceManager.GetString("DocumentLongDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Document.
        /// </summary>
        public static string DocumentLongTitle {
            get {
                return ResourceManager.GetString("DocumentLongTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Navigation traditionnelle par bouton « Précédent »/« Suivant ».
        /// </summary>
        public static string DocumentShortDescription {
            get {
                return ResourceManager.GetString("DocumentShortDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Document.
        /// </summary>
        public static string DocumentType {
            get {
                return ResourceManager.GetString("DocumentType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée contenant l'adresse de la démo du magazine.
        /// </summary>
        public static string MagazineDemoUri {
            get {
                return ResourceManager.GetString("MagazineDemoUri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à similaire au format de livre mais spécialement pensé pour les magazines dont la page couverture ressemble à un sommaire classique d&apos;un magazine.
        /// </summary>
        public static string MagazineLongDescription {
            get {
                return ResourceManager.GetString("MagazineLongDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Magazine.
        /// </summary>
        public static string MagazineLongTitle {
            get {
                return ResourceManager.GetString("MagazineLongTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Format de lecture révolutionnaire par chapitre!.
        /// </summary>
        public static string MagazineShortDescription {
            get {
                return ResourceManager.GetString("MagazineShortDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Magazine.
        /// </summary>
        public static string MagazineType {
            get {
                return ResourceManager.GetString("MagazineType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée contenant l'adresse de la démo de l'album photo.
        /// </summary>
        public static string PhotoalbumDemoUri {
            get {
                return ResourceManager.GetString("PhotoalbumDemoUri", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à un document radial optimisé pour les large images.
        /// </summary>
        public static string PhotoalbumLongDescription {
            get {
                return ResourceManager.GetString("PhotoalbumLongDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Large Images.
        /// </summary>
        public static string PhotoalbumLongTitle {
            get {
                return ResourceManager.GetString("PhotoalbumLongTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accès rapide de toutes les pages d&apos;un seul coup d&apos;oeil.
        /// </summary>
        public static string PhotoalbumShortDescription {
            get {
                return ResourceManager.GetString("PhotoalbumShortDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Photoalbum.
        /// </summary>
        public static string PhotoalbumType {
            get {
                return ResourceManager.GetString("PhotoalbumType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voir un exemple....
        /// </summary>
        public static string SeeExample {
            get {
                return ResourceManager.GetString("SeeExample", resourceCulture);
            }
        }
    }
}
