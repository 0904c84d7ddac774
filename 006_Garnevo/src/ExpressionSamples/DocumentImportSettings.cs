/*
 * Editor for document import profile settings in which every setting is fixed, so no value passes
 * between the editor and the profile: getters return constants, setters discard their input, and
 * the load and save hooks leave both sides unchanged.
 */
using System.ComponentModel;
using App.Expressions;
using ImportModels;
using PageQuality;
using ProfileEditing;

namespace ExpressionSamples
{
    internal class DocumentImportSettings : ProfileEditorBase
    {
        public static readonly PropertyChangedEventArgs ImportFileNamesChangedArgs = NotifyPropertyBase.CreateChangedArgs2<DocumentImportSettings>(t => t.ImportFileNames);

        private bool importFileNames;

        public DocumentImportSettings(ImportProfileBase profile, Garnevo.Publisher2.Projects.ProjectBase.ProjectType projectType)
            : base(profile, projectType)
        {
        }

        /// <summary>
        /// Reads true whatever was assigned, because the setter stores nothing.
        /// </summary>
        public bool ImportFileNames
        {
            get
            {
                return true;
            }
            set
            {

            }
        }

        protected override PageQualityModel GetDefaultQuality()
        {
            return null;
        }

        /// <summary>
        /// Loading a profile copies none of its values into these settings.
        /// </summary>
        protected override void OnProfileLoaded(ImportProfileBase profile)
        {

        }

        /// <summary>
        /// Saving likewise writes nothing back to the profile.
        /// </summary>
        protected override void OnProfileSaved(ImportProfileBase profile)
        {

        }

        private PageQualityModel htmlNormalQuality;
        /// <summary>
        /// Reads null after any assignment; HtmlZoomQuality below behaves the same way.
        /// </summary>
        public PageQualityModel HtmlNormalQuality
        {
            get
            {
                return null;
            }
            set
            {

            }
        }

        private PageQualityModel htmlZoomQuality;
        public PageQualityModel HtmlZoomQuality
        {
            get
            {
                return null;
            }
            set
            {

            }
        }
    }
}
