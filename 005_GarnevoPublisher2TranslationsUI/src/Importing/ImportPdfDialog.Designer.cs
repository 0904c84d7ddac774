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
    public class ImportPdfDialog {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ImportPdfDialog() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Garnevo.Publisher2.Translations.UI.Importing.ImportPdfDialog", typeof(ImportPdfDialog).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Toutes.
        /// </summary>
        public static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avancé:.
        /// </summary>
        public static string CustomRange {
            get {
                return ResourceManager.GetString("CustomRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Virgule : sépare les pages ou ensemble de pages..
        /// </summary>
        public static string CustomRangeDefinition1 {
            get {
                return ResourceManager.GetString("CustomRangeDefinition1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à « #R » : désigne la première page de droite..
        /// </summary>
        public static string CustomRangeDefinition2 {
            get {
                return ResourceManager.GetString("CustomRangeDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à « #L » : désigne la première page de gauche..
        /// </summary>
        public static string CustomRangeDefinition3 {
            get {
                return ResourceManager.GetString("CustomRangeDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à « #E » : désigne la dernière page..
        /// </summary>
        public static string CustomRangeDefinition4 {
            get {
                return ResourceManager.GetString("CustomRangeDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exemples :.
        /// </summary>
        public static string CustomRangeHelpHeader {
            get {
                return ResourceManager.GetString("CustomRangeHelpHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tiret : désigne une série de pages..
        /// </summary>
        public static string CustomRangeHelpHyphen {
            get {
                return ResourceManager.GetString("CustomRangeHelpHyphen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exemple :.
        /// </summary>
        public static string Example {
            get {
                return ResourceManager.GetString("Example", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Des erreurs sont survenues lors de l&apos;import du PDF en PNG..
        /// </summary>
        public static string ImportExpectedError {
            get {
                return ResourceManager.GetString("ImportExpectedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Importer.
        /// </summary>
        public static string ImportRange {
            get {
                return ResourceManager.GetString("ImportRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}
        ///
        ///La conversion a été proposée mais Ghostscript n&apos;a pas pu convertir le document.
        ///
        ///L&apos;utilisation d&apos;une ancienne version de Ghostscript peut être la cause de cette erreur. Veuillez télécharger la version actuelle supportée par Publisher 2.0 : «{1}».
        ///.
        /// </summary>
        public static string InvalidGhostscriptPdfProblemMessage {
            get {
                return ResourceManager.GetString("InvalidGhostscriptPdfProblemMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L’opération a échoué car Publisher 2.0 n’a plus de mémoire vive disponible pour terminer la page..
        /// </summary>
        public static string OutOfMemoryDescription {
            get {
                return ResourceManager.GetString("OutOfMemoryDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à • Réduire la taille de page ou importer moins de pages..
        /// </summary>
        public static string OutOfMemorySolution1 {
            get {
                return ResourceManager.GetString("OutOfMemorySolution1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à • Fermer les applications non indispensables qui utilisent de la mémoire vive..
        /// </summary>
        public static string OutOfMemorySolution2 {
            get {
                return ResourceManager.GetString("OutOfMemorySolution2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas assez de mémoire vive disponible..
        /// </summary>
        public static string OutOfMemoryTitle {
            get {
                return ResourceManager.GetString("OutOfMemoryTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Page.
        /// </summary>
        public static string Page {
            get {
                return ResourceManager.GetString("Page", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}
        ///{2}dans la fenêtre {1}.
        /// </summary>
        public static string PageSizeTooltipPart {
            get {
                return ResourceManager.GetString("PageSizeTooltipPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette page n&apos;existe pas..
        /// </summary>
        public static string Thisdocumentdoesntcontainpage0 {
            get {
                return ResourceManager.GetString("Thisdocumentdoesntcontainpage0", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import des documents.
        /// </summary>
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}
        ///{2}La taille de ce PDF exède les limites de taille que Publisher 2.0 peut traiter..
        /// </summary>
        public static string TooLargeFilePdfProblemMessage {
            get {
                return ResourceManager.GetString("TooLargeFilePdfProblemMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}
        ///
        ///La taille de cette page exède les limites de Publisher 2.0.
        ///
        ///Solutions possibles :
        ///   - Importer moins de pages simultanément
        ///   - Réduire la taille des pages du PDF importé.
        ///.
        /// </summary>
        public static string TooLargeSinglePagePdfProblemMessage {
            get {
                return ResourceManager.GetString("TooLargeSinglePagePdfProblemMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}
        ///
        ///Cette page contient trop d&apos;éléments vectoriels. Elle peut être trop complexe pour être importée par Publisher 2.0.
        ///
        ///Solutions possibles :
        ///   - Importer la page en tant que bitmap avec l&apos;option « Avancé ».
        ///   - Réduire le nombre d&apos;éléments vectoriels.  Si sont disponibles, utilisez les outils de tracé dans la famille d&apos;outils intitulée « Tracé », ou utilisez Acrobat [Profession [...]
        ///.
        /// </summary>
        public static string TooManyShapesPdfProblemMessage {
            get {
                return ResourceManager.GetString("TooManyShapesPdfProblemMessage", resourceCulture);
            }
        }
    }
}
