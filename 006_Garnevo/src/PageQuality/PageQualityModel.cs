/*
 * Holds an integer quality value tied to a glyph class and raises a property-changed notification
 * whenever that value is set. The profile methods accept either a base import profile or the PDF
 * and general import profile types.
 */
using System.ComponentModel;
using System.Reactive.Linq;
using App.Expressions;
using ImportModels;
using Garnevo.Publisher2.Framework;

namespace PageQuality
{
    internal class PageQualityModel : CommandBindingHostBase
    {
        /// <summary>
        /// Created once and reused, so every Quality change raises the same args object instead of
        /// allocating a new one per set.
        /// </summary>
        public static readonly PropertyChangedEventArgs QualityChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<PageQualityModel>(x => x.Quality);

        private readonly GlyphClasses.GlyphClass glyph;
        private int quality;

        /// <summary>
        /// Used by derived types; glyph is left at its default value here.
        /// </summary>
        protected PageQualityModel()
        {
        }

        public PageQualityModel(GlyphClasses.GlyphClass glyph)
        {
            this.glyph = glyph;
        }

        public virtual int Quality
        {
            get { return quality; }
            // Notifies on every assignment, even when the new value equals the old one, so
            // listeners should tolerate repeated events.
            set { quality = value; OnPropertyChanged(QualityChangedArgs); }
        }

        public void ProcessChange(ImportProfileBase profile)
        {
        }

        private void LoadFromPdfProfile(PdfImportSettings.ImportProfile profile)
        {
        }

        private void LoadFromImportProfile(ImportProfileModels.ImportProfile profile)
        {
        }

        private void LoadFromProfile(ImportProfileBase profile)
        {
        }

        public void Submit(ImportProfileBase profile)
        {
        }

        private void SaveToPdfProfile(PdfImportSettings.ImportProfile profile)
        {
        }

        private void SaveToImportProfile(ImportProfileModels.ImportProfile profile)
        {
        }

        private void SaveToProfile(ImportProfileBase profile)
        {
        }
    }
}
